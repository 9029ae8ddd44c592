/*
 * Hides OpjectReplace, then when LevelID is at or below the saved Level swaps in GUIReplace and
 * shows it again; a saved Level of 3 affects LevelIDs up to 3.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelLock : MonoBehaviour
{
    public int LevelID;

    public Texture GUIReplace;

    public Transform OpjectReplace;

    public LevelLock()
    {
    }

    public virtual void Awake()
    {
        OpjectReplace.gameObject.SetActive(false);
        if (LevelID < PlayerPrefs.GetInt("Level") || LevelID == PlayerPrefs.GetInt("Level"))
        {
            guiTexture.texture = GUIReplace;
            OpjectReplace.gameObject.SetActive(true);
        }
    }
}
