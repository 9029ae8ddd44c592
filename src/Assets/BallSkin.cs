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
            ((Component)this).gameObject.SetActive(false);
        }
    }
}
