/*
 * Builds each scene named by the engine by creating GameObjects, adding components and assigning
 * the public fields their scripts read. Small helpers give each object a name, an optional tag and
 * parent, a local position and an active flag. Solid adds a BoxCollider2D, Prefab hands the object
 * to Engine.Template, and Points spreads a row of child transforms 1.5 apart around a parent.
 * Objects are wired through direct field assignment, so each builder creates an object before the
 * fields that refer to it, and an unknown scene name prints a message and builds nothing.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as Unity's scene files and Inspector would: the objects, their tags and
/// components, and the public fields their scripts read. Audio clips and art are blank placeholders;
/// panels and markers that the scripts switch on start inactive.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Names must match exactly, spaces and case included; WorkShop builds two parts, the hammers
    /// and the completion stages.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case "Menu": Menu(); break;
            case "Main": MainScreen(); break;
            case "WorkShop": Hammers(); Complete(); break;
            case "Balloon Pop": BalloonPop(); break;
            case "BowShot": BowShot(); break;
            case "FingerDance": FingerDance(); break;
            case "CathingGame": CathingGame(); break;
            case "Stickers": Stickers(); break;
            case "SpaceBlitz": SpaceBlitz(); break;
            case "BrickBreaker": BrickBreaker(); break;
            case "SaveEarth": SaveEarth(); break;
            case "Basketball": Basketball(); break;
            case "EscapeGame": EscapeGame(); break;
            default: Console.WriteLine($"scene {scene} is not built"); break;
        }
    }

    /// <summary>
    /// The parent is set before the local position, so x and y are relative to it, e.g. Mouth at y
    /// -0.6 under Radish sits just below it. The tag is set only when given, and deactivation comes
    /// last.
    /// </summary>
    static GameObject Obj(string name, string tag = null, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        var g = new GameObject(name);
        if (tag != null) g.tag = tag;
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        if (!active) g.SetActive(false);
        return g;
    }

    /// <summary>
    /// The new() constraint allows only component types with a public parameterless constructor.
    /// </summary>
    static T Add<T>(GameObject g) where T : Component, new() => g.AddComponent<T>();

    /// <summary>
    /// Returns the same object so it chains around Obj, as in Solid(Obj(...)).
    /// </summary>
    static GameObject Solid(GameObject g)
    {
        g.AddComponent<BoxCollider2D>();
        return g;
    }

    /// <summary>
    /// Passes the object to Engine.Template and returns it, so one expression can build, register
    /// and assign an object to a script's field.
    /// </summary>
    static GameObject Prefab(GameObject g)
    {
        Engine.Template(g);
        return g;
    }

    static AudioClip Clip(string name) => new AudioClip(name);

    static Text Label(string name, GameObject parent = null, string text = "")
    {
        var label = Add<Text>(Obj(name, parent: parent));
        label.text = text;
        return label;
    }

    static RectTransform Bar(string name, GameObject parent, float width, float height)
    {
        var bar = Add<RectTransform>(Obj(name, parent: parent));
        bar.sizeDelta = new Vector2(width, height);
        return bar;
    }

    /// <summary>
    /// Positions are centred on the parent: for count 3, (i - 1) * 1.5 gives x -1.5, 0 and 1.5; for
    /// count 4, (i - 1.5) * 1.5 gives -2.25, -0.75, 0.75 and 2.25. Each name gets its index, e.g.
    /// Lane0 to Lane3.
    /// </summary>
    static Transform[] Points(GameObject parent, string name, int count) => Enumerable.Range(0, count)
        .Select(i => Obj(name + i, parent: parent, x: (i - (count - 1) / 2f) * 1.5f).transform).ToArray();

    /// <summary>
    /// Each call builds a new leaf, so a scene that calls it once can hand the same leaf to several
    /// scripts.
    /// </summary>
    static GameObject Leaf() => Prefab(Obj("leaf"));

    static MyAds Ads()
    {
        // Each call gives a new object named Ads with its own MyAds script.
        var ads = Add<MyAds>(Obj("Ads"));
        ads.gameId = "1234567";
        return ads;
    }

    static void Menu()
    {
        var menu = Add<SaveTxtName>(Obj("Menu"));
        // The type command finds this field by the object name PlayerName.
        menu.PlayerName = Add<InputField>(Obj("PlayerName"));
        menu.textHello = Label("textHello", text: "Hello!").gameObject;
    }

    static void MainScreen()
    {
        // The one leaf built here goes to the radish, the poop and the dirty handler alike.
        var leaf = Leaf();
        var spit = Obj("spit");
        Add<SpitScript>(spit);
        Prefab(spit);
        var red = Solid(Obj("RedPotion"));
        Add<redMedicine>(red);
        Prefab(red);

        // Radish carries the Player tag and a collider, so click commands can reach
        // PlayerClickable; Mouth, a solid child tagged Mouth, gives the spit position.
        var radish = Solid(Obj("Radish", "Player"));
        var clickable = Add<PlayerClickable>(radish);
        Add<Animator>(radish);
        Add<AudioSource>(radish);
        var mouth = Solid(Obj("Mouth", "Mouth", radish, y: -0.6f));

        // The three stats sit in a row at y 4 with x -2, 0 and 2. Each starts at 55 with a bar 55
        // high, and HeartManage and HungerManage pass that 55 as the PlayerPrefs default, so it
        // holds only until a saved value exists.
        var energy = Add<EnergyManage>(Obj("Energy", x: -2, y: 4));
        energy.currEnergy = 55;
        energy.energyBar = Bar("EnergyBar", energy.gameObject, 20, 55);
        // Energy and Heart share the radish's PlayerClickable, and HeartManage updates its NoHeart
        // flag each fixed update.
        energy.pl = clickable;
        var hunger = Add<HungerManage>(Obj("Hunger", "Hung", y: 4));
        hunger.currHunger = 55;
        hunger.hungerBar = Bar("HungerBar", hunger.gameObject, 20, 55);
        var heart = Add<HeartManage>(Obj("Heart", "Heart", x: 2, y: 4));
        heart.currHeart = 55;
        heart.heartBar = Bar("HeartBar", heart.gameObject, 20, 55);
        heart.pl = clickable;
        var med = Add<MedHandler>(Obj("Med", "Med"));

        // A one-element array, so it starts as {0}.
        clickable.RandomAnim = new int[1];
        clickable.laugh = Clip("laugh");
        clickable.think = Clip("think");
        clickable.hello = Clip("hello");
        clickable.en = energy;
        clickable.leafs = leaf;
        clickable.leafPos = radish.transform;
        clickable.hm = hunger;
        clickable.spit = spit;
        clickable.spitPos = mouth.transform;

        // Shops and Medcines start inactive, and children such as ShopScoreText are inactive in
        // hierarchy until a script opens their panel.
        var shops = Obj("Shops", active: false);
        var medicines = Obj("Medcines", active: false);
        var potions = Add<PotionInstant>(Obj("Potions", x: 1.5f, y: -1));
        potions.redpotion = red;
        // The yellow and pitch potions get no collider or script, unlike RedPotion.
        potions.yellowpotion = Prefab(Obj("YellowPotion"));
        potions.pitchpotion = Prefab(Obj("PitchPotion"));
        potions.panelMedicine = medicines;
        potions.Pos = potions.transform;
        potions.mh = med;

        // The countdown starts first, so a gift that came ready while away shows its poop at once.
        var gift = Obj("GiftTime", y: 3);
        Add<DirtyTime>(gift).giftTimeText = Add<Text>(gift);
        var handler = Add<Dirtyhandler>(Obj("DirtyHandler", y: -1));
        // Dirty is a child of the handler and starts inactive, so touch commands cannot reach it
        // until a script activates it.
        var dirty = Solid(Obj("Dirty", "Dirty", handler.gameObject, active: false));
        Add<Animator>(dirty);
        var poop = Add<poopScript>(Solid(Obj("Poop", x: 1.5f, y: -2.5f, active: false)));
        poop.leaf = leaf;
        // The poop script holds its own object as poop, and the handler holds that same object.
        poop.poop = poop.gameObject;
        handler.dirty = dirty;
        handler.leaf = leaf;
        handler.poop = poop.gameObject;
        handler.lefPos = handler.transform;

        // Soap is solid, with a Rigidbody2D and an AudioSource, at the lower left.
        var soap = Add<SoapScrip>(Solid(Obj("Soap", x: -4.56f, y: -2.55f)));
        Add<Rigidbody2D>(soap.gameObject);
        Add<AudioSource>(soap.gameObject);
        soap.bubble = Prefab(Obj("bubble"));
        soap.bubblePos = soap.transform;
        soap.bubleSound = Clip("bubble");
        soap.radishAnimation = radish;
        soap.Instant = handler;
        soap.em = energy;

        var buttons = Add<PanelButtonsManager>(Obj("Buttons"));
        buttons.Radish = radish;
        // ButtonnAwake, FoodPanel and GameSelectPanel are created here inactive, and only the
        // buttons script refers to them.
        buttons.ButtonnAwake = Obj("ButtonnAwake", active: false);
        buttons.zzz = Prefab(Obj("zzz"));
        buttons.zPosition = radish.transform;
        buttons.timeToShow = 2;
        buttons.timeToCharge = 1;
        buttons.chargeTime = 1;
        buttons.em = energy;
        buttons.sp = soap;
        buttons.Shops = shops;
        buttons.Medcines = medicines;
        buttons.FoodPanel = Obj("FoodPanel", active: false);
        buttons.GameSelectPanel = Obj("GameSelectPanel", active: false);
        buttons.hm = hunger;

        // The score has two labels: one under Score and one under the inactive Shops panel.
        var score = Add<SManager>(Obj("Score", y: 4.5f));
        score.scoreTxt = Label("ScoreText", score.gameObject);
        score.shopScoreTxt = Label("ShopScoreText", shops);
        var shop = Add<ShopScript>(Obj("Shop"));
        Add<AudioSource>(shop.gameObject);
        shop.clip = Clip("buy");
        shop.mh = med;
        shop.sm = score;
        // The Foods object is created inline and referenced only by the shop.
        shop.fn = Add<foodsNum>(Obj("Foods"));

        var recorder = Add<Recording>(Obj("Recorder", x: 2, y: -4));
        Add<AudioSource>(recorder.gameObject);
        // Both images are children of Recorder and start inactive.
        recorder.recordImage = Obj("recordImage", parent: recorder.gameObject, active: false);
        recorder.playImage = Obj("playImage", parent: recorder.gameObject, active: false);
        recorder.radish = radish;
        recorder.hm = hunger;
    }

    static void Hammers()
    {
        // The three button objects sit at x -1.5, 0 and 1.5 under Hammers, the same spots as the
        // HammerPos points built below, and start inactive.
        var hammers = Add<hammerInst>(Obj("Hammers", y: -3));
        hammers.hamer1Txt = Label("hamer1Txt", hammers.gameObject);
        hammers.hamer2Txt = Label("hamer2Txt", hammers.gameObject);
        hammers.hamer3Txt = Label("hamer3Txt", hammers.gameObject);
        hammers.Btnhamer1 = Obj("Btnhamer1", parent: hammers.gameObject, x: -1.5f, active: false);
        hammers.Btnhamer2 = Obj("Btnhamer2", parent: hammers.gameObject, active: false);
        hammers.Btnhamer3 = Obj("Btnhamer3", parent: hammers.gameObject, x: 1.5f, active: false);
        hammers.hamer1 = Prefab(Obj("hamer1"));
        hammers.hamer2 = Prefab(Obj("hamer2"));
        hammers.hamer3 = Prefab(Obj("hamer3"));
        hammers.hamerPos = Points(hammers.gameObject, "HammerPos", 3);
    }

    static void Complete()
    {
        var complete = Add<CompleteScript>(Obj("Complete", y: 2));
        complete.pointTxt = Add<Text>(complete.gameObject);
        // Nine inactive children, Stage0 to Stage8, kept in array order; SaveEarth builds the same
        // set.
        complete.objects = Enumerable.Range(0, 9).Select(i => Obj("Stage" + i, parent: complete.gameObject, active: false)).ToArray();
    }

    static void BalloonPop()
    {
        // Tagged balloon and made solid, and Prefab is called after all four components are added.
        var balloon = Solid(Obj("Balloon", "balloon"));
        var pop = Add<balloonScript>(balloon);
        pop.speed = 2;
        pop.leaf = Leaf();
        Add<Rigidbody2D>(balloon);
        Add<Animator>(balloon);
        Prefab(balloon);
        var spawner = Add<spawnScript>(Obj("Spawner", y: -5));
        // One balloon type and three spawn points at x -1.5, 0 and 1.5 below, at y -5.
        spawner.balloon = new[] { balloon };
        spawner.spawnPoint = Points(spawner.gameObject, "SpawnPoint", 3);
        spawner.timeToShow = 1;

        // The finish panel is shared by the background and the time bar.
        var panel = Obj("PanelFinish", active: false);
        // Background is solid so clicks on it reach BgkOnMouseDown; Miss is its inactive child and
        // maxMiss is 3.
        var background = Add<BgkOnMouseDown>(Solid(Obj("Background")));
        background.miss = Obj("Miss", parent: background.gameObject, active: false);
        background.maxMiss = 3;
        background.panelFinish = panel;
        background.ma = Ads();
        var timeBar = Add<finishTimerScript>(Obj("TimeBar", y: 4.5f));
        timeBar.maxbar = 1800;
        // The bar starts 1800 wide, equal to maxbar.
        timeBar.timeBar = Bar("Bar", timeBar.gameObject, 1800, 20);
        timeBar.panelFinish = panel;
    }

    static void BowShot()
    {
        var arrow = Solid(Obj("Arrow"));
        var flight = Add<BowScript>(arrow);
        flight.speed = 10;
        flight.leaf = Leaf();
        Add<Rigidbody2D>(arrow);
        Prefab(arrow);
        // Each colour is used as both name and tag.
        var colours = new[] { "White", "Red", "Green", "Yellow" };
        var levels = Enumerable.Range(0, 5).Select(i =>
        {
            // Only Level0 starts active, and rotation speed grows by 15 per level: 30, 45, 60, 75
            // and 90.
            var level = Obj("Level" + i, y: 2, active: i == 0);
            Add<rotate>(level).speed = 30 + 15 * i;
            // Four solid targets per level at x -1.5, -0.5, 0.5 and 1.5, with local y 0 on even
            // levels and 1 on odd ones.
            for (int k = 0; k < colours.Length; k++) Solid(Obj(colours[k], colours[k], level, x: k - 1.5f, y: i % 2));
            return level;
        }).ToArray();

        var spawner = Add<BowSpawnManager>(Solid(Obj("BowSpawner", y: -4)));
        Add<AudioSource>(spawner.gameObject);
        spawner.BowNumTxt = Label("BowNumText", spawner.gameObject);
        spawner.bow = arrow;
        spawner.bowPos = spawner.transform;
        spawner.panelGameover = Obj("PanelGameover", active: false);
        spawner.randomText = Label("RandomText");
        spawner.clip = Clip("shoot");
        spawner.lvlObject = levels;
        // A one-element array, so it starts as {0}.
        spawner.lvlNo = new int[1];
        spawner.ma = Ads();
    }

    /// <summary>
    /// Every falling arrow is tagged arrow and gets a collider and a Rigidbody2D.
    /// </summary>
    static GameObject FallingArrow(string name)
    {
        var arrow = Solid(Obj(name, "arrow"));
        Add<Rigidbody2D>(arrow);
        return arrow;
    }

    static void FingerDance()
    {
        var right = FallingArrow("ArrowRight");
        // All four arrow types get speed -3.
        Add<rightScript>(right).speed = -3;
        var left = FallingArrow("ArrowLeft");
        Add<leftScript>(left).speed = -3;
        var up = FallingArrow("ArrowUp");
        Add<upArrow>(up).speed = -3;
        var down = FallingArrow("ArrowDown");
        Add<downScript>(down).speed = -3;

        var clock = Add<timer>(Obj("Timer", y: 4.5f));
        clock.countTxt = Label("CountTxt", clock.gameObject);
        clock.lasCountTxt = Label("BestTxt", clock.gameObject);

        var spawner = Add<ArrowSpawn>(Obj("Spawner", y: 5));
        Add<AudioSource>(spawner.gameObject).clip = Clip("music");
        spawner.Arrowright = Prefab(right);
        spawner.Arrowleft = Prefab(left);
        spawner.Arrowup = Prefab(up);
        spawner.Arrowdown = Prefab(down);
        // Lanes at x -2.25, -0.75, 0.75 and 2.25 go to left, up, down and right in that order. The
        // max and timer pairs are 2 and 1 for right, 2.5 and 1.5 for left, 3 and 2 for down, and 1
        // and 0.5 for up.
        var lanes = Points(spawner.gameObject, "Lane", 4);
        (spawner.left, spawner.up, spawner.down, spawner.right) = (lanes[0], lanes[1], lanes[2], lanes[3]);
        (spawner.RmaxTime, spawner.Rtimer, spawner.LmaxTime, spawner.Ltimer) = (2f, 1f, 2.5f, 1.5f);
        (spawner.DmaxTime, spawner.Dtimer, spawner.UmaxTime, spawner.Utimer) = (3f, 2f, 1f, 0.5f);
        spawner.startTxt = Label("StartText");
        spawner.t = clock;

        var dancer = Add<DancerManager>(Obj("Dancer"));
        Add<Animator>(dancer.gameObject);
        // The three cheer objects are inactive children of Dancer.
        dancer.awesome = Obj("Awesome", parent: dancer.gameObject, active: false);
        dancer.exctiing = Obj("Exciting", parent: dancer.gameObject, active: false);
        dancer.goodjob = Obj("GoodJob", parent: dancer.gameObject, active: false);
        dancer.ma = Ads();
        dancer.countTxt = Label("ArrowCountText");
        dancer.leaf = Leaf();
        dancer.leafPos = dancer.transform;
        dancer.missTxt = Label("MissText");
        dancer.Misses = Label("MissesText");
        dancer.panelGameOver = Obj("PanelGameOver", active: false);
        dancer.ars = spawner;
        // OverCollider, at y -5, has only its collider and tag.
        Solid(Obj("OverCollider", "OverCollider", y: -5));
    }

    /// <summary>
    /// Adds the body and sound first, then the collider, then registers the object and returns it.
    /// </summary>
    static GameObject Falling(GameObject g)
    {
        Add<Rigidbody2D>(g);
        Add<AudioSource>(g);
        return Prefab(Solid(g));
    }

    static void CathingGame()
    {
        var food = Obj("Food");
        var fall = Add<MoveFood>(food);
        (fall.speed, fall.clip) = (3, Clip("catch"));
        var rock = Obj("Rock");
        var drop = Add<MoveDown>(rock);
        (drop.speed, drop.clip) = (3, Clip("thud"));
        var spawner = Add<SpawnManager>(Obj("Spawner", y: 5));
        // Food and Rock get their scripts first; Falling adds the rest and registers each.
        spawner.objects = new[] { Falling(food), Falling(rock) };
        spawner.pos = Points(spawner.gameObject, "SpawnPoint", 3);
        spawner.timeToshow = 1;

        // Basket is solid at y -3.5, tagged Basket, with CatchText as its child and a Paddle
        // script.
        var basket = Solid(Obj("Basket", "Basket", y: -3.5f));
        Add<basketManager>(basket).catchTxt = Label("CatchText", basket);
        Add<Paddle>(basket);
    }

    static void Stickers()
    {
        var stickers = Add<WinningScript>(Obj("Stickers"));
        stickers.panelWin = Obj("PanelWin", active: false);
        stickers.leaf = Leaf();
        stickers.ad = Ads();
    }

    static void SpaceBlitz()
    {
        var leaf = Leaf();
        // Bullet is tagged Target, while the enemy bullet below is tagged Finish.
        var bullet = Solid(Obj("Bullet", "Target"));
        Add<Rigidbody2D>(bullet);
        var enemy = Solid(Obj("Enemy"));
        var foe = Add<enemyScript>(enemy);
        Add<Rigidbody2D>(enemy);
        Add<Animator>(enemy);
        Add<AudioSource>(enemy);
        foe.speed = 2;
        foe.enemBull = Prefab(Solid(Obj("EnemyBullet", "Finish")));
        foe.leaf = leaf;
        // BullPos is a child 0.5 below the enemy.
        foe.bullPos = Obj("BullPos", parent: enemy, y: -0.5f).transform;
        foe.clip = Clip("boom");
        var power = Solid(Obj("PowerUp"));
        var boost = Add<lvlUpBullet>(power);
        Add<Rigidbody2D>(power);
        Add<AudioSource>(power);
        (boost.speed, boost.clip) = (2, Clip("power"));

        var ship = Solid(Obj("Ship", "Player", y: -3.5f));
        var pilot = Add<playerSpace>(ship);
        Add<Animator>(ship);
        pilot.bullet = Prefab(bullet);
        pilot.maxTimerForBullet = 0.5f;
        pilot.bulletLvl = new int[1];
        pilot.ad = Ads();
        pilot.gameOverPanel = Obj("GameOverPanel", active: false);
        // Gun0 to Gun2 sit at x -1.5, 0 and 1.5 under the ship. bullPos1 and bullPos3 share the
        // centre Gun1, bullPos2 and BullPos3b3 share Gun0, and bullPos2by2 and BullPos3by3 share
        // Gun2.
        var guns = Points(ship, "Gun", 3);
        (pilot.bullPos1, pilot.bullPos2, pilot.bullPos2by2) = (guns[1], guns[0], guns[2]);
        (pilot.bullPos3, pilot.BullPos3b3, pilot.BullPos3by3) = (guns[1], guns[0], guns[2]);

        var enemies = Add<enemSpawnManager>(Obj("Enemies", y: 5));
        // The enemy and the power-up are each registered and placed in the spawn list, and both
        // stay in the scene as well.
        enemies.enemies = new[] { Prefab(enemy), Prefab(power) };
        enemies.pos = Points(enemies.gameObject, "SpawnPoint", 3);
        enemies.timeToShow = 1.5f;
        // MouthLine, tagged Mouth, is a solid line at y -1.
        Solid(Obj("MouthLine", "Mouth", y: -1));
    }

    static void BrickBreaker()
    {
        var paddle = Solid(Obj("Paddle"));
        Add<Paddle>(paddle);
        // Ball is a child of the paddle, 0.3 above it, with a kinematic body and a circle
        // collider.
        var sphere = Obj("Ball", "Player", paddle, y: 0.3f);
        var bounce = Add<ball>(sphere);
        (bounce.ballVelocity, bounce.clip) = (200, Clip("bounce"));
        Add<Rigidbody2D>(sphere).isKinematic = true;
        Add<AudioSource>(sphere);
        Add<CircleCollider2D>(sphere);
        var bricks = Obj("Bricks", y: 3);
        // i % 3 - 1 gives x -1, 0 and 1, and integer i / 3 gives rows 0 and 1, so local y is 5 and
        // 5.5. Under Bricks at y 3 the six bricks sit at world y 8 and 8.5, matching gm.bricks =
        // 6.
        for (int i = 0; i < 6; i++) Add<brickScript>(Solid(Obj("Brick", parent: bricks, x: i % 3 - 1, y: 5 + i / 3 * 0.5f)));

        var bottom = Solid(Obj("Bottom", y: -4.8f));
        Add<GameoverScript>(bottom);
        var gm = Add<GM>(Obj("GM", y: -3));
        gm.lives = 1;
        gm.bricks = 6;
        gm.livesText = Label("LivesText");
        gm.gameOver = Obj("GameOver", active: false);
        gm.youWon = Obj("YouWon", active: false);
        // Both the whole Bricks group and the paddle are registered as templates.
        gm.bricksPrefab = new[] { Prefab(bricks) };
        gm.paddle = Prefab(paddle);
        gm.leaf = Leaf();
        gm.gameoVerCollider = bottom;
        gm.ad = Ads();
    }

    static void SaveEarth()
    {
        // One game-over panel is shared by the earth and the rocket.
        var panel = Obj("PanelGameover", active: false);
        var ads = Ads();
        var earth = Add<earthPercent>(Obj("Earth", y: -3));
        Add<Animator>(earth.gameObject);
        Add<AudioSource>(earth.gameObject);
        earth.maxHealt = 100;
        earth.healtTxt = Label("HealthText", earth.gameObject);
        earth.gameoverPanel = panel;
        earth.clip = Clip("explode");
        earth.ad = ads;

        // The rocket is solid, with a kinematic body and a SpriteRenderer.
        var rocket = Add<spaceMove>(Solid(Obj("Rocket", y: -2)));
        Add<Rigidbody2D>(rocket.gameObject).isKinematic = true;
        Add<SpriteRenderer>(rocket.gameObject);
        rocket.gravity = 1;
        rocket.leaf = Leaf();
        rocket.panelGameover = panel;

        var crates = Add<CrateSpawn>(Obj("Crates", y: 5));
        // The crate is tagged Respawn and has no collider.
        crates.crates = new[] { Prefab(Obj("Crate", "Respawn")) };
        crates.pos = Points(crates.gameObject, "SpawnPoint", 3);
        crates.timeToShow = 1;
        // Hazard is tagged Finish and Catch is tagged catch, both solid.
        Solid(Obj("Hazard", "Finish", x: 1, y: 2));
        Solid(Obj("Catch", "catch", x: -1, y: 1));
        Complete();
    }

    static GameObject Ball(GameObject leaf)
    {
        // Builds a ball at y -3 with its script, a kinematic body, sound and a circle collider.
        var ball = Obj("Ball", y: -3);
        var throwing = Add<ballScript>(ball);
        (throwing.clip, throwing.clip1, throwing.leaf) = (Clip("hoop"), Clip("bounce"), leaf);
        Add<Rigidbody2D>(ball).isKinematic = true;
        Add<AudioSource>(ball);
        Add<CircleCollider2D>(ball);
        return ball;
    }

    static void Basketball()
    {
        var leaf = Leaf();
        var control = Add<gameControll>(Obj("Control", y: -3));
        // The first ball is registered and given to control; the second stays in the scene with no
        // reference from control.
        control.ball = Prefab(Ball(leaf));
        Ball(leaf);
        control.posBall = control.transform;
        control.MaxShot = 0;
        control.COuntTxt = Label("CountText", control.gameObject);
        control.ad = Ads();
        // Hoop is tagged Finish and Floor is tagged Crate.
        Solid(Obj("Hoop", "Finish", y: 3));
        Solid(Obj("Floor", "Crate", y: -4.5f));
    }

    static void EscapeGame()
    {
        // The player gets a circle collider but no box collider.
        var player = Obj("Player", "Player", x: 1.214f, y: -4.46f);
        var controller = Add<playerController>(player);
        Add<Animator>(player);
        Add<AudioSource>(player);
        Add<CircleCollider2D>(player);
        controller.aud = Clip("pop");
        controller.LoserPanel = Obj("LoserPanel", active: false);
        // Nine levels, of which only Level0 starts active.
        controller.lvlArray = Enumerable.Range(0, 9).Select(i => Obj("Level" + i, active: i == 0)).ToArray();
        controller.lvls = new int[1];
        controller.ma = Ads();

        // Finish, tagged FinishColl, carries both LeafComplete and ShootHit, and its own transform
        // is the leaf position.
        var finish = Solid(Obj("Finish", "FinishColl", y: 4));
        var reward = Add<LeafComplete>(finish);
        (reward.leaf, reward.leafPos) = (Leaf(), finish.transform);
        Add<ShootHit>(finish);
        // A solid Crate-tagged object at x -1.
        Solid(Obj("Crate", "Crate", x: -1));
    }
}
