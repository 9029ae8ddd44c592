/*
 * On a matching Clicked message, sends the message named FunctionName, without an argument, to
 * Target and its components.
 */
using System;
using UnityEngine;

[Serializable]
public class RunFunction : MonoBehaviour
{
    public int FunctionNo;

    public Transform Target;

    public string FunctionName;

    public RunFunction()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            Target.SendMessage(FunctionName);
        }
    }
}
