/*
 * On a Destroy message, spawns DestroyEffect here and removes this GameObject when an effect is
 * assigned, and plays AnimationName when PlayAnimation is set.
 */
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
        if (DestroyEffect)
        {
            Instantiate(DestroyEffect, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        if (PlayAnimation)
        {
            animation.Play(AnimationName);
        }
    }
}
