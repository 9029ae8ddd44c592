/*
 * Collectible that, on any trigger contact, spawns CorrectEffect at its position, sends Value to
 * the object named Player via the Answer message, then destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class AnswerPickup : MonoBehaviour
{
    public int Value;
    public Transform CorrectEffect;
    public GameObject Player;
    public virtual void Awake() { Player = GameObject.Find("Player"); }
    public virtual void OnTriggerEnter(Collider Hit)
    {
        Instantiate(CorrectEffect, transform.position, Quaternion.identity);
        Player.SendMessage("Answer", Value);
        Destroy(gameObject);
    }

    public virtual void Main() { }
}
