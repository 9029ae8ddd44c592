/*
 * Boost pad: when an object tagged OpjectTag (Player by default) enters, it spawns CorrectEffect
 * if one is set and pushes that rigidbody along its motion by SpeedUpValue.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedBoost : MonoBehaviour
{
    public string OpjectTag;
    public int SpeedUpValue;
    public Transform CorrectEffect;
    public SpeedBoost() { OpjectTag = "Player"; }
    public virtual void Awake()
    {
    }

    public virtual void OnTriggerEnter(Collider Hit)
    {
        if (Hit.gameObject.tag == OpjectTag)
        {
            if (CorrectEffect)
                Instantiate(CorrectEffect, transform.position, Quaternion.identity);
            // A stationary object gets no push, because its normalized velocity is zero.
            Hit.gameObject.rigidbody.AddForce(Hit.gameObject.rigidbody.velocity.normalized * SpeedUpValue);
        }
    }

    public virtual void Main() { }
}
