/*
 * End-to-end checks of the game's scenes, each driving the stub engine through the inherited
 * helpers: Open starts a scene, Run plays a short script with one command a line (press, set,
 * click, enter, hit, up, swipe, drag, hold, wait, frames), and Text, Active, Count, Obj, Get and
 * Sound read back what the scene shows. Most tests chain a few Run steps and assert on a tuple, so
 * that several outcomes are checked together. Static game fields and PlayerPrefs are set or read
 * directly where a test needs a known start or a saved value, and Advertisement.shown counts the
 * ads asked for.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GameTests : Play
{
    [Fact]
    public void HammerBoughtInTheShopRaisesTheRestoration()
    {
        Open();
        // The score is raised, a hammer bought and the workshop opened; the two frames let the new
        // scene's Start and Update run before its texts are read.
        Run("press Score.UpdateScore 800\npress Shop.hammer1\npress Buttons.Workshop\nframes 2");
        Assert.Equal(("1", true), (Text("hamer1Txt"), Active("Btnhamer1")));
        Run("press Hammers.ham1Btn\nframes 2");
        // Using the hammer spends it, so its count drops back to 0 and its button hides, spawns
        // one hammer clone and moves the completion to 5%.
        Assert.Equal(("5%", "0", false, 1), (Text("Complete"), Text("hamer1Txt"), Active("Btnhamer1"), Count("hamer1(Clone)")));
    }

    /// <summary>
    /// Each row pairs a saved point total with the stages expected to be active, as digits in index
    /// order: 24 shows none, 25 the first, so the thresholds fall at 25, 50, 65 and 85, and at 100
    /// only stage 5 is shown.
    /// </summary>
    [Theory]
    [InlineData(24, "")]
    [InlineData(25, "0")]
    [InlineData(50, "01")]
    [InlineData(65, "012")]
    [InlineData(85, "0123")]
    [InlineData(100, "5")]
    public void RestorationStagesShowAtTheirThresholds(int points, string stages)
    {
        Open("Workshop");
        Run($"set Complete.SavedPoints {points}\nframes 3");
        // Stage0 to Stage8 are tested and the indices of the active ones joined, so Stage0 and
        // Stage1 active give "01".
        Assert.Equal(stages, string.Concat(Enumerable.Range(0, 9).Where(i => Active("Stage" + i))));
    }

    [Fact]
    public void BalloonPopsForALeafAndMissesEndTheGameWithAnAd()
    {
        Open("BalloonGameBtn");
        // Two seconds let a balloon spawn; clicking it plays the popping state and gives one leaf.
        Run("wait 2\nclick Balloon(Clone)");
        Assert.Equal(("balloon popping", 1), (Get<Animator>("Balloon(Clone)").state, Count("leaf(Clone)")));
        // Two misses on the background leave the game running; the third ends it, seen after three
        // frames as the finish panel, no balloons left and one ad.
        Run("click Background\nclick Background");
        Assert.False(Active("PanelFinish"));
        Run("click Background\nframes 3");
        Assert.Equal((true, 0, 1), (Active("PanelFinish"), Count("Balloon(Clone)"), Advertisement.shown));
    }

    [Fact]
    public void BalloonTimeRunningOutEndsTheGame()
    {
        Open("BalloonGameBtn");
        // The bar outlasts two frames after currBar is set to 3 and runs out on the third, leaving
        // its width at 0.
        Run("set TimeBar.currBar 3\nframes 2");
        Assert.False(Active("PanelFinish"));
        Run("frames 1");
        Assert.Equal((true, 0f), (Active("PanelFinish"), Get<RectTransform>("Bar").sizeDelta.x));
    }

    [Fact]
    public void YellowHitsPraiseAndCycleTheFiveLayouts()
    {
        Open("BowGame");
        // A released shot that hits the yellow ring shows "Awesome!", gives a leaf and swaps
        // Level0 for Level1.
        Run("up BowSpawner\nframes 1\nhit Arrow(Clone) Yellow\nframes 1");
        Assert.Equal(("Awesome!", true, false, 1), (Text("RandomText"), Active("Level1"), Active("Level0"), Count("leaf(Clone)")));
        // Four more yellow hits, a second apart, move through Level2, Level3 and Level4 back to
        // Level0, so the five layouts cycle.
        for (int i = 0; i < 4; i++) Run("wait 1\nup BowSpawner\nframes 1\nhit Arrow(Clone) Yellow\nframes 1");
        Assert.Equal((true, false), (Active("Level0"), Active("Level4")));
    }

    [Fact]
    public void BowShotGivesTwentyArrowsOneASecond()
    {
        Open("BowGame");
        // Two releases with no wait between them count only one arrow, 20 becoming 19.
        Run("up BowSpawner\nup BowSpawner");
        Assert.Equal("=19", Text("BowNumText"));
        // Twenty more shots a second apart use up the 19 left, and then the game-over panel and an
        // ad follow.
        for (int i = 0; i < 20; i++) Run("wait 1\nup BowSpawner");
        Assert.Equal(("=0", true), (Text("BowNumText"), Active("PanelGameover")));
        Assert.True(Advertisement.shown > 0);
    }

    [Fact]
    public void DanceCountsInThenTenMissesEndIt()
    {
        Open("FingerDanceBtn");
        // The count-in text changes a second at a time: Ready! after 1.1 s, then Set!, then Go!,
        // and a second later the music plays.
        Run("wait 1.1");
        Assert.Equal("Ready!", Text("StartText"));
        Run("wait 1");
        Assert.Equal("Set!", Text("StartText"));
        Run("wait 1");
        Assert.Equal("Go!", Text("StartText"));
        Run("wait 1");
        Assert.True(Get<AudioSource>("Spawner").isPlaying);
        // Ten arrows entering the over collider count ten misses; the tenth ends the game, stops
        // the music, clears the arrows and shows exactly one ad.
        for (int i = 0; i < 10; i++) Run("hit ArrowUp(Clone) OverCollider\nwait 1");
        Assert.Equal(("miss/10", true, false, 0), (Text("MissesText"), Active("PanelGameOver"), Get<AudioSource>("Spawner").isPlaying, Count("ArrowUp(Clone)")));
        Assert.Equal(1, Advertisement.shown);
    }

    [Fact]
    public void DancePraisesAtTenFifteenAndTwentyHits()
    {
        Open("FingerDanceBtn");
        foreach (var (hits, praise) in new[] { (10, "Exciting"), (15, "GoodJob"), (20, "Awesome") })
        {
            // The hit count is set straight to each threshold in turn and its praise shows; after
            // the 20 step the count is back at 0 and one leaf has been given.
            Run($"set Dancer.countArrow {hits}\nframes 2");
            Assert.True(Active(praise));
        }
        Assert.Equal((0, 1), (DancerManager.countArrow, Count("leaf(Clone)")));
    }

    [Fact]
    public void DanceKeepsTheLongestRunAsItsBest()
    {
        (timer.isready, timer.finish) = (false, false);
        Open("FingerDanceBtn");
        Run("wait 6");
        // After six seconds the saved best lies between 2 and 3 seconds and the best text equals
        // the running count.
        Assert.InRange(PlayerPrefs.GetFloat("Highscore"), 2f, 3f);
        Assert.Equal(Text("CountTxt"), Text("BestTxt"));
        // A saved best of 100 survives another second of a shorter run, and refresh shows it as
        // minutes and seconds: 100 s reads 1:40.00.
        PlayerPrefs.SetFloat("Highscore", 100);
        Run("wait 1");
        Assert.Equal(100, PlayerPrefs.GetFloat("Highscore"));
        Run("press Dancer.refresh\nframes 1");
        Assert.Equal("1:40.00", Text("BestTxt"));
    }

    [Fact]
    public void CaughtFoodCountsAndRocksDoNot()
    {
        // currCatch starts at 5 so the test shows that the scene resets it; one caught food then
        // reads "1".
        basketManager.currCatch = 5;
        Open("CatchGameBtn");
        // A 0.2 s spawn interval brings food and a rock soon; both enter the basket but only the
        // food counts.
        Run("set Spawner.timeToshow 0.2");
        WaitFor("Food(Clone)");
        WaitFor("Rock(Clone)");
        Run("enter Food(Clone) Basket\nenter Rock(Clone) Basket\nframes 1");
        Assert.Equal("1", Text("CatchText"));
    }

    [Fact]
    public void TenStickersWinALeafAndAnAd()
    {
        Open("StickersGame");
        // At 9 stickers Win shows nothing and gives no leaf; at 12 it shows the win panel, gives
        // one leaf and an ad.
        Run("set Stickers.winCount 9\nframes 1\npress Stickers.Win");
        Assert.Equal((false, 0), (Active("PanelWin"), Count("leaf(Clone)")));
        Run("set Stickers.winCount 12\nframes 1\npress Stickers.Win");
        Assert.Equal((true, 1), (Active("PanelWin"), Count("leaf(Clone)")));
        Assert.True(Advertisement.shown > 0);
    }

    [Fact]
    public void ShipShootsEnemiesForLeavesAndDiesByTheirBullet()
    {
        Open("SpaceBiltzGame");
        Run("set Enemies.timeToShow 0.3");
        WaitFor("Enemy(Clone)");
        // The enemy is held before it is shot so that afterwards it can be compared with null,
        // which a destroyed object equals.
        var enemy = Obj("Enemy(Clone)");
        Run("enter Enemy(Clone) Bullet(Clone)\nwait 0.3");
        Assert.True(Count("leaf(Clone)") == 1 && enemy == null);
        WaitFor("Enemy(Clone)");
        // The next enemy touches MouthLine, an enemy bullet then hits the ship, and within half a
        // second the game-over panel shows and the ship is gone.
        Run("enter Enemy(Clone) MouthLine\nframes 1\nenter Ship EnemyBullet(Clone)\nwait 0.5");
        Assert.Equal((true, 0), (Active("GameOverPanel"), Count("Ship")));
        Assert.True(Advertisement.shown > 0);
    }

    [Fact]
    public void PowerUpsRaiseTheVolleyToThreeShots()
    {
        Open("SpaceBiltzGame");
        Run("set Enemies.timeToShow 0.2");
        // The bullets of one shot are counted before and after each of three power-ups, expecting
        // 1, 2, 3 and then still 3, so the volley stops growing at three.
        var volleys = new List<int> { NextVolley() };
        for (int i = 0; i < 3; i++)
        {
            WaitFor("PowerUp(Clone)");
            Run("enter PowerUp(Clone) Ship\nwait 0.3");
            volleys.Add(NextVolley());
        }
        Assert.Equal(new[] { 1, 2, 3, 3 }, volleys);
    }

    /// <summary>
    /// Runs frames until the number of player bullets changes and returns the difference, which is
    /// the size of the next volley; it does not return while the count stays the same.
    /// </summary>
    static int NextVolley()
    {
        int before = Count("Bullet(Clone)");
        while (Count("Bullet(Clone)") == before) Engine.Frame();
        return Count("Bullet(Clone)") - before;
    }

    [Fact]
    public void ClearedBricksReloadWithALeafAndTheBottomEndsIt()
    {
        Open("BrickBreakerGame");
        // Six brick hits clear the bricks and give one leaf; 0.6 s later there are six bricks
        // again and no leaf, and GM.instance is the same object as the GM component on the object
        // named GM.
        for (int i = 0; i < 6; i++) Run("hit Ball Brick");
        Assert.Equal(1, Count("leaf(Clone)"));
        Run("wait 0.6");
        Assert.Equal((6, 0), (Count("Brick"), Count("leaf(Clone)")));
        Assert.Same(GM.instance, Get<GM>("GM"));
        // A ball at the bottom with the last life ends the game: the lives read 0, the paddle
        // clone is gone and an ad is shown.
        Run("hit Ball Bottom\nframes 1");
        Assert.Equal((true, "Lives: 0", 0), (Active("GameOver"), Text("LivesText"), Count("Paddle(Clone)")));
        Assert.True(Advertisement.shown > 0);
    }

    [Fact]
    public void RocketRunAndEarthHealth()
    {
        Open("saveEarthGame");
        // Holding Fire1 for 1.5 s lifts the rocket above y = 0, and by then crates have spawned.
        Run("hold Fire1\nwait 1.5\nfree Fire1");
        Assert.True(Obj("Rocket").transform.position.y > 0);
        Assert.True(Count("Crate(Clone)") > 0);
        // A catch gives a leaf; a loss of 60 leaves 40% with the earth50 state, and 40 more ends
        // the game with the explode state, no crates and an ad.
        Run("enter Rocket Catch\npress Earth.DcreaseH 60");
        Assert.Equal((1, "earth50", "40%"), (Count("leaf(Clone)"), Get<Animator>("Earth").state, Text("HealthText")));
        Run("press Earth.DcreaseH 40\nframes 1");
        Assert.Equal((true, "explode", 0), (Active("PanelGameover"), Get<Animator>("Earth").state, Count("Crate(Clone)")));
        Assert.True(Advertisement.shown > 0);
        // After the game is over, a hazard still hides the rocket's sprite.
        Run("enter Rocket Hazard");
        Assert.False(Get<SpriteRenderer>("Rocket").enabled);
    }

    [Fact]
    public void SwipeThrowsTheBallAndEveryTenthShotShowsAnAd()
    {
        Open("Basketball");
        // A 600-pixel upward swipe over 0.2 s throws the ball, which is above y = -3 half a second
        // later; entering the hoop gives a leaf and plays the hoop sound.
        Run("swipe 540 300 540 900 0.2\nwait 0.5");
        Assert.True(Obj("Ball").transform.position.y > -3);
        Run("enter Ball Hoop");
        Assert.Equal((1, "hoop"), (Count("leaf(Clone)"), Sound("Ball")));
        Run("hit Ball Floor\nwait 0.3");
        // Nine floor hits show 9 shots and no ad; the tenth shows one ad and sets Curshot back to
        // 0.
        for (int i = 0; i < 8; i++) Run("hit Ball(Clone) Floor\nwait 0.3");
        Assert.Equal(("9", 0), (Text("CountText"), Advertisement.shown));
        Run("hit Ball(Clone) Floor");
        Assert.Equal((1, 0), (Advertisement.shown, Get<gameControll>("Control").Curshot));
    }

    [Fact]
    public void FinishAdvancesTheLevelAndTheCrateLoses()
    {
        Open("EscapeGameBtn");
        // Dragging the player to screen y 1500 and into Finish gives a leaf and turns off the
        // finish collider; 0.6 s later Level1 replaces Level0 and the player stands at y = -4.46.
        Run("drag Player 540 1500\nenter Player Finish");
        Assert.Equal((1, false), (Count("leaf(Clone)"), Get<Collider2D>("Finish").enabled));
        Run("wait 0.6");
        Assert.Equal((-4.46f, true, false), (Obj("Player").transform.position.y, Active("Level1"), Active("Level0")));
        // A crate in the new level shows the loser panel, removes the player and shows an ad.
        Run("wait 1\nenter Player Crate\nwait 0.6");
        Assert.Equal((true, 0), (Active("LoserPanel"), Count("Player")));
        Assert.True(Advertisement.shown > 0);
    }

    [Fact]
    public void RestartButtonsReloadTheirGameAndMenuButtonsOpenMain()
    {
        // Each entry names the main-menu button that opens a game, its restart method (null where
        // none is tested) and its method that returns to the menu.
        var games = new[]
        {
            ("BalloonGameBtn", "Background.Refresh", "Background.Menu"), ("BalloonGameBtn", "TimeBar.Refresh", "TimeBar.Menu"),
            ("BowGame", "BowSpawner.restart", "BowSpawner.exit"), ("FingerDanceBtn", "Dancer.refresh", "Dancer.Menu"),
            ("CatchGameBtn", "Spawner.PlayAgain", "Spawner.Menu"), ("StickersGame", "Stickers.Refresh", "Stickers.Menu"),
            ("SpaceBiltzGame", "Enemies.Refresh", "Enemies.Menu"), ("BrickBreakerGame", "GM.Refresh", "GM.Menu"),
            ("saveEarthGame", "Rocket.Refresh", "Rocket.Menu"), ("Basketball", null, "Control.MainMenu"),
            ("Workshop", null, "Hammers.GoToMain"),
        };
        Open();
        foreach (var (button, restart, menu) in games)
        {
            Run($"press Buttons.{button}\nframes 1");
            var scene = Engine.SceneName;
            var first = Engine.Objects[0];
            if (restart != null)
            {
                Run($"press {restart}\nframes 1");
                // A restart loads the same scene again, so the old scene's first object is
                // destroyed and equals null while the scene name stays the same.
                Assert.True(first == null && scene == Engine.SceneName, restart);
            }
            Run($"press {menu}\nframes 1");
            Assert.Equal("Main", Engine.SceneName);
        }
    }
}
