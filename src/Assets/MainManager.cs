using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MainManager : MonoBehaviour
{
    [NonSerialized]
    public static int GameType = 1;

    [NonSerialized]
    public static int Levels = 5;

    private int CurLevelID;

    public int SelectedNumber;

    public Transform[] Level;

    public Transform[] Finish;

    public GUIText TextGUI1;

    public GUIText TextGUI2;

    public MainManager()
    {
        SelectedNumber = 1;
    }

    public virtual void Awake()
    {
        TextGUI1.text = GameType.ToString();
        TextGUI2.text = Levels.ToString();
        if (GameType == 1)
        {
            Player.AllLevels = Levels;
            CurLevelID = Levels;
            Vector3 val = default(Vector3);
            val.z = Levels * 24 + 24;
            Transform transform = null;
            object obj = Finish.GetValue(UnityEngine.Random.Range(0, ((Array)Finish).Length));
            if (!(obj is UnityEngine.Object))
            {
                obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
            }
            object obj2 = Instantiate((UnityEngine.Object)obj, val, Quaternion.identity);
            if (!(obj2 is Transform))
            {
                obj2 = RuntimeServices.Coerce(obj2, typeof(Transform));
            }
            transform = (Transform)obj2;
            ((FinishManager)((Component)transform).GetComponent(typeof(FinishManager))).LevelID = Levels + 1;
            StartCoroutine(BuildLevel());
        }
        if (GameType == 2)
        {
            Levels = 3;
            CurLevelID = Levels + 1;
            StartCoroutine(BuildLevel());
        }
    }

    public virtual IEnumerator BuildLevel()
    {
        yield return (object)1;
        int LevelNo = Levels;
        while (LevelNo > -1)
        {
            Vector3 LevelPosition = default(Vector3);
            LevelPosition.z = LevelNo * 24;
            Transform CurLevel = null;
            object obj = Level.GetValue(UnityEngine.Random.Range(0, ((Array)Level).Length));
            if (!(obj is UnityEngine.Object))
            {
                obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
            }
            object obj2 = Instantiate((UnityEngine.Object)obj, LevelPosition, Quaternion.identity);
            if (!(obj2 is Transform))
            {
                obj2 = RuntimeServices.Coerce(obj2, typeof(Transform));
            }
            CurLevel = (Transform)obj2;
            ((LevelManager)((Component)CurLevel).GetComponent(typeof(LevelManager))).LevelID = LevelNo;
            LevelNo--;
        }
    }

    public virtual void InLevel(int CurLv)
    {
        if (CurLv > CurLevelID - 3)
        {
            Vector3 val = default(Vector3);
            val.z = CurLevelID * 24;
            Transform transform = null;
            object obj = Level.GetValue(UnityEngine.Random.Range(0, ((Array)Level).Length));
            if (!(obj is UnityEngine.Object))
            {
                obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
            }
            object obj2 = Instantiate((UnityEngine.Object)obj, val, Quaternion.identity);
            if (!(obj2 is Transform))
            {
                obj2 = RuntimeServices.Coerce(obj2, typeof(Transform));
            }
            transform = (Transform)obj2;
            ((LevelManager)((Component)transform).GetComponent(typeof(LevelManager))).LevelID = CurLevelID;
            CurLevelID++;
        }
    }
}
