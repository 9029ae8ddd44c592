/*
 * Flips a 0/1 setting saved under SaveName on a matching Clicked message and shows TrueTexture for
 * 1 or FalseTexture for 0 on this GUITexture.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeSettings : MonoBehaviour
{
    public int FunctionNo;

    public string SaveName;

    /// <summary>
    /// Guards Change so the second branch cannot undo the first in the same call; without it a
    /// value flipped from 0 to 1 would flip straight back.
    /// </summary>
    private bool CanChange;

    public Texture TrueTexture;

    public Texture FalseTexture;

    public ChangeSettings()
    {
        CanChange = true;
    }

    public virtual void Awake()
    {
        if (PlayerPrefs.GetInt(SaveName) == 1)
        {
            guiTexture.texture = TrueTexture;
        }
        // Any other stored value leaves the texture as set in the scene, and Change leaves such a
        // value untouched too.
        if (PlayerPrefs.GetInt(SaveName) == 0)
        {
            guiTexture.texture = FalseTexture;
        }
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            Change();
        }
    }

    public virtual void Change()
    {
        if (CanChange)
        {
            if (PlayerPrefs.GetInt(SaveName) == 0)
            {
                PlayerPrefs.SetInt(SaveName, 1);
                guiTexture.texture = TrueTexture;
                CanChange = false;
            }
        }
        if (CanChange)
        {
            if (PlayerPrefs.GetInt(SaveName) == 1)
            {
                PlayerPrefs.SetInt(SaveName, 0);
                guiTexture.texture = FalseTexture;
                CanChange = false;
            }
        }
        CanChange = true;
    }
}
