using System;
using UnityEngine;

[Serializable]
public class SettingTextureQuality : MonoBehaviour
{
    public SettingTextureQuality() { }
    public virtual void Awake()
    {
        QualitySettings.masterTextureLimit = PlayerPrefs.GetInt("TextureQuality");
        bool flag = (ProgressPar)GetComponent(typeof(ProgressPar));
        if (flag)
            ((ProgressPar)GetComponent(typeof(ProgressPar))).Value = 100 - QualitySettings.masterTextureLimit * 10;
    }

    public virtual void Main() { }
}
