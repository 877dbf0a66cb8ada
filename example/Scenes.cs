using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The scenes that the code loads, built from the project's components and wired as a scene's
// inspector would wire them.
public static class Scenes
{
    public static void MainMenu()
    {
        var menu = Canvas("MenuCanvas");
        var levelCanvas = Canvas("LevelCanvas");
        levelCanvas.enabled = false;
        var help = Canvas("Help", false).gameObject;
        var exit = Canvas("ExitPanel", false).gameObject;
        var rate = Canvas("RatePanel").gameObject;

        var ui = new GameObject("MainMenuUI").AddComponent<MainMenuUI>();
        ui.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "menu music" };
        ui.BtnClickClip = new AudioClip { name = "click" };
        ui.MainMenu = menu;
        ui.panelLevel = levelCanvas;
        ui.helpScreen = help;
        ui.exit_Panel = exit;
        ui.rate_Us_Panel = rate;
        Button("Play", menu, ui.btn_Play);
        Button("Help", menu, ui.btn_help);
        Button("Exit", menu, ui.btn_Exit);
        ui.soundClose_b = Button("Mute", menu, ui.btn_More_Fun).gameObject;
        ui.soundOpen_b = Button("Unmute", menu).gameObject;
        ui.soundOpen_b.SetActive(false);
        Button("RemoveAds", menu, ui.btn_RemoveAds).gameObject.AddComponent<animate>();
        Button("RateUs", menu, () => { rate.SetActive(true); menu.enabled = false; }).gameObject.AddComponent<animateRateUs>();
        Button("MoreGames", menu).gameObject.AddComponent<animateMoreGames>();
        Button("Back", help, ui.btn_help_Back);
        Button("No", exit, ui.btn_Exit_No);
        Button("Yes", exit, ui.btn_Exit_Yes);
        Button("Later", rate, ui.btn_rate_Later);
        Button("Now", rate, ui.btn_rate_Now);
        Label("Gold", menu, "0").gameObject.AddComponent<JALRITIA_UpdateGold>();
        var promo = Node("Promo", menu);
        promo.AddComponent<RawImage>();
        promo.AddComponent<Button>();
        promo.AddComponent<JALRITIA_UrlRIma>();

        var selection = levelCanvas.gameObject.AddComponent<LevelSelection>();
        selection.levels = Enumerable.Range(1, 8).Select(n =>
        {
            var button = Button("Level" + n, levelCanvas, () => selection.btn_Level(n));
            ((RectTransform)button.transform).anchoredPosition = new Vector2(-1000, 0);
            var slide = button.gameObject.AddComponent<AnimateLevelButtons>();
            slide.xAxis = (n - 1) % 4 * 150 - 225;
            slide.yAxis = n <= 4 ? 80 : -80;
            slide.time = 0.5f;
            slide.delay = n * 0.1f;
            return button.gameObject;
        }).ToArray();

        var signIn = Canvas("SignIn").gameObject.AddComponent<JALRITIA_LoginDayUI>();
        signIn.WaitSeconds = 1;
        signIn.SignBtn = Button("Sign", signIn);
        signIn.CloseBtn = Button("SignClose", signIn);
        signIn.signIma = Enumerable.Range(1, 7).Select(n => Node("Day" + n, signIn)).ToArray();

        var notice = Canvas("Notice").gameObject.AddComponent<JALRITIA_NoticeUI>();
        notice.NoticeText = Label("NoticeText", notice, "");
        notice.JiFeiText = Label("Price", notice, "6 yuan");
        notice.hwJiFeiText = Label("HwPrice", notice, "6 yuan (Huawei)");
        notice.ClickBtn = Button("NoticeNext", notice);
        notice.CloseBtn = Button("NoticeClose", notice);
        notice.WBtn = Button("NoticeBuy", notice);
        notice.GiftIma = Node("Gift", notice).AddComponent<Image>();
        notice.NoticeStr = new[] { "New levels are coming.", "Land gently for more points.", "Sign in every day for gifts." };
        notice.ClickBtnIma = Sprites("next page", "claim", "buy");

