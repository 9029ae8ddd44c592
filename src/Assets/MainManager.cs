/*
 * Builds the run at scene start from static menu choices. Both game types spawn Levels + 1 random
 * rooms along z at 24-unit spacing through the BuildLevel coroutine; type 1 also places a random
 * finish piece after them, while type 2 fixes Levels at 3. InLevel appends a further room whenever
 * the index it receives comes near CurLevelID.
 */
using System;
using System.Collections;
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
            Vector3 FinishPosition = default(Vector3);
            // With Levels at 5 the rooms sit at z 0 to 120, and the finish goes to z 144 with
            // LevelID 6.
            FinishPosition.z = Levels * 24 + 24;
            Transform CurFinish = (Transform)Instantiate(Finish[UnityEngine.Random.Range(0, Finish.Length)], FinishPosition, Quaternion.identity);
            CurFinish.GetComponent<FinishManager>().LevelID = Levels + 1;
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
        yield return 1;
        int LevelNo = Levels;
        while (LevelNo > -1)
        {
            Vector3 LevelPosition = default(Vector3);
            LevelPosition.z = LevelNo * 24;
            Transform CurLevel = (Transform)Instantiate(Level[UnityEngine.Random.Range(0, Level.Length)], LevelPosition, Quaternion.identity);
            // Instantiate has already run the room's LevelManager.Awake, so LevelID is set
            // afterwards and is read only later on trigger entry.
            CurLevel.GetComponent<LevelManager>().LevelID = LevelNo;
            LevelNo--;
        }
    }

    public virtual void InLevel(int CurLv)
    {
        // With CurLevelID at 4, any CurLv of 2 or more adds room 4 at z 96.
        if (CurLv > CurLevelID - 3)
        {
            Vector3 LevelPosition = default(Vector3);
            LevelPosition.z = CurLevelID * 24;
            Transform CurLevel = (Transform)Instantiate(Level[UnityEngine.Random.Range(0, Level.Length)], LevelPosition, Quaternion.identity);
            CurLevel.GetComponent<LevelManager>().LevelID = CurLevelID;
            CurLevelID++;
        }
    }
}
