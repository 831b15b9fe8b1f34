/*
 * Runs the in-game HUD: it hands its health, ammo and weapon widgets to the player's HUD, slides
 * the weapon and stats panels with position tweens, fades a message label, and swaps between the
 * in-game, game-over and level-won screens. Pause state lives in two places, the static
 * GameLogicMobile.isPaused and the player's Pause value, and PauseGame keeps them in step. The
 * player input is found by a scene search and cached. Scene changes show the loading screen first
 * and, when an AdManager exists, wait for its ad callback before loading.
 */
using UnityEngine;

public class HUDManager : MonoBehaviour
{

	public GameObject gameOverScreen;
	public GameObject levelWonScreen;
	public GameObject inGameScreen;
	public UILabel[] weaponLabels;
	public UILabel healthLabel;
	public UILabel ammoLabel;
	public UISprite healthBar;
	public UILabel messageContainer;
	public UISprite pauseBackground;
	public TweenPosition weaponContainer;
	public TweenPosition statsContainer;
	public LevelData levelStats;
	public UILabel[] statsLabel;
	public GameObject loadingScreen;

	private bool menuOpened;
	private bool statsMenuOpened;
	private vp_FPInput playerInput;
	private string levelObjective = " Have fun X_x ";

	void Awake()
	{
		// Keeps both panel tweens idle until a toggle method enables them.
		weaponContainer.enabled = false;
		statsContainer.enabled = false;
	}
	// Use this for initialization
	void Start()
	{
		// isPaused is static, so it keeps its value across scene loads; GameOver and LevelPassed
		// can leave it set.
		GameLogicMobile.isPaused = false;
		playerInput = FindPlayerInput();
		weaponContainer.enabled = false;
		statsContainer.enabled = false;
		// Keeps the default objective text when no LevelData is assigned.
		levelObjective = levelStats != null ? levelStats.m_levelObjectiveMessage : levelObjective;
		messageContainer.text = levelObjective;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Needs at least two labels: index 0 shows the score and index 1 shows kills, e.g. "7 /
		// 20". It also refreshes the objective each frame, so the pause message shows the current
		// one.
		if (levelStats && statsLabel.Length >= 2)
		{
			statsLabel[0].text = "score: " + levelStats.m_score;
			statsLabel[1].text = levelStats.m_zombiesKilled + " / " + levelStats.m_zombiesToKill;
			levelObjective = levelStats.m_levelObjectiveMessage;
		}
	}

	/// <summary>
	/// Hands these widgets to the vp_SimpleHUD so that it writes weapon, health and ammo values
	/// into them.
	/// </summary>
	public void RegisterHUD(vp_SimpleHUD hudRef)
	{
		//save a reference
		hudRef.weaponSlots = weaponLabels;
		hudRef.healthLabel = healthLabel;
		hudRef.ammoLabel = ammoLabel;
		hudRef.healthBar = healthBar;
	}

	/// <summary>
	/// menuOpened records the last play direction: the first call plays forward and the next plays
	/// in reverse. The new state is also passed to the tutorial.
	/// </summary>
	public void ToggleWeaponsMenu()
	{
		weaponContainer.enabled = true;

		if (menuOpened)
		{
			weaponContainer.PlayReverse();
		}
		else
		{
			weaponContainer.PlayForward();
		}
        menuOpened = !menuOpened;
        TutorialFOG.weaponMenuTouched = menuOpened;
	}

	/// <summary>
	/// Works like ToggleWeaponsMenu, with its own flag and its own tutorial field.
	/// </summary>
	public void ToggleStatsMenu()
	{
		statsContainer.enabled = true;

		if (statsMenuOpened)
		{
			statsContainer.PlayReverse();
		}
		else
		{
			statsContainer.PlayForward();
		}
        statsMenuOpened = !statsMenuOpened;
        TutorialFOG.statsMenuTouched = statsMenuOpened;
	}

	/// <summary>
	/// Finds the player input if none is cached, then toggles the weapon menu, which closes it
	/// after a pick made from the open menu.
	/// </summary>
	public void EquipWeapon1()
	{
		if (playerInput)
             playerInput.EquipWeapon1();
		else
		{
             playerInput = FindPlayerInput();
             playerInput.EquipWeapon1();
		}
		ToggleWeaponsMenu();
	}
	
