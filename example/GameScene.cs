/*
 * Builds the whole game scene in code for a console host and drives it frame by frame. Build
 * resets the engine and hangs every script and reference onto the GameManager object and its
 * fields. It puts the menu, gameplay, panels and prefabs under separate roots, then runs one frame
 * so Awake and Start have fired before the first command. Every button made through Button is
 * recorded in buttons. Press searches that list by name and on-screen state, then sends the same
 * name as a message to the manager object. Tap and Key always advance one frame, Press only when
 * the button is found, and Wait a rounded number of frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: builds the scene in code as the game's Inspector wires it,
/// with blank placeholder art and three short levels, and turns the host's commands into frames,
/// touches and keys.
/// </summary>
public class GameScene
{
    /// <summary>
    /// One sixtieth of a second per frame; Engine.Step multiplies it by Time.timeScale, so under a
    /// 0.25 time scale a frame moves the game clock by about 0.0042 s.
    /// </summary>
    public const float FrameTime = 1 / 60f;
    /// <summary>
    /// Build fills manager and leaves practice null; BuildPractice does the reverse, so each mode
    /// reads only its own field.
    /// </summary>
    public GameObject manager, practice;
    public GameManager gm;
    /// <summary>
    /// Every button made by Button, in creation order. Press takes the first active one with a
    /// matching name, so the two SoundToggle buttons resolve to whichever is on screen, the menu's
    /// first.
    /// </summary>
    public readonly List<GameObject> buttons = new List<GameObject>();

    public static GameScene Build()
    {
        // Clears objects, coroutines, the clock and the PlayerPrefs cache, so a second Build
        // starts from nothing rather than adding to the old scene.
        Engine.Reset();
        GameScene s = new GameScene();
        // SendMessage reaches every component on the manager, so a button name matching a method
        // on LevelsControlling, such as SelectLevel, lands there as well as on GameManager.
        GameObject manager = s.manager = new GameObject("GameManager");
        GameManager gm = s.gm = manager.AddComponent<GameManager>();
        manager.AddComponent<SavingGameData>();
        manager.AddComponent<GoogleMobileAdsDemoScript>();
        // Show reports this source's enabled flag as music playing or silent, so the scene starts
        // silent.
        manager.AddComponent<AudioSource>().enabled = false;

        gm.mainCamera = Make("Main Camera", null).AddComponent<Camera>();
        gm.mainCamera.gameObject.AddComponent<CameraShake>();
        gm.downView_Camera = Make("DownView Camera", null).AddComponent<Camera>();
        // The four sound objects start inactive; Show lists an active one as playing.
        gm.clickSounds = Make("ClickSound", null, false);
        gm.playerExplodeSound = Make("PlayerExplodeSound", null, false);
        gm.starSound = Make("StarSound", null, false);
        gm.gameLostSound = Make("GameLostSound", null, false);
        foreach (GameObject sound in new[] { gm.clickSounds, gm.playerExplodeSound, gm.starSound, gm.gameLostSound })
            sound.AddComponent<AudioSource>();
        // On/off and opened/closed sprite pairs that the game swaps onto buttons; the toggle and
        // lock images below start on the on and opened ones.
        gm.soundOn = new Sprite("sound on"); gm.soundOff = new Sprite("sound off");
        gm.musicOn = new Sprite("music on"); gm.musicOff = new Sprite("music off");
        gm.lock_Opened = new Sprite("lock opened"); gm.lock_Closed = new Sprite("lock closed");

        // Main menu: buttons, the four dummies and their texture panels.
        Transform menu = (gm.mainMenuSceneObjects = Make("MainMenu", null)).transform;
        // Each name is also the message Press sends to the manager, so it must match a method name
        // there for the press to do anything.
        foreach (string name in new[] { "PlayGame", "How_To_Play", "About_Developer", "QuitGame", "More_Games", "Rate_the_Game",
            "TeeterProLinkHere", "FB_LikePage", "GooglePlus_LikePage", "FeeedbackEmail", "ShareTheGame", "ToggleRandomTexture",
            "PlayerDummyActive", "Floor_BoardDummyActive", "Ring_ObstaclesDummyActive", "Bg_Walls_DummyActive" })
            s.Button(name, menu);
        gm.musicToggle = s.Button("MusicToggle", menu).GetComponent<Button>();
        ChangingTextures textures = manager.AddComponent<ChangingTextures>();
        textures.randomSelectText = Make("RandomSelectText", menu).AddComponent<Text>();
        textures.playerMaterial = new Material("Ball");
        textures.floorBoardMaterial = new Material("Floor_Board");
        textures.ringObstaclesMaterial = new Material("Ring_Obstacles");
        textures.bgWallMaterial = new Material("Bg_Walls");
        // Nine blank textures per part, named "ball 0" to "ball 8" and so on, give
        // ChangingTextures its choices.
        textures.playerBallTextures = Blank("ball");
        textures.floorBoardTextures = Blank("floor");
        textures.ringObstaclesTextures = Blank("rings");
        textures.bgWallTextures = Blank("walls");
        string[] parts = { "Player", "FloorBoard", "RingObstacles", "BgWall" };
        // Both arrays keep the order of parts, so index 0 is the ball, 1 the floor board, 2 the
        // rings and 3 the walls in each; all dummies start active.
        gm.dummyGameObjects = parts.Select(p => Make(p + " Dummy", menu)).ToArray();
        gm.texturesChangePanels = parts.Select(p => Make(p + " Textures", menu)).ToArray();
        // Each texture panel gets its own change button, e.g. PlayerTextureChange under Player
        // Textures.
        for (int i = 0; i < parts.Length; i++) s.Button(parts[i] + "TextureChange", gm.texturesChangePanels[i].transform);

        // Gameplay: levels, the one finish line, the bound, clicker, pusher and the in-game controls.
        Transform play = (gm.gamePlaySceneObjects = Make("GamePlay", null, false)).transform;
        LevelsControlling levels = manager.AddComponent<LevelsControlling>();
        // Three levels, all built inactive under the inactive GamePlay root;
        // LevelsControlling.SelectLevel later activates exactly one of them.
        levels.levels = Enumerable.Range(1, 3).Select(i => Level(i, play)).ToArray();
        // The finish trigger stands at z 7, beyond every obstacle (z 0 to 6) and ahead of the
        // ball's start at z -2.5; its Winning_Confirmer needs gm set just below.
        gm.winning_Confirmer = Make("FinishLine", play, new Vector3(0, 0.5f, 7), new Vector3(8, 1, 0.2f));
        gm.winning_Confirmer.AddComponent<BoxCollider>().isTrigger = true;
        Winning_Confirmer finish = gm.winning_Confirmer.AddComponent<Winning_Confirmer>();
        finish.gm = gm;
        GameObject bound = Make("Bound", play, new Vector3(0, 0, 2), new Vector3(14, 6, 14));
        bound.AddComponent<BoxCollider>().isTrigger = true;
        bound.AddComponent<DestroyEveryThing>();
        // The clicker is a solid, non-trigger box just behind the ball's start; Tap reaches it by
        // message, not by any collision.
        gm.Clicker = Make("Clicker", play, new Vector3(0, 0.4f, -3.128f), new Vector3(1, 0.2f, 0.3f));
        gm.Clicker.AddComponent<BoxCollider>();
        gm.Clicker.AddComponent<Clicker>().gm = gm;
        // The pusher has no components; only its scale is read by Show.
        gm.BallPusher = Make("BallPusher", play, new Vector3(0, 0.4f, -3), new Vector3(30, 10, 9));
        gm.slider = Make("Slider", play).AddComponent<Slider>();
        gm.player_Left_Num = Make("Lives", play).AddComponent<Text>();
        gm.Camera_Down_Look = s.Button("Camera_Down_Look_Toggle", play).GetComponent<Button>();
        gm.lockSliderValue_Button = s.Button("LockSliderValue", play).GetComponent<Button>();
        gm.lockSliderValue_Button.GetComponent<Image>().sprite = gm.lock_Opened;
        gm.Camera_Down_Look.GetComponent<Image>().color = new Color(0.6f, 0, 0, 0.7f);
        s.Button("ChangeCamPos", play);
        // Two buttons share the name SoundToggle, one per screen; both images start on the
        // sound-on sprite.
        gm.soundToggleButton = new[] { s.Button("SoundToggle", menu), s.Button("SoundToggle", play) }.Select(b => b.GetComponent<Button>()).ToArray();
        foreach (Button b in gm.soundToggleButton) b.GetComponent<Image>().sprite = gm.soundOn;
        gm.musicToggle.GetComponent<Image>().sprite = gm.musicOn;

        // Panels, each playing its opening clip when shown.
        gm.sureToQuit = s.Panel("SureToQuit", "AreYouSure_Yes", "AreYouSure_No");
        gm.SureToGoBackPanel = s.Panel("SureToGoBack", "SureToGoBack_Yes", "SureToGoBack_No");
        gm.you_Lost_Panel = s.Panel("YouLost", "YouLost_GoBack", "YouLost_PlayAgain");
        // The levels panel holds a single SelectLevel button, so "press SelectLevel 1" reaches
        // LevelsControlling.SelectLevel(1) and starts the second level.
        gm.Levels_Button_Panel = s.Panel("LevelsButtons", "SelectLevel");
        // Winning_Confirmer sets YouWonPanelButtonNotIntractable while its stars colour, and these
        // buttons wait on that flag.
        gm.you_WonPanel = s.Panel("YouWon", "You_Won_PrevieousLevel", "You_Won_LevelSelectList", "You_Won_Home", "You_Won_Re_play", "You_Won_NextLevel");
        // Three star images under the won panel, set black at once so the first win starts from
        // uncoloured stars.
        finish.stars = Enumerable.Range(1, 3).Select(i => Make("Star " + i, gm.you_WonPanel.transform).AddComponent<Image>()).ToArray();
        finish.ReMakingBlackColorOfStars();
        gm.about_Me_Panel = s.Panel("AboutMe");
        gm.how_To_Play_Panel = s.Panel("HowToPlay");

        // Prefabs sit under an inactive holder, out of the running scene.
        Transform prefabs = Make("Prefabs", null, false).transform;
        // The explosion template sits under the inactive Prefabs holder, so its scripts never wake
        // and tag searches, which skip inactive objects, don't find it.
        GameObject explosion = Make("PlayerExplosion", prefabs);
        explosion.tag = "PlayerExplosion_Meshes";
        explosion.AddComponent<ExplodePlayer>();
        // Each spawned explosion removes itself after 3 s.
        explosion.AddComponent<DestroyAfterFewSeconds>().secondsToDestroy = 3;
        for (int i = 0; i < 4; i++)
        {
            // Four pieces on a 2 by 2 grid: i % 2 picks x -0.1 or 0.1 and integer i / 2 picks z
            // -0.1 or 0.1, so pieces 0 to 3 sit at (-0.1,-0.1), (0.1,-0.1), (-0.1,0.1) and
            // (0.1,0.1).
            GameObject piece = Make("Piece " + i, explosion.transform, new Vector3(i % 2 * 0.2f - 0.1f, 0, i / 2 * 0.2f - 0.1f), Vector3.one * 0.2f);
            piece.AddComponent<BoxCollider>();
            piece.AddComponent<Rigidbody>().drag = 1;
        }
        // The ball template, 0.5 across, starts 0.5 up at z -2.5. SelectLevel spawns copies at the
        // root, where they are active although this original is not.
        gm.player = Make("Ball", prefabs, new Vector3(0, 0.5f, -2.5f), Vector3.one * 0.5f);
        gm.player.tag = "Player";
        gm.player.AddComponent<SphereCollider>();
        gm.player.AddComponent<Rigidbody>();
        // The ball keeps the explosion template, which its copies spawn on hitting a Killer.
        gm.player.AddComponent<Player>().explosion = explosion;

        // One frame runs Awake, OnEnable and Start on every active script before the host's first
        // command.
        s.Step();
        return s;
    }

    /// <summary>Practice and PracticeScript on one object.</summary>
    public static GameScene BuildPractice()
    {
        Engine.Reset();
        // Only the practice object exists; manager and gm stay null here.
        GameScene s = new GameScene { practice = new GameObject("Practice") };
        s.practice.AddComponent<Practice>();
        s.practice.AddComponent<PracticeScript>();
        s.Step();
        return s;
    }

    /// <summary>Each level has the four moving obstacles across the ball's lane, faster level by level, and a turning piece.</summary>
    static GameObject Level(int n, Transform parent)
    {
        // Each level is built inactive so that only the one SelectLevel picks is live.
        GameObject level = Make("Level " + n, parent, false);
        Vector3 bar = new Vector3(1.2f, 1, 0.3f);
        Killer_Line line = Killer(Make("Killer_Line", level.transform, new Vector3(-5, 0.5f, 0), bar)).AddComponent<Killer_Line>();
        // Speed grows by 0.5 per level: 1.5 on level 1, 2 on level 2, 2.5 on level 3; the needle
        // and chakar use the same formula.
        line.from_X_pos = -5; line.target_X_Pos = 5; line.moveSpeed = 1 + n * 0.5f;
        Killer_Niddle needle = Killer(Make("Killer_Niddle", level.transform, new Vector3(5, 0.5f, 1.5f), bar)).AddComponent<Killer_Niddle>();
        // The needle starts on the right at x 5 and runs to -5, the reverse of the line.
        needle.from_X_pos = 5; needle.target_X_Pos = -5; needle.invertDirection = true; needle.moveSpeed = 1 + n * 0.5f;
        // The chakar spans -6 to 6, a unit wider on each side than the line and needle.
        Chakar chakar = Killer(Make("Chakar", level.transform, new Vector3(-6, 0.5f, 3), new Vector3(1, 1, 0.3f))).AddComponent<Chakar>();
        chakar.from_X_pos = -6; chakar.target_X_Pos = 6; chakar.moveSpeed = 1 + n * 0.5f;
        // Boxes don't turn with their object, so the axe swings beside the lane.
        Axe axe = Killer(Make("Axe", level.transform, new Vector3(-2.5f, 0.5f, 4.5f), bar)).AddComponent<Axe>();
        // The axe goes from 120 to -30 degrees about z at speed 2 on every level.
        axe.from_Z_Rot = 120; axe.target_Z_Rot = -30; axe.rotationSpeed = 2;
        // The ring is no Killer: it has no tag and no collider, only a spin of 2 about y.
        AutoRotation ring = Make("Ring", level.transform, new Vector3(2.5f, 0.5f, 6), Vector3.one).AddComponent<AutoRotation>();
        ring.Rotation_y = 2;
        return level;
    }

    /// <summary>
    /// Player.OnTriggerEnter checks this tag, and the trigger box is what reports the touch; a hit
    /// needs both.
    /// </summary>
    static GameObject Killer(GameObject obstacle)
    {
        obstacle.tag = "Killer";
        obstacle.AddComponent<BoxCollider>().isTrigger = true;
        return obstacle;
    }

    static GameObject Make(string name, Transform parent, bool active = true)
    {
        return Make(name, parent, Vector3.zero, Vector3.one, active);
    }

    /// <summary>
    /// Parent is set before position, so the position given here is the world position; every
    /// object in the scene is made through this overload.
    /// </summary>
    static GameObject Make(string name, Transform parent, Vector3 position, Vector3 scale, bool active = true)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent;
        g.transform.position = position;
        g.transform.localScale = scale;
        // Setting an object inactive before any Step keeps Awake and Start from running until it
        // or its parent is activated.
        g.SetActive(active);
        return g;
    }

    static Texture[] Blank(string name)
    {
        return Enumerable.Range(0, 9).Select(i => new Texture(name + " " + i)).ToArray();
    }

    /// <summary>
    /// Each button gets a 0.2 s Click clip for OnClickAnimation to play, which Show reports as
    /// clicked, and is recorded for Press.
    /// </summary>
    GameObject Button(string name, Transform parent)
    {
        GameObject button = Make(name, parent);
        button.AddComponent<Button>();
        button.AddComponent<Image>();
        button.AddComponent<Animation>().AddClip("Click", 0.2f);
        button.AddComponent<OnClickAnimation>().animationName = "Click";
        buttons.Add(button);
        return button;
    }

    /// <summary>
    /// Panels sit at the root and start hidden; Show marks one as opening while its clip plays.
    /// </summary>
    GameObject Panel(string name, params string[] buttonNames)
    {
        GameObject panel = Make(name, null, false);
        panel.AddComponent<Animation>().AddClip("Open", 0.5f);
        panel.AddComponent<AnimationToBeCalledOnStart>().animationName = "Open";
        foreach (string b in buttonNames) Button(b, panel.transform);
        return panel;
    }

    /// <summary>
    /// All frames, from input or waiting, go through here.
    /// </summary>
    public void Step() { Engine.Step(FrameTime); }

    /// <summary>A touch on a button on screen: its click clip, then the call to the GameManager object.</summary>
    public void Press(string name, object arg = null)
    {
        // Off screen means not active in the hierarchy, so a button under a hidden panel or root
        // is skipped and names may repeat across screens.
        GameObject button = buttons.FirstOrDefault(b => b.name == name && b.activeInHierarchy);
        if (button == null)
        {
            // An off-screen press logs and does not advance a frame.
            Debug.Log(name + " is not on screen");
            return;
        }
        // The click clip message goes to the button first. Then the message named like the button
        // goes to the manager, and arg reaches only methods that take a parameter.
        button.SendMessage("PlayOnClick");
        manager.SendMessage(name, arg);
        Step();
    }

    /// <summary>A touch on the clicker; nothing when it is not on screen.</summary>
    public void Tap()
    {
        // SendMessage ignores the clicker while GamePlay or the clicker itself is inactive, but
        // the frame below still advances.
        gm.Clicker.SendMessage("OnMouseDown");
        Step();
    }

    public void Key(KeyCode key)
    {
        // The key is cleared at the end of this Step, so it counts for that one frame only.
        Input.PressKey(key);
        Step();
    }

    public void Wait(float seconds)
    {
        // Rounds to whole frames: 0.5 s gives 30 Steps, 0.005 s gives none. Game time moves by
        // frames times FrameTime times the time scale, so waiting 1 s during 0.25 slow motion
        // advances Time.time by only 0.25 s.
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Step();
    }
}
