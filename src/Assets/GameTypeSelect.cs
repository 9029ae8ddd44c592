/*
 * On a matching Clicked message, stores TypeID in MainManager.GameType, which MainManager and
 * GameType components read later.
 */
using System;
using UnityEngine;

[Serializable]
public class GameTypeSelect : MonoBehaviour
{
    public int FunctionNo;

    public int TypeID;

    public GameTypeSelect()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            MainManager.GameType = TypeID;
        }
    }
}
