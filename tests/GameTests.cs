/*
 * Each test drives the game scene that GameScene.Build creates, through named button presses,
 * taps, key presses and simulated time, and then checks the GameManager's panels, counters and the
 * fields of its sibling components. Time moves only when a test calls Step or Wait, so every
 * assertion about slow motion, delays or animation depends on how much time the test has let pass.
 * xUnit builds a fresh GameTests instance for each test, so each test gets its own scene and its
 * own PlayerPrefs file. PracticeTests builds the separate practice scene with BuildPractice and
 * checks its timer and number list.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests : IDisposable
{
    /// <summary>
    /// These are set by Start and replaced when a test calls Start again, so they always refer to
    /// the most recently built scene.
    /// </summary>
    GameScene s;
    GameManager gm;
    LevelsControlling levels;
    GoogleMobileAdsDemoScript ads;

    public GameTests()
    {
        // A new temporary prefs file for each instance stops values saved by one test, such as the
        // random-texture toggle, from being read back by another; Dispose deletes the file
        // afterwards.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        Start();
    }

    public void Dispose() { File.Delete(PlayerPrefs.path); }

    /// <summary>
    /// Rebuilding the scene keeps the same PlayerPrefs.path, so calling this a second time inside a
    /// test acts as a restart that reads back whatever was saved.
    /// </summary>
    void Start()
    {
        s = GameScene.Build();
        gm = s.gm;
        levels = gm.GetComponent<LevelsControlling>();
        ads = gm.GetComponent<GoogleMobileAdsDemoScript>();
    }

    static GameObject Ball() { return GameObject.FindGameObjectWithTag("Player"); }

    /// <summary>
    /// First throws when no active object has that tag and name, which fails the test instead of
    /// returning null.
    /// </summary>
    static GameObject Active(string tag, string name) { return GameObject.FindGameObjectsWithTag(tag).First(g => g.name == name); }

    void Play(int level)
    {
        s.Press("PlayGame");
        s.Press("SelectLevel", level);
    }

    /// <summary>
    /// The ball is placed on the obstacle's position, and one Step lets the overlap be detected and
    /// handled.
    /// </summary>
    void HitObstacle()
    {
        Ball().transform.position = Active("Killer", "Killer_Line").transform.position;
        s.Step();
    }

    void Win()
    {
        Ball().transform.position = gm.winning_Confirmer.transform.position;
        s.Step();
    }

    /// <summary>
    /// The music check waits 5.1 s, just past the five-second delay, so that the delay has
    /// certainly elapsed.
    /// </summary>
    [Fact]
    public void StartKeepsTheScreenOnRequestsAdsDrawsTexturesAndStartsMusicAfterFiveSeconds()
    {
        ChangingTextures t = gm.GetComponent<ChangingTextures>();
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal("requested", ads.bannerState);
        Assert.Equal("requested", ads.interstitialState);
        Assert.Contains(t.playerMaterial.mainTexture, t.playerBallTextures);
        Assert.False(gm.GetComponent<AudioSource>().enabled);
        s.Wait(5.1f);
        Assert.True(gm.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void PlayShowsTheLevelListAndSelectLevelStartsThatLevelOnly()
    {
        s.Press("PlayGame");
        Assert.True(gm.gamePlaySceneObjects.activeSelf && gm.Levels_Button_Panel.activeSelf);
        Assert.False(gm.mainMenuSceneObjects.activeSelf);
        Assert.Equal("hidden", ads.bannerState);
        s.Press("SelectLevel", 1);
        Assert.Equal(new[] { false, true, false }, levels.levels.Select(l => l.activeSelf));
        Assert.False(gm.Levels_Button_Panel.activeSelf);
        Assert.NotNull(Ball());
        Assert.Equal("6", gm.player_Left_Num.text);
        // The escape state is 4 while a level is being played; the other tests use 3 for the level
        // list, 0 for the main menu, 5 after declining to go back and 7 on the lost panel.
        Assert.Equal(4, gm.toControllEscape);
    }

    [Fact]
    public void TapPushesTheBallOnceByTheLockedSliderPower()
    {
        Play(0);
        s.Wait(0.5f);
        // Until the slider is locked, its value follows |sin(Time.time)|, so it is compared
        // against the current time instead of a fixed number.
        Assert.Equal(Mathf.Abs(Mathf.Sin(Time.time)), gm.slider.value);
        s.Press("LockSliderValue");
        float power = gm.slider.value;
        s.Wait(0.3f);
        Assert.Equal(power, gm.slider.value);

        s.Tap();
        // A tap sets the ball's forward speed to ten times the locked slider value, checked to
        // three decimal places. The second tap leaves the speed unchanged, which shows that only
        // one push is applied.
        Assert.Equal(10 * power, Ball().GetComponent<Rigidbody>().velocity.z, 3);
        Assert.Equal(0.3f, gm.Clicker.transform.position.y);
        Assert.Equal(14, gm.BallPusher.transform.localScale.z);
        Assert.True(gm.clickSounds.activeSelf);
        s.Tap();
        Assert.Equal(10 * power, Ball().GetComponent<Rigidbody>().velocity.z, 3);
        s.Wait(0.3f);
        // After 0.3 s the clicker returns from y 0.3 to 0.4 and the pusher from z scale 14 to 9.
        Assert.Equal(0.4f, gm.Clicker.transform.position.y);
        Assert.Equal(9, gm.BallPusher.transform.localScale.z);

        s.Press("LockSliderValue");
        s.Wait(0.2f);
        Assert.Equal(Mathf.Abs(Mathf.Sin(Time.time)), gm.slider.value);
    }

    [Fact]
    public void BallOnAnObstacleExplodesTakesALifeAndComesBackAfterTheSlowMotion()
    {
        Play(0);
        HitObstacle();
        Assert.Null(Ball());
        Assert.Single(GameObject.FindGameObjectsWithTag("PlayerExplosion_Meshes"));
        // Losing the ball puts the game into slow motion at a quarter speed. The camera height is
        // expected to move away from 5.62, which CameraPresetsCycle treats as the starting preset.
        Assert.Equal(0.25f, Time.timeScale);
        Assert.True(gm.playerExplodeSound.activeSelf);
        Assert.NotEqual(5.62f, gm.mainCamera.transform.position.y);
        s.Step();
        Assert.Equal("5", gm.player_Left_Num.text);

        // Normal speed has returned after 3.6 s, but the ball is still absent; it reappears only
        // 0.2 s later.
        s.Wait(3.6f);
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Ball());
        s.Wait(0.2f);
        Assert.NotNull(Ball());
        Assert.True(gm.Clicker.GetComponent<Clicker>().playerIsAvailable);
        s.Wait(1);
        Assert.Empty(GameObject.FindGameObjectsWithTag("PlayerExplosion_Meshes"));
    }

    [Fact]
    public void LastBallLostShowsTheLostPanelWhereEscapeIsIgnored()
    {
        Play(0);
        // Setting one life left means that the next hit ends the game.
        gm.player_Left = 1;
        HitObstacle();
        s.Wait(4);
        Assert.True(gm.you_Lost_Panel.activeSelf && gm.gameLostSound.activeSelf);
        Assert.Equal("shown", ads.interstitialState);
        Assert.Null(Ball());
        s.Key(KeyCode.Escape);
        Assert.True(gm.you_Lost_Panel.activeSelf);
        // Escape is ignored while the lost panel is shown, and the escape state stays at 7.
        Assert.Equal(7, gm.toControllEscape);

        s.Press("YouLost_PlayAgain");
        Assert.False(gm.you_Lost_Panel.activeSelf);
        Assert.NotNull(Ball());
        Assert.Equal("6", gm.player_Left_Num.text);

        gm.player_Left = 1;
        HitObstacle();
        s.Wait(4);
        s.Press("YouLost_GoBack");
        Assert.True(gm.mainMenuSceneObjects.activeSelf);
        Assert.False(gm.gamePlaySceneObjects.activeSelf);
        Assert.Equal("shown", ads.bannerState);
    }

    /// <summary>
    /// The three cases map 6 lives to 3 stars, 3 lives to 2 and 2 lives to 1.
    /// </summary>
    [Theory]
    [InlineData(6, 3)]
    [InlineData(3, 2)]
    [InlineData(2, 1)]
    public void FinishShowsTheWonPanelAndMoreLivesGiveMoreStars(int lives, int stars)
    {
        Winning_Confirmer finish = gm.winning_Confirmer.GetComponent<Winning_Confirmer>();
        Play(0);
        gm.player_Left = lives;
        Win();
        Assert.True(gm.you_WonPanel.activeSelf && gm.YouWonPanelButtonNotIntractable);
        // A button pressed before 1.6 s have passed does nothing: the panel stays open and the
        // level stays at 0. Once that time has passed, the buttons become usable and the stars
        // have been coloured.
        s.Press("You_Won_NextLevel");
        Assert.True(gm.you_WonPanel.activeSelf);
        Assert.Equal(0, levels.currentLevel);

        s.Wait(1.6f);
        Assert.False(gm.YouWonPanelButtonNotIntractable);
        Assert.Equal(stars, finish.stars.Count(star => star.color.Equals(finish.starColor)));
    }

    /// <summary>
    /// With three levels, numbered 0 to 2, Previous from level 0 and Next from level 2 both stay on
    /// the same level. The escape value then tells which screen is showing: 4 means in a level, 3
    /// the level list and 0 the main menu.
    /// </summary>
    [Theory]
    [InlineData(0, "You_Won_PrevieousLevel", 0, 4)]
    [InlineData(2, "You_Won_NextLevel", 2, 4)]
    [InlineData(1, "You_Won_Re_play", 1, 4)]
    [InlineData(1, "You_Won_LevelSelectList", 1, 3)]
    [InlineData(1, "You_Won_Home", 1, 0)]
    public void WonPanelButtonsKeepTheLevelInRangeAndBlackenTheStars(int from, string button, int level, int escape)
    {
        Play(from);
        Win();
        s.Wait(2);
        s.Press(button);
        Assert.False(gm.you_WonPanel.activeSelf);
        Assert.All(gm.winning_Confirmer.GetComponent<Winning_Confirmer>().stars, star => Assert.Equal(Color.black, star.color));
        Assert.Equal(level, levels.currentLevel);
        Assert.True(levels.levels[level].activeSelf);
        Assert.Equal(escape, gm.toControllEscape);
        Assert.Equal(escape == 3, gm.Levels_Button_Panel.activeSelf);
        Assert.Equal(escape == 0, gm.mainMenuSceneObjects.activeSelf);
    }

    [Fact]
    public void EscapeClosesHowToPlayAndAboutThenAsksToQuit()
    {
        s.Press("How_To_Play");
        Assert.Equal("Open", gm.how_To_Play_Panel.GetComponent<Animation>().playing);
        Assert.Equal("Click", s.buttons.First(b => b.name == "How_To_Play").GetComponent<Animation>().playing);
        s.Key(KeyCode.Escape);
        Assert.False(gm.how_To_Play_Panel.activeSelf);
        s.Press("About_Developer");
        Assert.True(gm.about_Me_Panel.activeSelf);
        s.Key(KeyCode.Escape);
        Assert.False(gm.about_Me_Panel.activeSelf);
        // With no panel open on the main menu, a third Escape brings up the quit prompt.
        s.Key(KeyCode.Escape);
        Assert.True(gm.sureToQuit.activeSelf);
    }

    [Fact]
    public void EscapeInGameLeavesForTheMenuOrPausesUnderTheGoBackPrompt()
    {
        s.Press("PlayGame");
        s.Key(KeyCode.Escape);
        Assert.True(gm.mainMenuSceneObjects.activeSelf);
        Assert.False(gm.Levels_Button_Panel.activeSelf);
        Assert.Equal("shown", ads.bannerState);
        Play(0);
        s.Key(KeyCode.Escape);
        Assert.True(gm.mainMenuSceneObjects.activeSelf);
        Assert.Null(Ball());

        Play(0);
        s.Tap();
        s.Key(KeyCode.Escape);
        Assert.True(gm.SureToGoBackPanel.activeSelf);
        // While the go-back prompt is open, the game is paused with a time scale of 0. Closing the
        // prompt, either by Escape or by No, restores a time scale of 1.
        Assert.Equal(0, Time.timeScale);
        s.Key(KeyCode.Escape);
        Assert.False(gm.SureToGoBackPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        s.Key(KeyCode.Escape);
        s.Press("SureToGoBack_No");
        Assert.False(gm.SureToGoBackPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(5, gm.toControllEscape);
        s.Key(KeyCode.Escape);
        s.Press("SureToGoBack_Yes");
        Assert.True(gm.mainMenuSceneObjects.activeSelf);
        Assert.False(gm.Clicker.activeSelf);
        Assert.Null(Ball());
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, gm.toControllEscape);
    }

    [Fact]
    public void QuitPromptNoRequestsAdsAgainAndYesQuits()
    {
        s.Press("QuitGame");
        Assert.True(gm.sureToQuit.activeSelf);
        Assert.Equal("destroyed", ads.bannerState);
        s.Press("AreYouSure_No");
        Assert.False(gm.sureToQuit.activeSelf);
        Assert.Equal("requested", ads.interstitialState);
        s.Press("QuitGame");
        s.Press("AreYouSure_Yes");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void CameraPresetsCycleAndTheDownViewToggles()
    {
        s.Press("PlayGame");
        s.Press("Camera_Down_Look_Toggle");
        Assert.False(gm.downView_Camera.gameObject.activeSelf);
        s.Press("Camera_Down_Look_Toggle");
        Assert.True(gm.downView_Camera.gameObject.activeSelf);
        // Four presses run through all the presets and end back at 5.62. Only the 1.64 preset is
        // orthographic, and the down view is shown only at 3.05 and 5.62.
        foreach ((float y, bool downView) in new[] { (3.05f, true), (1.64f, false), (5.78f, false), (5.62f, true) })
        {
            s.Press("ChangeCamPos");
            Assert.Equal(y, gm.mainCamera.transform.position.y);
            Assert.Equal(y == 1.64f, gm.mainCamera.orthographic);
            Assert.Equal(downView, gm.downView_Camera.gameObject.activeSelf);
        }
    }

    [Fact]
    public void SoundToggleKeepsMusicInStepAndSilencesEffects()
    {
        // Index 1 turns off the sound effects and leaves the music on, while index 0 turns both
        // off or both on together. The last press, followed by a tap, checks that no click sound
        // plays while effects are off.
        s.Press("SoundToggle", 1);
        Assert.False(gm.soundIsON);
        Assert.True(gm.musicIsON);
        s.Press("SoundToggle", 1);
        s.Press("MusicToggle");
        Assert.False(gm.GetComponent<AudioSource>().enabled);
        s.Press("SoundToggle", 0);
        Assert.False(gm.soundIsON || gm.musicIsON);
        s.Press("SoundToggle", 0);
        Assert.True(gm.soundIsON && gm.musicIsON);
        Assert.True(gm.GetComponent<AudioSource>().enabled);

        s.Press("SoundToggle", 1);
        s.Press("PlayGame");
        s.Tap();
        Assert.False(gm.clickSounds.activeSelf);
    }

    [Fact]
    public void TexturePanelsApplyPresetsAndRandomSelectIsKeptAcrossRestarts()
    {
        ChangingTextures t = gm.GetComponent<ChangingTextures>();
        s.Press("Floor_BoardDummyActive");
        // The four dummy objects and the four texture panels are switched together, so the
        // floor-board button activates only the second of each.
        Assert.Equal(new[] { false, true, false, false }, gm.dummyGameObjects.Select(d => d.activeSelf));
        Assert.Equal(new[] { false, true, false, false }, gm.texturesChangePanels.Select(p => p.activeSelf));
        s.Press("FloorBoardTextureChange", 4);
        Assert.Same(t.floorBoardTextures[4], t.floorBoardMaterial.mainTexture);

        s.Press("ToggleRandomTexture");
        // Random select starts on, so after one toggle and a restart it must read back as off from
        // the saved prefs.
        Start();
        Assert.False(gm.GetComponent<SavingGameData>().randomSelectON);
        Assert.Equal("Random Select Off", gm.GetComponent<ChangingTextures>().randomSelectText.text);
    }

    [Fact]
    public void LinksMailAndShareOpenWhatTheButtonsName()
    {
        foreach ((string button, string url) in new[] { ("More_Games", "https://play.google.com/store/apps/developer"),
            ("Rate_the_Game", "https://play.google.com/store/apps/details"), ("TeeterProLinkHere", "https://play.google.com/store/apps/details"),
            ("FB_LikePage", "https://www.facebook.com/"), ("GooglePlus_LikePage", "https://plus.google.com/") })
        {
            s.Press(button);
            Assert.StartsWith(url, Application.openedURL);
        }
        s.Press("FeeedbackEmail");
        // The subject and body must be percent-encoded, with spaces written as %20 and never as
        // "+".
        Assert.StartsWith("mailto:feedback@examplegames.example?subject=FEEDBACK%2FSUGGESTION&body=Please%20Enter", Application.openedURL);
        Assert.DoesNotContain("+", Application.openedURL);
        s.Press("ShareTheGame");
        Assert.Contains(AndroidJavaObject.startedIntent.calls, c => c.method == "setAction" && (string)c.args[0] == "ACTION_SEND");
    }

    [Fact]
    public void ObstaclesMoveAndStartOverTheRingTurnsAndTheBoundDestroysWhatLeaves()
    {
        Play(0);
        Transform line = Active("Killer", "Killer_Line").transform, axe = Active("Killer", "Axe").transform;
        Transform ring = Active("Untagged", "Ring").transform;
        Quaternion axeStart = axe.rotation;
        GameObject tilted = new GameObject("Tilted Axe");
        tilted.transform.rotation = Quaternion.Euler(30, 0, 120);
        Axe tiltedAxe = tilted.AddComponent<Axe>();
        tiltedAxe.from_Z_Rot = 120; tiltedAxe.target_Z_Rot = -30; tiltedAxe.rotationSpeed = 2;
        s.Wait(3);
        Assert.InRange(line.position.x, -4.9f, 3.5f);
        Assert.NotEqual(axeStart, axe.rotation);
        // The swing keeps the axe's own tilt.
        Assert.Equal(30, tilted.transform.eulerAngles.x, 1);
        Assert.NotEqual(Quaternion.identity, ring.rotation);

        // A ball moved to z 20 is out of bounds and is destroyed after one Step.
        Ball().transform.position = new Vector3(0, 0.5f, 20);
        s.Step();
        Assert.Null(Ball());
    }
}

public class PracticeTests
{
    [Fact]
    public void TimerPadsSecondsAndRollsTheMinuteOverKeepingTheFraction()
    {
        GameScene s = GameScene.BuildPractice();
        Practice p = s.practice.GetComponent<Practice>();
        s.Wait(7.5f);
        Assert.Equal("0:07", p.time);
        // 60.02 s rolls over to "1:00" and keeps the 0.02 s remainder. The range 0.03 to 0.04
        // allows for the time of the one Step added to that remainder.
        p.sec = 60.02f;
        s.Step();
        Assert.Equal("1:00", p.time);
        Assert.InRange(p.sec, 0.03f, 0.04f);
    }

    [Fact]
    public void KeysAddSortAndRemoveThrees()
    {
        GameScene s = GameScene.BuildPractice();
        PracticeScript list = s.practice.GetComponent<PracticeScript>();
        // Eight A presses add numbers and D sorts them; after the sort, the shown part of the
        // array must be strictly increasing, with no duplicates. B then removes every 3.
        for (int i = 0; i < 8; i++) s.Key(KeyCode.A);
        s.Key(KeyCode.D);
        s.Step();
        int[] shown = list.myArray.Take(list.List_Length).ToArray();
        Assert.Equal(shown.Distinct().OrderBy(v => v), shown);
        s.Key(KeyCode.B);
        Assert.DoesNotContain(3, list.myArray.Take(list.List_Length));
    }
}
