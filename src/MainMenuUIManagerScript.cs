/*
 * Drives the main menu: it shows ads through AdsManager at set points, switches menu panels,
 * stores the chosen mode in PlayerPrefs and loads the next scene. Button events arrive as name
 * strings in MainMenuUIController, HelpImageController and BtnExitYesNo. Most of these handlers
 * start a coroutine that waits, shows an ad, and then opens a panel or loads a scene. Endless mode
 * runs a timed progress bar on LoadingSlider, and when the bar fills, LevelLoading picks the next
 * of four scenes in turn. The Loading flag is shared by both bar loops.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using StartApp;
public class MainMenuUIManagerScript : MonoBehaviour {
	public GameObject[] HelpImageSwipe;
	//GameObjects.....
	public GameObject MainMenuPanel;
	public GameObject LoadingImage;
	public GameObject SettingPannel;
	public GameObject playBtnPannel;
	public GameObject BottomPannel;
	public GameObject HelpPannel;
	public GameObject videobtn;
	public GameObject HNextButton;
	public GameObject HPrevButton;
	public GameObject ExitMenu;
	public Button BtnExitYes;
	public Button BtnExitNo;
	/// <summary>
	/// Index of the help image now shown; HelpImageController keeps it between 0 and
	/// HelpImageSwipe.Length - 1.
	/// </summary>
	public int HelpIndexer;
	public Slider LoadingSlider;
	/// <summary>
	/// Guards the slider loops in EnumLoadingDelay and EnumLoadingDelayEM; once it is false, a
	/// pending step ends without scheduling another.
	/// </summary>
	public bool Loading;
	public bool isExit;

	LevelManagerScript LevelManager;

	public Text totalCashText;
	/// <summary>
	/// Reset to false on every menu start and set true only when story mode is chosen.
	/// </summary>
	public static bool isscene;
	public AudioSource BtnClickSound;

	void Start () 
	{
		isscene = false;
		Time.timeScale = 1;
		AdsManager.instance.InitializeAds ();

		playBtnPannel.SetActive (false);
		BottomPannel.SetActive (true);
		Loading = true;

		if (PlayerPrefs.GetInt ("MainMenuLoading") == 1) 
		{
			AdsManager.instance.showAd (adLocation.MainMenu);
		}
		// Writing 1 after the check means later visits to this scene in the same run show the menu
		// ad.
		PlayerPrefs.SetInt ("MainMenuLoading", 1);
		isExit = false;
		GameManagerScript.UpgradeGunClick = false;
		HPrevButton.SetActive (false);

		// A missing key reads as 0, so a first run starts with 500 cash; a stored balance of 0 is
		// treated the same way.
		if (PlayerPrefs.GetInt ("Cash") == 0) 
		{
			PlayerPrefs.SetInt ("Cash", 500);
		}
		totalCashText.text = PlayerPrefs.GetInt ("Cash").ToString();
	}

	void  Update () 
	{
		if (AdsManager.instance.RewaredVideoStatus ()) 
		{
			videobtn.SetActive (true);
		} 
		else 
		{
			videobtn.SetActive (false);
		}
		// isExit keeps a held key from showing the exit ad on every frame; only the ENo button
		// clears it.
		if (Input.GetKey (KeyCode.Escape) && !isExit) 
		{
			AdsManager.instance.showAd (adLocation.Exit);
			ExitMenu.SetActive (true);
			isExit = true;
		}
		if(Input.GetKey (KeyCode.Home))
		{
			OnApplicationQuit ();
		}
	}

	public void MainMenuUIController(string btnName)
	{
		BtnSoundControl ();
		// Each branch matches an exact button name; an unknown name only plays the click sound.
		if (btnName == "Play") 
		{
			playBtnPannel.SetActive (true);
			BottomPannel.SetActive (false);
		} 
		else if (btnName == "SMode") 
		{
			AdsManager.instance.showAd (adLocation.SceneSelection);
			PlayerPrefs.SetString ("SceneName", "SMode");
			Application.LoadLevel ("LevelSelection");
			isscene = true;
		}
		else if (btnName == "EMode") 
		{
			PlayerPrefs.SetString ("SceneName", "EMode");
			StartCoroutine (EndlessModeEnum ());
		}
		else if(btnName == "Setting")
		{
			StartCoroutine (SettingEnum ());
		}
		else if(btnName == "video")
		{
			AdsManager.instance.showAd (adLocation.RewardedVideo);
		}
		else if (btnName == "Store") 
		{
			StartCoroutine (GunstoreEnum ());
		}
		else if(btnName == "Help")
		{
			StartCoroutine (HelpEnum ());
		}
		else if (btnName == "Rate") 
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplegames.mountain.Sniper.combat.shooting.criminal.attack");
		}
		else if(btnName == "More")
		{
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer");
		}
		else if (btnName == "Close") 
		{
			SettingPannel.SetActive (false);
			HelpPannel.SetActive (false);
		}
	}
	public void HelpImageController(string name)
	{
		BtnSoundControl ();
		// With three images, Next at index 1 moves to 2 and shows only image 2; at index 2 the
		// bound check ignores Next.
		if(name == "HNext" && HelpIndexer < HelpImageSwipe.Length - 1)
		{
			HelpIndexer ++;
			for (int i = 0; i <= HelpImageSwipe.Length - 1; i++) 
			{
				if (i == HelpIndexer) 
				{
					HelpImageSwipe [i].SetActive (true);
				} 
				else 
				{
					HelpImageSwipe[i].SetActive (false);
				}
			}
		}
		if( name == "HPrev" && HelpIndexer > 0)
		{
			HelpIndexer --;
			for (int i = 0; i <= HelpImageSwipe.Length - 1; i++) 
			{
				if (i == HelpIndexer) 
				{
					HelpImageSwipe [i].SetActive (true);
				} 
				else 
				{
					HelpImageSwipe[i].SetActive (false);
				}
			}
		}
		// Button visibility is recomputed on every call, so Next is hidden on the last image and
		// Prev on the first.
		if (HelpIndexer == HelpImageSwipe.Length- 1) 
		{
			HNextButton.SetActive (false);
		} 
		else 
		{
			HNextButton.SetActive (true);
		}
		if (HelpIndexer == 0) 
		{
			HPrevButton.SetActive (false);
		} 
		else 
		{
			HPrevButton.SetActive (true);
		}
	}
	public IEnumerator GunstoreEnum()
	{
		yield return new WaitForSeconds(0.5f);
		AdsManager.instance.showAd (adLocation.Exit);
		PlayerPrefs.SetInt ("Back", 0);
		Application.LoadLevel ("GunStore");
	}

	public IEnumerator HelpEnum()
	{
		yield return new WaitForSeconds(1);
		AdsManager.instance.showAd (adLocation.Exit);
		yield return new WaitForSeconds(0.5f);
		HelpPannel.SetActive (true);
	}
	public IEnumerator SettingEnum()
	{
		yield return new WaitForSeconds(1);
		AdsManager.instance.showAd (adLocation.Exit);
		yield return new WaitForSeconds(0.5f);
		SettingPannel.SetActive (true);
	}
	public IEnumerator EndlessModeEnum()
	{
		
		yield return new WaitForSeconds(1.5f);
		AdsManager.instance.showAd (adLocation.SceneSelection);
		yield return new WaitForSeconds(0.5f);
		Debug.Log ("sndless mode number before loading");
		Debug.Log ("sndless mode number after loading");
		 LoadingImage.SetActive (true);
		// Starts the endless-mode bar; LevelLoading runs once the slider is full.
		LoadingDelayEM ();



		PlayerPrefs.SetString ("SceneName", "EMode");
		Debug.Log ("bbbbbbbbbbbbbbbb_____");
		Debug.Log ("sndless mode number before loading");
	}
	public void LoadingDelay()
	{
		StartCoroutine (EnumLoadingDelay ());
	}
	public IEnumerator EnumLoadingDelay()
	{
		if (Loading) 
		{
			// Each pass waits 0.02 s, adds one frame's deltaTime to the slider, then starts a new
			// coroutine for the next step, so the bar advances in small chained steps.
			if (LoadingSlider.value < LoadingSlider.maxValue) 
			{
				int rand = Random.Range (1, 4);
				yield return new WaitForSeconds (0.02f);
				LoadingSlider.value += Time.deltaTime;
				// rand is 1, 2 or 3; if the value lands within 0.05 above it, for example 2.03
				// with rand 2, the bar stalls for one extra second.
				if (LoadingSlider.value >= rand && LoadingSlider.value <= rand + 0.05f) 
				{
					yield return new WaitForSeconds (1.0f);
				}
				LoadingDelay ();
			}
			// This check runs after the next step has started, so only the step that finds the
			// slider full hides the loading image.
			if (LoadingSlider.value >= LoadingSlider.maxValue) 
			{
				Loading = false;
				LoadingImage.SetActive (false);
			}
		}
	}
	public void LoadingDelayEM()
	{
		Loading = true;
		StartCoroutine (EnumLoadingDelayEM ());
	}
	public IEnumerator EnumLoadingDelayEM()
	{
		Debug.Log ("ccccccccccccc_____");
		if (Loading) 
		{
			Debug.Log ("ccccccccccccc_____");
			if (LoadingSlider.value < LoadingSlider.maxValue) 
			{
				int rand = Random.Range (1, 4);
				yield return new WaitForSeconds (0.02f);
				LoadingSlider.value += Time.deltaTime;
				if (LoadingSlider.value >= rand && LoadingSlider.value <= rand + 0.05f) 
				{
					yield return new WaitForSeconds (1.0f);
				}
				Debug.Log ("cccccccccccccc");
				LoadingDelayEM ();
			}
			// Loading is cleared right after this check, so later steps do not start LevelLoading
			// again, and no load starts while a level is already loading.
			if (LoadingSlider.value >= LoadingSlider.maxValue && !Application.isLoadingLevel && Loading) 
			{
				IsLevelLoad ();
				Loading = false;
			}
		}
	}
	public void IsLevelLoad()
	{
		StartCoroutine (LevelLoading ());
	}
	public IEnumerator LevelLoading()
	{
		yield return new WaitForSeconds (2);

		// EMSceneNumber cycles 0, 1, 2, 3 and back to 0, so each endless run loads the next of
		// four scenes; EMCurrentScene records the scene being loaded. Any other stored value loads
		// nothing.
		if (PlayerPrefs.GetInt ("EMSceneNumber") == 0) {
			PlayerPrefs.SetInt ("EMCurrentScene",0);
			PlayerPrefs.SetInt ("EMSceneNumber", 1);
			Application.LoadLevel ("MegaCitySceneWithNewBuildings");
		}
		else if (PlayerPrefs.GetInt ("EMSceneNumber") == 1) {
			PlayerPrefs.SetInt ("EMCurrentScene",1);
			PlayerPrefs.SetInt ("EMSceneNumber", 2);
			Application.LoadLevel ("Desert Scene");
		} 
		else if(PlayerPrefs.GetInt ("EMSceneNumber") == 2)
		{
			PlayerPrefs.SetInt ("EMCurrentScene",2);
			PlayerPrefs.SetInt ("EMSceneNumber", 3);
			Application.LoadLevel ("Forest Scene");
		} 
		else if(PlayerPrefs.GetInt ("EMSceneNumber") == 3)
		{
			PlayerPrefs.SetInt ("EMCurrentScene",3);
			PlayerPrefs.SetInt ("EMSceneNumber", 0);
			Application.LoadLevel ("Snow Scene");
		}

	}
	public void OnApplicationQuit()
	{
		// The main menu ad in Start only runs while this flag is 1, so the first menu of a launch shows none.
		PlayerPrefs.SetInt ("MainMenuLoading", 0);
	}
	public void BtnExitYesNo (string btnName)
	{
		if (btnName == "EYes") 
		{
			Application.Quit ();
			PlayerPrefs.SetInt ("MainMenuLoading", 0);
			Debug.Log ("Exit");
		} 
		else if (btnName == "ENo") 
		{
			ExitMenu.SetActive (false);
			isExit = false;
		} 
		else if (btnName == "Game1") 
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.counter.terrorist.shooting.critical.strike.attack");
		} 
		else if (btnName == "Game2") 
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.modern.sniper.shoot.terrorist.strike.shooting");
		}
	}

	public void BtnSoundControl()
	{
		// Plays the click only when the sound preference, which SoundController writes, is 1.
		if (PlayerPrefs.GetInt ("sound") == 1) 
		{
			GetComponent<AudioSource> ().PlayOneShot (BtnClickSound.clip);
		}
	}
}
