/// <summary>
/// Reports an achievement at 100 percent progress, by table index or by the fixed stuck id, and
/// only while GooglePlayServicies.loggedIn is set.
/// </summary>
public class AchievmentsScript {

	private static readonly string[] achievementIds = { "", "ACHIEVEMENT_FIRST_MIX_ID" };
	private static readonly string stuckWith1BoxId = "ACHIEVEMENT_STUCK_WITH_1_BOX_ID";

	public static void unlockAchievement(int n) {
		reportAchievement(achievementIds[n]);
	}

	public static void StuckWith1Box() {
		reportAchievement(stuckWith1BoxId);
	}

	private static void reportAchievement(string id) {
		if (GooglePlayServicies.loggedIn) {
			UnityEngine.Social.ReportProgress(id, 100.0, (bool success) => {
			});
		}
	}
}
