/*
 * Runs one level of a first-person shooter. It reads the mode ("SMode" or "EMode"), scene number
 * and level number from PlayerPrefs, sets the timer, kill target, level cash and minimum head
 * shots, and turns on enemies. Each frame it then checks for time-out, player death or the kill
 * target. Start calls LevelSetting, which types out the objective. The Start button
 * (ObjectiveBtnController) sets GameStart, which lets Update's countdown run. An ending sets
 * levelFailed or levelCompleted together with timestop, so the ending logic fires once. It adds
 * earnings to the stored "Cash", shows an ad through AdsManager, then opens the panels and starts
 * the Summary counters. The public counters kill_Count, headShotCount and bodyShotCount are read
 * every frame, but this class never increments them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
public class GameManagerScript : MonoBehaviour {

	public GameObject DieCam;
	public GameObject PlayerDiePosition;
	/// <summary>
	/// In SMode these are scene objects switched on by index; in EMode the same entries are used as
	/// prefabs and cloned by Instantiate.
	/// </summary>
	public GameObject[] Arr_Enemies;
	/// <summary>
	/// Array copy of the current EMode wave, rebuilt from EnemiesInstentiate each time a wave
	/// spawns.
	/// </summary>
	public GameObject[]Arr_EnemyIns;
	public GameObject GameOverPannel;
	public GameObject GamePlayCanvas;
	public GameObject ObjectivePanel;
	public GameObject LevelCompletePannel;
	public GameObject SummaryPanel;
	public GameObject HeadShotPopupImage;
	public GameObject BodyShotPopupImage;
	public GameObject btnStartGame;
	public GameObject btnUpgradeGun;
	public GameObject GunView;
	public GameObject EnemyInitiatePoint;
	public GameObject AsActionCam;
	public GameObject TimerImage;
	public GameObject GunBulletImage;

	/// <summary>
	/// Holds the GameObjects spawned for the current EMode wave; it is cleared before each new
	/// wave.
	/// </summary>
	public ArrayList EnemiesInstentiate;
	/// <summary>
	/// Seconds left in an SMode level. LevelSetting overwrites it for every SMode level, and only
	/// SMode counts it down.
	/// </summary>
	public float GameTime;
	/// <summary>
	/// minutes and seconds are derived from GameTime for the clock text and for the objective
	/// sentence built in LevelSetting.
	/// </summary>
	public float minutes;
	public float seconds;
	public float miliseconds;

	/// <summary>
	/// Set true when a level ends; it freezes the countdown, so the timer text keeps its last
	/// value.
	/// </summary>
	public bool timestop;
	/// <summary>
	/// levelFailed and levelCompleted act as one-way latches. Once either is true, none of the
	/// ending branches in Update can start another ending.
	/// </summary>
	private bool levelFailed;
	private bool levelCompleted;
	/// <summary>
	/// Static, so it keeps its value across scene loads until Start resets it.
	/// </summary>
	public static bool UpgradeGunClick;
	/// <summary>
	/// While true, Update starts the head-shot popup; the popup coroutine sets it false again after
	/// one second. BSKBoolImage works the same way for body shots.
	/// </summary>
	public bool HSKBoolImage;
	public bool BSKBoolImage;
	public bool GameStart;
	public bool GameEndTimer;

	/// <summary>
	/// Static one-shot request: Update plays the shout sound once and clears it.
	/// </summary>
	public static bool isShouting;
	public static bool isScene;
	/// <summary>
	/// isForest is set by the scene 1 branch of LevelSetting and isSnow by the scene 2 branch;
	/// nothing here clears them.
	/// </summary>
	public static bool isForest;
	public static bool isSnow;
	public string StngObjective;
	public string StngLevelCash;
	public string StngMinHS;
	public string StrngHSGamePlay;
	public string StrngTagLine;
	/// <summary>
	/// SMode kill target. Completion needs kill_Count to equal this value exactly, not just reach
	/// it.
	/// </summary>
	public int killEnemy;
	/// <summary>
	/// Records the last enemy index activated by the scene 1 to 3 branches of LevelSetting.
	/// </summary>
	public int enemyIndex;
	/// <summary>
	/// Kill count. It is compared with killEnemy in SMode and tested modulo 4 for EMode waves.
	/// </summary>
	public int kill_Count;
	public int headShotCount;
	public int bodyShotCount;
	/// <summary>
	/// Head shots needed when the kill target is met; with fewer, the level counts as failed.
	/// </summary>
	public int MinHeadShot;
	/// <summary>
	/// Cash earned this attempt. It is added to the stored "Cash" once per ending and drives the
	/// summary cash counter.
	/// </summary>
	public int totalCash;
	/// <summary>
	/// Level bonus from LevelSetting, added to totalCash only on a successful completion.
	/// </summary>
	public int levelCash;
	/// <summary>
	/// Cash per head shot and per body shot; Start sets them to 20 and 10.
	/// </summary>
	public int headShotCash;
	public int bodyShotCash;
	/// <summary>
	/// Summary figures: head-shot cash, body-shot cash, their sum and total kills (head shots plus
	/// body shots). Each counts up on the summary panel.
	/// </summary>
	public int HeadSAmount;
	public int BodySAmount;
	public int TotalHBSAmount;
	public int totalKilled;
	/// <summary>
	/// Number of the first gun whose "BuyGun_N" key is 0, for N from 1 to 8. It stays 0 if none is
	/// 0.
	/// </summary>
	int gunLockIndex;
	public Text Timer, HSA_Text, BSA_Text, TBHSA_Text, LC_Text, TK_Text, HSK_Text, BSK_Text, CE_Text, EC_Text, HSGamePlay_Text,
	ReasonText, LevelDetail, LevelDetailPauseTxt,LevelCashText,MinHeadShotText,MinHeadShotPauseTxt,UpgradeGunText,TagLineText;
	public Button btnGoBack,btnGoBackSecnd,btnNextLevel,btnRetry,btnRetrySecnd,btnStart;
	public Slider EnemyCount;
	/// <summary>
	/// Random permutation of enemy indices filled by DecimalRandomGenerate; its first killEnemy
	/// entries (or six in EMode) pick which enemies are used.
	/// </summary>
	public int[] randomNumbers;
	public GameObject[] playerPosition;
	//Sounds
	public AudioSource Typingsound;
	public AudioSource ScoringSound;
	public AudioSource BtnClickSound;
	public AudioSource EnemyShoutSound;
	public AudioSource TimerSound;
	public AudioSource PlayerDeathSound;
	GamePlay_UIScript GunBulletHandling;
	DamageManagerS PlayerHealth;
	Gun GunManager;
	AIScript AIScript;
	SoundController SoundController;
	public GameObject fpsmaincamera;
	/// <summary>
	/// Empty parent object created in Start so that EMode spawns sit under one node.
	/// </summary>
	public GameObject EnemiesIns;
	/// <summary>
	/// Stops further EMode waves once one has spawned; this class never sets it back to false.
	/// </summary>
	public bool EModeEnemy;
	// Use this for initialization
	void Start () {
		// Restores normal time flow so deltaTime and the WaitForSeconds-based coroutines advance.
		Time.timeScale=1;
		// Default used in EMode. For SMode, LevelSetting replaces it with the level's own limit.
		GameTime = 120;
		// Runs first: it picks enemies, fills the objective strings and starts the typing
		// coroutine before the rest of Start resets the counters.
		LevelSetting();
		Debug.Log("level number " + PlayerPrefs.GetInt("LevelNumber"));
		Debug.Log("Scene mode " + PlayerPrefs.GetString("SceneName"));
		AdsManager.instance.InitializeAds();
		// Cycles the stored counter: 0 becomes 1, 1 becomes 2, and 2 becomes 3, which the check
		// below folds back to 1. After the first run it alternates between 1 and 2.
		PlayerPrefs.SetInt("GamePlayFirstTime", PlayerPrefs.GetInt("GamePlayFirstTime") + 1);
		if(PlayerPrefs.GetInt("GamePlayFirstTime") > 2)
		{
			PlayerPrefs.SetInt("GamePlayFirstTime",1);
		}
		// The objective panel stays up and the gameplay canvas stays hidden until the Start button
		// is pressed. Update's ending checks also return early while this panel is active.
		ObjectivePanel.SetActive(true);
		GamePlayCanvas.SetActive(false);

		// Checks the purchase flags in order and stops at the first gun still marked 0.
		if (PlayerPrefs.GetInt("BuyGun_1") == 0)
        {
            gunLockIndex = 1;
        }
        else if (PlayerPrefs.GetInt("BuyGun_2") == 0)
        {
            gunLockIndex = 2;
        }
        else if (PlayerPrefs.GetInt("BuyGun_3") == 0)
        {
            gunLockIndex = 3;
        }
        else if (PlayerPrefs.GetInt("BuyGun_4") == 0)
        {
            gunLockIndex = 4;
        }
        else if (PlayerPrefs.GetInt("BuyGun_5") == 0)
        {
            gunLockIndex = 5;
        }
        else if (PlayerPrefs.GetInt("BuyGun_6") == 0)
        {
            gunLockIndex = 6;
        }
		else if (PlayerPrefs.GetInt("BuyGun_7") == 0)
        {
            gunLockIndex = 7;
        }
		else if (PlayerPrefs.GetInt("BuyGun_8") == 0)
        {
            gunLockIndex = 8;
        }


		GameEndTimer = false;
		isShouting = false;
		// A new list and a new parent object are created on every scene start, so EMode waves from
		// earlier runs are not tracked here.
		EnemiesInstentiate = new ArrayList();
		EnemiesIns = new GameObject("EnemiesIns");
		EModeEnemy = false;
		
		GunView.SetActive(false);
		UpgradeGunClick = false;

		// These lookups find objects by name, so the scene needs objects named "SoundController",
		// "Player" and "GamePlayUIManager" with these components.
		SoundController=GameObject.Find("SoundController").GetComponent<SoundController>();
		GunManager=GameObject.Find("Player").GetComponent<Gun>();
		GunBulletHandling=GameObject.Find("GamePlayUIManager").GetComponent<GamePlay_UIScript>();
		PlayerHealth=GameObject.Find("Player").GetComponent<DamageManagerS>();
		HSKBoolImage = false;
		BSKBoolImage=false;
		// Rewards per shot. Example: 3 head shots and 2 body shots earn 3*20 + 2*10 = 80.
		bodyShotCash=10;
		headShotCash=20;
		kill_Count = 0;
		totalCash =0;
		GameStart=false;
		levelFailed=false;
		levelCompleted=false;
		// Player movement input stays off until ObjectiveBtnController turns it back on.
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;

		timestop=false;
	}

	// Update is called once per frame
	void Update () {
		
		
		Debug.Log("Game start true____"+GameStart);
		Debug.Log("timestop false"+timestop);
		
		// The clock only runs after the Start button and before any ending, and only in SMode.
		if(timestop == false && GameStart == true)
		{
			if(PlayerPrefs.GetString("SceneName") == "SMode")
			{
				GameTime-=Time.deltaTime;
				// Example: with GameTime 75.4, minutes = 1 and seconds = floor(75.4 - 60) = 15, so
				// the text reads "01:15".
				minutes = Mathf.Floor(GameTime / 60);
				seconds = Mathf.Floor(GameTime-(minutes*60));
				Timer.text=string.Format ("{00:00}:{01:00}",minutes,seconds);
			}
		}

		// Plays the shout once for each request and then clears the flag, so the next frame does
		// not play it again.
		if(isShouting)
		{
			
			if(isShouting==false)
			{
				return;
				
			}
			EnemyShoutControl();
			isShouting=false;
		}
		// The Home key runs the same reset as quitting, which sets "MainMenuLoading" to 0.
		if(Input.GetKey(KeyCode.Home))
		{
			OnApplicationQuit();
		}
		if(HSKBoolImage==true)
		{
			HeadShotImage();
		}
		// Because this is an else-if, the EMode wave check is skipped on frames where the
		// body-shot popup flag is set.
		if(BSKBoolImage==true)
		{
			BodyShotImage();
		}
		else if(PlayerPrefs.GetString("SceneName") == "EMode" && kill_Count%4==0 && EModeEnemy == false)
		{
			
			if(EModeEnemy == true)
			{
				
				return;

			}
			
			EnemiesInstentiate.Clear();
			EModeEnemy=true;
			// Resets the kill counter for the new wave, and DecimalRandomGenerate reorders every
			// prefab index at random.
			kill_Count=0;
			DecimalRandomGenerate(Arr_Enemies.Length);
		
			// Runs for i = 0 to 5, spawning six distinct prefabs at one point, so Arr_Enemies
			// needs at least six entries.
			for(int i=0;i<=5;i++)
			{
				
				GameObject EnemyIn=(GameObject)Instantiate(Arr_Enemies[randomNumbers[i]],EnemyInitiatePoint.transform.position,Quaternion.identity);
				// Parents each clone under EnemiesIns so the wave sits under one object in the
				// hierarchy.
				EnemyIn.gameObject.transform.parent=EnemiesIns.transform;
				 EnemiesInstentiate.Add(EnemyIn);
			}

			
			// Copies the ArrayList into a typed array whose length matches the wave size.
			Arr_EnemyIns= new GameObject[EnemiesInstentiate.Count];
			 EnemiesInstentiate.CopyTo(Arr_EnemyIns);
			for(int j=0;j<=Arr_EnemyIns.Length-1;j++)
			{
				
				Arr_EnemyIns[j].SetActive(true);
			}
			// Fills the enemy slider to the wave size; each kill reported through EnemyCountSlider
			// lowers it by one.
			EnemyCount.maxValue = Arr_EnemyIns.Length;
			EnemyCount.value = Arr_EnemyIns.Length;
		
		}

		// Time-out branch. At HP of exactly 0 it runs before the death branch below, sets
		// levelFailed, and the death branch then returns early.
		if(GameTime <= 0.5f && !levelFailed && !levelCompleted && PlayerPrefs.GetString("SceneName") == "SMode" 
		&& PlayerHealth.HP>=0)
		{
			// GameObject.Find only returns active objects. While any of these panels is showing,
			// the rest of Update is skipped for this frame, which includes the death and
			// completion checks.
			if(GameObject.Find("LevelFailedPanel")||GameObject.Find("PausePanel")||GameObject.Find("LevelCompletedPanel")||GameObject.Find("ObjectivePanel"))
				{
					return;
				}
			if(levelFailed)
			{
				return;
			}
			if(GameTime <= 0.5f)
		   {
		    ReasonText.text=" ' Time Out ' ";
		   }
			// Failure pays only the per-shot cash. Example: 2 head shots and 1 body shot give 40 +
			// 10 = 50, with no level cash.
			totalCash = headShotCash * headShotCount + bodyShotCash * bodyShotCount;
			HeadSAmount=headShotCash*headShotCount;
			BodySAmount=bodyShotCash*bodyShotCount;
			TotalHBSAmount=HeadSAmount+BodySAmount;
			totalKilled=headShotCount+bodyShotCount;
			// Adds the earnings to the persisted balance once, because the latches set next stop
			// this branch from running again.
			PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + totalCash);
			levelFailed = true;
			timestop=true;			
		 if(PlayerPrefs.GetInt("music")==1)
		    {
		    SoundController.Musix.Stop();
		    }
			// Starts the delayed fail sequence: an ad, then the panels and counters.
			LF_Panel();
	   
		}

		// Ten-second warning. GameEndTimer latches even when sound is off, so the check does not
		// repeat each frame.
		if(!GameEndTimer && GameTime<11 && !levelFailed && !levelCompleted && PlayerPrefs.GetString("SceneName") == "SMode")
		{
			if(PlayerPrefs.GetInt("sound")==1)
			    {
				TimerEnd();
				}
			GameEndTimer = true;
		}

		// Death branch. It also fires in EMode, because this check does not look at the mode.
		if(PlayerHealth.HP<=0)
		{
			if(GameObject.Find("LevelFailedPanel")||GameObject.Find("PausePanel")||GameObject.Find("LevelCompletedPanel")||GameObject.Find("ObjectivePanel"))
				{
					return;
				}
			if(levelFailed)
			{
				return;
			}
		if(PlayerHealth.HP<=0)
		    {
		    // Spawns the death camera at the marker. DieCamDestroy removes it two seconds later by
		    // looking up its clone name.
		    Instantiate(DieCam, PlayerDiePosition.transform.position, Quaternion.identity);
		    Invoke("DieCamDestroy",2f);
		    ReasonText.text=" ' You Died ' ";
		    }
		if(PlayerHealth.HP<=0 && PlayerPrefs.GetInt("sound")==1)
		    {
		    // PlayOneShot needs an AudioSource on this same GameObject.
		    GetComponent<AudioSource>().PlayOneShot(PlayerDeathSound.clip);
		    }	
			// Same per-shot cash rule as the time-out branch: no level bonus on death.
			totalCash = headShotCash * headShotCount + bodyShotCash * bodyShotCount;
			HeadSAmount=headShotCash*headShotCount;
			BodySAmount=bodyShotCash*bodyShotCount;
			TotalHBSAmount=HeadSAmount+BodySAmount;
			totalKilled = headShotCount + bodyShotCount;
			PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + totalCash);
			levelFailed = true;
			timestop=true;
		    if(PlayerPrefs.GetInt("music")==1)
		    {
		    SoundController.Musix.Stop();
		    }
		    // Hides the weapon view straight away; the panels appear later from the coroutine.
		    GunView.SetActive(false);

			LF_Panel();
		}

		// Completion needs the exact kill target, the player still alive and more than 0.1 s left,
		// so a kill landing during time-out does not count.
		if(!levelCompleted && !levelFailed && kill_Count == killEnemy && PlayerHealth.HP>=0 &&  PlayerPrefs.GetString("SceneName") == "SMode" && GameTime >= 0.1f)
		{
			if(GameObject.Find("LevelFailedPanel")||GameObject.Find("PausePanel")||GameObject.Find("LevelCompletedPanel")||GameObject.Find("ObjectivePanel"))
				{
					return;
				}
			if(levelCompleted)
			{
				return;
			}
			levelCompleted = true;
			timestop = true;
		
			// Meeting the kill target passes the level only if enough head shots were made.
			// Otherwise the else branch below handles it as a failure.
			if(headShotCount >= MinHeadShot)
			{
				// Unlocks the next level in this scene. Example: SceneNumber 1 and LevelNumber 4
				// set the key "1_LevelLock_5" to 1.
				int levelLockIndex=PlayerPrefs.GetInt("LevelNumber")+1;
                PlayerPrefs.SetInt(PlayerPrefs.GetInt("SceneNumber") + "_LevelLock_"+ levelLockIndex,1);
				// Finishing level 8 or higher also unlocks the next scene. From scene 1 that sets
				// "SceneLock_2" to 1.
				if(PlayerPrefs.GetInt("LevelNumber")>=8)
				 {
				     int sceneLockIndex=PlayerPrefs.GetInt("SceneNumber")+1;
			        PlayerPrefs.SetInt("SceneLock_"+sceneLockIndex,1);
			     }
				// Success adds the level bonus. Example: levelCash 140 with 2 head shots and 1
				// body shot gives 140 + 40 + 10 = 190.
				totalCash = levelCash+headShotCash * headShotCount + bodyShotCash * bodyShotCount;
				HeadSAmount=headShotCash*headShotCount;
				BodySAmount=bodyShotCash*bodyShotCount;
				TotalHBSAmount=HeadSAmount+BodySAmount;
				totalKilled = headShotCount + bodyShotCount;
				PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + totalCash);
				 if(PlayerPrefs.GetInt("music")==1)
			     {
				 SoundController.Musix.Stop();
			     }
				// The stored "LevelNumber" is not raised here; LevelCompleteTimeDelay raises it
				// about three seconds later, after the ad.
				LC_Panel();
			}
			else
			{
				// Kill target met with too few head shots: earnings are computed without the level
				// bonus.
				totalCash = headShotCash * headShotCount + bodyShotCash * bodyShotCount;
				HeadSAmount=headShotCash*headShotCount;
				BodySAmount=bodyShotCash*bodyShotCount;
				TotalHBSAmount=HeadSAmount+BodySAmount;
				totalKilled = headShotCount + bodyShotCount;
				Debug.Log("HeadShotAmount"+HeadSAmount+"BodyShotAmount"+BodySAmount);
				Debug.Log("HeadShott"+headShotCount+"BodyShott"+bodyShotCount);
				PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + totalCash);

				if(headShotCount<MinHeadShot)
					{
						ReasonText.text=" ' Objective Incomplete ' ";
					}
				
				if(PlayerPrefs.GetInt("music")==1)
			     {
				 SoundController.Musix.Stop();
			     }
				 // Uses the fail sequence, so the player sees the game-over panel with the reason
				 // set above.
				 LF_Panel();

			}
		}


	}
	/// <summary>
	/// Instantiate names clones "&lt;prefab name&gt;(Clone)", so this lookup only finds the death
	/// camera if the DieCam prefab is named PlayerDeadObj.
	/// </summary>
	public void DieCamDestroy()
	{
		Destroy(GameObject.Find("PlayerDeadObj(Clone)"));
	}
	/// <summary>
	/// Starts the repeating tick for the last ten seconds.
	/// </summary>
	public void TimerEnd()
	{
		StartCoroutine(EnumTimerEnd());
	}
	/// <summary>
	/// Plays the tick, waits one second, then starts a fresh copy of itself while the SMode level
	/// is still running and the player is alive. The ticks stop within a second after any ending.
	/// </summary>
	public IEnumerator EnumTimerEnd()
	{
        if(PlayerPrefs.GetInt("sound")==1)
			{
			TimerSound.Play();
			}

		yield return new WaitForSeconds(1);

		if(!levelFailed && !levelCompleted && PlayerPrefs.GetString("SceneName") == "SMode" && PlayerHealth.HP>=0)
		{
			StartCoroutine(EnumTimerEnd());
		}
	}
		/// <summary>
		/// Entry point for every failure ending: time-out, death and the head-shot shortfall.
		/// </summary>
		public void LF_Panel()
	{
		StartCoroutine(LevelfailedTimeDelay());
	}
	/// <summary>
	/// Order: a 2 s wait, then an ad (a rewarded video if one is ready, otherwise the level-fail
	/// ad), then the panels, then 3 s later the controllers are disabled. Time keeps running so the
	/// summary counters can finish.
	/// </summary>
	public IEnumerator LevelfailedTimeDelay()
	{
		yield return new WaitForSeconds(2);
		// A rewarded video is shown when AdsManager reports one ready; otherwise the level-fail
		// placement is used.
		if(AdsManager.instance.RewaredVideoStatus())
		{
		AdsManager.instance.showAd(adLocation.RewardedVideo);
		}
		else
		{
			AdsManager.instance.showAd(adLocation.LevelFail);
			
		}
		yield return new WaitForSeconds(1.5f);
			GameOverPannel.SetActive(true);
			SummaryPanel.SetActive(true);
			// Summary reads the totals that Update computed before it called LF_Panel.
			Summary();
			
			GamePlayCanvas.SetActive(false);
         yield return new WaitForSeconds(3);
		 // Each lookup finds the player by name again instead of keeping a reference.
		 GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
		 GameObject.Find("Player").GetComponent<FPSController>().enabled=false;
		
	}


	/// <summary>
	/// Entry point for the successful ending only.
	/// </summary>
	public void LC_Panel()
	{
		StartCoroutine(LevelCompleteTimeDelay());
	}
	/// <summary>
	/// On completion the panels appear, and 3 s later the controllers are disabled. Time keeps
	/// running so the summary counters can finish.
	/// </summary>
	public IEnumerator LevelCompleteTimeDelay()
	{
	yield return new WaitForSeconds(2);
	// Shows the completion ad two seconds after the win, then opens the panels one second later.
	AdsManager.instance.showAd(adLocation.LevelComplete);
	yield return new WaitForSeconds(1);
	LevelCompletePannel.SetActive(true);
	SummaryPanel.SetActive(true);
	// Moves the stored level on by one, so the next LevelSetting call loads the following level.
	PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
	// Level cash counts up separately from the other counters because only the win screen shows
	// it.
	LevelCashSummary();
	Summary();
	GamePlayCanvas.SetActive(false);
    yield return new WaitForSeconds(3);
	GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
	GameObject.Find("Player").GetComponent<FPSController>().enabled=false;
	}
	
	public void LevelCashSummary()
	{
		
		StartCoroutine(LevelCashTimeDelay());
	}
	/// <summary>
	/// Counts the label from 0 to levelCash inclusive. WaitForSeconds resumes no sooner than the
	/// next frame, so the 0.0001 s delay gives roughly one step per frame.
	/// </summary>
	public IEnumerator LevelCashTimeDelay()
	{
		
		for(int i = 0;i<=levelCash;i++)
		{
			yield return new WaitForSeconds(0.0001f);
			LC_Text.text = i.ToString();
		}

	}
	/// <summary>
	/// Starts seven counters that run side by side; each one animates its own label up to a total
	/// set in Update.
	/// </summary>
	public void Summary()
	{
		StartCoroutine(HeadShotTimeDelay());
		StartCoroutine(HeadShotAmountTimeDelay());
		StartCoroutine(BodyShotTimeDelay());
		StartCoroutine(BodyShotAmountTimeDelay());
		StartCoroutine(TotalKillTimeDelay());
		StartCoroutine(TotalHBSAmountTimeDelay());
		StartCoroutine(CashTimeDelay());
	}
	public IEnumerator HeadShotTimeDelay()
	{
		// Counts 0 to headShotCount inclusive with 0.3 s per step. Example: 3 head shots give 4
		// steps, about 1.2 s.
		for(int i = 0;i<=headShotCount;i++)
		{
			
			yield return new WaitForSeconds(0.3f);
			HSK_Text.text = i.ToString();
		}
	}

	public IEnumerator HeadShotAmountTimeDelay()
	{
		// Cash amounts step every 0.01 s, but each step still lasts at least one frame, so large
		// amounts take many frames.
		for(int i = 0;i<=HeadSAmount;i++)
		{
			
			yield return new WaitForSeconds(0.01f);
			HSA_Text.text = i.ToString();
		}
	}
	/// <summary>
	/// The body-shot count uses the same 0.3 s step as the head-shot count.
	/// </summary>
	public IEnumerator BodyShotTimeDelay()
	{
		for(int i = 0;i<=bodyShotCount;i++)
		{
			
			yield return new WaitForSeconds(0.3f);
			BSK_Text.text = i.ToString();
		}
	}
	public IEnumerator BodyShotAmountTimeDelay()
	{
		for(int i = 0;i<=BodySAmount;i++)
		{
			
			yield return new WaitForSeconds(0.01f);
			BSA_Text.text = i.ToString();
		}
	}
	/// <summary>
	/// The kill total also uses the 0.3 s step, so it takes as long as the head-shot and body-shot
	/// counters together.
	/// </summary>
	public IEnumerator TotalKillTimeDelay()
	{
		for(int i = 0;i<=totalKilled;i++)
		{
			
			yield return new WaitForSeconds(0.3f);
			TK_Text.text = i.ToString();
		}
	}
	public IEnumerator TotalHBSAmountTimeDelay()
	{
		for(int i = 0;i<=TotalHBSAmount;i++)
		{
			
			yield return new WaitForSeconds(0.01f);
			TBHSA_Text.text = i.ToString();
		}
	}
	/// <summary>
	/// Starts at 1, so with totalCash 0 the loop never runs, the label keeps its previous text and
	/// the buttons are not touched.
	/// </summary>
	public IEnumerator CashTimeDelay()
	{
		
		for(int i = 1;i<=totalCash;i++)
		{
			// The buttons are turned off before each wait and back on after it. The next pass
			// turns them off again in the same frame, so they stay unclickable until the final
			// step.
			btnGoBack.interactable=false;
		btnNextLevel.interactable=false;
		btnGoBackSecnd.interactable=false;
		btnRetry.interactable=false;
		btnRetrySecnd.interactable=false;
			// Calls Play on the scoring source once per step, which restarts the clip each time.
			ScoringSoundControl();
			yield return new WaitForSeconds(0.0001f);
			CE_Text.text = i.ToString();
			btnGoBack.interactable=true;
		btnNextLevel.interactable=true;
		btnGoBackSecnd.interactable=true;
		btnRetry.interactable=true;
		btnRetrySecnd.interactable=true;
		}

	}

	/// <summary>
	/// Called from Update every frame while HSKBoolImage is true.
	/// </summary>
	public void HeadShotImage()
	{
		StartCoroutine(HeadShotImageDelay());
	}

	/// <summary>
	/// Shows the popup for one second, then clears the flag and hides the popup.
	/// </summary>
	public IEnumerator HeadShotImageDelay()
	{
		HeadShotPopupImage.SetActive(true);
		yield return new WaitForSeconds(1);
		HSKBoolImage = false;
		HeadShotPopupImage.SetActive(false);
	}
	public void BodyShotImage()
	{
		StartCoroutine(BodyShotImageDelay());
	}

	/// <summary>
	/// Same one-second popup cycle as the head-shot version, for body shots.
	/// </summary>
	public IEnumerator BodyShotImageDelay()
	{
		BodyShotPopupImage.SetActive(true);
		yield return new WaitForSeconds(1);
		BSKBoolImage = false;
		BodyShotPopupImage.SetActive(false);
	}

		/// <summary>
		/// Only "Start" is handled; any other name just plays the click sound.
		/// </summary>
		public void ObjectiveBtnController(string btnName)
	{
		BtnSoundControl();
		if(btnName=="Start")
		{
			
			// Turns on the weapon view and camera, sets GameStart so Update begins the countdown,
			// enables movement input and swaps the objective panel for the gameplay canvas.
			// Closing the panel also lets Update's ending checks run.
			GunView.SetActive(true);
			fpsmaincamera.SetActive(true);
			Time.timeScale = 1.0f;
			GameStart = true;
			GameObject.Find("Player").GetComponent<FPSInputController>().enabled=true;
			ObjectivePanel.SetActive(false);
			GamePlayCanvas.SetActive(true);
		}

	}

//Enemy no repeat Generate

	public void DecimalRandomGenerate(int genPos)
    {
        // Rejection sampling: each slot draws from 0 to genPos-1 and is redrawn if the value
        // appeared earlier. The result is a random ordering of every index.
        int i = 0;
        // A fresh array of genPos entries each call; with genPos 0 it is empty and the loop does
        // nothing.
        randomNumbers = new int[genPos];
        while (i < randomNumbers.Length)
        {
            bool isExist = false;
            int number = Random.Range(0, genPos);
            randomNumbers[i] = number;
            for (int j = 0; j < i; j++)
            {
                if (randomNumbers[j] == randomNumbers[i])
                {
                    isExist = true;
                    break;
                }
            }
            if (isExist)
            {
                // Cancels the i++ below so the same slot is drawn again. Example with genPos 3:
                // draws 2, then 2 (repeat, redrawn), then 0, then 1, giving [2, 0, 1].
                i--;
            }
            i++;
        }
    }

	//Enemy Counter Slider

	public void EnemyCountSlider()
	{
		// In SMode it lowers the slider and rewrites the label from kill_Count. Example:
		// kill_Count 2 with maxValue 5 shows "2 / 5".
		if(PlayerPrefs.GetString("SceneName") == "SMode")
		{
		EnemyCount.value-=1f;
		EC_Text.text = kill_Count +" / "+ EnemyCount.maxValue;
		}
		// In EMode only the slider moves; there is no count label.
		if(PlayerPrefs.GetString("SceneName") == "EMode")
		{
		EnemyCount.value-=1f;
		}
	}

    //Typing
	public void Txtdelay()
	{
		// Disables the Start button so the level cannot begin while the objective is still being
		// typed; TypeText turns it back on.
		StartCoroutine(TypeText());
		btnStart.interactable=false;
	}
	/// <summary>
	/// Types the objective, then the level cash, then the head-shot line, one character every 0.08
	/// s each. Every character appends to the label's existing text.
	/// </summary>
	public IEnumerator TypeText()
	{
		foreach(char letter in StngObjective.ToCharArray())
		{
			LevelDetail.text+=letter;
			// The typing sound only plays when "sound" is 1 and a Typingsound source is assigned.
			if(PlayerPrefs.GetInt("sound") == 1 && Typingsound)
			{
				GetComponent<AudioSource>().PlayOneShot(Typingsound.clip);
			}
			yield return new WaitForSeconds(0.08f);
		}
		foreach(char letter in StngLevelCash.ToCharArray())
		{
			LevelCashText.text+=letter;
			if(PlayerPrefs.GetInt("sound") == 1 && Typingsound)
			{
				GetComponent<AudioSource>().PlayOneShot(Typingsound.clip);
			}
			yield return new WaitForSeconds(0.08f);
		}
		foreach(char letter in StngMinHS.ToCharArray())
		{
			MinHeadShotText.text+=letter;
			if(PlayerPrefs.GetInt("sound") == 1 && Typingsound)
			{
				GetComponent<AudioSource>().PlayOneShot(Typingsound.clip);
			}
			yield return new WaitForSeconds(0.08f);
		}
		// Runs only after all three strings are typed, so the button stays disabled for that whole
		// time.
		btnStart.interactable=true;

	}

		
        /// <summary>
        /// Unity calls this on quit, and Update also calls it when Home is pressed.
        /// </summary>
        public void OnApplicationQuit () {
            PlayerPrefs.SetInt("MainMenuLoading",0);
        }
		/// <summary>
		/// The click sound plays only when the stored "sound" flag is 1.
		/// </summary>
		public void BtnSoundControl()
		{
			if(PlayerPrefs.GetInt("sound") == 1)
			{
		   GetComponent<AudioSource>().PlayOneShot(BtnClickSound.clip);
		    }
		}
		/// <summary>
		/// Plays the shout clip as a one-shot from this object's AudioSource when sound is on.
		/// </summary>
		public void EnemyShoutControl()
		{
			if(PlayerPrefs.GetInt("sound") == 1)
			{
		   GetComponent<AudioSource>().PlayOneShot(EnemyShoutSound.clip);
		    }
		}
		/// <summary>
		/// Uses Play on its own source, so rapid calls restart the clip rather than layering it.
		/// </summary>
		public void ScoringSoundControl()
		{
			if(PlayerPrefs.GetInt("sound") == 1)
			{
			ScoringSound.Play();
			}
		}

 /// <summary>
 /// SMode branches on SceneNumber 0 to 3, then on LevelNumber 0 to 14, setting time, kill target,
 /// cash, minimum head shots and the objective strings before activating enemies. EMode only sets
 /// the objective text. The shared tail then starts typing and fills the pause and slider texts.
 /// </summary>
 public void LevelSetting()
 {
	
  if(PlayerPrefs.GetString("SceneName") == "SMode")
  {
  // Scenes 1 to 3 take their enemies from this no-repeat permutation, so each level has killEnemy
  // distinct enemies.
  DecimalRandomGenerate(Arr_Enemies.Length);
  // Every scene 0 level draws a new permutation before activating enemies; scenes 1 to 3 use the
  // one made above.
  if(PlayerPrefs.GetInt("SceneNumber")==0)
  {
	  Debug.Log("smode___________________________0000000000");
  if(PlayerPrefs.GetInt("LevelNumber") == 0)
       {
	       // Example: GameTime 60 gives minutes 1 and seconds 0, so the objective reads "Kill 2
	       // enemies in 1 Min."
	       GameTime = 60;
		killEnemy = 2;
		levelCash = 80;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StrngTagLine="The City Needs You";
		DecimalRandomGenerate(Arr_Enemies.Length);
			for(int i=0;i<killEnemy;i++)
			{
                // Activates the first killEnemy enemies of the shuffled order, so each level picks
                // a random subset of the scene's enemies.
                Arr_Enemies[randomNumbers[i]].SetActive(true);
				
				Debug.Log("Enemeyy"+randomNumbers[i]);
			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 1)
       {
		GameTime = 60;
		killEnemy = 2;
		levelCash = 100;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime - (minutes * 60));
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StrngTagLine="Its Time !";
		DecimalRandomGenerate(Arr_Enemies.Length);
		for(int i=0;i<killEnemy;i++)
		{
		Arr_Enemies[randomNumbers[i]].SetActive(true);

		}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 2)
       {
		GameTime = 60;
		killEnemy = 3;
		levelCash = 100;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Let's check how skilled You are !";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 3)
       {
                GameTime = 60;
                killEnemy = 3;
                levelCash = 120;
		        MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Hit on the Right Target!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				 for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 4)
       {
                GameTime = 60;
                killEnemy = 3;
                levelCash = 140;
		        MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min.";
		StrngTagLine="Time to prove your skills !";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 5)
       {
                GameTime = 70;
                killEnemy = 4;
                levelCash = 160;
		        MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="More HeadShots, More Cash";
		// Example: GameTime 70 gives minutes 1 and seconds 10, so the objective reads "Kill 4
		// enemies in 1 Min 10 sec."
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 6)
       {
                GameTime = 70;
                killEnemy = 4;
                levelCash = 200;
		        MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		    StrngTagLine="Feel like a Real Sniper!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
				Debug.Log("minut__________"+minutes);
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{

                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 7)
       {
                GameTime = 80;
                killEnemy = 5;
                levelCash = 250;
		        MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{

                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 8)
       {
                GameTime = 90;
                killEnemy = 5;
                levelCash = 280;
		        MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
                // Level 8 of scene 0 stores "SceneIndex" as 1. Level 8 of scenes 1 and 2 stores 2
                // and 3.
                PlayerPrefs.SetInt("SceneIndex", 1);
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 9)
       {
				    GameTime = 90;
                killEnemy = 5;
                levelCash = 300;
		        MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 10)
       {
                    GameTime = 100;
                killEnemy = 6;
                levelCash = 320;
		        MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 11)
       {
                GameTime = 120;
                killEnemy = 6;
                levelCash = 340;
		        MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 12)
       {
                GameTime = 120;
                killEnemy = 6;
                levelCash = 370;
		        MinHeadShot = 4;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 13)
       {
                GameTime = 130;
                killEnemy = 8;
                levelCash = 400;
		        MinHeadShot = 4;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i <killEnemy ;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 14)
       {
                GameTime = 150;
                killEnemy = 10;
                levelCash = 420;
		        MinHeadShot = 5;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
                 StrngTagLine="Now is the Time!";
                StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min."+ seconds+" sec.";
                StngLevelCash = "Level Cash: $ " + levelCash;
                StngMinHS = "Minimum HeadShot: " + MinHeadShot;
                DecimalRandomGenerate(Arr_Enemies.Length);
				for(int i=0;i<killEnemy;i++)
				{
                Arr_Enemies[randomNumbers[i]].SetActive(true);

				}
       }
  }
   else if(PlayerPrefs.GetInt("SceneNumber")==1)
   {
	   Debug.Log("smode___________________________1111111111111");
	   if(PlayerPrefs.GetInt("LevelNumber") == 0)
       {
		Debug.Log("scene 2 _____________________");
		GameTime = 60;
		killEnemy = 1;
		levelCash=200;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Its Time to Show!";
		Debug.Log("minut__________"+minutes);
		// This objective puts the raw GameTime in the text, so it reads "Kill 1 enemies in 60 Sec
		// ".
		StngObjective = "Kill "+ killEnemy +" enemies in " + 
		GameTime +" Sec ";
		StngLevelCash = "Level Cash: $ " + levelCash;
		Debug.Log("scene 2 _____________________");

		for (int i = 0;i < killEnemy; i++)
			 {
			// enemyIndex keeps the last activated index once the loop ends.
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 1)
       {
		GameTime = 60;
		killEnemy = 2;
		levelCash=220;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to prove your skills !";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" minute.";
		Debug.Log("minut__________"+minutes+"seconds____"+seconds);
		StngLevelCash = "Level Cash: $ " + levelCash;

		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 2)
       {
		GameTime = 60;
		killEnemy = 2;
		levelCash=220;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Need your shooting skills !";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" minute.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 3)
       {
		GameTime = 60;
		killEnemy = 3;
		levelCash=240;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do or Die";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 4)
       {
		GameTime = 60;
		killEnemy = 4;
		levelCash=250;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Yes! You can do it";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 5)
       {
		GameTime = 60;
		killEnemy = 4;
		levelCash=300;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Be the Best";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 6)
       {
		GameTime = 70;
		killEnemy = 4;
		levelCash=350;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Nothing is Impossible!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 7)
       {
		GameTime = 80;
		killEnemy = 5;
		levelCash=380;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 8)
       {
		GameTime = 90;
		killEnemy = 5;
		levelCash=380;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
		PlayerPrefs.SetInt("SceneIndex", 2);
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 9)
       {
		GameTime = 90;
		killEnemy = 5;
		levelCash=380;
		MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 10)
       {
		GameTime = 100;
		killEnemy = 6;
		levelCash=380;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 11)
       {
		GameTime = 110;
		killEnemy = 6;
		levelCash=380;
		MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 12)
       {
		GameTime = 120;
		killEnemy = 6;
		levelCash=380;
		MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 13)
       {
		GameTime = 130;
		killEnemy = 8;
		levelCash=380;
		MinHeadShot = 4;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 14)
       {
		GameTime = 150;
		killEnemy = 10;
		levelCash=380;
		MinHeadShot = 5;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
       }
   // Set once any scene 1 level is loaded, whatever the level number.
   isForest = true;
   }
   else if(PlayerPrefs.GetInt("SceneNumber")==2)
   {

	   Debug.Log("smode___________________________2222222222222");
	   if(PlayerPrefs.GetInt("LevelNumber") == 0)
       {
		GameTime = 50;
		killEnemy = 1;
		levelCash=200;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Need your shooting skills !";
		// Example: GameTime 50 gives minutes 0 and seconds 50, so only seconds appear: "Kill 1
		// enemies in 50 sec."
		StngObjective = "Kill "+ killEnemy +" enemies in " + seconds +" sec.";
		
		StngLevelCash = "Level Cash: $ " + levelCash;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 1)
       {
		GameTime = 50;
		killEnemy = 1;
		levelCash=250;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Feel like a Real Sniper!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + seconds +" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 2)
       {
		GameTime = 50;
		killEnemy = 2;
		levelCash=280;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="More HeadShots, More Cash";
		StngObjective = "Kill "+ killEnemy +" enemies in " + seconds +" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 3)
       {
		GameTime = 60;
		killEnemy = 2;
		levelCash=300;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to prove your skills !";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min";
		StngLevelCash = "Level Cash: $ " + levelCash;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 4)
       {
		GameTime = 60;
		killEnemy = 3;
		levelCash=320;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min";
		StngLevelCash = "Level Cash: $ " + levelCash;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 5)
       {
		GameTime = 80;
		killEnemy = 3;
		levelCash=350;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Nothing is Impossible!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 6)
       {
		GameTime = 80;
		killEnemy = 4;
		levelCash=350;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Hit on the Right Target!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 7)
       {
		GameTime = 80;
		killEnemy = 4;
		levelCash=400;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 8)
       {
		GameTime = 80;
		killEnemy = 5;
		levelCash=400;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
								PlayerPrefs.SetInt("SceneIndex", 3);

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 9)
       {
		GameTime = 90;
		killEnemy = 5;
		levelCash=420;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);


		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 10)
       {
		  GameTime = 100;
		killEnemy = 5;
		levelCash=440;
		MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 11)
       {
		GameTime = 120;
		killEnemy = 6;
		levelCash=480;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 12)
       {
		GameTime = 120;
		killEnemy = 6;
		levelCash=500;
		MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 13)
       {
		GameTime = 130;
		killEnemy = 8;
		levelCash=520;
		MinHeadShot = 4;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

		}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 14)
       {
		GameTime = 150;
		killEnemy = 10;
		levelCash=550;
		MinHeadShot = 4;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Do Or Die!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);
		}

       }
   // Set once any scene 2 level is loaded, whatever the level number.
   isSnow = true;
   }
  
  else if(PlayerPrefs.GetInt("SceneNumber")==3)
   {

	   Debug.Log("smode___________________________33333333333");
	   if(PlayerPrefs.GetInt("LevelNumber") == 0)
       {
		GameTime =60;
		killEnemy = 2;
		levelCash=150;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Begin!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min";
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		StngLevelCash = "Level Cash: $ " + levelCash;
			for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 1)
       {
		GameTime =55;
		killEnemy = 2;
		levelCash=200;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Show Time!";
		// GameTime 55 gives minutes 0 and seconds 55, so the objective reads "Kill 2 enemies in 55
		// sec."
		StngObjective = "Kill "+ killEnemy +" enemies in " + seconds +" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 2)
       {
		GameTime =65;
		killEnemy = 2;
		levelCash=250;
		MinHeadShot = 0;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Great Work, Go on!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 3)
       {
		GameTime = 70;
		killEnemy = 2;
		levelCash=300;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Feel like a Real Sniper!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
							for (int i = 0;i < killEnemy; i++)
							{
							enemyIndex = randomNumbers[i];
							Arr_Enemies[enemyIndex].SetActive(true);
							}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 4)
       {
		GameTime = 70;
		killEnemy =3;
		levelCash=150;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Feel like a Real Shooter!";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 5)
       {
		GameTime = 70;
		killEnemy = 3;
		levelCash=150;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Need your shooting skills !";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 6)
       {
		GameTime = 80;
		killEnemy = 4;
		levelCash=170;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Now is the Time";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 7)
       {
		GameTime = 80;
		killEnemy = 4;
		levelCash=200;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 8)
       {
		GameTime = 100;
		killEnemy = 5;
		levelCash=220;
		MinHeadShot = 1;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 9)
       {
		GameTime = 100;
		killEnemy = 5;
		levelCash=250;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 10)
       {
		GameTime = 100;
		killEnemy = 5;
		levelCash=280;
		MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 11)
       {
		GameTime = 150;
		killEnemy = 6;
		levelCash=300;
		MinHeadShot = 2;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 12)
       {
		GameTime = 170;
		killEnemy = 6;
		levelCash=320;
		MinHeadShot = 3;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }
       if(PlayerPrefs.GetInt("LevelNumber") == 13)
       {
		GameTime = 180;
		killEnemy = 8;
		levelCash=350;
		MinHeadShot = 4;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}

       }
       if(PlayerPrefs.GetInt("LevelNumber") == 14)
       {
		// Longest limit here: 200 s gives minutes 3 and seconds 20, shown as "3 Min 20 sec."
		GameTime = 200;
		killEnemy = 10;
		levelCash=400;
		MinHeadShot = 6;
		minutes = Mathf.Floor(GameTime / 60);
		seconds = Mathf.Floor(GameTime-(minutes*60));
		StrngTagLine="Time to Clear the Garbage";
		StngObjective = "Kill "+ killEnemy +" enemies in " + minutes +" Min "+ seconds+" sec.";
		StngLevelCash = "Level Cash: $ " + levelCash;
		StngMinHS = "Minimum HeadShot: " + MinHeadShot;
		for (int i = 0;i < killEnemy; i++)
			{
			enemyIndex = randomNumbers[i];
			Arr_Enemies[enemyIndex].SetActive(true);

			}
       }

   }

  }
  else if(PlayerPrefs.GetString("SceneName") == "EMode")
  {
	  // EMode sets no time limit, kill target or level cash here; only the objective line changes,
	  // chosen by "EMCurrentScene".
	  if(PlayerPrefs.GetInt("EMCurrentScene") == 0)
	  {
          StngObjective = " Do your best to survive as long\nas you can!"; 
	  }
	    else if(PlayerPrefs.GetInt("EMCurrentScene") == 1)
	  {
         StngObjective = " Do your best to survive as long\nas you can!";

      }
	     else if(PlayerPrefs.GetInt("EMCurrentScene") == 2)
	  {
         StngObjective = " Do your best to survive as long as\nyou can!";

      }
	     else if(PlayerPrefs.GetInt("EMCurrentScene") == 3)
	  {
         StngObjective = " Do your best to survive as long\nas you can!";
      }


  }

	// Starts the typing coroutine, which reads the three strings as they stand now.
	Txtdelay();
	TagLineText.text=StrngTagLine;
	// The pause panel gets the full objective text at once instead of typing it.
	LevelDetailPauseTxt.text = StngObjective;
	MinHeadShotPauseTxt.text = StngMinHS ;
	if(PlayerPrefs.GetString("SceneName") == "SMode")
  {
		// In SMode the slider starts full at the kill target, and the label starts at "0 / target"
		// because kill_Count is still 0.
		EnemyCount.maxValue = killEnemy;
		EnemyCount.value = killEnemy;
		EC_Text.text = kill_Count +" / "+ EnemyCount.maxValue;

  }
  if(PlayerPrefs.GetString("SceneName") == "EMode")
  {
	  // EMode has no countdown, so the timer icon is hidden along with the bullet image.
	  TimerImage.SetActive(false);
	  GunBulletImage.SetActive(false);
  }
 }

}
