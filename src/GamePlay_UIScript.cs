/*
 * Runs the gameplay HUD and the pause, restart, store and exit buttons. Start caches the player's
 * health, the game manager and the sound controller, then calls GunBullets every 0.1 seconds to
 * refresh the ammo text and refill the clip. Update copies the player's HP into the slider every
 * frame. Pause shows an ad, swaps the pause panel in for the gameplay canvas, sets the manager's
 * timestop, disables player input and freezes time; Resume reverses those steps. Restart and the
 * SMode NextLevel button both go through loadingwait, which shows a loading image and then reloads
 * the current scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GamePlay_UIScript : MonoBehaviour {
	
	
	public GameObject PausePannel,GamePlayCanvas;
	public Button btnHealth;
	public Slider PlayerHP_Slider;
		
	/// <summary>
	/// Holds the ammo text as reserve/clip. It is rebuilt only in SMode scenes, so other scenes
	/// keep showing its last or Inspector value.
	/// </summary>
	public string stngBullets;
	public Text BulletsText;
	/// <summary>
	/// Set the first time the reserve and the clip are both empty. Later ticks then return before
	/// the text update.
	/// </summary>
	public bool BulletsCheck;
	public AudioSource BtnClickSound;

      GameManagerScript GameManager ;
      Gun GunManager;
      DamageManagerS PlayerHealth;
      AIScript AIScript;
    SoundController SoundController;
    public GameObject loadingImage;
    public GameManagerScript manager;

    void Start()
    {
        AdsManager.instance.InitializeAds();
        btnHealth.interactable = true;
        PlayerHealth = GameObject.Find("Player").GetComponent<DamageManagerS>();

        BulletsCheck = false;
        GameManager = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
        SoundController = GameObject.Find("SoundController").GetComponent<SoundController>();

        InvokeRepeating("GunBullets", 0f, 0.1f);
    }

    void Update()
    {
        // Polling each frame means HP changes made elsewhere, such as the +8 in HealthSlider, show
        // up on the next frame.
        PlayerHP_Slider.value = PlayerHealth.HP;
        if (Input.GetKey(KeyCode.Home))
        {
            OnApplicationQuit();
        }

    }

	public void Pause()
    {


       // GameObject.Find only returns active objects. Pause therefore does nothing while any of
       // these panels is showing, including a pause panel that is already open.
       if(GameObject.Find("LevelFailedPanel")
         || GameObject.Find("PausePanel") 
        || GameObject.Find("LevelCompletedPanel")
        ||GameObject.Find("ObjectivePanel"))
        {return;}

       // A rewarded video is shown when its status reports ready; otherwise the pause ad is used.
       if(AdsManager.instance.RewaredVideoStatus())
        {
            AdsManager.instance.showAd(adLocation.RewardedVideo);
        }
        else
        {
            AdsManager.instance.showAd(adLocation.Pause);
        }

            GameObject.Find("TimerSound").GetComponent<AudioSource>().enabled = false;
        
        PausePannel.SetActive (true);
		GamePlayCanvas.SetActive(false);
        GameObject.Find("GameManager").GetComponent<GameManagerScript>().timestop = true;
        GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
        GameObject.Find("Player").GetComponent<FPSController>().enabled = false;
        
        // Freezing timeScale stops scaled-time waits too, until Resume sets it back to 1.
        Time.timeScale = 0;
        // Music is stopped only when the "music" preference is 1. Resume restarts it under the
        // same check, so the two stay paired.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            SoundController.Musix.Stop();
        }
    }

    public void Resume()
    {
        if (PlayerPrefs.GetInt("music") == 1)
        {
            SoundController.Musix.Play();
        }
       GameObject.Find("TimerSound").GetComponent<AudioSource>().enabled = true;
       BtnSoundControl ();
		PausePannel.SetActive (false);
		GamePlayCanvas.SetActive (true);
        GameObject.Find("GameManager").GetComponent<GameManagerScript>().timestop = false;
        GameObject.Find("Player").GetComponent<FPSInputController>().enabled = true;
        GameObject.Find("Player").GetComponent<FPSController>().enabled = true;
        Time.timeScale = 1;
    }

    public void Restart()
    {
        BtnSoundControl ();
        Time.timeScale = 1;
        StartCoroutine(loadingwait());

    }

    /// <summary>
    /// With SceneName "SMode", Exit and GOBack load MainMenu and NextLevel reloads the current
    /// scene through loadingwait. With "EMode", only GOBack and Exit act. Any other combination
    /// only plays the click sound.
    /// </summary>
    public void GB_E_NL(string btnName)
    {
        BtnSoundControl();
        if (PlayerPrefs.GetString("SceneName") == "SMode")
        {
            if (btnName == "Exit")
            {
                Application.LoadLevel("MainMenu");
            }
            else if (btnName == "GOBack")
            {
                Application.LoadLevel("MainMenu");
            }
            else if (btnName == "NextLevel")
            {
                StartCoroutine(loadingwait());
                Debug.Log("aaaaaaaaaaaa_____");
            }

        }
        else if (PlayerPrefs.GetString("SceneName") == "EMode")
        {
            if (btnName == "GOBack" || btnName == "Exit")
            {
                Application.LoadLevel("MainMenu");
            }
        }
    }

    public void  HealthSlider(){
		if (Advertisement.IsReady ("rewardedVideoZone")) {
			Advertisement.Show ("rewardedVideoZone");
           
        }
        // HP rises by 8 whether or not the ad was ready. The button is then disabled for 30
        // seconds of scaled time, so the cooldown also stops while the game is paused.
        PlayerHealth.HP += 8;
		btnHealth.interactable = false;
		HealthBtnPressed ();
	}


	public void  HealthBtnPressed(){
		
		StartCoroutine (HealthBtnPressedEnum ());
	}


	public IEnumerator HealthBtnPressedEnum(){
		
		yield return new WaitForSeconds (30);
		btnHealth.interactable = true;
		
	}

    void GunBullets()
    {
        if (PlayerPrefs.GetString("SceneName") == "SMode")
        {
            // The gun is looked up by tag on every tick, so a gun swapped in during play is picked
            // up on the next call.
            GunManager = GameObject.FindGameObjectWithTag("Gun").GetComponent<Gun>();
            stngBullets = " " + GunManager.ClipSize + "/" + GunManager.Clip;

            // An empty clip is refilled with 3 rounds taken from the reserve, or with what is left
            // of it, e.g. reserve 10 with clip 0 becomes 7/3 on the next tick, reserve 2 becomes 0/2.
            if (GunManager.Clip <= 0 && GunManager.ClipSize > 0)
            {
                GunManager.Clip = GunManager.ClipSize < 3 ? GunManager.ClipSize : 3;
                GunManager.ClipSize -= GunManager.Clip;

            }
            else if (GunManager.ClipSize <= 0 && GunManager.Clip <= 0 )
            {
                if (BulletsCheck){ return; }
                    BulletsCheck = true;
            }

        }

         BulletsText.text = stngBullets;
    }

    public void Store()
    {
        BtnSoundControl();
        // Sets the "Back" flag to 1 before loading GunStore.
        PlayerPrefs.SetInt("Back", 1);
        AdsManager.instance.showAd(adLocation.Store);
        Application.LoadLevel("GunStore");
    }
    public void OnApplicationQuit()
    {

        // Update also calls this when the Home key is held, which resets "MainMenuLoading" to 0 on
        // every such frame.
        PlayerPrefs.SetInt("MainMenuLoading", 0);

    }

    public void BtnSoundControl()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
            GetComponent<AudioSource>().PlayOneShot(BtnClickSound.clip);


    }

    IEnumerator loadingwait()
    {
        // These waits use scaled time, so Restart sets time running again first when it is paused.
        yield return new WaitForSeconds(0.5f);
        loadingImage.SetActive(true);
        yield return new WaitForSeconds(4f);
        // The manager's panels, gun view, camera and the pause panel are all hidden before the
        // scene reload starts.
        manager.LevelCompletePannel.SetActive(false);
        manager.GameOverPannel.SetActive(false);
        manager.SummaryPanel.SetActive(false);
        manager.GunView.SetActive(false);
        manager.fpsmaincamera.SetActive(false);
        PausePannel.SetActive(false);
        Application.LoadLevel(Application.loadedLevel);
        loadingImage.SetActive(false);


    }

}
