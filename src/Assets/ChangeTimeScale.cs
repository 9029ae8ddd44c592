/*
 * On a matching Clicked message, sets the global Time.timeScale to NewTimeScale, which scales
 * Time.deltaTime game-wide.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeTimeScale : MonoBehaviour
{
    public int FunctionNo;

    public float NewTimeScale;

    public ChangeTimeScale()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            Time.timeScale = NewTimeScale;
        }
    }
}
