/*
 * At Start, when the static FreeVersionActive is set, hides this object unless InFreeVersion is
 * set, and for marked objects activates InFreeOpject; with the flag clear nothing changes.
 */
using System;
using UnityEngine;

[Serializable]
public class FreeVersion : MonoBehaviour
{
    public bool InFreeVersion;

    [NonSerialized]
    public static bool FreeVersionActive;

    public Transform InFreeOpject;

    public FreeVersion()
    {
    }

    public virtual void Start()
    {
        if (FreeVersionActive)
        {
            if (!InFreeVersion)
            {
                gameObject.SetActive(false);
            }
            if (InFreeVersion)
            {
                InFreeOpject.gameObject.SetActive(true);
            }
        }
    }
}