        var lottery = Canvas("Lottery").gameObject.AddComponent<JALRITIA_Lottery>();
        lottery.LotteryBtn = Button("Draw", lottery);
        lottery.ItemIma = Node("Item", lottery).AddComponent<Image>();
        lottery.ExplainText = Label("Explain", lottery, "");
        lottery.BackBtn = Button("LotteryBack", lottery);
        lottery.HintUI = Node("Hint", lottery);
        lottery.HintBtn = Button("HintOk", lottery.HintUI);
        lottery.HintText = Label("HintText", lottery.HintUI, "");
        lottery.ItemSprite = Sprites("gold", "fuel", "plane");
        lottery.ExplainStr = "Draw an item.";
        lottery.HintStr = "You won item";
        lottery.ChangeAllTime = 1;
    }

    public static void LoadingScene()
    {
        new GameObject("Loading").AddComponent<LoadingScene>();
    }

    public static void GamePlay()
    {
        var gm = new GameObject("GameManager").AddComponent<GameManager>();
        var mission = new GameObject("Mission").AddComponent<MissionUI>();
        var hud = Canvas("HUD").gameObject;
        gm.pnGamePlay = hud;
        gm.timer = Label("Timer", hud, "200");
        var throttle = Node("Throttle", hud).AddComponent<Slider>();
        Button("Pause", hud, gm.btn_pause);
        Button("Brief", hud, mission.btnOpenBriefing);
        gm.pnPause = Canvas("PausePanel", false).gameObject;
        Button("Resume", gm.pnPause, gm.btn_resume);
        gm.pnLevelComplete = Canvas("LevelComplete", false).gameObject;
        gm.WinText = Label("WinText", gm.pnLevelComplete, "Level complete").gameObject;
        gm.nextButton = Button("Next", gm.pnLevelComplete, gm.btn_Next).gameObject;
        Button("Replay", gm.pnLevelComplete, gm.btn_Replay);
        Button("Menu", gm.pnLevelComplete, gm.btn_MainMenu);
        gm.pnGameOver = Canvas("GameOverPanel", false).gameObject;
        gm.losstext = Label("LossText", gm.pnGameOver, "Time is up").gameObject;
        Button("Retry", gm.pnGameOver, gm.btn_Replay);
        Button("Home", gm.pnGameOver, gm.btn_MainMenu);
        gm.pnPleaseWait = Canvas("PleaseWait").gameObject;

        mission.panelMission = Canvas("Briefing").gameObject;
        mission.txtMission = Label("MissionText", mission.panelMission, "");
        Button("CloseBriefing", mission.panelMission, mission.btnCloseBriefing);
        mission.missions = Enumerable.Range(1, 8).Select(n => "Mission " + n + ": fly to the parking before the time runs out.").ToArray();

        var levels = new GameObject("Levels");
        levels.AddComponent<LevelManager>().Levels = Enumerable.Range(1, 8).Select(n => Level(n, levels, throttle)).ToArray();
    }

    static GameObject Level(int n, GameObject levels, Slider throttle)
    {
        var level = Node("Level" + n, levels, false);
        var plane = Node("Plane", level, false);
        plane.tag = "Plane";
        plane.transform.localPosition = new Vector3(0, 20, 50);
        plane.AddComponent<Collider>();
        var controller = plane.AddComponent<PlaneController>();
        controller.rb = plane.AddComponent<Rigidbody>();
        controller.slider = throttle;
        var crash = plane.AddComponent<PlaneBodyDetectWaterToExplode>();
        crash.Airplane = plane;
        crash.BibgBang = Node("Explosion", level, false);
        crash.BibgBang.SetActive(false);
        crash.BibgBang.AddComponent<GameOver>();
        var camera = Node("Camera", level, false);
        var still = n == 4 ? null : Node("StillCamera", level, false);
        var water = Node("Water", level, false);
        water.tag = "Water";
        water.AddComponent<Collider>();
        var parking = Node("Parking", level, false);
        parking.AddComponent<Collider>();
        var stage1 = n >= 6 ? Node("Stage1", level, false) : null;
        var stage2 = n >= 7 ? Node("Stage2", level, false) : null;
        var text1 = Label("CheckpointText", level, "Checkpoint passed", false).gameObject;
        var text2 = Label("Checkpoint2Text", level, "Checkpoint passed, the parking is open", false).gameObject;
        var more = Label("MorePoints", level, "Get more points first", false).gameObject;

        Component park = null;
        switch (n)
        {
            case 1:
                var level1 = level.AddComponent<Level_1.Level1>();
                level1.ThrottleUpInstruction = Label("ThrottleUp", level, "Push the throttle up").gameObject;
                level1.ThrottleDownInstruction = Label("ThrottleDown", level, "Now ease the throttle down").gameObject;
                level1.JoystickUpInstruction = Label("JoystickHint", level, "Steer with the joystick").gameObject;
                level1.abc = Node("ThrottleBar", level).AddComponent<Scrollbar>();
                park = parking.AddComponent<Level_1.Parking>();
                break;
            case 2: level.AddComponent<Level_2.Level2>(); park = parking.AddComponent<Level_2.Parking>(); break;
            case 3: level.AddComponent<Level_3.Level3>(); park = parking.AddComponent<Level_3.Parking>(); break;
            case 4:
                level.AddComponent<Level_4.Level4>();
                var yacht = parking.AddComponent<Level_4.Parking>();
                yacht.PlayerPlane = plane;
                yacht.PlayerCamera = camera;
                yacht.YachtPlane = Node("Yacht", level, false);
                yacht.YachtCamera = Node("YachtCamera", level, false);
                break;
            case 5:
                level.AddComponent<Level_5.Level5>();
                park = parking.AddComponent<Level_5.Parking>();
                Set(Checkpoint("Checkpoint1", level).AddComponent<Checkpoint1>(), ("finishingpoint", parking), ("checkpoint1Text", text1));
                break;
            case 6:
                level.AddComponent<Level_6.Level6>();
                park = parking.AddComponent<Level_6.Parking>();
                Set(Checkpoint("Checkpoint1", level).AddComponent<Checkpoint61>(), ("finishingpoint", parking), ("Checkpoint1", stage1),
                    ("Getmorepointtext", more), ("checkpoint1Text", text1));
                break;
            case 7:
            case 8:
                Component script = n == 7 ? level.AddComponent<Level_7.Level7>() : level.AddComponent<Level_8.Level8>();
                park = n == 7 ? parking.AddComponent<Level_7.Parking>() : parking.AddComponent<Level_8.Parking>();
                Set(script, ("Checkpoint1", stage1), ("Checkpoint2", stage2), ("finishingPoint", parking));
                var first = Checkpoint("Checkpoint1", level);
                Set(n == 7 ? first.AddComponent<Checkpoint71>() : first.AddComponent<Checkpoint81>(),
                    ("Checkpoint1", stage1), ("Checkpoint2", stage2), ("checkpoint1Text", text1));
                var second = Checkpoint("Checkpoint2", level);
                Set(n == 7 ? second.AddComponent<Checkpoint72>() : second.AddComponent<Checkpoint82>(),
                    ("finishingpoint", parking), ("Checkpoint2", stage2), ("Getmorepointtext", more), ("checkpoint2Text", text2));
                break;
        }
        if (park != null) Set(park, ("StilCameraDisplay", still), ("Aircraft", plane), ("mainCamera", camera));
        return level;
    }

    // A checkpoint's trigger with its minimap marker.
    static GameObject Checkpoint(string name, GameObject level)
    {
        var g = Node(name, level, false);
        g.AddComponent<Collider>();
        g.AddComponent<bl_MiniMapItem>();
        return g;
    }

    // Sets fields by name, as the inspector does for the components that differ only in their type.
    static void Set(Component c, params (string field, object value)[] fields)
    {
        foreach (var (field, value) in fields) c.GetType().GetField(field).SetValue(c, value);
    }

    static GameObject Node(string name, Object parent, bool ui = true)
    {
        var g = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        g.transform.parent = parent == null ? null : (parent as Component)?.transform ?? ((GameObject)parent).transform;
        return g;
    }

    static Canvas Canvas(string name, bool active = true)
    {
        var canvas = Node(name, null).AddComponent<Canvas>();
        canvas.gameObject.SetActive(active);
        return canvas;
    }

    static Text Label(string name, Object parent, string text, bool active = true)
    {
        var label = Node(name, parent).AddComponent<Text>();
        label.text = text;
        label.gameObject.SetActive(active);
        return label;
    }

    static Button Button(string name, Object parent, UnityAction onClick = null)
    {
        var g = Node(name, parent);
        g.AddComponent<Image>();
        var button = g.AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    static Sprite[] Sprites(params string[] names) => names.Select(n => new Sprite { name = n }).ToArray();
}
