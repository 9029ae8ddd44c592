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
        if (((Component)Hit).gameObject.tag == "Player")
        {
            ((Component)Hit).gameObject.SendMessage("Finish");
            ((Component)Hit).gameObject.SendMessage("CameraControl", LevelID);
        }
    }
}
