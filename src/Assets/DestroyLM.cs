using System;
using UnityEngine;

[Serializable]
public class DestroyLM : MonoBehaviour
{
    public Transform DestroyEffect;

    public bool PlayAnimation;

    public string AnimationName;

    public DestroyLM()
    {
    }

    public virtual void Destroy()
    {
        if ((bool)DestroyEffect)
        {
            Instantiate(DestroyEffect, ((Component)this).transform.position, Quaternion.identity);
            Destroy((UnityEngine.Object)((Component)this).gameObject);
        }
        if (PlayAnimation)
        {
            ((Component)this).animation.Play(AnimationName);
        }
    }
}
