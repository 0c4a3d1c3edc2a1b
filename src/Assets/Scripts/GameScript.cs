using UnityEngine;

public class GameScript : MonoBehaviour
{
	public enum GameType { Campaign, Unu, Doi, }
	public static int level = 0;
	public static int stage = 0;
	public static int levelsPlayed = 0;

	public static GameScript Instance;

	public static int movesDone;
	public static int movesTotal;

	public static bool playing = false;

	public static GameType currentGameType;

	private void Start()
	{
		Instance = this;
		UserDataScript.Init();
	}

	public static void StartCampaign()
	{
		currentGameType = GameType.Campaign;

		int[,] levelGrid = new int[GridScript.GRIDX, GridScript.GRIDY];

		for (int x = 0; x < GridScript.GRIDX; x++)
		{
			for (int y = 0; y < GridScript.GRIDY; y++)
			{
				// Copies one level's slice into a plain 2D grid. stage and level must be set
				// before this call, and Instance must already exist.
				levelGrid[x, y] = CampaignLevels.LevelGrid[GameScript.stage, GameScript.level, x, y];
			}
		}

		Instance.InitGrid(levelGrid);

		ResetMovesAndTutorial();
	}

	public static void ResetMovesAndTutorial()
	{
		// Starts at -1 so IncMoves(1) lands on 0 and also pushes the count to the display.
		movesDone = -1;
		movesTotal = CampaignLevels.LevelMoves[GameScript.stage, GameScript.level];
		IncMoves(1);

		playing = true;

		// If there's a tutorial, show it

		if (CampaignLevels.Tutorials != null && CampaignLevels.Tutorials[GameScript.stage, GameScript.level] > 0)
			InGameElements.ShowInGameTutorial(CampaignLevels.Tutorials[GameScript.stage, GameScript.level]);
		else
			InGameElements.ShowInGameTutorial(-1);
	}

	public static void Restart()
	{
		playing = true;

		switch (currentGameType)
		{
			// Only campaign levels reload; other game types just resume play.
			case GameType.Campaign:
				GUIScript.LoadLevel(level, false);
				break;
			default:
				// Do nothing
				break;
		}
	}

	/// <summary>
	/// Returns -1 if there's no further level
	/// otherwise returns the level number (int) of the level
	/// </summary>
	/// <returns> The next level. </returns>
	public static int Next()
	{
		switch (currentGameType)
		{
			// level is advanced before the check and stays advanced when -1 is returned. A level
			// equal to LEVELS[stage] is still returned, so that entry is the last valid index.
			case GameType.Campaign:
				{
					// Go to next campaign level
					level++;
					// Check if we don't have any more levels
					if (level > CampaignLevels.LEVELS[GameScript.stage])
						return -1;
					return level;
				}
			default:
				return -1;
		}
	}

	private void InitGrid(int[,] grid)
	{
		GridScript.ResetUndo();
		GridScript.InitGrid(grid);
	}

	/// <summary>
	/// Increments the number of moves made by the player.
	/// </summary>
	/// <param name="plus">The base increment (1 move is usually made everytime the grid transforms).</param>
	public static void IncMoves(int plus = 1)
	{
		movesDone += plus;
		InGameElements.SetMoves(movesDone, movesTotal);
	}

	/// <summary>
	/// Skips the current level.
	/// </summary>
	public static void SkipLevel()
	{
		UserDataScript.skipLevel(level, stage);
	}

	public static void EndGame()
	{
		bool isNewRecord = false;
		playing = false;

		if (GameScript.currentGameType == GameType.Campaign)
		{
			// Not clamped. With movesTotal 5: 5 moves give 3 stars, 4 moves give 4, and 8 moves
			// give 0.
			int stars = 3 + GameScript.movesTotal - GameScript.movesDone;

			EndLevelMenu.Show(stars);

			isNewRecord = UserDataScript.UpdateCampaignMoves(GameScript.stage, GameScript.level, GameScript.movesDone);

			EndLevelMenu.ToggleNewHighscore(isNewRecord);
		}
	}
}
