/*
 * Drives HUDManager as button taps do, by sending named messages to its GameObject. Each test then
 * checks the player, the static pause and menu flags, the tweens, the screens, and the loads and
 * addresses the engine prints. Each test starts from a fresh, unstarted level 2 scene, so an
 * expected level is relative to 2, and after a load the HUD tests false.
 */
using UnityEngine;
using Xunit;

public class HUDManagerTests : SceneTest
{
	/// <summary>
	/// The HUD is read on each access, so it is always the current scene's HUD.
	/// </summary>
	private HUDManager hud => scene.hud;

	private void Tap(string method)
	{
		hud.gameObject.SendMessage(method);
	}

	[Fact]
	public void StartShowsTheObjectiveUnpausedWithTheTweensOff()
	{
		// The flag is set true first, so the assertion proves Start clears it.
		GameLogicMobile.isPaused = true;
		scene.Start();
		Assert.False(GameLogicMobile.isPaused);
		Assert.False(hud.weaponContainer.enabled);
		Assert.False(hud.statsContainer.enabled);
		Assert.Equal("Kill 10 zombies", hud.messageContainer.text);
	}

	[Fact]
	public void StartShowsTheDefaultMessageWithoutLevelData()
	{
		// With no level data, Start falls back to a fixed message.
		hud.levelStats = null;
		scene.Start();
		Assert.Equal(" Have fun X_x ", hud.messageContainer.text);
	}

	[Fact]
	public void UpdateShowsTheLiveStats()
	{
		scene.Start();
		// The stats are written on Update, so they change only after the Update below: score 120
		// with 3 of 10 killed gives "score: 120" and "3 / 10".
		scene.levelData.m_score = 120;
		scene.levelData.m_zombiesKilled = 3;
		scene.Send("Update");
		Assert.Equal("score: 120", hud.statsLabel[0].text);
		Assert.Equal("3 / 10", hud.statsLabel[1].text);
	}

	[Fact]
	public void UpdateLeavesFewerThanTwoStatsLabelsAlone()
	{
		// With a single stats label nothing is written, and its text stays null.
		hud.statsLabel = new UILabel[] { hud.statsLabel[0] };
		scene.Start();
		Assert.Null(hud.statsLabel[0].text);
	}

	[Fact]
	public void StartHandsThePlayersHUDTheLabels()
	{
		scene.Start();
		// The HUD hands over its own instances, not copies, once vp_SimpleHUD's Start registers.
		Assert.Same(hud.weaponLabels, scene.simpleHUD.weaponSlots);
		Assert.Same(hud.healthLabel, scene.simpleHUD.healthLabel);
		Assert.Same(hud.ammoLabel, scene.simpleHUD.ammoLabel);
		Assert.Same(hud.healthBar, scene.simpleHUD.healthBar);
	}

	[Theory]
	[InlineData("ToggleWeaponsMenu")]
	[InlineData("ToggleStatsMenu")]
	public void MenusOpenAndShut(string method)
	{
		bool weapons = method == "ToggleWeaponsMenu";
		TweenPosition container = weapons ? hud.weaponContainer : hud.statsContainer;
		scene.Start();
		Tap(method);
		Assert.True(container.enabled);
		// The first tap enables the tween and plays it forward (1); the second tap plays it in
		// reverse (-1) and clears the menu flag.
		Assert.Equal(1, container.direction);
		Assert.True(weapons ? TutorialFOG.weaponMenuTouched : TutorialFOG.statsMenuTouched);
		Tap(method);
		Assert.Equal(-1, container.direction);
		Assert.False(weapons ? TutorialFOG.weaponMenuTouched : TutorialFOG.statsMenuTouched);
	}

	[Theory]
	[InlineData("EquipWeapon1", 1)]
	[InlineData("EquipWeapon2", 2)]
	[InlineData("EquipWeapon3", 3)]
	public void EquipWeaponEquipsAndShutsTheMenuOnTheLivePlayer(string method, int weapon)
	{
		scene.Start();
		Tap("ToggleWeaponsMenu");
		Tap(method);
		Assert.Equal(weapon, scene.player.equippedWeapon);
		Assert.Equal(-1, hud.weaponContainer.direction);
		// The third tap must equip the replacement, so the HUD has to reach the live player on
		// each tap.
		Object.Destroy(scene.player.gameObject);
		PlayerControllerMobile replacement = new GameObject().AddComponent<PlayerControllerMobile>();
		Tap(method);
		Assert.Equal(weapon, replacement.equippedWeapon);
	}

