// Starts the game from the main menu and plays the commands read from standard input, one a line.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The builders must be registered before the first LoadScene can find "Main Menu".
Scenes.Register();
PlayerLoop.Reset(null);
SceneManager.LoadScene("Main Menu");
// 0.1 s is 6 frames, which lets the menu start up before the first command.
Game.Wait(0.1f);
string line;
while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
{
    // Repeated spaces are dropped, so no word comes out empty.
    string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (word.Length == 0) continue;
    // The invariant culture keeps "0.5" readable whatever the machine's locale.
    float Arg(int i) { return float.Parse(word[i], System.Globalization.CultureInfo.InvariantCulture); }
    try
    {
        switch (word[0])
        {
            // The rest of the line, rejoined with single spaces, is the object name, so names with
            // spaces work. A bare "click" looks for an empty name.
            case "click": Game.Click(string.Join(" ", word, 1, word.Length - 1)); break;
            case "key": Game.Key((KeyCode)Enum.Parse(typeof(KeyCode), word[1])); break;
            case "drag": Game.Drag(Arg(1), Arg(2)); break;
            case "scroll": Game.Scroll(Arg(1)); break;
            case "wait": Game.Wait(Arg(1)); break;
            case "show": Console.Write(Game.Show()); break;
            default: Console.WriteLine("commands: click NAME, key Escape, drag DX DY, scroll Y, wait SECONDS, show"); break;
        }
    }
    catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
    {
        // A missing argument, a bad number or an unknown key name is reported here, and the loop
        // goes on to the next line.
        Console.WriteLine("cannot read '" + line + "': " + e.Message);
    }
}
