/*
 * On a matching Clicked message, lowers masterTextureLimit by Value, so positive values raise
 * texture resolution, and saves the new limit as TextureQuality.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureQualitySet : MonoBehaviour
{
    public int FunctionNo;

    public int Value;

    public TextureQualitySet()
    {
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            QualitySettings.masterTextureLimit = QualitySettings.masterTextureLimit - Value;
            PlayerPrefs.SetInt("TextureQuality", QualitySettings.masterTextureLimit);
        }
    }
}
