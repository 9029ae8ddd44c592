/*
 * Shows the integer saved under SaveName in the Text label at Awake, and refreshes it every frame
 * only when UpdateNumber is set; otherwise the component disables itself.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadNumber : MonoBehaviour
{
    public string SaveName;

    public bool UpdateNumber;

    public GUIText Text;

    private int No;

    public LoadNumber()
    {
    }

    public virtual void Update()
    {
        No = PlayerPrefs.GetInt(SaveName);
        Text.guiText.text = No.ToString();
    }

    public virtual void Awake()
    {
        No = PlayerPrefs.GetInt(SaveName);
        if (!UpdateNumber)
        {
            enabled = false;
        }
        Text.guiText.text = No.ToString();
    }
}
