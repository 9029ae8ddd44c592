/*
 * On a Clicked message carrying its FunctionNo, refreshes the sibling bar from the texture limit,
 * at ten percent per step.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureQualityProgress : MonoBehaviour
{
    public int FunctionNo;
    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
            GetComponent<ProgressPar>().Value = 100 - QualitySettings.masterTextureLimit * 10;
    }

    public virtual void Main() { }
}
