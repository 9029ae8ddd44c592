/*
 * Deactivates its GameObject at Start unless SkinID equals the saved SelectedSkin preference.
 */
using System;
using UnityEngine;

[Serializable]
public class BallSkin : MonoBehaviour
{
    public int SkinID;

    public BallSkin()
    {
    }

    public virtual void Start()
    {
        if (SkinID != PlayerPrefs.GetInt("SelectedSkin"))
        {
            gameObject.SetActive(false);
        }
    }
}
