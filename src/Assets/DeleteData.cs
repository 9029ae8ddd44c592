/*
 * While enabled, erases every PlayerPrefs key on each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteData : MonoBehaviour
{
    public DeleteData()
    {
    }

    public virtual void Update()
    {
        PlayerPrefs.DeleteAll();
    }
}
