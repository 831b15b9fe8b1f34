// Plays the engine's part for one level: builds the scene's objects with their inspector fields
// filled, and sends them the engine's messages.
using System.Collections.Generic;
using System.Reflection;
using Melderex.Enums;
using UnityEngine;

/// <summary>
/// Builds one level's scene objects with their inspector fields set and sends them engine messages;
/// the order of the Add calls is the order in which every message reaches the components.
/// </summary>
public class LevelScene
{
	/// <summary>
	/// Holds each GameObject made by Add, in creation order, which is the order Send follows.
	/// Objects made with new GameObject() or AddComponent on an existing object never enter this
	/// list.
	/// </summary>
	public readonly List<GameObject> objects = new List<GameObject>();
	public readonly LevelData levelData;
	public readonly PlayerControllerMobile player;
	public readonly vp_SimpleHUD simpleHUD;
	public readonly AdManager adManager;
	public readonly IASAgent adAgent;
	public readonly HUDManager hud;

	public LevelScene()
	{
		levelData = Add<LevelData>();
		levelData.m_levelObjectiveMessage = "Kill 10 zombies";
		levelData.m_zombiesToKill = 10;
		player = Add<PlayerControllerMobile>();
		// The HUD shares the player's GameObject, so it gets messages through the player's entry.
		// Its Start finds HUDManager among live objects, and the HUD built below already exists by
		// then.
		simpleHUD = player.gameObject.AddComponent<vp_SimpleHUD>();
		adManager = Add<AdManager>();
		adManager.moreGamesUrl = "https://example.com/more-games";
		adAgent = Add<IASAgent>();
		// These fields are private, so they are set by reflection. A misspelt name makes GetField
		// return null, and the call then throws NullReferenceException.
		SetField(adAgent, "m_platform", Platform.Android);
		SetField(adAgent, "m_autoLoadAd", true);
		SetField(adAgent, "m_adPosition", Position.BottomCentered);
		SetField(adAgent, "m_offset", new Vector2(10.6f, 20f));
		hud = Add<HUDManager>();
		// The screens are never added to objects, so they get no messages; only their activeSelf
		// is read. Only inGameScreen is left active, so the level opens on it.
		hud.gameOverScreen = new GameObject();
		hud.gameOverScreen.SetActive(false);
		hud.levelWonScreen = new GameObject();
		hud.levelWonScreen.SetActive(false);
		hud.inGameScreen = new GameObject();
		hud.loadingScreen = new GameObject();
		hud.loadingScreen.SetActive(false);
		hud.weaponLabels = new UILabel[] { Add<UILabel>(), Add<UILabel>(), Add<UILabel>() };
		hud.healthLabel = Add<UILabel>();
		hud.ammoLabel = Add<UILabel>();
		hud.healthBar = Add<UISprite>();
		hud.messageContainer = Add<UILabel>();
		// The fader sits on the message label's own object, where GetComponent<TweenAlpha>() on
		// that label finds it.
		hud.messageContainer.gameObject.AddComponent<TweenAlpha>();
		hud.pauseBackground = Add<UISprite>();
		hud.pauseBackground.gameObject.SetActive(false);
		hud.weaponContainer = Add<TweenPosition>();
		hud.statsContainer = Add<TweenPosition>();
		hud.statsLabel = new UILabel[] { Add<UILabel>(), Add<UILabel>() };
		// The HUD reads this same LevelData, so a score changed through levelData is what the HUD
		// shows after the next Update.
		hud.levelStats = levelData;
	}

	// Sets a private [SerializeField] field, as the scene loader does.
	public static void SetField(object target, string name, object value)
	{
		// With Instance|NonPublic set and Public not set, a public field is never found.
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>
	/// Every object gets Awake before any gets Start, then one Update.
	/// </summary>
	public void Start()
	{
		Send("Awake");
		Send("Start");
		Send("Update");
	}

	public void Send(string message)
	{
		foreach (GameObject gameObject in objects)
		{
			gameObject.SendMessage(message);
		}
	}

	/// <summary>
	/// Each component gets its own new GameObject, which is recorded in objects.
	/// </summary>
	private T Add<T>() where T : Component, new()
	{
		GameObject gameObject = new GameObject();
		objects.Add(gameObject);
		return gameObject.AddComponent<T>();
	}
}
