/*
 * Runs each game component through the static Game and Engine helpers. A test builds objects with
 * Add and New, wires their fields as a scene would, and advances simulated time with Wait. It then
 * checks visibility with Shown, the scene name on Engine, text captured by Log, or field values.
 * Every test begins with Menu, Fresh or Level, either directly or through its setup helper. Diver,
 * PopKit and SignIn hold the shared setup so that several tests or theory rows reuse one
 * arrangement.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

// What the panels and controls offer, run through their components, wired as a scene would wire them.
public class ComponentTests
{
    [Fact]
    public void LoadGame_FillsTheBarAndOpensTheSceneOnceTheSdkIsReady()
    {
        // At 0.1 s the bar must already sit at its maximum of 100 while the scene is still
        // MainMenu. GamePlay is only expected after 1.8 s in all, so the test pins both a full bar
        // and a delay before the load.
        Menu();
        var bar = Add<Slider>("Bar");
        bar.maxValue = 100;
        var loader = bar.gameObject.AddComponent<JALRITIA_LoadGame>();
        loader.slider = bar;
        loader.NeedLoadSceneName = "GamePlay";
        Wait(0.1f);
        Assert.Equal(100, bar.value);
        Assert.Equal("MainMenu", Engine.sceneName);
        Wait(1.7f);
        Assert.Equal("GamePlay", Engine.sceneName);
    }

    [Fact]
    public void LoadGame_AnEmptySceneNameIsLoggedAsAnError()
    {
        Menu();
        Add<JALRITIA_LoadGame>("Loader").NeedLoadSceneName = "";
        // The 3-second wait runs inside Log, so the Contains check covers anything logged during
        // it, and the scene must stay MainMenu.
        Assert.Contains("Error: 需要加载场景名为空", Log(() => Wait(3)));
        Assert.Equal("MainMenu", Engine.sceneName);
    }

    [Fact]
    public void CheckingUI_FillsItsBarThenShowsTheLevels()
    {
        Fresh();
        var ui = Add<CheckingUI>("Checking");
        // A disabled component gets no frame callbacks, so only the explicit Loading and menu
        // calls drive it.
        ui.enabled = false;
        ui.start = New("Start");
        ui.load = New("Load", null, false);
        ui.Levels = New("Levels", null, false);
        ui.loading = Add<Image>("Fill");
        ui.loading.fillAmount = 0;
        ui.Loading();
        Assert.True(Shown("Load"));
        Assert.False(Shown("Start"));
        // Levels is still hidden at 1.5 s but shown by 2.1 s, which bounds when the empty fill
        // finishes.
        Wait(1.5f);
        Assert.False(Shown("Levels"));
        Wait(0.6f);
        Assert.True(Shown("Levels"));
        Assert.False(Shown("Load"));
        ui.menu();
        Wait(0.1f);
        Assert.True(Shown("Start"));
        Assert.False(Shown("Levels"));
        // A second Loading after menu must show Load and keep Levels hidden, so a new run starts
        // over instead of jumping straight to the levels.
        ui.Loading();
        Wait(0.1f);
        Assert.True(Shown("Load"));
        Assert.False(Shown("Levels"));
    }

    [Fact]
    public void SceneHelpers_OpenTheirScenesInstantiateTheMenuAndKeepOneCopy()
    {
        Menu();
        var kept = Add<DontDestroyOnLoad>("Kept");
        var second = Add<DontDestroyOnLoad>("Second");
        var prefab = Engine.Asset(New("MenuPrefab"));
        New("Title", prefab);
        Add<MenuSceneLoader>("Loader").menuUI = prefab;
        // One frame lets the components start. The second DontDestroyOnLoad copy must be gone, and
        // a destroyed Unity object compares as false.
        Wait(Engine.FrameTime);
        Assert.False(second);
        // NotSame shows that the found MenuPrefab is a new instance rather than the asset, and its
        // Title child is shown.
        Assert.NotSame(prefab, Find("MenuPrefab"));
        Assert.True(Shown("Title"));

        Add<GameManager2>("G").Level1();
        Wait(Engine.FrameTime);
        Assert.Equal("GamePlay", Engine.sceneName);
        // The GameManager is captured so that, after LevelReset reloads GamePlay, NotSame proves
        // the scene really reloaded.
        var manager = Find("GameManager");
        Add<LevelReset>("R").OnPointerClick(null);
        Wait(Engine.FrameTime);
        Assert.Equal("GamePlay", Engine.sceneName);
        Assert.NotSame(manager, Find("GameManager"));
        Add<Loadlevel1>("L").LoadLevel();
        Wait(Engine.FrameTime);
        Assert.Equal("LoadingScene", Engine.sceneName);
        // The first kept object must still be alive after both scene loads.
        Assert.True(kept);
    }

    [Fact]
    public void StoryTextAndLevelTwoHint_TypeThemselvesAndGo()
    {
        Fresh();
        var hint = New("Hint");
        Add<Level2InstructionController>("Controller").Instruction = hint;
        var panel = New("Story");
        var story = Add<Text>("StoryText", panel);
        story.text = "Go!";
        story.gameObject.AddComponent<AutoType>().letterPause = 0.1f;
        // With letterPause 0.1, one frame leaves only "G"; 0.5 s is enough for all three letters
        // of "Go!".
        Wait(Engine.FrameTime);
        Assert.Equal("G", story.text);
        Wait(0.5f);
        Assert.Equal("Go!", story.text);
        // Five seconds later the story panel is hidden and the hint is shown, and another five
        // seconds hide the hint.
        Wait(5);
        Assert.False(Shown("Story"));
        Assert.True(Shown("Hint"));
        Wait(5);
        Assert.False(Shown("Hint"));
    }

    [Fact]
    public void Helicopter_FlagsFollowTheStickAndTheButtons()
    {
        Fresh();
        var heli = Add<HeliTouchController>("Heli");
        heli.HelicopterModel = heli.gameObject.AddComponent<Rigidbody>();
        // FreezeAll is set first so that UpPressed can be seen clearing the constraints to None.
        heli.HelicopterModel.constraints = RigidbodyConstraints.FreezeAll;
        Input.SetAxis("Vertical", 1);
        Input.SetAxis("Horizontal", -0.8f);
        Wait(0.05f);
        // Vertical 1 sets forward, and Horizontal -0.8 sets leanleft but not leanright.
        Assert.True(heli.forward && heli.leanleft && !heli.leanright && !heli.backward);
        Input.SetAxis("Horizontal", 0);
        Wait(0.05f);
        Assert.False(heli.forward || heli.leanleft);
        heli.UpPressed();
        Assert.True(heli.moveup);
        Assert.Equal(RigidbodyConstraints.None, heli.HelicopterModel.constraints);
        heli.UpPressedUp();
        Assert.False(heli.moveup);
    }

    [Fact]
    public void Scenery_ArrowCloudsStoneChildrenPanelsAndPoint()
    {
        Fresh();
        var target = New("Target");
        // Seen from the arrow at the origin, a target at (10, 5, 0) gives a yaw of 90 and the
        // pitch must stay 0, so the arrow turns only about y.
        target.transform.position = new Vector3(10, 5, 0);
        var arrow = Add<ArrowPointing>("Arrow");
        arrow.Destination = target.transform;
        var cloud = Add<CloudFlow>("Cloud");
        cloud.gameObject.AddComponent<Renderer>();
        var stone = Add<PatharMaar>("Stone");
        stone.gameObject.AddComponent<Rigidbody>();
        stone.force = 1;
        var citizens = New("Citizens");
        for (int i = 0; i < 3; i++) New("Citizen" + i, citizens, false);
        var spawner = Add<ChildInstantiate>("Spawner");
        spawner.Parent = citizens.transform;
        spawner.InstantiateWait = 1;
        var panels = Add<ControllerSwitching>("Switch");
        panels.usePanel = New("Use", null, false);
        panels.notusePanel = New("NotUse");
        var point = Add<Ponit>("Point");
        point.Assigned = true;

        Wait(0.5f);
        Assert.Equal(90, arrow.transform.rotation.eulerAngles.y, 1);
        Assert.Equal(0, arrow.transform.rotation.eulerAngles.x, 1);
        // The cloud's texture offset x must equal Time.time × 0.1 to four digits.
        Assert.Equal(Time.time * 0.1f, cloud.GetComponent<Renderer>().material.mainTextureOffset.x, 4);
        Assert.True(stone.transform.position.y < 0);
        // With InstantiateWait 1, only Citizen0 shows after 0.5 s, and Citizen1 shows by 1.5 s.
        Assert.True(Shown("Citizen0"));
        Assert.False(Shown("Citizen1"));
        Assert.True(Shown("Use"));
        Assert.False(Shown("NotUse"));
        Assert.False(point.Assigned);

        // With the target moved behind, the yaw must still read 90, so the heading is not expected
        // to follow a later move.
        target.transform.position = new Vector3(0, 0, -500);
        Wait(1);
        Assert.Equal(90, arrow.transform.rotation.eulerAngles.y, 1);
        Assert.True(Shown("Citizen1"));
        // NoOfChilds counts all three children of Parent, hidden ones included.
        Assert.Equal(3, spawner.NoOfChilds);
    }

    [Fact]
    public void Passengers_ContactHidesThemAndTheCutSceneSwapsCameraAndPlane()
    {
        Fresh();
        var plane = New("Plane");
        plane.tag = "Plane";
        var walker = New("Walker");
        walker.tag = "Passenger";
        var seat = Add<PassengerController>("Seat");
        seat.Passenger = New("Passenger");
        var door = Add<MakePassengerInvisible>("Door");
        door.Passengers = New("Passengers");
        // SendMessage calls OnTriggerEnter directly. These first contacts use the other object's
        // tag and must hide nothing. Then the seat hides Passenger on a Plane contact, and the
        // door hides Passengers on a Passenger contact.
        seat.gameObject.SendMessage("OnTriggerEnter", walker.AddComponent<Collider>());
        door.gameObject.SendMessage("OnTriggerEnter", plane.AddComponent<Collider>());
        Assert.True(Shown("Passenger") && Shown("Passengers"));
        seat.gameObject.SendMessage("OnTriggerEnter", plane.GetComponent<Collider>());
        door.gameObject.SendMessage("OnTriggerEnter", walker.GetComponent<Collider>());
        Assert.False(Shown("Passenger") || Shown("Passengers"));

        var cut = Add<PassengerAnimationDidplayManager>("CutScene");
        cut.MainCamera = New("Camera");
        cut.Plane = plane;
        cut.PassengerPack = New("Pack");
        cut.AnimationStartTime = 2;
        cut.WaitTimeInSeconds = 3;
        // At 0.1 s only the camera shows. After AnimationStartTime (2 s) the camera swaps for the
        // pack, and after WaitTimeInSeconds (3 s more) the camera and plane return while the pack
        // hides.
        Wait(0.1f);
        Assert.True(Shown("Camera") && !Shown("Plane") && !Shown("Pack"));
        Wait(2);
        Assert.True(!Shown("Camera") && Shown("Pack"));
        Wait(3);
        Assert.True(Shown("Camera") && Shown("Plane") && !Shown("Pack"));
    }

    static DiverController1 Diver()
    {
        // Builds a Player-tagged diver with a body, a ring counter, a listener, and left and right
        // buttons, of which only the left one is marked isLeft.
        var diver = Add<DiverController1>("Diver");
        diver.gameObject.tag = "Player";
        diver.gameObject.AddComponent<Rigidbody>();
        diver.speed = 10;
        diver.RingCounter = Add<Text>("Rings");
        diver.AUDIOLISTENER = New("Listener");
        diver.left_b = Add<Button>("Left");
        diver.right_b = Add<Button>("Right");
        diver.left_b.gameObject.AddComponent<YHButtonLeftRight>().isLeft = true;
        diver.right_b.gameObject.AddComponent<YHButtonLeftRight>();
        return diver;
    }

    static void Touch(Component a, string tag)
    {
        // Makes an object both named and tagged with the tag, gives it a Collider, and delivers it
        // to the component's trigger.
        var other = New(tag);
        other.tag = tag;
        a.gameObject.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
    }

    [Fact]
    public void Diver_StickAndButtonsPushRingsCountAndABalloonEndsTheGame()
    {
        Level(1);
        var diver = Diver();
        var body = diver.GetComponent<Rigidbody>();
        Input.SetAxis("Horizontal", 1);
        Wait(0.5f);
        Input.SetAxis("Horizontal", 0);
        // Half a second of Horizontal 1 must leave a positive x velocity.
        float pushed = body.velocity.x;
        Assert.True(pushed > 0);
        var left = diver.left_b.GetComponent<YHButtonLeftRight>();
        left.OnPointerDown(null);
        Wait(1);
        left.OnPointerUp(null);
        Wait(0.1f);
        // Holding the left button for 1 s must reverse x.
        Assert.True(body.velocity.x < 0);
        float held = body.velocity.x;
        Wait(0.5f);
        // With the button up and the axis at 0, the x velocity must stay exactly the same, so
        // nothing damps it.
        Assert.Equal(held, body.velocity.x);

        Touch(diver, "Ring");
        Touch(diver, "Ring");
        // Each Ring contact adds one, so two contacts read "2".
        Assert.Equal("2", diver.RingCounter.text);
        Touch(diver, "Balloon");
        Wait(0.1f);
        Assert.True(Shown("GameOverPanel"));
        Assert.True(Shown("Listener"));
        Wait(0.5f);
        // A balloon shows GameOverPanel and the listener within 0.1 s and destroys the diver by
        // 0.6 s.
        Assert.False(diver);
    }

    [Theory]
    [InlineData(2, "LevelComplete")]
    [InlineData(1, "GameOverPanel")]
    public void DiverLanding_EnoughRingsCompleteTheLevelTooFewLoseIt(int rings, string panel)
    {
        Level(1);
        var diver = Diver();
        var landing = Add<DiverTrigger>("Landing");
        landing.AnimatedPlayer = New("Landed");
        // With MaxRingCountToWin 2, two rings give LevelComplete and one gives GameOverPanel.
        landing.MaxRingCountToWin = 2;
        Wait(0.1f);
        for (int i = 0; i < rings; i++) Touch(diver, "Ring");
        landing.gameObject.SendMessage("OnTriggerEnter", diver.gameObject.AddComponent<Collider>());
        Assert.False(Shown("Diver"));
        Assert.True(Shown("Landed"));
        // The landing hides the diver and shows Landed at once, and the result panel appears
        // between 2.9 s and 3.1 s after it.
        Wait(2.9f);
        Assert.False(Shown(panel));
        Wait(0.2f);
        Assert.True(Shown(panel));
    }

    [Fact]
    public void PathScrub_MovesTheWalkerWithinItsPathAndSetsTheAnimatorSpeed()
    {
        Fresh();
        var end = New("End");
        end.transform.position = new Vector3(10, 0, 0);
        var walker = New("Walker");
        var move = walker.AddComponent<SWS.splineMove>();
        // The path runs from x 0 to x 10.
        move.waypoints = new[] { New("Start").transform, end.transform };
        var animator = walker.AddComponent<Animator>();
        walker.AddComponent<PathInputDemo>();
        Wait(0.1f);
        Input.SetKey("right", true);
        Wait(1);
        // Holding right for 1 s reaches x ≈ 5 with Speed 5, which is 5 units per second.
        Assert.Equal(5, walker.transform.position.x, 0);
        Assert.Equal(5, animator.GetFloat("Speed"));
        Wait(2);
        Assert.Equal(10, walker.transform.position.x, 3);
        // By 3 s the walker is held at the end, x 10, and Speed falls to 0. Holding left for 3 s
        // brings it back to 0, which takes 2 s at that rate.
        Assert.Equal(0, animator.GetFloat("Speed"));
        Input.SetKey("right", false);
        Input.SetKey("left", true);
        Wait(3);
        Assert.Equal(0, walker.transform.position.x, 3);
        Input.SetKey("left", false);
        Wait(0.1f);
        Assert.Equal(0, animator.GetFloat("Speed"));
    }

    static (CN_PopManager, Canvas) PopKit()
    {
        Fresh();
        // The prefab carries JALRITIA_PopUI with its text and Ok button as children. The helper
        // returns the manager together with a separate Canvas.
        var prefab = Engine.Asset(New("Pop"));
        var pop = prefab.AddComponent<JALRITIA_PopUI>();
        pop.text = Add<Text>("PopText", prefab);
        pop.okBtn = Add<Button>("Ok", prefab);
        var manager = Add<CN_PopManager>("PopManager");
        manager.pfPop = prefab;
        return (manager, Add<Canvas>("Canvas"));
    }

    [Fact]
    public void PopMessage_PutsACopyOnTheCanvasAndOkClosesIt()
    {
        var (manager, canvas) = PopKit();
        // Instance is expected to be the manager added by PopKit.
        CN_PopManager.Instance.ShowPop("Hello", canvas);
        Wait(Engine.FrameTime);
        Assert.Equal("Hello", Text("PopText"));
        Assert.Same(canvas.transform, Find("Pop").transform.parent);
        // The prefab's own text stays empty, so only the copy gets the message.
        Assert.Equal("", manager.pfPop.GetComponent<JALRITIA_PopUI>().text.text);
        Engine.Click(Find("Ok"));
        Wait(Engine.FrameTime);
        Assert.Null(Find("Pop"));
    }

    [Fact]
    public void PopMessage_EmptyTextNoCanvasOrABarePrefabShowNothing()
    {
        var (manager, canvas) = PopKit();
        // Empty text logs a warning, and a call without a canvas shows nothing.
        Assert.Contains("Warning: PopUI", Log(() => manager.ShowPop("", canvas)));
        manager.ShowPop("Hi");
        Wait(Engine.FrameTime);
        Assert.Null(Find("Pop"));
        manager.pfPop = Engine.Asset(New("Bare"));
        // A prefab lacking JALRITIA_PopUI logs an error and leaves no instance behind.
        Assert.Contains("Error: PopManager Prefabs have no basic scripts", Log(() => manager.ShowPop("Hi", canvas)));
        Assert.Null(Find("Bare"));
    }

    static GameObject[] SignIn(int daysAgo, int signed)
    {
        Fresh();
        var ui = Add<JALRITIA_LoginDayUI>("SignIn");
        // Test mode uses TestDay, built from DateTime.Today minus daysAgo, and TestSignNum in
        // place of stored values. The two frames let the UI start.
        ui.IsTest = true;
        ui.TestDay = DateTime.Today.AddDays(-daysAgo).ToString();
        ui.TestSignNum = signed;
        ui.SignBtn = Add<Button>("Sign", ui.gameObject);
        ui.CloseBtn = Add<Button>("Close", ui.gameObject);
        ui.signIma = Enumerable.Range(1, 7).Select(n => New("Day" + n, ui.gameObject)).ToArray();
        Wait(2 * Engine.FrameTime);
        return ui.signIma;
    }

    // A new week or a full week resets the count; a count out of 0..7 is clamped.
    [Theory]
    [InlineData(7, 3, 0)]
    [InlineData(1, 7, 0)]
    [InlineData(0, 9, 7)]
    [InlineData(0, -1, 0)]
    public void SignIn_ResetsOnANewWeekOrAfterSevenAndClampsTheCount(int daysAgo, int signed, int marks)
    {
        // Rows: a week ago resets 3 to 0, yesterday with 7 resets to 0, 9 clamps to 7, and -1
        // clamps to 0. The panel shows only when the last sign-in was before today, and
        // PlayerPrefs must hold the same count.
        Assert.Equal(marks, SignIn(daysAgo, signed).Count(g => g.activeSelf));
        Assert.Equal(daysAgo > 0, Shown("SignIn"));
        Assert.Equal(marks, PlayerPrefs.GetInt(JALRITIA_LoginDayUI.SignNumPrefs, 0));
    }

    [Fact]
    public void Notice_PaidRunsSuccessHuaweiSwapsThePriceAndCloseRunsTheKeptFailCallback()
    {
        Menu();
        var notice = Find("Notice").GetComponent<JALRITIA_NoticeUI>();
        bool succeeded = false, failed = false;
        notice.SetCallBack(null, () => failed = true);
        // Each call passes one callback and null for the other.
        notice.SetCallBack(() => succeeded = true, null);
        notice.IsHuaWei();
        // IsHuaWei shows HwPrice and the buy button, hides Price, and sets the NoticeNext sprite
        // to "buy".
        Assert.True(Shown("HwPrice") && Shown("NoticeBuy"));
        Assert.False(Shown("Price"));
        Assert.Equal("buy", Find("NoticeNext").GetComponent<Image>().sprite.name);
        // Clicking buy while unpaid leaves Notice open. Once paidInTest is set, NoticeNext runs
        // the success callback and removes the notice.
        Do("click NoticeBuy", "wait 0.1");
        Assert.True(Shown("Notice"));
        MiliPay.Instance.paidInTest = true;
        Do("click NoticeNext", "wait 0.1");
        Assert.True(succeeded);
        Assert.Null(Find("Notice"));

        // Menu again supplies a fresh Notice, and closing it after IsGift runs the fail callback
        // and removes it.
        Menu();
        notice = Find("Notice").GetComponent<JALRITIA_NoticeUI>();
        notice.SetCallBack(null, () => failed = true);
        notice.IsGift();
        Do("click NoticeClose", "wait 0.1");
        Assert.True(failed);
        Assert.Null(Find("Notice"));
    }
}
