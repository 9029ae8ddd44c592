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
                ((Component)this).gameObject.SetActive(false);
            }
            if (InFreeVersion)
            {
                ((Component)InFreeOpject).gameObject.SetActive(true);
            }
        }
    }
}
