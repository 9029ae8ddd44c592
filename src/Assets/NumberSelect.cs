/*
 * On a matching Clicked message, stores SelectedNo in LevelManager.SelectedNumber, where -1 and -2
 * request random factors.
 */
using System;
using UnityEngine;

[Serializable]
public class NumberSelect : MonoBehaviour
{
    public int FunctionNo;

    public int SelectedNo;

    public NumberSelect()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            LevelManager.SelectedNumber = SelectedNo;
        }
    }
}
