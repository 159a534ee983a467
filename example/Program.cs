using System;

// Starts the game in main_scene and hands it one typed command a line until quit or the end of
// input. GARDENSHOP_PREFS names the PlayerPrefs file.
Game game = new Game(Environment.GetEnvironmentVariable("GARDENSHOP_PREFS") ?? "playerprefs.txt");
string line;
while ((line = Console.ReadLine()) != null && game.Run(line))
{
}
