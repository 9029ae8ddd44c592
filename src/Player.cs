/*
 * Drives the tilt- and axis-steered ball, its follow camera, scoring and the progress bar. Other
 * objects reach it by message: Answer adds points, CameraControl moves the camera target to a
 * level, Chick records a respawn point, and Finish ends the run. Update steers and, depending on
 * MainManager.GameType, shows level progress (types 1 and 3) or runs a countdown (type 2) that
 * calls Finish at zero. Once Finished is set, steering and progress stop, but the camera keeps
 * easing and jumping still works.
 */
using System;
using UnityEngine;

[Serializable]
public class Player : MonoBehaviour
{
    public bool AdventureCamera;
    private float TotalPoints;
    private float LostPoints;
    private float Timer;
    [NonSerialized]
    public static float AllLevels;
    private float CurLevel;
    public float JumpTimer;
    public GUIText PlayerPoints;
    public GUIText LevelPoints;
    public GUIText LevelAnswer;
    public GUITexture Progress;
    public Transform Me;
    public Transform PlayerCamera;
    public Transform FinishScreen;
    public Transform MainManagerOpject;
    private Vector3 ChickPoint;
    private Vector3 MainAngle;
    public Vector3 dir;
    private Vector3 NewPosition;
    private bool Finished;
    [NonSerialized]
    public static float OriginalTimer = 100;
    public Player()
    {
        Timer = 30;
        dir = Vector3.zero;
    }

    public virtual void Start()
    {
        Me = transform;
        Timer = OriginalTimer;
        TotalPoints = 0;
        // The tilt at start is taken as neutral, and all later tilt is measured relative to it.
        MainAngle.x = Input.acceleration.x;
        MainAngle.y = Input.acceleration.y;
    }

    public virtual void Update()
    {
        Vector3 vector = PlayerCamera.position;
        if (!Finished)
        {
            dir.x = Input.acceleration.x - MainAngle.x;
            dir.z = Input.acceleration.y - MainAngle.y;
            // Tilt is capped at length 1 and then halved, so after the times-1000 force, full tilt
            // pushes about 500 times deltaTime, matching a full keyboard axis.
            if (!(dir.sqrMagnitude <= 1))
                dir.Normalize();
            dir /= 2;
            dir *= Time.deltaTime;
            rigidbody.AddForce(Input.GetAxis("Horizontal") * 500 * Time.deltaTime, 0, Input.GetAxis("Vertical") * 500 * Time.deltaTime);
            rigidbody.AddForce(dir * 1000);
            if (MainManager.GameType == 1 || MainManager.GameType == 3)
                LevelCalculate();
            if (MainManager.GameType == 2)
                TimeCalculate();
        }
        // In adventure mode the camera target trails the ball by 12 units in z; otherwise only
        // CameraControl sets the target.
        if (AdventureCamera)
        {
            NewPosition = Me.position;
            NewPosition.z = NewPosition.z - 12;
        }
        // Only z eases toward the target, closing about 2 times deltaTime of the gap each frame; x
        // and y stay fixed.
        float z = Mathf.Lerp(vector.z, NewPosition.z, 2 * Time.deltaTime);
        Vector3 position = PlayerCamera.position;
        PlayerCamera.position = new Vector3(position.x, position.y, z);
        // Jump fires only once JumpTimer is below 0; Jump sets it to 5, giving a 5-second
        // cooldown, and the countdown stops at about -0.01.
        if (Input.GetButtonDown("Jump") && !(JumpTimer >= 0))
            Jump();
        if (!(JumpTimer <= -0.01f))
            JumpTimer -= 1 * Time.deltaTime;
    }

    public virtual void Answer(float Points)
    {
        TotalPoints += Points;
        PlayerPoints.text = TotalPoints.ToString();
    }

    public virtual void LostPoint(float Points) { LostPoints += Points; }
    public virtual void LvPoints(float AnsPoints) { LevelPoints.text = AnsPoints.ToString(); }
    public virtual void LvAnswer(string Ans) { LevelAnswer.text = Ans; }
    public virtual void CameraControl(int LvID)
    {
        // Each level step moves the target 24 units: level 1 gives z 12, and level 2 gives 36.
        if (!AdventureCamera)
            NewPosition.z = LvID * 24 - 12;
        if (MainManager.GameType == 2)
            MainManagerOpject.SendMessage("InLevel", LvID);
        CurLevel = LvID;
    }

    public virtual void Finish()
    {
        if (MainManager.GameType == 1 || MainManager.GameType == 3)
            Progress.GetComponent<ProgressPar>().Value = 100;
        // Adds this run's points to the stored total, dropping any fraction.
        PlayerPrefs.SetInt("Points", (int)(PlayerPrefs.GetInt("Points") + TotalPoints));
        FinishScreen.GetComponent<PointsManager>().PointsGet = (int)TotalPoints;
        FinishScreen.GetComponent<PointsManager>().PointsLost = (int)LostPoints;
        // PointsManager must hold both totals before Clicked shows them, so the two assignments
        // come first.
        FinishScreen.SendMessage("Clicked", 0);
        Finished = true;
    }

    public virtual void TimeCalculate()
    {
        if (!(Timer <= 0))
        {
            Timer -= 1 * Time.deltaTime;
            // The bar shows the share of time left; for example, 25 of 100 seconds gives 25.
            Progress.GetComponent<ProgressPar>().Value = Timer / OriginalTimer * 100;
        }
        else
            Finish();
    }

    public virtual void LevelCalculate()
    {
        // Example: with AllLevels at 4 the count is 5, so at level 2 the bar shows 2/5*100 = 40.
        int LevelCount = (int)(AllLevels + 1);
        Progress.GetComponent<ProgressPar>().Value = CurLevel / LevelCount * 100;
    }

    public virtual void Chick(GameObject CP) { ChickPoint = CP.transform.position; }
    /// <summary>
    /// Pushes along the current motion; at zero velocity the normalized vector is zero, so there is
    /// no push.
    /// </summary>
    public virtual void AddForce(float ForceAd) { rigidbody.AddForce(rigidbody.velocity.normalized * ForceAd); }
    public virtual void OnTriggerEnter(Collider Hit)
    {
        // A Fall trigger stops the ball and moves it to the last Chick point, which is the origin
        // before any Chick call.
        if (Hit.gameObject.tag == "Fall")
        {
            rigidbody.velocity = Vector3.zero;
            transform.position = ChickPoint;
        }
    }

    public virtual void Jump()
    {
        rigidbody.AddForce(0, 250, 0);
        JumpTimer = 5;
    }

    public virtual void Main() { }
}