	public void EquipWeapon2()
	{
		if (playerInput)
             playerInput.EquipWeapon2();
        else
        {
        	playerInput = FindPlayerInput();
			playerInput.EquipWeapon2();
        }

        ToggleWeaponsMenu();
	}

	public void EquipWeapon3()
	{
		if (playerInput)
             playerInput.EquipWeapon3();
        else
        {
        	playerInput = FindPlayerInput();
			playerInput.EquipWeapon3();
        }
        ToggleWeaponsMenu();
	}

	public void PauseGame()
	{
		if (playerInput == null)
		{
			playerInput = FindPlayerInput();
		}

		// Flips the player's pause value and copies it into the static flag and the overlay's
		// active state.
		playerInput.Player.Pause.Set(!playerInput.Player.Pause.Get());
        GameLogicMobile.isPaused = playerInput.Player.Pause.Get();
        pauseBackground.gameObject.SetActive(GameLogicMobile.isPaused);

		if (GameLogicMobile.isPaused)
		{
			ShowMessage(levelObjective, 0.1f, false);
		}
		else
		{
			ShowMessage(levelObjective, 0.1f,true);
		}
	}

	public void ShowMessage(string message, float duration, bool forward)
	{
		// Expects a TweenAlpha on the message label. The tween restarts from its beginning, and
		// forward chooses the play direction.
		TweenAlpha alphaFader = messageContainer.GetComponent<TweenAlpha>();
		messageContainer.text = message;
		alphaFader.ResetToBeginning();
		alphaFader.duration = duration;
		if (forward)
		{
			alphaFader.PlayForward();
		}
		else
		{
			alphaFader.PlayReverse();
		}
	}

	public void GotoMainMenu()
	{
		// Unpauses only a pause made from the in-game menu, because GameOver and LevelPassed also
		// set isPaused.
		if(GameLogicMobile.isPaused && !gameOverScreen.activeSelf && !levelWonScreen.activeSelf)
		{
			PauseGame();
		}
		GotoLevelAndShowAds(0);
	}

	public void GoWalkthrough()
	{
		Application.OpenURL("http://youtu.be/OFBajR7LMZA");
	}

	public void Retry()
	{
		// Reloads the current scene.
		GotoLevelAndShowAds(Application.loadedLevel);
	}
	
	public void GameOver()
	{
		// Sets only the static flag and does not change the player's Pause value.
		GameLogicMobile.isPaused = true;
		gameOverScreen.SetActive(true);
		inGameScreen.SetActive(false);
	}

	public void GameWon()
	{
		GotoLevelAndShowAds(5);
	}

	public void LevelPassed()
	{
        GameLogicMobile.isPaused = true;
		levelWonScreen.SetActive(true);
		inGameScreen.SetActive(false);
	}
	
	public void NextLevel()
	{
		loadingScreen.SetActive(true);
        // The index is computed before the ad plays, so the callback loads the scene that follows
        // the current one in build order.
        int levelID = Application.loadedLevel + 1;
		//show ads
		AdManager ad = FindObjectOfType(typeof(AdManager)) as AdManager;
		if (ad != null)
		{
			ad.ShowAd(()=>{
				Application.LoadLevel(levelID);
			});
		}
		else
			Application.LoadLevel(levelID);
	}
	
	public void PlayMoreGames()
	{
		AdManager ad = FindObjectOfType(typeof(AdManager)) as AdManager;
		if (ad != null)
			ad.MoreGamesBtnClicked();
		else
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

    private void GotoLevelAndShowAds(int levelID)
    {
        loadingScreen.SetActive(true);
        //show ads
        AdManager ad = FindObjectOfType(typeof(AdManager)) as AdManager;
        // The scene loads from the ad's completion callback, after the loading screen is shown,
        // or at once when the scene has no ad manager.
        if (ad != null)
        {
            ad.ShowAd(() =>
                      {
                          Application.LoadLevel(levelID);
                      });
        }
        else
            Application.LoadLevel(levelID);
    }

	private PlayerControllerMobile FindPlayerInput()
	{
        // Returns the first PlayerControllerMobile in the scene, or null if there is none.
        return FindObjectOfType(typeof(PlayerControllerMobile)) as PlayerControllerMobile;
	}
	
}
