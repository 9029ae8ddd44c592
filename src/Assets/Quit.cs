/*
 * Quits the application from a parameterless Clicked call when QuitNow is set, or on the first
 * Update while QuitOnUpdate is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Quit : MonoBehaviour
{
    public bool QuitNow;

    public bool QuitOnUpdate;

    public Quit()
    {
    }

    public virtual void Clicked()
    {
        if (QuitNow)
        {
            Application.Quit();
        }
        enabled = true;
    }

    public virtual void Update()
    {
        if (QuitOnUpdate)
        {
            Application.Quit();
        }
    }
}
