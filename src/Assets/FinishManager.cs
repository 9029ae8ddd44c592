/*
 * On any trigger entry, raises the saved Level to Level + 1 if it is lower; an object tagged
 * Player is also sent Finish and then CameraControl with LevelID.
 */
using System;
using UnityEngine;

[Serializable]
public class FinishManager : MonoBehaviour
{
    public int LevelID;

    public int Level;

    public FinishManager()
    {
    }

    public virtual void OnTriggerEnter(Collider Hit)
    {
        if (PlayerPrefs.GetInt("Level") < Level + 1)
        {
            PlayerPrefs.SetInt("Level", Level + 1);
        }
        if (Hit.gameObject.tag == "Player")
        {
            Hit.gameObject.SendMessage("Finish");
            Hit.gameObject.SendMessage("CameraControl", LevelID);
        }
    }
}
