/*
 * On a matching Clicked message, stores SelectedTime in the static Player.OriginalTimer.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeSelect : MonoBehaviour
{
    public int FunctionNo;

    public int SelectedTime;

    public TimeSelect()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            Player.OriginalTimer = SelectedTime;
        }
    }
}
