// The start: builds the scene, runs its first frame, then takes one command a line from stdin.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Any argument equal to practice switches to the practice scene; otherwise the full game is built.
bool isPractice = args.Contains("practice");
Console.WriteLine(isPractice ? "Practice: key A|B|D, wait SECONDS, show, quit"
    : "Commands: press NAME [int], tap, key NAME, wait SECONDS, show, quit");
// Either builder has already run one frame before the first command is read.
GameScene scene = isPractice ? GameScene.BuildPractice() : GameScene.Build();
string line;
// Stops at end of input, on quit, or once the game sets Application.quitRequested, which is
// checked before each read.
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    // Empty entries are dropped, so runs of spaces are fine, and a blank line yields an empty
    // command that is ignored.
    string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    string command = w.Length > 0 ? w[0] : "";
    string value = w.Length > 1 ? w[1] : null;
    // Press takes an optional integer third word: "press SelectLevel 2" passes 2, and a non-number
    // passes null. Key names parse case-insensitively, so "key escape" works. Wait parses with the
    // invariant culture, so "0.5" is always read with a dot.
    if (command == "press" && value != null)
        scene.Press(value, w.Length > 2 && int.TryParse(w[2], out int arg) ? arg : null);
    else if (command == "tap") scene.Tap();
    else if (command == "key" && Enum.TryParse(value, true, out KeyCode key)) scene.Key(key);
    else if (command == "wait" && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) scene.Wait(seconds);
    else if (command == "show") Console.WriteLine(isPractice ? ShowPractice(scene.practice) : Show(scene.gm));
    else if (command == "quit") break;
    else if (command != "") Console.WriteLine("unknown command: " + line);
}

static string Show(GameManager gm)
{
    string[] screens = { "MainMenu", "GamePlay", "LevelsButtons", "HowToPlay", "AboutMe", "SureToQuit", "SureToGoBack", "YouLost", "YouWon" };
    // All active untagged objects. Tag search skips inactive ones, so a hidden screen never
    // appears, and tagged objects such as the ball and killers are gathered separately.
    var all = GameObject.FindGameObjectsWithTag("Untagged");
    LevelsControlling levels = gm.GetComponent<LevelsControlling>();
    ChangingTextures t = gm.GetComponent<ChangingTextures>();
    GoogleMobileAdsDemoScript ads = gm.GetComponent<GoogleMobileAdsDemoScript>();
    // The ball template under the inactive Prefabs holder is not found, so only a spawned ball
    // counts.
    GameObject ball = GameObject.FindGameObjectWithTag("Player");
    Camera cam = gm.mainCamera;
    // Name of the clip the object's Animation is playing, or null when it has no Animation or
    // nothing plays.
    string Clip(GameObject g) => g.GetComponent<Animation>()?.playing;
    // One line per topic: screens and clicked buttons, level (counted from 1) and lives, slider,
    // camera, ball and explosions, obstacles, stars, sound and music, ads, textures and the last
    // opened link.
    return string.Join("\n",
        "screens: " + string.Join(", ", all.Where(g => screens.Contains(g.name)).Select(g => g.name + (Clip(g) != null ? " (opening)" : "")))
            + "; clicked: " + string.Join(", ", all.Where(g => Clip(g) == "Click").Select(g => g.name)),
        $"level {levels.currentLevel + 1} of {levels.levels.Length}, lives {gm.player_Left_Num.text}, escape state {gm.toControllEscape}, time scale {Time.timeScale:F2}",
        $"slider {gm.slider.value:F2} {(gm.locked ? "locked" : "sweeping")} ({gm.lockSliderValue_Button.GetComponent<Image>().sprite}, {gm.lockSliderValue_Button.GetComponent<Image>().color})",
        $"camera preset {gm.mainCamPos_Num}: {(cam.orthographic ? "orthographic size " + cam.orthographicSize : "perspective")} at {cam.transform.position} rotation {cam.transform.rotation}; down view {(gm.downView_Camera.gameObject.activeSelf ? "on" : "off")} ({gm.Camera_Down_Look.GetComponent<Image>().color})",
        "ball: " + (ball == null ? "none" : $"at {ball.transform.position} moving {ball.GetComponent<Rigidbody>().velocity}")
            + $"; explosions {GameObject.FindGameObjectsWithTag("PlayerExplosion_Meshes").Length}; clicker at {gm.Clicker.transform.position}, pusher scale {gm.BallPusher.transform.localScale}",
        "obstacles: " + string.Join(", ", GameObject.FindGameObjectsWithTag("Killer").Concat(all.Where(g => g.name == "Ring")).Select(k => $"{k.name} {k.transform.position} {k.transform.rotation}")),
        "stars: " + string.Join(", ", gm.winning_Confirmer.GetComponent<Winning_Confirmer>().stars.Select(s => s.color)) + (gm.YouWonPanelButtonNotIntractable ? " (colouring, buttons wait)" : ""),
        $"sound {(gm.soundIsON ? "on" : "off")} ({string.Join(", ", gm.soundToggleButton.Select(b => b.GetComponent<Image>().sprite))}), music {(gm.musicIsON ? "on" : "off")} ({gm.musicToggle.GetComponent<Image>().sprite}, {(gm.GetComponent<AudioSource>().enabled ? "playing" : "silent")})"
            + "; playing: " + string.Join(", ", new[] { gm.clickSounds, gm.playerExplodeSound, gm.starSound, gm.gameLostSound }.Where(g => g.activeSelf).Select(g => g.name)),
        $"ads: banner {ads.bannerState}, interstitial {ads.interstitialState}; screen sleep {(Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never" : "system")}",
        $"textures: {t.randomSelectText.text}; customizing {gm.dummyGameObjects.First(d => d.activeSelf).name}; "
            + string.Join(", ", new[] { t.playerMaterial, t.floorBoardMaterial, t.ringObstaclesMaterial, t.bgWallMaterial }.Select(m => $"{m} {m.mainTexture} tiling {m.mainTextureScale}")),
        "last link: " + Application.openedURL);
}

static string ShowPractice(GameObject practice)
{
    PracticeScript list = practice.GetComponent<PracticeScript>();
    // Reads the practice timer and PracticeScript's list length and array.
    return $"time {practice.GetComponent<Practice>().time}; list length {list.List_Length}, array {string.Join(" ", list.myArray)}";
}
