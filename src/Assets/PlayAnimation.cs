/*
 * On a matching Clicked message, plays the legacy Animation clip named AnimationName on this
 * GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayAnimation : MonoBehaviour
{
    public int FunctionNo;

    public string AnimationName;

    public PlayAnimation()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            animation.Play(AnimationName);
        }
    }
}
