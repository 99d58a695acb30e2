// The host's part, as Unity's player would do it: the build list, scene 0, frames at 60 a second.
using UnityEngine;

Host.BuildList = new[] { "Splash_Scene", "Scene_1", "Scene_2", "Scene_3", "Scene_4", "Scene_5", "Main_Menu_Scene", "VR_Splash_Scene",
	"Level_Selection", "Game_Store_Scene", "adScene" };
Host.Reset("Splash_Scene");

var splash = new GameObject("Splash");
splash.AddComponent<adsShow>();
splash.AddComponent<Loading_splash>();

for (int frame = 0; frame < 60 * 60 && Application.loadedLevel == 0; frame++) Host.Step();

foreach (string line in Host.Log) System.Console.WriteLine(line);
System.Console.WriteLine("Loaded scene " + Application.loadedLevel + ": " + Application.loadedLevelName);
return Application.loadedLevel == 6 ? 0 : 1;
