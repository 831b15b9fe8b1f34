// Opens level 1 on an Android phone, then sends each line of standard input to the HUD as a
// tapped button would, and prints what the player sees.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Application.platform = RuntimePlatform.Android;
		Application.LoadLevel(1);
		LevelScene scene = new LevelScene();
		scene.Start();
		Print(scene);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			scene.hud.gameObject.SendMessage(line.Trim());
			if (!scene.hud)
			{
				scene = new LevelScene();
				scene.Start();
			}
			scene.Send("Update");
			Print(scene);
		}
	}

	private static void Print(LevelScene scene)
	{
		HUDManager hud = scene.hud;
		string screen = hud.loadingScreen.activeSelf ? "loading" : hud.gameOverScreen.activeSelf ? "game over" : hud.levelWonScreen.activeSelf ? "level won" : "in game";
		Console.WriteLine("paused: " + GameLogicMobile.isPaused + ", weapon: " + scene.player.equippedWeapon
			+ ", weapons menu: " + (hud.weaponContainer.direction == 1 ? "open" : "shut")
			+ ", stats menu: " + (hud.statsContainer.direction == 1 ? "open" : "shut")
			+ ", message: \"" + hud.messageContainer.text + "\", screen: " + screen + ", level: " + Application.loadedLevel);
	}
}
