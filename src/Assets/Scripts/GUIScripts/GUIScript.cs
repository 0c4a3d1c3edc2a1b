/*
 * Runs the game's menus from one scene object. Start applies the saved sound, music, notification
 * and skin settings, hooks store purchases and leaves only the main menu visible. The static
 * activeMenu records which panel is on top, and the methods that open or close panels update it so
 * that BackKeyPressed, called on Escape, knows what to close. Play moves from StageClick to
 * LoadLevel, then to LoadNextLevel or leaveLevel, through GameScript.stage and GameScript.level.
 * The static methods reach scene objects through Instance, so Start must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Soomla.Store;

public class GUIScript : MonoBehaviour
{
	public enum Menus { MainMenu, StageMenu, InGameMenu, EndLevelMenu, SkipMenu, ShopMenu, SettingsMenu, LegendaMenu, DialogMenu, EndGameMenu }

	public static GUIScript Instance;
	public static Menus activeMenu = Menus.MainMenu;
	public static bool preloadingSkin = false;

	public GameObject mainCanvas;
	public Image gameBackground;
	public Image gameBackground2;

	/// <summary>
	/// From the third EndLevelNextClick on, every further click calls
	/// MarketReview.AskForMarketReview.
	/// </summary>
	static int levelsBeforeReview = 3;

	void Start()
	{
		// Set before the loadNewSkin call below, which reads Instance for the background images.
		Instance = this;

		Data data = UserDataScript.GameData;
		SpecialeffectsScript.muteSound = data.muteSound;
		SpecialeffectsScript.muteMusic = data.muteMusic;
		SettingsMenu.Instance.soundToggle.isOn = !data.muteSound;
		SettingsMenu.Instance.musicToggle.isOn = !data.muteMusic;
		SettingsMenu.Instance.notificationToggle.isOn = data.receiveNotifications;

		// Raised only while the saved skin's toggle is switched on. The skin is then applied by
		// the direct call with save false, so loading does not write the save back.
		preloadingSkin = true;
		// Skin numbers 1 to 4 index their toggles directly, and the null only fills slot 0.
		Toggle[] skinToggles = { null, SettingsMenu.Instance.skin1Toggle, SettingsMenu.Instance.skin2Toggle, SettingsMenu.Instance.skin3Toggle, SettingsMenu.Instance.skin4Toggle };
		skinToggles[data.skin].isOn = true;
		preloadingSkin = false;
		loadNewSkin(data.skin, false);

		SettingsMenu.Init();

		SoomlaStore.Initialize(new ShopAssets());
		StoreEvents.OnItemPurchased += onItemPurchased;

		// Every panel is hidden and only the main menu is shown, whatever was active in the scene.
		StageMenu.Hide();
		InGameElements.Hide();
		EndLevelMenu.Menu().SetActive(false);
		SkipMenu.Hide();
		DialogMenu.Hide();
		EndGameMenu.Menu().SetActive(false);
		LegendaMenu.Instance.gameObject.SetActive(false);
		MainMenu.Show();
		activeMenu = Menus.MainMenu;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			BackKeyPressed();
	}

	/// <summary>
	/// The palette is set first because each UpdateColors call after it reads the new colors. Each
	/// box then re-applies its own type so it is redrawn in the new skin.
	/// </summary>
	public static void loadNewSkin(int skin, bool save)
	{
		Colors.SetSkin(skin);
		UIElements.selectedSkin = skin;
		CampaignLevels.UpdateColors();

		MainMenu.UpdateColors();
		MainMenu.Instance.UpdateStageButtons();
		InGameElements.UpdateColors();
		EndLevelMenu.UpdateColors();
		SkipMenu.UpdateColors();
		DialogMenu.UpdateColors();
		EndGameMenu.UpdateColors();
		LegendaMenu.updateColors();
		SettingsMenu.updateColors();
		SettingsMenu.UpdateButtonsColor();
		ShopMenu.updateButtonsColor();

		Instance.gameBackground.sprite = UIElements.Instance.gameBackgrounds[skin];
		Instance.gameBackground2.color = Colors.background;

		foreach (GameObject box in GameObject.FindGameObjectsWithTag("Box"))
		{
			BoxScript boxScript = box.GetComponent<BoxScript>();
			boxScript.changeTypeTo(boxScript.tip, true);
		}

		if (save)
		{
			UserDataScript.GameData.skin = skin;
			UserDataScript.SaveData(true);
		}
	}

	/// <summary>
	/// Only single-use packs count: GoodAmount goes to hints or skips by item id, so a 3-hint pack
	/// bought with 2 hints left gives 5. Other packs still save and refresh.
	/// </summary>
	static void onItemPurchased(PurchasableVirtualItem item, string payload)
	{
		SingleUsePackVG pack = item as SingleUsePackVG;
		if (pack == null)
			return;

		if (pack.GoodItemId == ShopAssets.HINTS_1_ID)
			UserDataScript.GameData.hints += pack.GoodAmount;
		else if (pack.GoodItemId == ShopAssets.SKIPS_1_ID)
			UserDataScript.GameData.skips += pack.GoodAmount;

		UserDataScript.SaveData(true);
		InGameElements.UpdateHints();
	}

	public static void StageClick(int stage, Vector2 position, GameObject button)
	{
		GameScript.stage = stage;
		MainMenu.Hide();
		StageMenu.Show(stage);
		activeMenu = Menus.StageMenu;
	}

	/// <summary>
	/// With swipeGrid true, the new level slides in (direction 1 forward, -1 back) and only moves
	/// and tutorial are reset; otherwise StartCampaign sets the level up. Best and stars are read
	/// for GameScript.stage, so the stage must already be set.
	/// </summary>
	public static void LoadLevel(int level, bool swipeGrid = false, int direction = 1)
	{
		GameScript.level = level;
		GameScript.currentGameType = GameScript.GameType.Campaign;

		Instance.mainCanvas.SetActive(false);
		StageMenu.Hide();
		EndLevelMenu.Hide();
		SkipMenu.Hide();
		InGameElements.Show();
		activeMenu = Menus.InGameMenu;

		InGameElements.SetLevelNumber(level);
		InGameElements.SetCurrentBest(UserDataScript.GameData.CampaignMoves[GameScript.stage, level]);
		InGameElements.SetStars(UserDataScript.LevelStars(GameScript.stage, level));
		SpecialeffectsScript.ResetForNewLevel();

		if (swipeGrid)
		{
			InGameElements.isSwipingToNewLevel = true;
			GridScript.SwipeToNewLevel(level, direction);
			GameScript.ResetMovesAndTutorial();
		}
		else
		{
			GameScript.StartCampaign();
		}
	}

	/// <summary>
	/// Goes past a finished or skipped level; else offers to skip it.
	/// </summary>
	public static void LoadNextLevel()
	{
		// A stored count at or above INF means the level is neither finished nor skipped, so only
		// the skip offer appears. A negative Next leaves the level for the main menu; otherwise
		// the GameScript.level that Next left is slid in.
		if (UserDataScript.GameData.CampaignMoves[GameScript.stage, GameScript.level] >= UserDataScript.INF)
		{
			SkipMenu.Show();
		}
		else if (GameScript.Next() < 0)
		{
			leaveLevel();
			showMainMenu();
		}
		else
		{
			LoadLevel(GameScript.level, true);
		}
	}

	public static void LoadPreviousLevel()
	{
		if (GameScript.level > 1)
			LoadLevel(GameScript.level - 1, true, -1);
	}

	public static void ReplayClick()
	{
		EndLevelMenu.Hide();
		SkipMenu.Hide();
		GameScript.Restart();
	}

	public static void EndLevelNextClick()
	{
		GameScript.levelsPlayed++;
		EndLevelMenu.Hide();
		LoadNextLevel();

		if (GameScript.levelsPlayed >= levelsBeforeReview)
			MarketReview.AskForMarketReview();
	}

	public static void ShowShop()
	{
		ShopMenu.Show();
		activeMenu = Menus.ShopMenu;
	}

	/// <summary>
	/// Undoes what LoadLevel set up and turns the main canvas back on; callers set activeMenu
	/// themselves.
	/// </summary>
	static void leaveLevel()
	{
		GameScript.playing = false;
		GridScript.ClearBoxes();
		InGameElements.Hide();
		EndLevelMenu.Hide();
		SkipMenu.Hide();
		Instance.mainCanvas.SetActive(true);
	}

	static void showMainMenu()
	{
		MainMenu.Show();
		MainMenu.TryAnimateUnlock();
		activeMenu = Menus.MainMenu;
	}

	/// <summary>
	/// Checks from the topmost panel down, so after the shop closes, back goes to the skip offer,
	/// the game or the stage menu beneath it.
	/// </summary>
	public static Menus screenUnderPanel()
	{
		if (SkipMenu.Menu().activeSelf)
			return Menus.SkipMenu;
		if (InGameElements.Menu().activeSelf)
			return Menus.InGameMenu;
		if (StageMenu.Instance.gameObject.activeSelf)
			return Menus.StageMenu;
		return Menus.MainMenu;
	}

	public static void BackKeyPressed()
	{
		SpecialeffectsScript.PlayBackSound();

		switch (activeMenu)
		{
			case Menus.MainMenu:
				EndGameMenu.Show();
				break;
			case Menus.EndGameMenu:
				EndGameMenu.Hide();
				activeMenu = Menus.MainMenu;
				break;
			case Menus.StageMenu:
				StageMenu.Hide();
				showMainMenu();
				break;
			// Leaving a level returns to the stage menu of GameScript.stage.
			case Menus.InGameMenu:
				leaveLevel();
				StageMenu.Show(GameScript.stage);
				activeMenu = Menus.StageMenu;
				break;
			case Menus.EndLevelMenu:
				EndLevelMenu.Hide();
				activeMenu = Menus.InGameMenu;
				break;
			// These four cases call the panel's own close method and do not change activeMenu
			// here.
			case Menus.SkipMenu:
				SkipMenu.Instance.cancelClick();
				break;
			case Menus.ShopMenu:
				ShopMenu.Hide();
				activeMenu = screenUnderPanel();
				break;
			case Menus.SettingsMenu:
				SettingsMenu.Instance.HideIns();
				break;
			case Menus.LegendaMenu:
				LegendaMenu.Hide();
				break;
			case Menus.DialogMenu:
				DialogMenu.Instance.cancelClick();
				break;
		}
	}

	public static void ExitApplication()
	{
		Application.Quit();
	}

	/// <summary>
	/// Passing true includes inactive children; setAlphaToArray then gives each one the same alpha,
	/// for example 0 for all.
	/// </summary>
	public static ArrayList getAllCanvasRenderers(GameObject obj)
	{
		return new ArrayList(obj.GetComponentsInChildren<CanvasRenderer>(true));
	}

	public static void setAlphaToArray(ArrayList canvasRenderers, float alpha)
	{
		foreach (CanvasRenderer canvasRenderer in canvasRenderers)
		{
			canvasRenderer.SetAlpha(alpha);
		}
	}
}
