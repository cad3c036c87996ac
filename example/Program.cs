// Starts the game in the named scene (the first of the build list when none is named), as pressing
// Play in Unity would, and reads the player's commands from standard input, one a line.
using System;
using UnityEngine;

Scenes.Register();
string scene = args.Length > 0 ? args[0] : Engine.Scenes[0].name;
if (Engine.Scenes.FindIndex(s => s.name == scene) < 0)
{
    Console.Error.WriteLine("no scene " + scene + "; the scenes: " + string.Join(" ", Engine.Scenes.ConvertAll(s => s.name)));
    return 1;
}
Engine.Boot(scene);
Console.WriteLine(Commands.State());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
    if (line.Trim().Length > 0) Console.WriteLine(Commands.Run(line));
// Unity saves PlayerPrefs when the game quits.
PlayerPrefs.Save();
return 0;
