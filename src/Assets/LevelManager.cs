/*
 * Sets up one multiplication room: it picks two factors, weights the score by how hard each factor
 * is, gives three targets distinct wrong multiples of PrimaryNumber and then writes the true
 * product over one chosen at random. Answer messages either clear the room, paying Points, or
 * lower the grade, and each call re-sends Points. Entering the trigger passes this room's data to
 * the Player object.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelManager : MonoBehaviour
{
    public bool AdventureMode;

    /// <summary>
    /// Static factor set from NumberSelect: a positive value fixes PrimaryNumber, -1 randomizes it
    /// for each room, and -2 is swapped once for a random 1 to 9 that later rooms keep.
    /// </summary>
    [NonSerialized]
    public static int SelectedNumber = 1;

    public int LevelID;

    public int PrimaryNumber;

    public int SecoundNumber;

    /// <summary>
    /// Difficulty weights: PrimaryMulti is 10 for 1, 5 or 10, 20 for 2 to 4 and 30 for 6 to 9;
    /// SecoundMulti uses 1, 2 and 3 for the same groups.
    /// </summary>
    private int PrimaryMulti;

    private int SecoundMulti;

    private int TrueNo;

    private int GradeLv;

    private int TotalPoints;

    private int Points;

    private string Grade;

    private string AnswerText;

    private int SelectedTarget;

    public Transform Target1;

    public Transform Target2;

    public Transform Target3;

    public Transform Door;

    public GameObject player;

    public LevelManager()
    {
        PrimaryNumber = 1;
        SecoundNumber = 1;
        GradeLv = 3;
        Grade = "Text";
    }

    public virtual void Awake()
    {
        // AdventureMode keeps the inspector-set factors; otherwise Random.Range(1, 10) yields 1 to
        // 9 because its int upper bound is exclusive.
        if (!AdventureMode)
        {
            if (SelectedNumber == -2)
            {
                SelectedNumber = UnityEngine.Random.Range(1, 10);
            }
            PrimaryNumber = SelectedNumber;
            if (SelectedNumber == -1)
            {
                PrimaryNumber = UnityEngine.Random.Range(1, 10);
            }
            SecoundNumber = UnityEngine.Random.Range(1, 10);
        }
        player = GameObject.Find("Player");
        AnswerText = PrimaryNumber.ToString() + "X" + SecoundNumber.ToString();
        TrueNo = PrimaryNumber * SecoundNumber;
        GradeLv = 3;
        // A factor outside 1 to 10 matches no branch, which leaves its weight 0 and TotalPoints 0.
        if (PrimaryNumber == 1)
        {
            PrimaryMulti = 10;
        }
        if (SecoundNumber == 1)
        {
            SecoundMulti = 1;
        }
        if (PrimaryNumber == 5)
        {
            PrimaryMulti = 10;
        }
        if (SecoundNumber == 5)
        {
            SecoundMulti = 1;
        }
        if (PrimaryNumber == 10)
        {
            PrimaryMulti = 10;
        }
        if (SecoundNumber == 10)
        {
            SecoundMulti = 1;
        }
        if (PrimaryNumber == 2)
        {
            PrimaryMulti = 20;
        }
        if (SecoundNumber == 2)
        {
            SecoundMulti = 2;
        }
        if (PrimaryNumber == 3)
        {
            PrimaryMulti = 20;
        }
        if (SecoundNumber == 3)
        {
            SecoundMulti = 2;
        }
        if (PrimaryNumber == 4)
        {
            PrimaryMulti = 20;
        }
        if (SecoundNumber == 4)
        {
            SecoundMulti = 2;
        }
        if (PrimaryNumber == 6)
        {
            PrimaryMulti = 30;
        }
        if (SecoundNumber == 6)
        {
            SecoundMulti = 3;
        }
        if (PrimaryNumber == 7)
        {
            PrimaryMulti = 30;
        }
        if (SecoundNumber == 7)
        {
            SecoundMulti = 3;
        }
        if (PrimaryNumber == 8)
        {
            PrimaryMulti = 30;
        }
        if (SecoundNumber == 8)
        {
            SecoundMulti = 3;
        }
        if (PrimaryNumber == 9)
        {
            PrimaryMulti = 30;
        }
        if (SecoundNumber == 9)
        {
            SecoundMulti = 3;
        }
        // For 7X2 this gives 30 * 2 = 60 points at full grade.
        TotalPoints = PrimaryMulti * SecoundMulti;
        int WrongNo1 = TrueNo;
        int WrongNo2 = TrueNo;
        int WrongNo3 = TrueNo;
        // Each loop redraws until the value differs from the product and from earlier wrong
        // answers, so for 3X4 the value 12 is never picked.
        while (WrongNo1 == TrueNo)
        {
            WrongNo1 = PrimaryNumber * UnityEngine.Random.Range(1, 10);
        }
        Target1.GetComponent<Score>().Value = WrongNo1;
        while (WrongNo2 == TrueNo || WrongNo2 == WrongNo1)
        {
            WrongNo2 = PrimaryNumber * UnityEngine.Random.Range(1, 10);
        }
        Target2.GetComponent<Score>().Value = WrongNo2;
        while (WrongNo3 == TrueNo || WrongNo3 == WrongNo1 || WrongNo3 == WrongNo2)
        {
            WrongNo3 = PrimaryNumber * UnityEngine.Random.Range(1, 10);
        }
        Target3.GetComponent<Score>().Value = WrongNo3;
        // Range(1, 4) gives 1, 2 or 3; that target's wrong value is overwritten with TrueNo and
        // flagged CorrectAnswer.
        SelectedTarget = UnityEngine.Random.Range(1, 4);
        if (SelectedTarget == 1)
        {
            Target1.GetComponent<Score>().Value = TrueNo;
            Target1.GetComponent<Score>().CorrectAnswer = true;
        }
        if (SelectedTarget == 2)
        {
            Target2.GetComponent<Score>().Value = TrueNo;
            Target2.GetComponent<Score>().CorrectAnswer = true;
        }
        if (SelectedTarget == 3)
        {
            Target3.GetComponent<Score>().Value = TrueNo;
            Target3.GetComponent<Score>().CorrectAnswer = true;
        }
        GradeChick();
    }

    /// <summary>
    /// Truncates a share of TotalPoints by GradeLv, so 60 becomes 60, 45 or 30 at grades 3, 2 and
    /// 1; below 1 Points keeps its last value. The result always goes out through LvPoints.
    /// </summary>
    public virtual void GradeChick()
    {
        if (GradeLv == 3)
        {
            Points = TotalPoints * 1;
        }
        if (GradeLv == 2)
        {
            Points = (int)(TotalPoints * 0.75);
        }
        if (GradeLv == 1)
        {
            Points = (int)(TotalPoints * 0.5);
        }
        player.SendMessage("LvPoints", Points);
    }

    /// <summary>
    /// Code 1 sends DestroyMe to each remaining target and Destroy to Door, pays Points, reports
    /// TotalPoints minus Points through LostPoint and disables this component; code 2 drops the
    /// grade one step.
    /// </summary>
    public virtual void Answer(float No)
    {
        if (No == 1)
        {
            if (Target1)
            {
                Target1.SendMessage("DestroyMe");
            }
            if (Target2)
            {
                Target2.SendMessage("DestroyMe");
            }
            if (Target3)
            {
                Target3.SendMessage("DestroyMe");
            }
            Door.SendMessage("Destroy");
            player.SendMessage("Answer", Points);
            player.SendMessage("LostPoint", TotalPoints - Points);
            enabled = false;
        }
        if (No == 2)
        {
            GradeLv--;
        }
        GradeChick();
    }

    /// <summary>
    /// On every entry, sends the current Points, the question text such as 7X2, LevelID and this
    /// GameObject to the Player object.
    /// </summary>
    public virtual void OnTriggerEnter(Collider Hit)
    {
        if (Hit.gameObject.tag == "Player")
        {
            player.SendMessage("LvPoints", Points);
            player.SendMessage("LvAnswer", AnswerText);
            player.SendMessage("CameraControl", LevelID);
            player.SendMessage("Chick", gameObject);
        }
    }
}
