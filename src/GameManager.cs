/*
 * Runs the game's menus and play flow from one component. Every frame it animates the power
 * slider, wraps and applies the chosen camera preset, shows the selected texture dummy and its
 * panel, handles the Escape (back) key and refreshes the lives counter. UI buttons call the public
 * methods. These swap the menu and gameplay object groups, open panels, and set toControllEscape
 * so the next Escape press knows which screen is showing. Ads, texture changes, saving and level
 * selection go to sibling components on the same GameObject. Each sound plays by activating its
 * object, and a coroutine deactivates it after a fixed delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class GameManager : MonoBehaviour
{
    public GameObject player, winning_Confirmer, Clicker, BallPusher,
    gamePlaySceneObjects, mainMenuSceneObjects, sureToQuit, SureToGoBackPanel, you_Lost_Panel, Levels_Button_Panel, you_WonPanel,
    about_Me_Panel, how_To_Play_Panel;

    public Camera mainCamera, downView_Camera;
    public bool downViewAllowed;
    /// <summary>
    /// Lives left. PlayerReactivation spawns a new player while this is above zero and shows the
    /// lost panel otherwise. YouLost_PlayAgain sets it back to 6.
    /// </summary>
    public int player_Left = 6;
    /// <summary>
    /// mainCamPos_Num picks one of four camera presets (0 to 3). toControllEscape is the screen
    /// state that EscapeButtonControll_byUpdate reads to decide what Escape does.
    /// </summary>
    public int mainCamPos_Num, toControllEscape;

    public Slider slider;
    /// <summary>
    /// Always between 0 and 1. It follows |sin(time)| while unlocked and keeps its last value while
    /// locked.
    /// </summary>
    public float sliderValue;
    public Button Camera_Down_Look, lockSliderValue_Button;
    public Sprite lock_Opened, lock_Closed;
    public bool locked;

    /// <summary>
    /// While YouWonPanelButtonNotIntractable is true, every You_Won_* button handler does nothing.
    /// </summary>
    public bool enableDownCam, playingGoing, YouWonPanelButtonNotIntractable;
    public Text player_Left_Num;

    /// <summary>
    /// Every object found by PlayerFindToDestroy is added here before being destroyed.
    /// </summary>
    public List<GameObject> playerToDestroy = new List<GameObject>();

    /// <summary>
    /// Parallel to texturesChangePanels and indexed by activeObjNum. texturesChangePanels must be
    /// at least as long as this array, or the per-frame loop throws.
    /// </summary>
    public GameObject[] dummyGameObjects;

    public GameObject[] texturesChangePanels;

    /// <summary>
    /// Index of the one dummy and panel kept active. It is set to 0 to 3 by the *DummyActive
    /// buttons.
    /// </summary>
    int activeObjNum;

    public Button[] soundToggleButton;
    public Button musicToggle;
    public Sprite soundOn, soundOff, musicOn, musicOff;
    public bool soundIsON, musicIsON;
    public int forSoundControlling;

    /// <summary>
    /// Share text that ShareTheGame sends. It is filled in Start.
    /// </summary>
    string subject, body;

    public GameObject clickSounds, playerExplodeSound, starSound, gameLostSound;

    void Start()
    {
        // Ad requests come first so a banner and an interstitial are loading before any screen can
        // ask to show them.
        GetComponent<GoogleMobileAdsDemoScript>().requestBanner();
        GetComponent<GoogleMobileAdsDemoScript>().requestInterstitial();

        soundIsON = true; musicIsON = true;
        downViewAllowed = true;

        subject = "3D Ball Game";
        body = "You Missed It. Play This Awesome Game. \n Get It here... \n https://play.google.com/store/apps/details?id=com.example.ballgame3dnew";

        toControllEscape = 0;

        // Started by name so the coroutine can stop itself by the same name.
        StartCoroutine("StartingBGSoundAfter5sec");
    }

    void Update()
    {
        // Assigned every frame, which keeps the device screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        SliderValueChange_byUpdate();
        // Runs before ChangingCameraPos_byUpdate, so an index pushed to 4 by ChangeCamPos wraps to
        // 0 before any preset is applied in the same frame.
        RessetingTheseValues_byUpdate();
        ChangingCameraPos_byUpdate();

        ActivatingDeactivatingGameobjects_byUpadate();

        EscapeButtonControll_byUpdate();

        UpdatingPlayerNum_byUpdate();
    }

    public void UpdatingPlayerNum_byUpdate()
    {
        player_Left_Num.text = "" + player_Left;
    }

    public void SliderValueChange_byUpdate()
    {
        if(!locked)
        {
            // |sin t| has a period of π seconds, so the bar rises from 0 to full and back roughly
            // every 3.14 s. At t = 1.57 s it is about 1.
            sliderValue = Mathf.Abs(Mathf.Sin(Time.time * 1));
        }

        slider.value = sliderValue;
    }

    void RessetingTheseValues_byUpdate()
    {
        if(mainCamPos_Num < 0)
        {
            mainCamPos_Num = 0;
        }
        if (mainCamPos_Num > 3)
        {
            mainCamPos_Num = 0;
        }
    }

    /// <summary>
    /// Toggles the lock. A closed-lock sprite tinted red means the value is frozen. An open-lock
    /// sprite tinted green means it is animating again.
    /// </summary>
    public void LockSliderValue()
    {
        if(!locked)
        {
            locked = true;
            lockSliderValue_Button.GetComponent<Image>().sprite = lock_Closed;
            lockSliderValue_Button.GetComponent<Image>().color = new Color(1,0.1f,0.1f);
        }

        else if(locked)
        {
            locked = false;
            lockSliderValue_Button.GetComponent<Image>().sprite = lock_Opened;
            lockSliderValue_Button.GetComponent<Image>().color = new Color(0, 0.8f, 0);
        }
    }

    public void EscapeButtonControll_byUpdate()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // State 0 is the main menu, so Escape asks whether to quit.
            if (toControllEscape == 0)
            {
                sureToQuit.SetActive(true);
            }
            else if(toControllEscape == 1)
            {
                how_To_Play_Panel.SetActive(false);
                toControllEscape = 0;
            }
            else if(toControllEscape == 2)
            {
                about_Me_Panel.SetActive(false);
                toControllEscape = 0;
            }

            else if(toControllEscape == 3)
            {
                // States 3 and 4 both remove any player objects and return from gameplay to the
                // main menu with the banner shown again.
                PlayerFindToDestroy();
                gamePlaySceneObjects.SetActive(false); mainMenuSceneObjects.SetActive(true);
                Levels_Button_Panel.SetActive(false);
                toControllEscape = 0;

                GetComponent<GoogleMobileAdsDemoScript>().showBanner();
            }
            else if(toControllEscape == 4)
            {
                PlayerFindToDestroy();
                gamePlaySceneObjects.SetActive(false); mainMenuSceneObjects.SetActive(true);
                Levels_Button_Panel.SetActive(false);
                toControllEscape = 0;

                GetComponent<GoogleMobileAdsDemoScript>().showBanner();
                
            }
            else if(toControllEscape == 5)
            {
                // State 5 pauses with timeScale 0 and opens the back-confirm panel. State 6 closes
                // it and resumes, so repeated Escape presses toggle between the two.
                SureToGoBackPanel.SetActive(true);
                toControllEscape = 6;
                Time.timeScale = 0;

                GetComponent<GoogleMobileAdsDemoScript>().showBanner();
            }
            else if(toControllEscape == 6)
            {
                SureToGoBackPanel.SetActive(false);
                toControllEscape = 5;
                Time.timeScale = 1;
            }
            else if(toControllEscape == 7)
            {
                // State 7 is the lost screen. Escape is ignored there until a lost-panel button is
                // pressed.
                return;
            }
        }
    }

    /// <summary>
    /// Collects every object tagged Player or PlayerExplosion_Meshes into playerToDestroy, then
    /// destroys every entry in the list.
    /// </summary>
    public void PlayerFindToDestroy()
    {
        if (GameObject.FindGameObjectsWithTag("Player") != null)
        {
            playerToDestroy.AddRange(GameObject.FindGameObjectsWithTag("Player"));
        }

        if (GameObject.FindGameObjectsWithTag("PlayerExplosion_Meshes") != null)
        {
            playerToDestroy.AddRange(GameObject.FindGameObjectsWithTag("PlayerExplosion_Meshes"));
        }

        foreach (GameObject i in playerToDestroy)
        {
            Destroy(i);
        }
    }

    public void ChangeCamPos()
    {
        // No bounds check here. Update wraps values above 3 back to 0 on the next frame.
        mainCamPos_Num++;
        Debug.Log("Working");
    }

    /// <summary>
    /// Preset 0 is a perspective view angled down 29°. Preset 1 is a level view from behind. Preset
    /// 2 is an orthographic top-down view (size 3.5). Preset 3 is a steep 61° view. The down-view
    /// camera shows only in presets 0 and 1, and only while downViewAllowed is true.
    /// </summary>
    public void ChangingCameraPos_byUpdate()
    {
        if(mainCamPos_Num == 0)
        {
            mainCamera.orthographic = false;
            mainCamera.transform.position = new Vector3(0 ,5.62f, -6.55f);
            mainCamera.transform.rotation = Quaternion.Euler(new Vector3(29, 0, 0));
            
            if(downViewAllowed)
            {
                downView_Camera.gameObject.SetActive(true);
            }

            else if(!downViewAllowed)
            {
                downView_Camera.gameObject.SetActive(false);
            }
        }

        else if(mainCamPos_Num == 1)
        {
            mainCamera.orthographic = false;
            mainCamera.transform.position = new Vector3(0, 3.05f, -8.5f);
            mainCamera.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            
            if (downViewAllowed)
            {
                downView_Camera.gameObject.SetActive(true);
            }

            else if (!downViewAllowed)
            {
                downView_Camera.gameObject.SetActive(false);
            }
        }

        else if(mainCamPos_Num == 2)
        {
            mainCamera.orthographic = true;
            mainCamera.transform.position = new Vector3(0, 1.64f, 0);
            mainCamera.transform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
            mainCamera.orthographicSize = 3.5f;

            downView_Camera.gameObject.SetActive(false);
        }

        else if (mainCamPos_Num == 3)
        {
            mainCamera.orthographic = false;
            mainCamera.transform.position = new Vector3(0, 5.78f, -3.21f);
            mainCamera.transform.rotation = Quaternion.Euler(new Vector3(61, 0, 0));

            downView_Camera.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Flips the down-view camera and downViewAllowed together. Without the flag, the next Update
    /// would reactivate the camera in presets 0 and 1. The button turns red when on and black when
    /// off.
    /// </summary>
    public void Camera_Down_Look_Toggle()
    {
        if(downView_Camera.gameObject.activeInHierarchy)
        {
            downView_Camera.gameObject.SetActive(false);
            downViewAllowed = false;
            Camera_Down_Look.GetComponent<Image>().color = new Color(0,0,0,0.7f);
        }

        else if(!downView_Camera.gameObject.activeInHierarchy)
        {
            downView_Camera.gameObject.SetActive(true);
            downViewAllowed = true;
            Camera_Down_Look.GetComponent<Image>().color = new Color(0.6f, 0, 0, 0.7f);
        }
    }

    /// <summary>
    /// Drops the clicker by 0.1 and stretches the pusher's z scale from 9 to 14 for one push. The
    /// coroutine restores both after 0.2 s.
    /// </summary>
    public void ControllingClickerAndPusher()
    {
        Clicker.transform.position = new Vector3(0, 0.3f, -3.128f);
        BallPusher.transform.localScale = new Vector3(30, 10, 14);

        StartCoroutine("ClickerAndPusherResetter");
    }

    IEnumerator ClickerAndPusherResetter()
    {
        yield return new WaitForSeconds(0.2f);
        Clicker.transform.position = new Vector3(0, 0.4f, -3.128f);
        BallPusher.transform.localScale = new Vector3(30, 10, 9);

        StopCoroutine("ClickerAndPusherResetter");
    }

    IEnumerator ReactivatePlayer()
    {
        // The 2.2 s delay is in scaled time, so it stretches if timeScale is below 1.
        yield return new WaitForSeconds(2.2f);
        PlayerReactivation();

        StopCoroutine("ReactivatePlayer");
    }

    public void PlayerReactivation()
    {
        if(player_Left > 0)
        {
            // Spawns a fresh copy of the player prefab and tells the Clicker it has a ball to act
            // on.
            Instantiate(player);

            Clicker.GetComponent<Clicker>().playerIsAvailable = true;
        }

        else if(player_Left <= 0)
        {
            you_Lost_Panel.SetActive(true);
            gameLostSound.SetActive(true);
            // State 7 makes Escape do nothing while the lost panel is open.
            toControllEscape = 7;

            GetComponent<GoogleMobileAdsDemoScript>().showInterstitial();
        }
    }

    /// <summary>
    /// Plays the explosion sound, then after 0.5 s of scaled time sets timeScale back to 1.
    /// </summary>
    IEnumerator MakeTimeScaleNormal()
    {
        PlayerExplodeSound();
        yield return new WaitForSeconds(0.5f);
        while (true)
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.01f);
            StopCoroutine("MakeTimeScaleNormal");
        }
    }

    public void PlayerDummyActive()
    {
        activeObjNum = 0;
    }
    public void Floor_BoardDummyActive()
    {
        activeObjNum = 1;
    }
    public void Ring_ObstaclesDummyActive()
    {
        activeObjNum = 2;
    }
    public void Bg_Walls_DummyActive()
    {
        activeObjNum = 3;
    }

    /// <summary>
    /// Runs every frame, so a *DummyActive button takes effect on the next frame. Only the object
    /// and panel at activeObjNum stay active.
    /// </summary>
    public void ActivatingDeactivatingGameobjects_byUpadate()
    {
        for(int i = 0; i < dummyGameObjects.Length; i++)
        {
            if(i == activeObjNum)
            {
                dummyGameObjects[i].SetActive(true);
                texturesChangePanels[i].SetActive(true);
            }
            else if(i != activeObjNum)
            {
                dummyGameObjects[i].SetActive(false);
                texturesChangePanels[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// i == 1 flips effects only. i == 0 also sets music to the new sound state, so with music off
    /// and sound on, i == 0 turns sound off and leaves music off.
    /// </summary>
    public void SoundToggle(int i)
    {
        // Every sound button's sprite is updated, so all copies of the toggle show the same state.
        if(soundIsON)
        {
            soundIsON = false;
            foreach (Button j in soundToggleButton)
            {
                j.GetComponent<Image>().sprite = soundOff;
            }
            if (i == 0 && musicIsON)
            {
                MusicToggle();
            }
            else if(i == 1)
            {
                return;
            }
        }
        else if(!soundIsON)
        {
            soundIsON = true;
            foreach (Button k in soundToggleButton)
            {
                k.GetComponent<Image>().sprite = soundOn;
            }
            if (i == 0 && !musicIsON)
            {
                MusicToggle();
            }
            else if (i == 1)
            {
                return;
            }
        }
    }

    public void MusicToggle()
    {
        if(musicIsON)
        {
            musicIsON = false;
            musicToggle.GetComponent<Image>().sprite = musicOff;
            // The background music is the AudioSource on this object, so turning it off is done by
            // disabling that component.
            GetComponent<AudioSource>().enabled = false;
        }
        else if(!musicIsON)
        {
            musicIsON = true;
            musicToggle.GetComponent<Image>().sprite = musicOn;
            GetComponent<AudioSource>().enabled = true;
        }
    }

    public void How_To_Play()
    {
        how_To_Play_Panel.SetActive(true);
        // State 1 makes the next Escape close this panel.
        toControllEscape = 1;
    }

    public void More_Games()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }

    public void Rate_the_Game()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.new3dballgame");
    }

    /// <summary>
    /// Builds an ACTION_SEND Intent of type text/plain with the share subject and body through the
    /// Android Java bridge, and starts it from Unity's current activity. It only works on Android.
    /// </summary>
    public void ShareTheGame()
    {
        AndroidJavaClass intent = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intent.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intent.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intent.GetStatic<string>("EXTRA_TEXT"), body);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }

    public void About_Developer()
    {
        about_Me_Panel.SetActive(true);
        toControllEscape = 2;
    }

    public void PlayGame()
    {
        GetComponent<ChangingTextures>().ChangingRandomTexture();
        gamePlaySceneObjects.SetActive(true); mainMenuSceneObjects.SetActive(false);
        Levels_Button_Panel.SetActive(true);
        // State 3 is the level list inside gameplay. Escape from there returns to the menu.
        toControllEscape = 3;

        GetComponent<GoogleMobileAdsDemoScript>().hideBanner();
    }

    public void QuitGame()
    {
        sureToQuit.SetActive(true);

        // Ads are destroyed when the quit prompt opens. AreYouSure_No requests them again if the
        // player stays.
        GetComponent<GoogleMobileAdsDemoScript>().destroyBanner();
        GetComponent<GoogleMobileAdsDemoScript>().destroyInterstitial();
    }

    public void AreYouSure_Yes()
    {
        Application.Quit();
    }

    public void AreYouSure_No()
    {
        sureToQuit.SetActive(false);

        GetComponent<GoogleMobileAdsDemoScript>().requestBanner();
        GetComponent<GoogleMobileAdsDemoScript>().requestInterstitial();
    }

    public void SureToGoBack_Yes()
    {
        // timeScale is restored first because the back-confirm panel was opened with the game
        // paused.
        Time.timeScale = 1;
        PlayerFindToDestroy();

        gamePlaySceneObjects.SetActive(false);
        mainMenuSceneObjects.SetActive(true);
        SureToGoBackPanel.SetActive(false);

        Clicker.SetActive(false);
        // Resets to camera preset 0 so the next game starts from the default view.
        mainCamPos_Num = 0;

        toControllEscape = 0;
    }

    public void SureToGoBack_No()
    {
        SureToGoBackPanel.SetActive(false);
        // Returns to state 5, so the next Escape opens the back-confirm panel again.
        toControllEscape = 5;

        Time.timeScale = 1;

        GetComponent<GoogleMobileAdsDemoScript>().hideBanner();
    }

    public void YouLost_GoBack()
    {
        you_Lost_Panel.SetActive(false);
        gamePlaySceneObjects.SetActive(false); mainMenuSceneObjects.SetActive(true);
        toControllEscape = 0;

        GetComponent<GoogleMobileAdsDemoScript>().showBanner();
    }

    public void YouLost_PlayAgain()
    {
        you_Lost_Panel.SetActive(false);

        // Unlike PlayerReactivation, this spawns the player without checking lives, then refills
        // lives to 6.
        Instantiate(player);
        Clicker.GetComponent<Clicker>().playerIsAvailable = true;
        player_Left = 6;
        toControllEscape = 4;
        GetComponent<GoogleMobileAdsDemoScript>().hideBanner();
    }

    /// <summary>
    /// Each You_Won_* handler saves data, resets the star colours and hides the won panel. This one
    /// then reloads the level before the current one, so currentLevel 5 leads to SelectLevel(4).
    /// </summary>
    public void You_Won_PrevieousLevel()
    {
        if(!YouWonPanelButtonNotIntractable)
        {
            GetComponent<ChangingTextures>().ChangingRandomTexture();
            GetComponent<SavingGameData>().SaveData();
            winning_Confirmer.GetComponent<Winning_Confirmer>().ReMakingBlackColorOfStars();
            you_WonPanel.SetActive(false);

            GetComponent<LevelsControlling>().SelectLevel(GetComponent<LevelsControlling>().currentLevel - 1);
            toControllEscape = 4;

        }
    }

    public void You_Won_LevelSelectList()
    {
        if(!YouWonPanelButtonNotIntractable)
        {
            GetComponent<SavingGameData>().SaveData();
            winning_Confirmer.GetComponent<Winning_Confirmer>().ReMakingBlackColorOfStars();
            you_WonPanel.SetActive(false);
            Levels_Button_Panel.SetActive(true);
            // Returns to the level list inside gameplay (state 3) without loading a level.
            toControllEscape = 3;
        }
    }

    public void You_Won_Home()
    {
        if(!YouWonPanelButtonNotIntractable)
        {
            GetComponent<SavingGameData>().SaveData();
            winning_Confirmer.GetComponent<Winning_Confirmer>().ReMakingBlackColorOfStars();

            you_WonPanel.SetActive(false);
            gamePlaySceneObjects.SetActive(false); mainMenuSceneObjects.SetActive(true);
            // Camera goes back to preset 0 as well, so the menu and next game start from the
            // default view.
            mainCamPos_Num = 0;
            toControllEscape = 0;

            GetComponent<GoogleMobileAdsDemoScript>().showBanner();
        }
    }

    public void You_Won_Re_play()
    {
        if(!YouWonPanelButtonNotIntractable)
        {
            GetComponent<ChangingTextures>().ChangingRandomTexture();
            GetComponent<SavingGameData>().SaveData();
            winning_Confirmer.GetComponent<Winning_Confirmer>().ReMakingBlackColorOfStars();

            you_WonPanel.SetActive(false);

            // Reloads the same level with a new random texture.
            GetComponent<LevelsControlling>().SelectLevel(GetComponent<LevelsControlling>().currentLevel);
            toControllEscape = 4;
        }
    }

    public void You_Won_NextLevel()
    {
        if(!YouWonPanelButtonNotIntractable)
        {
            GetComponent<ChangingTextures>().ChangingRandomTexture();
            GetComponent<SavingGameData>().SaveData();
            winning_Confirmer.GetComponent<Winning_Confirmer>().ReMakingBlackColorOfStars();

            you_WonPanel.SetActive(false);

            // Loads currentLevel + 1, so a win on level 5 leads to SelectLevel(6).
            GetComponent<LevelsControlling>().SelectLevel(GetComponent<LevelsControlling>().currentLevel + 1);
            toControllEscape = 4;
        }
    }

    public void TeeterProLinkHere()
    {
        // Opens a fixed store page URL.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.teeterpro3d");
    }

    /// <summary>
    /// Plays only while sound is on. The sound object is switched on, and DeactivateClickSound
    /// switches it off 0.2 s later.
    /// </summary>
    public void ClickSound()
    {
        if(soundIsON)
        {
            clickSounds.SetActive(true);

            StartCoroutine("DeactivateClickSound");
        }
    }

    IEnumerator DeactivateClickSound()
    {
        yield return new WaitForSeconds(0.2f);

        clickSounds.SetActive(false);

        StopCoroutine("DeactivateClickSound");
    }

    /// <summary>
    /// Same pattern as ClickSound, with a 3 s lifetime so the explosion clip can finish.
    /// </summary>
    public void PlayerExplodeSound()
    {
        if (soundIsON)
        {
            playerExplodeSound.SetActive(true);

            StartCoroutine("DeactivatePlayerExplodeSound");
        }
    }

    IEnumerator DeactivatePlayerExplodeSound()
    {
        yield return new WaitForSeconds(3);

        playerExplodeSound.SetActive(false);

        StopCoroutine("DeactivatePlayerExplodeSound");
    }

    /// <summary>
    /// Same pattern with a 1 s lifetime.
    /// </summary>
    public void StarSound()
    {
        if (soundIsON)
        {
            starSound.SetActive(true);

            StartCoroutine("DeactivateStarSound");
        }
    }

    IEnumerator DeactivateStarSound()
    {
        yield return new WaitForSeconds(1);

        starSound.SetActive(false);

        StopCoroutine("DeactivateStarSound");
    }

    /// <summary>
    /// Background music stays off for the first 5 s after Start. It is enabled even if MusicToggle
    /// turned music off before then.
    /// </summary>
    IEnumerator StartingBGSoundAfter5sec()
    {
        yield return new WaitForSeconds(5);

        GetComponent<AudioSource>().enabled = true;

        StopCoroutine("StartingBGSoundAfter5sec");
    }

    /// <summary>
    /// Opens a fixed social page URL.
    /// </summary>
    public void FB_LikePage()
    {
        Application.OpenURL("https://www.facebook.com/pages/ExampleGames/1000000000000000");
    }

    public void GooglePlus_LikePage()
    {
        Application.OpenURL("https://plus.google.com/u/1/100000000000000000000");
    }

    /// <summary>
    /// Opens a mailto link whose body includes the device model and OS. Subject and body are
    /// escaped so line breaks and spaces survive in the URL.
    /// </summary>
    public void FeeedbackEmail()
    {
        string email = "feedback@examplegames.example";
        string subject = MyEscapeURL("FEEDBACK/SUGGESTION");
        string body = MyEscapeURL("Please Enter your message here\n\n\n\n*********\n\nPlease Don't Modify This\n\n" + "Model: " + SystemInfo.deviceModel + "\n\n" + "OS: " + SystemInfo.operatingSystem + "\n\n" + "*********");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    /// <summary>
    /// EscapeURL encodes spaces as '+', which mailto does not read as a space. Swapping in %20
    /// makes "A B" become "A%20B" instead of "A+B".
    /// </summary>
    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
}
