/*
 * Builds the game's scenes in code and registers them with EngineHost in build order. Register
 * stores each scene name with a build method; when a scene loads, that method creates the objects.
 * Every object is made through Obj, whose GameObject constructor adds it to EngineHost's object
 * list. The build methods then attach scripts and fill the script fields that point at objects,
 * texts, buttons, sliders and sounds. Add, Sound and Slider each create a named child object
 * holding one component. The four maps share one build method, so they get identical objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as the scenes would hold them: each public field the scripts read
/// gets an object, art and sounds as blank placeholders (a clip named after its field).
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// Cleared so registering again does not duplicate entries. A scene's index is its position
		// in the list, and Boot loads index 0, so MainMenu must be added first.
		EngineHost.scenes.Clear ();
		EngineHost.scenes.Add (("MainMenu", MainMenu));
		// The project has no script for these two screens; they hold only StartApp's back-key plugin.
		EngineHost.scenes.Add (("LevelSelection", BackKeyOnly));
		EngineHost.scenes.Add (("GunStore", BackKeyOnly));
		// These four entries all use Level, so the scenes at indexes 3 to 6 differ only in name.
		foreach (string map in new[] { "MegaCitySceneWithNewBuildings", "Desert Scene", "Forest Scene", "Snow Scene" })
		{
			EngineHost.scenes.Add ((map, Level));
		}
	}

	static void MainMenu ()
	{
		GameObject manager = Obj ("MainMenuUIManager");
		manager.AddComponent<AudioSource> ();
		var ui = manager.AddComponent<MainMenuUIManagerScript> ();
		ui.BtnClickSound = Sound ("BtnClickSound", manager);
		ui.MainMenuPanel = Obj ("MainMenuPanel");
		ui.totalCashText = Add<Text> ("totalCashText", ui.MainMenuPanel);
		ui.videobtn = Obj ("videobtn", ui.MainMenuPanel);
		ui.BottomPannel = Obj ("BottomPannel");
		// Panels created inactive are invisible to GameObject.Find, and their AudioSources play
		// nothing until a script activates them.
		ui.playBtnPannel = Obj ("playBtnPannel", null, false);
		ui.SettingPannel = Obj ("SettingPannel", null, false);
		ui.HelpPannel = Obj ("HelpPannel", null, false);
		// Only the first help image starts active; the other two start hidden.
		ui.HelpImageSwipe = new[] { Obj ("HelpImage1", ui.HelpPannel), Obj ("HelpImage2", ui.HelpPannel, false), Obj ("HelpImage3", ui.HelpPannel, false) };
		ui.HNextButton = Obj ("HNextButton", ui.HelpPannel);
		ui.HPrevButton = Obj ("HPrevButton", ui.HelpPannel);
		ui.ExitMenu = Obj ("ExitMenu", null, false);
		ui.BtnExitYes = Add<Button> ("BtnExitYes", ui.ExitMenu);
		ui.BtnExitNo = Add<Button> ("BtnExitNo", ui.ExitMenu);
		ui.LoadingImage = Obj ("LoadingImage", null, false);
		ui.LoadingSlider = Slider ("LoadingSlider", ui.LoadingImage, 1);
		SoundController sound = MusicPlayer ();
		sound.music = Add<Toggle> ("music", ui.SettingPannel);
		// The lambdas ignore the new value and simply call the controller's method, so a "toggle"
		// command in Game reaches ToggleMusic or ToggleSound.
		sound.music.onValueChanged = on => sound.ToggleMusic ();
		sound.sound = Add<Toggle> ("sound", ui.SettingPannel);
		sound.sound.onValueChanged = on => sound.ToggleSound ();
		Obj ("AdController").AddComponent<AdController> ();
	}

	static void BackKeyOnly ()
	{
		Obj ("StartAppBackPlugin").AddComponent<StartAppBackPlugin> ();
	}

	// One level scene serves the four maps.
	static void Level ()
	{
		GameObject manager = Obj ("GameManager");
		manager.AddComponent<AudioSource> ();
		var m = manager.AddComponent<GameManagerScript> ();
		m.Typingsound = Sound ("Typingsound", manager);
		m.ScoringSound = Sound ("ScoringSound", manager);
		m.BtnClickSound = Sound ("BtnClickSound", manager);
		m.EnemyShoutSound = Sound ("EnemyShoutSound", manager);
		m.PlayerDeathSound = Sound ("PlayerDeathSound", manager);
		// A root object rather than a child of GameManager, so hiding the manager does not silence
		// it.
		m.TimerSound = Sound ("TimerSound", null);

		m.ObjectivePanel = Obj ("ObjectivePanel", null, false);
		m.TagLineText = Add<Text> ("TagLineText", m.ObjectivePanel);
		m.LevelDetail = Add<Text> ("LevelDetail", m.ObjectivePanel);
		m.LevelCashText = Add<Text> ("LevelCashText", m.ObjectivePanel);
		m.MinHeadShotText = Add<Text> ("MinHeadShotText", m.ObjectivePanel);
		m.btnStart = Add<Button> ("btnStart", m.ObjectivePanel);

		m.GamePlayCanvas = Obj ("GamePlayCanvas");
		m.TimerImage = Obj ("TimerImage", m.GamePlayCanvas);
		m.Timer = Add<Text> ("Timer", m.TimerImage);
		m.GunBulletImage = Obj ("GunBulletImage", m.GamePlayCanvas);
		m.EnemyCount = Slider ("EnemyCount", m.GamePlayCanvas, 1);
		m.EC_Text = Add<Text> ("EC_Text", m.GamePlayCanvas);
		m.HeadShotPopupImage = Obj ("HeadShotPopupImage", m.GamePlayCanvas, false);
		m.BodyShotPopupImage = Obj ("BodyShotPopupImage", m.GamePlayCanvas, false);

		// The field and the object have different names; Game's Find looks up the object name,
		// LevelFailedPanel.
		m.GameOverPannel = Obj ("LevelFailedPanel", null, false);
		m.ReasonText = Add<Text> ("ReasonText", m.GameOverPannel);
		m.btnGoBackSecnd = Add<Button> ("btnGoBackSecnd", m.GameOverPannel);
		m.btnRetrySecnd = Add<Button> ("btnRetrySecnd", m.GameOverPannel);
		m.LevelCompletePannel = Obj ("LevelCompletedPanel", null, false);
		m.btnGoBack = Add<Button> ("btnGoBack", m.LevelCompletePannel);
		m.btnNextLevel = Add<Button> ("btnNextLevel", m.LevelCompletePannel);
		m.btnRetry = Add<Button> ("btnRetry", m.LevelCompletePannel);
		m.SummaryPanel = Obj ("SummaryPanel", null, false);
		m.HSK_Text = Add<Text> ("HSK_Text", m.SummaryPanel);
		m.HSA_Text = Add<Text> ("HSA_Text", m.SummaryPanel);
		m.BSK_Text = Add<Text> ("BSK_Text", m.SummaryPanel);
		m.BSA_Text = Add<Text> ("BSA_Text", m.SummaryPanel);
		m.TK_Text = Add<Text> ("TK_Text", m.SummaryPanel);
		m.TBHSA_Text = Add<Text> ("TBHSA_Text", m.SummaryPanel);
		m.LC_Text = Add<Text> ("LC_Text", m.SummaryPanel);
		m.CE_Text = Add<Text> ("CE_Text", m.SummaryPanel);
		// The pause panel is shared: its texts are stored on GameManagerScript here, and the panel
		// itself on GamePlay_UIScript further down.
		GameObject pause = Obj ("PausePanel", null, false);
		m.LevelDetailPauseTxt = Add<Text> ("LevelDetailPauseTxt", pause);
		m.MinHeadShotPauseTxt = Add<Text> ("MinHeadShotPauseTxt", pause);

		m.GunView = Obj ("GunView");
		m.PlayerDiePosition = Obj ("PlayerDiePosition");
		m.EnemyInitiatePoint = Obj ("EnemyInitiatePoint");
		// Depths along z: enemies stand at 200, this spawn point at 300, and CarStop at 480.
		m.EnemyInitiatePoint.transform.position = new Vector3 (0, 0, 300);
		m.DieCam = Obj ("PlayerDeadObj");
		// Taking DieCam out of the object list keeps it out of the scene, so it gets no Start or
		// Update and Find cannot see it, but Instantiate can still copy it.
		EngineHost.MakePrefab (m.DieCam);
		m.Arr_Enemies = new GameObject[10];
		for (int i = 0; i < m.Arr_Enemies.Length; i++)
		{
			// Creates Enemy1 to Enemy10, all inactive at first.
			m.Arr_Enemies [i] = Enemy (i + 1);
		}

		GameObject uiManager = Obj ("GamePlayUIManager");
		uiManager.AddComponent<AudioSource> ();
		var ui = uiManager.AddComponent<GamePlay_UIScript> ();
		ui.BtnClickSound = Sound ("BtnClickSound", uiManager);
		ui.PausePannel = pause;
		ui.GamePlayCanvas = m.GamePlayCanvas;
		ui.btnHealth = Add<Button> ("btnHealth", m.GamePlayCanvas);
		ui.PlayerHP_Slider = Slider ("PlayerHP_Slider", m.GamePlayCanvas, 100);
		ui.BulletsText = Add<Text> ("BulletsText", m.GunBulletImage);
		ui.loadingImage = Obj ("loadingImage", null, false);
		// Gives the UI script a direct reference to the same GameManagerScript instance.
		ui.manager = m;
		// The returned controller is not used here, and no toggles are attached in this scene.
		MusicPlayer ();

		GameObject player = Obj ("Player");
		// AIScript finds this object by the name "Player" to hurt it, so the name must stay.
		player.AddComponent<DamageManagerS> ();
		player.AddComponent<FPSInputController> ();
		player.AddComponent<FPSController> ();
		m.fpsmaincamera = Obj ("fpsmaincamera", player, false);
		GameObject gun = Obj ("Gun", player);
		gun.tag = "Gun";
		gun.AddComponent<Gun> ();
		// Gun.Shoot reads AS_Bullet from its own object, so both components must sit on Gun.
		gun.AddComponent<AS_Bullet> ();

		GameObject car = Obj ("Car");
		// Collider lets the car be aimed at or passed as the second object of a touch.
		car.AddComponent<Collider> ();
		car.AddComponent<MovingHurdleScript> ();
		GameObject carStop = Obj ("CarStop");
		carStop.tag = "Cars";
		carStop.transform.position = new Vector3 (0, 0, 480);
		carStop.AddComponent<Collider> ();
		Obj ("Radar").AddComponent<AS_rotation> ().Speed = new Vector3 (0, 2, 0);
	}

	static GameObject Enemy (int number)
	{
		GameObject enemy = Obj ("Enemy" + number, null, false);
		// For example, Enemy3 is placed at (30, 0, 200).
		enemy.transform.position = new Vector3 (number * 10, 0, 200);
		enemy.AddComponent<DamageManagerS> ();
		enemy.AddComponent<AIScript> ();
		// Both parts get colliders so a raycast can hit them. From Head, GetComponentInParent
		// climbs to the enemy's DamageManagerS.
		var head = Add<AS_BulletHiter> ("Head", enemy);
		head.HeadShot = true;
		head.HitSound = new AudioClip ("HitSound");
		head.gameObject.AddComponent<Collider> ();
		var body = Add<Hit_Normal> ("Body", enemy);
		body.HitSound = new AudioClip ("HitSound");
		body.gameObject.AddComponent<Collider> ();
		Add<AS_RagdollReplace> ("Ragdoll", enemy);
		return enemy;
	}

	static SoundController MusicPlayer ()
	{
		GameObject controller = Obj ("SoundController");
		var sound = controller.AddComponent<SoundController> ();
		sound.Musix = controller.AddComponent<AudioSource> ();
		sound.Musix.clip = new AudioClip ("music");
		return sound;
	}

	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject (name);
		if (parent != null)
		{
			g.transform.parent = parent.transform;
			// The child starts at its parent's position; the position is copied once, when the
			// object is created.
			g.transform.position = parent.transform.position;
		}
		g.SetActive (active);
		return g;
	}

	static T Add<T> (string name, GameObject parent) where T : Component, new()
	{
		return Obj (name, parent).AddComponent<T> ();
	}

	static AudioSource Sound (string name, GameObject parent)
	{
		var source = Add<AudioSource> (name, parent);
		// The clip is named after the field, so the report reads, for example, "sound
		// BtnClickSound".
		source.clip = new AudioClip (name);
		return source;
	}

	static Slider Slider (string name, GameObject parent, float max)
	{
		var slider = Add<Slider> (name, parent);
		// Only the maximum is set; the slider's value keeps its default.
		slider.maxValue = max;
		return slider;
	}
}
