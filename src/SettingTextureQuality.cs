/*
 * On wake, applies the stored texture quality as the master texture limit and, if a ProgressPar is
 * present, shows it as a bar; for example, limit 2 shows 80.
 */
using System;
using UnityEngine;

[Serializable]
public class SettingTextureQuality : MonoBehaviour
{
    public SettingTextureQuality() { }
    public virtual void Awake()
    {
        QualitySettings.masterTextureLimit = PlayerPrefs.GetInt("TextureQuality");
        if (GetComponent<ProgressPar>())
            GetComponent<ProgressPar>().Value = 100 - QualitySettings.masterTextureLimit * 10;
    }

    public virtual void Main() { }
}
