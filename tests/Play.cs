using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A player at the example: launches the game on a prefs file of its own and types commands.
/// </summary>
public sealed class Play : IDisposable
{
	public const string Menu = "call MainMenuUIManager MainMenuUIController ";
	public readonly List<string> Said = new List<string> ();
	readonly string prefs = Path.GetTempFileName ();
	Game game;

	public Play (params string[] prefLines)
	{
		File.WriteAllLines (prefs, prefLines);
		Launch ();
	}

	// A story level of that scene and level number, its first frame run.
	public static Play Story (int scene, int level, params string[] more)
	{
		var p = new Play (new[] { "string SceneName SMode", "int SceneNumber " + scene, "int LevelNumber " + level }.Concat (more).ToArray ());
		p.Do ("load MegaCitySceneWithNewBuildings", "wait 0.02");
		return p;
	}

	public static Play Endless (int map = 0)
	{
		var p = new Play ("string SceneName EMode", "int EMCurrentScene " + map);
		p.Do ("load MegaCitySceneWithNewBuildings", "wait 0.02");
		return p;
	}

	// A new launch on the same prefs; a running game closes first, as the example's does.
	public void Launch ()
	{
		game?.Close ();
		EngineHost.log = TextWriter.Null;
		Said.Clear ();
		game = new Game (prefs, Said.Add);
	}

	// The lines said while these commands ran.
	public List<string> Do (params string[] commands)
	{
		int from = Said.Count;
		foreach (string c in commands)
		{
			game.Run (c);
		}
		return Said.Skip (from).ToList ();
	}

	// Waits for the objective to finish typing, then taps Start.
	public void Begin ()
	{
		for (int i = 0; i < 100 && !Get<Button> ("ObjectivePanel/btnStart").interactable; i++)
		{
			Do ("wait 0.1");
		}
		Do ("call GameManager ObjectiveBtnController Start");
	}

	public void Shoot (string enemy, string part)
	{
		Do ("aim " + enemy + "/" + part, "call Player/Gun Shoot", "wait 0.12");
	}

	public void ShootAll (string part)
	{
		foreach (string enemy in Enemies ())
		{
			Shoot (enemy, part);
		}
	}

	// Paths of the enemies now active.
	public List<string> Enemies ()
	{
		return EngineHost.Objects.Where (g => g.activeInHierarchy && g.GetComponent<AIScript> () != null).Select (Game.Path).ToList ();
	}

	// Runs until the player's HP is gone.
	public void WaitForDeath ()
	{
		for (int i = 0; i < 200 && Get<DamageManagerS> ("Player").HP > 0; i++)
		{
			Do ("wait 0.5");
		}
	}

	public static int Count (List<string> said, string line)
	{
		return said.Sum (l => l == line ? 1 : l.StartsWith (line + " (x") ? int.Parse (l.Substring (line.Length + 3).TrimEnd (')')) : 0);
	}

	public bool Shown (string name) { return Game.Find (name).activeInHierarchy; }
	public T Get<T> (string name) { return Game.Find (name).GetComponent<T> (); }
	public string Text (string name) { return Get<Text> (name).text; }
	public int Pref (string key) { return PlayerPrefs.GetInt (key); }
	public GameManagerScript Manager { get { return Get<GameManagerScript> ("GameManager"); } }
	public bool Quit { get { return game.Quit; } }

	public void Dispose () { File.Delete (prefs); }
}
