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
        ((Component)OpjectReplace).gameObject.SetActive(false);
        if (LevelID < PlayerPrefs.GetInt("Level") || LevelID == PlayerPrefs.GetInt("Level"))
        {
            ((Component)this).guiTexture.texture = GUIReplace;
            ((Component)OpjectReplace).gameObject.SetActive(true);
        }
    }
}
