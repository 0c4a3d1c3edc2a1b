/*
 * Keeps the player's progress in one static Data object. Init must run first: it loads
 * colorbox.dat from the persistent data folder, or creates fresh data and writes it. Each change
 * is written back at once through SaveData, which can also pass the data to GooglePlayServicies.
 * Best move counts per level drive the stars, stage unlocking and the star totals reported to
 * Google Play.
 */
using UnityEngine;
using System.IO;

public class UserDataScript
{
	/// <summary>
	/// INF marks a level never finished and SKIPPED one that was skipped. Both give no stars, but
	/// any count under INF, SKIPPED included, counts as done for unlocking.
	/// </summary>
	public const int INF = 1000;
	public const int SKIPPED = 999;
	public static bool is_debug = false;

	public static Data GameData;

	static string dataFile
	{
		get { return Path.Combine(Application.persistentDataPath, "colorbox.dat"); }
	}

	public static int hints
	{
		get { return GameData.hints; }
	}

	public static void Init()
	{
		if (File.Exists(dataFile))
		{
			GameData = Data.FromBytes(File.ReadAllBytes(dataFile));
		}
		else
		{
			GameData = new Data();
			SaveData(false);
		}
	}

	public static void SaveData(bool toCloud)
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllBytes(dataFile, GameData.ToBytes());
		if (toCloud)
			GooglePlayServicies.SaveData(GameData);
	}

	public static void useHint()
	{
		GameData.hints--;
		GameData.usedHints[GameScript.stage, GameScript.level]++;
		SaveData(true);
		InGameElements.UpdateHints();
	}

	public static void useGooglePlay()
	{
		GameData.usingGooglePlay = true;
		SaveData(false);
	}

	public static void skipLevel(int level)
	{
		skipLevel(level, GameScript.stage);
	}

	public static void skipLevel(int level, int stage)
	{
		GameData.skips--;
		// Only an unplayed level becomes SKIPPED, so a real best is kept; the skip is spent either
		// way.
		if (GameData.CampaignMoves[stage, level] == INF)
			GameData.CampaignMoves[stage, level] = SKIPPED;
		unlockNextStage(stage);
		SaveData(true);
	}

	/// <summary>
	/// Keeps the moves if they are a new best for that level; returns whether they are.
	/// </summary>
	public static bool UpdateCampaignMoves(int stage, int level, int moves)
	{
		if (moves >= GameData.CampaignMoves[stage, level])
			return false;

		GameData.CampaignMoves[stage, level] = moves;
		unlockNextStage(stage);
		SaveData(true);

		// Totals are recounted over every level of every stage after each new best and reported in
		// full.
		int stars = 0, threeStarLevels = 0;
		for (int s = 1; s <= CampaignLevels.STAGES; s++)
		{
			for (int l = 1; l <= CampaignLevels.LEVELS[s]; l++)
			{
				int levelStars = LevelStars(s, l);
				stars += levelStars;
				if (levelStars == 3)
					threeStarLevels++;
			}
		}
		GooglePlayServicies.AddStarsScore(stars);
		GooglePlayServicies.Add3StarsScore(threeStarLevels);
		return true;
	}

	public static int LevelStars(int stage, int level)
	{
		int best = GameData.CampaignMoves[stage, level];
		if (best >= SKIPPED)
			return 0;
		// Example: par 10 and best 11 give 3 + 10 - 11 = 2 stars; best 9 gives 4, clamped to 3;
		// best 14 gives 0.
		return Mathf.Clamp(3 + CampaignLevels.LevelMoves[stage, level] - best, 0, 3);
	}

	public static bool IsCampaignStageStarred(int stage)
	{
		for (int level = 1; level <= CampaignLevels.LEVELS[stage]; level++)
		{
			if (LevelStars(stage, level) < 3)
				return false;
		}
		return true;
	}

	static void unlockNextStage(int stage)
	{
		// The next stage opens only when every level of this stage is finished or skipped.
		if (stage >= CampaignLevels.STAGES || GameData.CampaignStageUnlocked[stage + 1])
			return;

		for (int level = 1; level <= CampaignLevels.LEVELS[stage]; level++)
		{
			if (GameData.CampaignMoves[stage, level] >= INF)
				return;
		}

		GameData.CampaignStageUnlocked[stage + 1] = true;
		MainMenu.unlockOnNextShow(stage + 1);
	}
}
