/*
 * Copies IsFreeVersion into the static FreeVersion.FreeVersionActive, then advances a saved
 * FirstTime stage: 0 gives and selects skin 1, 1 multiplies Points by ten, and 2 sets Level to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class EnterManager : MonoBehaviour
{
    public bool IsFreeVersion;

    public EnterManager()
    {
    }

    public virtual void Awake()
    {
        if (IsFreeVersion)
        {
            FreeVersion.FreeVersionActive = true;
        }
        if (!IsFreeVersion)
        {
            FreeVersion.FreeVersionActive = false;
        }
        // The checks are sequential, so a new install runs all three stages in one Awake and ends
        // at stage 3.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("ColoredBall1", 1);
            PlayerPrefs.SetInt("SelectedSkin", 1);
            PlayerPrefs.SetInt("FirstTime", 1);
        }
        if (PlayerPrefs.GetInt("FirstTime") == 1)
        {
            PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") * 10);
            PlayerPrefs.SetInt("FirstTime", 2);
        }
        if (PlayerPrefs.GetInt("FirstTime") == 2)
        {
            PlayerPrefs.SetInt("Level", 1);
            PlayerPrefs.SetInt("FirstTime", 3);
        }
    }
}
