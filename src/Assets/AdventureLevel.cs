/*
 * Trigger volume: when an object tagged Player enters, the object named Player found in Awake gets
 * CameraControl with LevelID and, if ChickPoint is set, Chick with this GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class AdventureLevel : MonoBehaviour
{
    public int LevelID;

    public bool ChickPoint;

    public GameObject player;

    public AdventureLevel()
    {
    }

    public virtual void Awake()
    {
        player = GameObject.Find("Player");
    }

    public virtual void OnTriggerEnter(Collider Hit)
    {
        if (Hit.gameObject.tag == "Player")
        {
            player.SendMessage("CameraControl", LevelID);
            if (ChickPoint)
            {
                player.SendMessage("Chick", gameObject);
            }
        }
    }
}