	[Fact]
	public void PauseGameFlipsThePlayersPauseAndFadesTheObjective()
	{
		scene.Start();
		TweenAlpha fader = hud.messageContainer.GetComponent<TweenAlpha>();
		// The objective changes after Start, so pausing must show the text current at the last
		// Update.
		scene.levelData.m_levelObjectiveMessage = "Reach the exit";
		scene.Send("Update");
		Tap("PauseGame");
		Assert.True(scene.player.Player.Pause.Get());
		Assert.True(GameLogicMobile.isPaused);
		Assert.True(hud.pauseBackground.gameObject.activeSelf);
		Assert.Equal("Reach the exit", hud.messageContainer.text);
		// Pausing sets a 0.1 fade and plays it in reverse; resuming plays it forward.
		Assert.Equal(0.1f, fader.duration);
		Assert.Equal(-1, fader.direction);
		Tap("PauseGame");
		Assert.False(scene.player.Player.Pause.Get());
		Assert.False(GameLogicMobile.isPaused);
		Assert.False(hud.pauseBackground.gameObject.activeSelf);
		Assert.Equal(1, fader.direction);
		// The player paused by its own event: the HUD follows the player, not its own flag.
		scene.player.Player.Pause.Set(true);
		// The player's Pause is true while isPaused is false, so this tap resumes the game and
		// isPaused stays false.
		Tap("PauseGame");
		Assert.False(GameLogicMobile.isPaused);
	}

	[Theory]
	[InlineData("GameOver")]
	[InlineData("LevelPassed")]
	public void EndScreensPauseAndLeaveThePlayersPauseAloneOnTheWayToTheMenu(string method)
	{
		scene.Start();
		Tap(method);
		Assert.True(GameLogicMobile.isPaused);
		Assert.True((method == "GameOver" ? hud.gameOverScreen : hud.levelWonScreen).activeSelf);
		Assert.False(hud.inGameScreen.activeSelf);
		Tap("GotoMainMenu");
		Assert.Equal(0, Application.loadedLevel);
		// The end screen set only isPaused, so the player's Pause was never set and is still false
		// after the load.
		Assert.False(scene.player.Player.Pause.Get());
	}

	[Fact]
	public void GotoMainMenuResumesAGamePausedFromThePauseMenu()
	{
		scene.Start();
		Tap("PauseGame");
		Tap("GotoMainMenu");
		// Leaving from the pause menu must clear both the player's Pause and the static flag.
		Assert.False(scene.player.Player.Pause.Get());
		Assert.False(GameLogicMobile.isPaused);
	}

	[Theory]
	[InlineData("GotoMainMenu", 0)]
	[InlineData("Retry", 2)]
	[InlineData("NextLevel", 3)]
	[InlineData("GameWon", 5)]
	public void NavigationShowsTheLoadingScreenAndAnAdThenLoads(string method, int level)
	{
		// Android makes the ad show. From level 2, Retry loads 2 and NextLevel loads 3.
		Application.platform = RuntimePlatform.Android;
		scene.Start();
		Tap(method);
		// The loading screen was never in the scene's list, so its activeSelf still reads true
		// after the load.
		Assert.True(hud.loadingScreen.activeSelf);
		Assert.Equal(level, Application.loadedLevel);
		// The load destroyed the HUD, so the bool conversion is false.
		Assert.False(hud);
		Assert.EndsWith("showAd()\nLevel " + level + " loaded\n", output.ToString());
	}

	[Theory]
	[InlineData("Retry", 2)]
	[InlineData("NextLevel", 3)]
	public void NavigationLoadsAtOnceWithoutAnAdManager(string method, int level)
	{
		scene.Start();
		// With the ad manager destroyed, navigation loads at once and no showAd is printed.
		Object.Destroy(scene.adManager.gameObject);
		Tap(method);
		Assert.Equal(level, Application.loadedLevel);
		Assert.False(hud);
		Assert.DoesNotContain("showAd", output.ToString());
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		scene.Start();
		Tap("GoWalkthrough");
		Tap("PlayMoreGames");
		// After the ad manager is gone, the same tap opens a different address, shown third in tap
		// order.
		Object.Destroy(scene.adManager.gameObject);
		Tap("PlayMoreGames");
		Assert.Equal("Level 2 loaded\nOpened http://youtu.be/OFBajR7LMZA\nOpened https://example.com/more-games\n"
			+ "Opened https://play.google.com/store/apps/developer?id=Example+Studio\n", output.ToString());
	}
}
