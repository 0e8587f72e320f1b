using System;

/// <summary>
/// Starts the game as the engine would: loads MainMenu, then reads one command a line from standard
/// input until the input ends or the game quits. Prefs are kept in prefs.txt in the working folder.
/// </summary>
static class Program
{
	static void Main ()
	{
		var game = new Game ("prefs.txt", Console.WriteLine);
		string line;
		while (!game.Quit && (line = Console.ReadLine ()) != null)
		{
			game.Run (line);
		}
		game.Close ();
	}
}
