/*
 * On a matching Clicked message, activates or deactivates Target's GameObject according to Case.
 */
using System;
using UnityEngine;

[Serializable]
public class SetActive : MonoBehaviour
{
    public int FunctionNo;

    public Transform Target;

    public bool Case;

    public SetActive()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            Target.gameObject.SetActive(Case);
        }
    }
}
