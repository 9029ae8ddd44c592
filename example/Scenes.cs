// The host's part for the game's scenes: builds in code the objects that each scene holds, wires their fields as
// the scene would, and stands in for the player's taps and the ball's contacts. No game rule of its own.
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Counts the spots placed so far; nothing in this class resets it, so numbering carries on
    /// across scenes.
    /// </summary>
    static int spots;

    public static GameObject Obj(string name, Transform parent = null)
    {
        var g = new GameObject(name);
        g.transform.parent = parent;
        return g;
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static GUIText Label(string name) { return Add<GUIText>(name); }

    // A GUITexture on its own spot of the screen, where a touch can hit it.
    static void Spot(Component c)
    {
        // Spots are 40 pixels square and 50 apart along the bottom edge, so they never overlap.
        // The third spot (spots = 2) covers x 100 to 140.
        c.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(spots++ * 50, 0, 40, 40);
    }

    /// <summary>
    /// The number given here is paired with the FunctionNo values set on the target's components,
    /// as Setup and Item do.
    /// </summary>
    public static Button Btn(string name, Component target, int functionNo, Transform parent = null)
    {
        var b = Add<Button>(name, parent);
        Spot(b);
        b.Target = target.transform;
        b.FunctionNo = functionNo;
        return b;
    }

    /// <summary>
    /// Find and Text assume an object with that name and component is found.
    /// </summary>
    public static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

    public static string Text(string name) { return Find<GUIText>(name).text; }

    /// <summary>
    /// Uses the UnityEngine.Object conversion to bool, so a name that Find does not return gives
    /// false.
    /// </summary>
    public static bool Shown(string name) { return GameObject.Find(name); }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Host.Frame();
    }

    // A touch on the named GUITexture, for one frame.
    public static void Touch(string name, TouchPhase phase = TouchPhase.Began)
    {
        Rect r = Find<GUITexture>(name).pixelInset;
        // The touch lands one pixel inside the texture's lower-left corner and replaces the whole
        // touches array.
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(r.x + 1, r.y + 1) } };
        Host.Frame();
    }

    // A level's three Score targets, in their order.
    public static Score[] Targets(LevelManager level)
    {
        // The order follows Target1 to Target3, which Level fills from its children in creation
        // order.
        return new[] { level.Target1, level.Target2, level.Target3 }.Select(t => t.GetComponent<Score>()).ToArray();
    }

    // The ball rolls into a trigger: OnTriggerEnter on both sides.
    public static void Contact(Component ball, Component b)
    {
        // The ball is moved onto the other object first, so scripts that read positions on entry
        // see it there. Each side then receives the other side's Collider.
        ball.transform.position = b.transform.position;
        ball.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
        b.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
    }

    // Scene 0: first launch, game setup, level select, shop, settings, wiping the data and quitting.
    public static void Menu(int mode, int table, int questions)
    {
        // All parts go into the same scene, and Program reads them back by name.
        Launch();
        Setup(mode, table, questions);
        LevelSelect();
        Shop();
        Settings();
        Exits();
    }

    static void Launch()
    {
        // Marks the free build that Program's first heading names.
        Add<EnterManager>("EnterManager").IsFreeVersion = true;
        Add<PointsAdder>("PointsAdder").AddPoints = 100;
        // The notice starts inactive and is handed to FreeBanner as InFreeOpject. Program then
        // checks whether FreeNotice is found.
        var notice = Obj("FreeNotice");
        notice.SetActive(false);
        var free = Add<FreeVersion>("FreeBanner");
        free.InFreeVersion = true;
        free.InFreeOpject = notice.transform;
        // FullOnly gets no fields set; Program checks whether it is still found after a frame.
        Add<FreeVersion>("FullOnly");
        var points = Add<LoadNumber>("Points");
        points.SaveName = "Points";
        points.UpdateNumber = true;
        // The GUIText sits on the Points object itself, which is where Program's Text("Points")
        // reads.
        points.Text = points.gameObject.AddComponent<GUIText>();
        var title = Add<PlayAnimation>("Title");
        title.gameObject.AddComponent<Animation>();
        title.AnimationName = "Intro";
        // FakeButtonClick targets its own object, which also holds PlayAnimation and the Animation
        // that Program checks for Intro.
        title.gameObject.AddComponent<FakeButtonClick>().Target = title.transform;
    }

    static void Setup(int mode, int table, int questions)
    {
        // All four selectors share one object, each with its own FunctionNo, so the buttons choose
        // between them by number.
        var type = Add<GameTypeSelect>("Setup");
        type.FunctionNo = 1;
        type.TypeID = mode;
        var number = type.gameObject.AddComponent<NumberSelect>();
        number.FunctionNo = 2;
        number.SelectedNo = table;
        var count = type.gameObject.AddComponent<QuestionsNoSelect>();
        count.FunctionNo = 3;
        count.QuestionNo = questions;
        var time = type.gameObject.AddComponent<TimeSelect>();
        time.FunctionNo = 4;
        // TimeSelect receives the same number as QuestionsNoSelect, read as seconds.
        time.SelectedTime = questions;
        Btn("Type", type, 1);
        Btn("Table", type, 2);
        // In time mode, the Questions button goes to TimeSelect (4) instead of QuestionsNoSelect
        // (3).
        Btn("Questions", type, mode == 2 ? 4 : 3);
        Btn("Nothing", type, 9);
        var start = Add<DelayedLevelLoader>("Loader");
        start.LevelNo = 1;
        start.BeginTime = 0.5f;
        // Program counts the frames from this tap until scene 1 is loaded.
        Btn("Start", start, 0);
    }

    static void LevelSelect()
    {
        for (int i = 1; i <= 2; i++)
        {
            // Two locks, each with a GUITexture, an Open texture and a Play object that Program
            // later looks up by name.
            var level = Add<LevelLock>("Lock" + i);
            level.gameObject.AddComponent<GUITexture>();
            level.LevelID = i;
            level.GUIReplace = new Texture { name = "Open" };
            level.OpjectReplace = Obj("Play" + i).transform;
        }
    }

    static void Shop()
    {
        var shop = Obj("Shop");
        // The shop starts inactive, and its items are built under it while it is hidden. OpenShop
        // with Case true is what the ShopButton reaches.
        shop.SetActive(false);
        var open = Add<SetActive>("OpenShop");
        open.Target = shop.transform;
        open.Case = true;
        Btn("ShopButton", open, 0);
        // One ItemName label is shared by both items, so it shows whichever name was set last.
        GUIText name = Label("ItemName");
        Item(shop.transform, "Gold", 3, 1000000, name);
        Item(shop.transform, "Blue", 2, 100, name);
    }

    static void Settings()
    {
        var bloom = Add<ChangeSettings>("Bloom");
        bloom.gameObject.AddComponent<GUITexture>();
        // Saved under BloomAndLensFlares, the key Program reads back. The On and Off textures have
        // names that Program prints.
        bloom.SaveName = "BloomAndLensFlares";
        bloom.TrueTexture = new Texture { name = "On" };
        bloom.FalseTexture = new Texture { name = "Off" };
        Btn("BloomButton", bloom, 0);
        var quality = Add<ProgressPar>("Quality");
        quality.gameObject.AddComponent<GUITexture>();
        // 861 is also the stub Screen.width.
        quality.FullValue = 861;
        quality.gameObject.AddComponent<SettingTextureQuality>();
        // Four components share the Quality object, which the Lower button targets.
        quality.gameObject.AddComponent<TextureQualitySet>().Value = -1;
        quality.gameObject.AddComponent<TextureQualityProgress>();
        Btn("Lower", quality, 0);
    }

    static void Exits()
    {
        var wipe = Add<DeleteData>("DeleteData");
        // DeleteData starts inactive; ShowDelete with Case true is what activates it.
        wipe.gameObject.SetActive(false);
        var delete = Add<SetActive>("ShowDelete");
        delete.Target = wipe.transform;
        delete.Case = true;
        Btn("Delete", delete, 0);
        var quit = Add<Quit>("Quit");
        quit.QuitOnUpdate = true;
        // Quit starts disabled and is reached through RunFunction, which names its Clicked method.
        quit.enabled = false;
        var run = Add<RunFunction>("RunQuit");
        run.Target = quit.transform;
        run.FunctionName = "Clicked";
        Btn("QuitButton", run, 0);
    }

    // A shop item: a tap on Buy<name> buys it and shows its name, one on Use<name> selects the skin.
    static void Item(Transform shop, string name, int skin, int cost, GUIText nameText)
    {
        // Buy and Use both target the item object. Number 1 covers BuyItem and ItemName, so a buy
        // tap can also show the name; number 2 covers UseItem.
        var buy = Add<BuyItem>(name, shop);
        buy.FunctionNo = 1;
        buy.Cost = cost;
        // The key is ColoredBall plus the skin number, so Blue saves under ColoredBall2, the key
        // Program reads after DeleteData.
        buy.SaveName = "ColoredBall" + skin;
        buy.Text = Label(name + "Price");
        var use = buy.gameObject.AddComponent<UseItem>();
        use.FunctionNo = 2;
        use.ItemID = skin;
        var shown = buy.gameObject.AddComponent<ItemName>();
        shown.FunctionNo = 1;
        shown.Name = name + " Ball";
        shown.Text = nameText;
        Btn("Buy" + name, buy, 1, shop);
        Btn("Use" + name, buy, 2, shop);
    }

    // Scene 1 in modes 1 and 2: the ball and its HUD, MainManager with a level prefab and a finish prefab.
    public static Player Track()
    {
        Player player = Ball(false);
        // One effect prefab serves every Score, door and pickup in the scene.
        Transform effect = Host.Prefab(Obj("Effect"));
        var main = Add<MainManager>("MainManager");
        // The level and finish are built in the scene and then handed to Host.Prefab. MainManager
        // gets one of each in its arrays.
        main.Level = new[] { Host.Prefab(Level("Level", effect).gameObject) };
        var finish = Add<FinishManager>("Finish");
        finish.gameObject.AddComponent<Collider>();
        main.Finish = new[] { Host.Prefab(finish.gameObject) };
        main.TextGUI1 = Label("Mode");
        main.TextGUI2 = Label("Count");
        player.MainManagerOpject = main.transform;
        // Program reports whether Timer is still found after two frames, labelled as the GameType
        // 2 check.
        Add<GameType>("Timer").Type = 2;
        Extras(effect);
        return player;
    }

    // Scene 1 in mode 3: a checkpoint, two hand-placed levels with set numbers and the finish.
    public static Player Adventure()
    {
        Player player = Ball(true);
        Transform effect = Host.Prefab(Obj("Effect"));
        var check = Add<AdventureLevel>("Checkpoint");
        check.gameObject.AddComponent<Collider>();
        check.ChickPoint = true;
        for (int i = 1; i <= 2; i++)
        {
            LevelManager level = Level("Level" + i, effect);
            level.AdventureMode = true;
            level.LevelID = i;
            // Level i gets the numbers 3i and 4 + i and sits at z 24i. Level 1 has 3 and 5 at z
            // 24; level 2 has 6 and 6 at z 48.
            level.PrimaryNumber = 3 * i;
            level.SecoundNumber = 4 + i;
            level.transform.position = new Vector3(0, 0, 24 * i);
        }
        var finish = Add<FinishManager>("Finish");
        finish.gameObject.AddComponent<Collider>();
        // LevelID 3 follows the two levels.
        finish.LevelID = 3;
        finish.Level = 1;
        Extras(effect);
        return player;
    }

    // A question level: three Score targets with their numbers and a door.
    public static LevelManager Level(string name, Transform effect)
    {
        var level = Add<LevelManager>(name);
        level.gameObject.AddComponent<Collider>();
        var targets = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            // Each target is a child with a Collider, a TextMesh for its number, the same effect
            // for right and wrong, and a link back to its level.
            var score = Add<Score>("Target" + (i + 1), level.transform);
            score.gameObject.AddComponent<Collider>();
            score.Text = score.gameObject.AddComponent<TextMesh>();
            score.LevelManager = level.transform;
            score.CorrectEffect = score.WrongEffect = effect;
            targets[i] = score.transform;
        }
        level.Target1 = targets[0];
        level.Target2 = targets[1];
        level.Target3 = targets[2];
        // Program treats the Door field turning falsy as the door opening.
        var door = Add<DestroyLM>("Door", level.transform);
        door.DestroyEffect = effect;
        level.Door = door.transform;
        return level;
    }

    // The ball with its skins and its HUD, the camera, the finish screen and the controls.
    static Player Ball(bool adventureCamera)
    {
        var player = Add<Player>("Player");
        player.gameObject.tag = "Player";
        player.gameObject.AddComponent<Rigidbody>();
        player.gameObject.AddComponent<Collider>();
        // Three skin children, numbered 1 to 3; Program prints the SkinID of each BallSkin still
        // present.
        for (int i = 1; i <= 3; i++)
            Add<BallSkin>("Skin" + i, player.transform).SkinID = i;
        player.AdventureCamera = adventureCamera;
        player.PlayerPoints = Label("PlayerPoints");
        player.LevelPoints = Label("LevelPoints");
        player.LevelAnswer = Label("LevelAnswer");
        var bar = Add<ProgressPar>("Progress");
        bar.FullValue = 861;
        // The bar's GUITexture is what Player holds, and Program finds ProgressPar through it.
        player.Progress = bar.gameObject.AddComponent<GUITexture>();
        player.PlayerCamera = Camera();
        player.FinishScreen = FinishScreen();
        Controls(player);
        return player;
    }

    // The camera with the image effects that the settings switch.
    static Transform Camera()
    {
        // Both image effects sit on the camera with the components that set them; Program prints
        // their enabled flags.
        var camera = Obj("Camera");
        camera.AddComponent<BloomAndLensFlares>();
        camera.AddComponent<ContrastEnhance>();
        camera.AddComponent<SetBloomAndLensFlares>();
        camera.AddComponent<ContSetBloomAndLensFlares>();
        camera.AddComponent<SetContrastEnhance>();
        camera.AddComponent<ContSetContrastEnhance>();
        return camera.transform;
    }

    static Transform FinishScreen()
    {
        var screen = Add<PointsManager>("FinishScreen");
        screen.PointsGetText = Label("PointsGet");
        screen.PointsLostText = Label("PointsLost");
        var menu = Add<DelayedLevelLoader>("ToMenu");
        // LoadNow lets Program rebuild scene 0 straight after the Menu tap.
        menu.LoadNow = true;
        Btn("Menu", menu, 0);
        return screen.transform;
    }

    // The jump button, a Control pad, and the pause and resume buttons.
    static void Controls(Player player)
    {
        // The jump button and pad get spots but no Button; Program touches them directly with
        // Stationary touches.
        var jump = Add<JumpButton>("JumpButton");
        Spot(jump);
        // Program prints the colour before and after a jump, so green and red show which one is in
        // use.
        jump.FullColor = new Color(0, 1, 0, 1);
        jump.ZerolColor = new Color(1, 0, 0, 1);
        var pad = Add<Control>("Pad");
        Spot(pad);
        pad.Player = player.transform;
        pad.Force = new Vector3(0, 0, 1);
        var pause = Add<ChangeTimeScale>("Pause");
        pause.FunctionNo = 1;
        // Pause and resume share one object as FunctionNo 1 and 2. Only resume sets NewTimeScale;
        // pause keeps the field's default.
        var resume = pause.gameObject.AddComponent<ChangeTimeScale>();
        resume.FunctionNo = 2;
        resume.NewTimeScale = 1;
        Btn("PauseButton", pause, 1);
        Btn("ResumeButton", pause, 2);
    }

    // What the levels hold besides their questions: a speed boost, a bonus pickup, a shooter and a fall zone.
    static void Extras(Transform effect)
    {
        Add<SpeedBoost>("SpeedBoost").SpeedUpValue = 500;
        var pickup = Add<AnswerPickup>("AnswerPickup");
        pickup.Value = 25;
        pickup.CorrectEffect = effect;
        var shot = Add<Rigidbody>("Projectile");
        // The projectile Rigidbody becomes the shooter's prefab. Program finds a shot by the clone
        // name Projectile(Clone).
        Add<ProjectileShooter>("Shooter").ShootPrefab = Host.Prefab(shot.gameObject);
        // The Fall tag is what this zone carries in place of a script.
        Obj("FallZone").tag = "Fall";
        // Colliders are added here because Contact hands each side the other's Collider.
        foreach (string name in new[] { "SpeedBoost", "AnswerPickup", "FallZone" })
            GameObject.Find(name).AddComponent<Collider>();
    }
}
