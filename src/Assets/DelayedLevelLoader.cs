/*
 * On a matching Clicked message, loads the scene numbered LevelNo, cast to int, at once when
 * LoadNow is set, or otherwise after BeginTime seconds through the LoadLevel coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class DelayedLevelLoader : MonoBehaviour
{
    public int FunctionNo;

    public bool LoadNow;

    public bool LoadNowOn;

    public float LevelNo;

    public float BeginTime;

    public DelayedLevelLoader()
    {
    }

    public virtual void Awake()
    {
        // Disabling stops only Update; Clicked still arrives through SendMessage, which reaches
        // disabled components.
        if (!LoadNowOn)
        {
            enabled = false;
        }
    }

    public virtual void Clicked(int FuncNo)
    {
        if (FuncNo == FunctionNo)
        {
            if (LoadNow)
            {
                Application.LoadLevel((int)LevelNo);
            }
            else
            {
                StartCoroutine(LoadLevel());
            }
        }
    }

    public virtual IEnumerator LoadLevel()
    {
        yield return new WaitForSeconds(BeginTime);
        Application.LoadLevel((int)LevelNo);
    }

    public virtual void Update()
    {
        if (LoadNow)
        {
            StartCoroutine(LoadLevel());
        }
    }
}
