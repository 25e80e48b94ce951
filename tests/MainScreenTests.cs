/*
 * Plays the pet game's main screen through the command player of Play and checks its rules: the
 * menu, taps on the Radish, sleep, panels, washing, the gift countdown, leaves as money, the shop,
 * the red potion, voice recording and game buttons. Most tests first press the menu's play button
 * with Open, then feed text commands through Run and read state back with Get, Count, Face,
 * Height, Text and Active. Restart quits and backdates the kept exit time, so kept values and
 * timers can be checked across starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainScreenTests : Play
{
    /// <summary>
    /// Live values of the three managers, read each time from the objects of these names.
    /// </summary>
    static int Energy => Get<EnergyManage>("Energy").currEnergy;
    static int Hunger => Get<HungerManage>("Hunger").currHunger;
    static int Heart => Get<HeartManage>("Heart").currHeart;
    // Each reaction costs a hunger or, for the laugh, leaves a leaf.
    static int Reactions => 55 - Hunger + Count("leaf(Clone)");

    [Fact]
    public void MenuKeepsTheNameOpensMainAndTheLinks()
    {
        // One frame after the play button lets the Main scene load before its name is read.
        Run("type PlayerName Ann\npress Menu.fb\npress Menu.rate\npress Menu.PlayBtn\nframes 1");
        Assert.Equal("Main", Engine.SceneName);
        Assert.Contains("OpenURL https://web.facebook.com/examplestudio/", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.talkingpet", output.ToString());
        // The typed name comes back from the kept prefs, not from the running scene.
        Restart();
        Assert.Equal("Ann", Get<InputField>("PlayerName").text);
    }

    [Fact]
    public void TapGivesOneReactionASecondForAnEnergyEach()
    {
        Open();
        Run("click Radish");
        // A tap shows one face out of this set, so the test accepts any of them.
        Assert.Contains(Face, new[] { 2, 3, 8, 9, 4 });
        // A second tap in the same second adds no reaction, so the count stays at 1.
        Run("click Radish");
        Assert.Equal(1, Reactions);
        Run("wait 1\nclick Radish");
        Assert.Equal(2, Reactions);
        Assert.Equal(52, Height("EnergyBar"));
    }

    [Theory]
    [InlineData("Energy.currEnergy", 4)]
    [InlineData("Hunger.currHunger", 12)]
    [InlineData("Heart.currHeart", 5)]
    public void WithoutEnergyFoodOrHeartATapOnlyShowsItsFace(string value, int face)
    {
        Open();
        // Each case drives one value below zero, then waits three frames so the bars follow.
        Run($"set {value} -3\nframes 3");
        int energy = Energy, hunger = Hunger;
        Run("click Radish");
        Assert.Equal(face, Face);
        // An empty value leaves energy and hunger as they were and drops no leaf or spit.
        Assert.Equal((energy, hunger, 0, 0), (Energy, Hunger, Count("leaf(Clone)"), Count("spit(Clone)")));
        Assert.Equal(0, Height(value.StartsWith("Energy") ? "EnergyBar" : value.StartsWith("Hunger") ? "HungerBar" : "HeartBar"));
    }

    [Fact]
    public void BarsAreKeptAcrossANewStart()
    {
        Open();
        // From a full 55: energy 55-5=50, hunger 55-7=48, heart set to 40 then +5=45. The bars are
        // expected at exactly these heights.
        Run("press Energy.DcreaseEnergy 5\npress Hunger.DcreaseHunger 7\nset Heart.currHeart 40\npress Heart.Increaseheart 5");
        Restart();
        Open();
        // Two frames let the bars redraw from the kept values after the new start.
        Run("frames 2");
        Assert.Equal((50f, 48f, 45f), (Height("EnergyBar"), Height("HungerBar"), Height("HeartBar")));
    }

    [Fact]
    public void SleepChargesEnergyUpTo55UntilWoken()
    {
        Open();
        // From 50, three and a half seconds of sleep reach 53, which is one energy a second.
        Run("set Energy.currEnergy 50\npress Buttons.SleeButton\nwait 3.5");
        Assert.Equal(6, Face);
        Assert.Equal(2, Count("zzz(Clone)"));
        Assert.Equal(53, Energy);
        // Five more seconds would give 58, but charging stops at 55.
        Run("wait 5");
        Assert.Equal(55, Energy);
        // Once awake, energy set to 40 stays there, so charging has ended.
        Run("press Buttons.AwakeButton\nset Energy.currEnergy 40\nwait 3");
        Assert.Equal((0, 40, false), (Face, Energy, Active("ButtonnAwake")));
    }

    [Fact]
    public void PanelsOpenAndClose()
    {
        Open();
        // Each button prefix has an Active and an Inactive press for its panel.
        foreach (var (panel, button) in new[] { ("Shops", "Shop"), ("Medcines", "Med"), ("FoodPanel", "Food"), ("GameSelectPanel", "GamePanel") })
        {
            Run($"press Buttons.{button}Active");
            Assert.True(Active(panel));
            Run($"press Buttons.{button}Inactive");
            Assert.False(Active(panel));
        }
    }

    [Fact]
    public void SoapWashesTheRadishForAnEnergy()
    {
        Open();
        // After a second the soap has moved out to x of about -2.26.
        Run("press Buttons.SoapSee\nwait 1");
        Assert.Equal(-2.26f, Obj("Soap").transform.position.x, 2);
        // Holding the dragged soap over the Radish gives face 7, the bubble sound and one bubble.
        Run("drag Soap 540 960\nstay Soap Radish");
        Assert.Equal((7, "bubble", 1), (Face, Sound("Soap"), Count("bubble(Clone)")));
        // Letting go costs one energy, 55 to 54, and the soap goes back to about -4.56.
        Run("leave Soap Radish\nup Soap\nwait 1");
        Assert.Equal((0, 54), (Face, Energy));
        Assert.Equal(-4.56f, Obj("Soap").transform.position.x, 2);
    }

    [Fact]
    public void GiftCountdownRunsOnAcrossAQuitAndANewStart()
    {
        Open();
        Run("wait 2");
        // The exit time is kept to the second, so a start counts up to a second more.
        Assert.InRange(TimeSpan.Parse(Text("GiftTime")).TotalSeconds, 3596, 3597);
        // A hundred seconds away take the countdown from about 3597 down to about 3497.
        Restart(away: 100);
        Open();
        Assert.InRange(TimeSpan.Parse(Text("GiftTime")).TotalSeconds, 3494, 3497);
        // Claimed in the countdown's last second, the gift is not claimable again.
        Dirtyhandler.restGiftTimer = 1.5f;
        // Only the first claim gives a leaf, and the countdown then starts its hour again.
        Run("wait 0.6\npress DirtyHandler.GET_GIFT_FREE\nwait 1\npress DirtyHandler.GET_GIFT_FREE\nwait 1");
        Assert.Equal(1, Count("leaf(Clone)"));
        Assert.StartsWith("00:59:5", Text("GiftTime"));
    }

    [Fact]
    public void ReadyGiftShowsDirtAndPoopThatGiveLeaves()
    {
        Open();
        // Two hours away is past the hour, so the gift is ready at 00:00:00 on the next start.
        Restart(away: 7200);
        Open();
        Run("frames 2");
        Assert.Equal(("00:00:00", true, true), (Text("GiftTime"), Active("Dirty"), Active("Poop")));
        // Each of poop and dirt gives one leaf, so the count goes 1 then 2.
        Run("click Poop");
        Assert.Equal((1, false), (Count("leaf(Clone)"), Active("Poop")));
        Run("press Buttons.SoapSee\nwait 1\ndrag Soap 540 760\nstay Soap Dirty\nwait 1");
        Assert.Equal(2, Count("leaf(Clone)"));
        Assert.StartsWith("00:59:5", Text("GiftTime"));
    }

    [Fact]
    public void LeavesShowInBothTextsAndAreKept()
    {
        Open();
        // 12 leaves less a potion of 5 leaves 7, shown in both score texts.
        Run("press Score.UpdateScore 12\npress Shop.buyPotion\nframes 1");
        Assert.Equal(("7", "7"), (Text("ScoreText"), Text("ShopScoreText")));
        Restart();
        Open();
        Assert.Equal("7", Text("ScoreText"));
    }

    [Fact]
    public void EachItemNeedsItsPriceAndAddsToItsKeptCount()
    {
        // Each row names the buy method, its price in leaves and the PlayerPrefs key of its count.
        var items = new (string buy, int price, string count)[]
        {
            ("buyPotion", 5, "redPotion"), ("buyEnergyPotion", 5, "yellowPotion"), ("buyFoodPotion", 5, "pitchPotion"),
            ("buyBurger", 3, "burger"), ("buyRicebowl", 6, "rice"), ("buyHotdog", 3, "hotdog"), ("buyHam", 5, "ham"),
            ("buyEggplant", 3, "eggplant"), ("buyCucumber", 3, "cucumber"), ("buyCorn", 4, "corn"), ("buyCarrots", 5, "carrot"),
            ("buyCabbage", 6, "cabbage"), ("buyBroccoli", 7, "broccoli"), ("buybeans", 3, "bean"), ("buyTomato", 4, "tomato"),
            ("hammer1", 750, "ham1"), ("hammer2", 1250, "ham2"), ("hammer3", 2500, "ham3"),
        };
        Open();
        foreach (var (buy, price, count) in items)
        {
            // Clearing the last sound lets a failed buy be seen to play none.
            Get<AudioSource>("Shop").lastPlayed = null;
            // One leaf short, the buy spends nothing, adds nothing and is silent.
            Run($"press Score.UpdateScore {price - 1}\npress Shop.{buy}");
            Assert.Equal((price - 1, 0, null), (SManager.scoreLeaf, PlayerPrefs.GetInt(count), Sound("Shop")));
            // The exact price brings the score to 0, so the next item starts from nothing.
            Run($"press Score.UpdateScore 1\npress Shop.{buy}");
            Assert.Equal((0, 1, "buy"), (SManager.scoreLeaf, PlayerPrefs.GetInt(count), Sound("Shop")));
        }
    }

    [Fact]
    public void RedPotionIsSpentWhileOneIsLeftAndHealsAtTheMouth()
    {
        Open();
        // With the heart at 0 and the medicine panel open, the face is 5.
        Run("press Score.UpdateScore 5\npress Shop.buyPotion\nset Heart.currHeart 0\npress Buttons.MedActive\nframes 2");
        Assert.Equal(5, Face);
        // Using the only potion makes one clone, sets the kept count to 0 and closes the panel.
        Run("press Potions.redPotionBtn\nframes 2");
        Assert.Equal((1, 0, false), (Count("RedPotion(Clone)"), PlayerPrefs.GetInt("redPotion"), Active("Medcines")));
        // With none left, another press makes no second clone.
        Run("press Potions.redPotionBtn\nframes 2");
        Assert.Equal(1, Count("RedPotion(Clone)"));
        // At the mouth the potion gives 5 heart, resets the face and is gone.
        Run("drag RedPotion(Clone) 540 845\nenter RedPotion(Clone) Mouth\nframes 3");
        Assert.Equal((5, 0, 0), (Heart, Face, Count("RedPotion(Clone)")));
        Assert.False(Get<PlayerClickable>("Radish").NoHeart);
    }

    [Fact]
    public void RedPotionIsNotTakenAt55AndIsLostWhenLetGo()
    {
        Open();
        // The heart starts full at 55, so the potion at the mouth is not used and stays.
        Run("press Score.UpdateScore 5\npress Shop.buyPotion\nframes 2\npress Potions.redPotionBtn\nframes 2\nenter RedPotion(Clone) Mouth\nframes 2");
        Assert.Equal((55, 1), (Heart, Count("RedPotion(Clone)")));
        // Letting go of the potion away from the mouth removes it.
        Run("up RedPotion(Clone)");
        Assert.Equal(0, Count("RedPotion(Clone)"));
    }

    [Fact]
    public void VoiceIsRecordedThenPlayedBackWithTheTalkingFace()
    {
        Open();
        // Two presses still spend only one hunger, 55 to 54.
        Run("press Recorder.StartRecording\npress Recorder.StartRecording");
        Assert.Equal((54, true), (Hunger, Active("recordImage")));
        // After about five seconds, recording ends and playback shows face 1.
        Run("wait 5.2");
        Assert.Equal((1, "Microphone", true, false), (Face, Sound("Recorder"), Active("playImage"), Active("recordImage")));
        // Pressing again after playback spends a second hunger and clears the face.
        Run("wait 3\npress Recorder.StartRecording");
        Assert.Equal((0, false, 53), (Face, Active("playImage"), Hunger));
        // One recording plays back once.
        Assert.Single(output.ToString().Split('\n'), l => l.Trim() == "stoprecord success!");
    }

    [Fact]
    public void EachGameButtonOpensItsSceneForAHunger()
    {
        // Each pair is a button on the game panel and the scene it loads.
        var games = new[]
        {
            ("EscapeGameBtn", "EscapeGame"), ("BalloonGameBtn", "Balloon Pop"), ("BowGame", "BowShot"),
            ("FingerDanceBtn", "FingerDance"), ("CatchGameBtn", "CathingGame"), ("StickersGame", "Stickers"),
            ("SpaceBiltzGame", "SpaceBlitz"), ("BrickBreakerGame", "BrickBreaker"), ("Workshop", "WorkShop"),
            ("saveEarthGame", "SaveEarth"), ("Basketball", "Basketball"),
        };
        Open();
        foreach (var (button, scene) in games)
        {
            int hunger = Hunger;
            Run($"press Buttons.{button}");
            // The kept hunger goes down by one for each game opened.
            Assert.Equal((scene, hunger - 1), (Engine.SceneName, PlayerPrefs.GetInt("hunger")));
            // Back on Main, two frames let the buttons exist again before the next press.
            SceneManager.LoadScene("Main");
            Run("frames 2");
        }
    }
}
