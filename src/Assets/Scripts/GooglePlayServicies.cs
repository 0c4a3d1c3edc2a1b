/*
 * Signs in to Google Play Games through Unity's Social API. Leaderboard scores, the achievement
 * and leaderboard screens, and cloud saves all go through that sign-in. Start activates the
 * plugin. After a 0.1 second delay it logs in, but only if the saved game data says Google Play is
 * in use and the network is reachable. Score reports and cloud saves and loads do nothing until an
 * Authenticate callback succeeds and sets the static loggedIn flag. The Show methods instead log
 * in first and open their screen from the success callback.
 */
using GooglePlayGames;

public class GooglePlayServicies : UnityEngine.MonoBehaviour {

	private static readonly string leaderboardStarsId = "LEADERBOARD_STARS_ID";
	private static readonly string leaderboard3StarsId = "LEADERBOARD_3STARS_ID";

	private static readonly string fingeprintCertificat = "CERTIFICATE_FINGERPRINT";

	public static CloudData cloudData = new CloudData();
	public static bool loggedIn = false;

	// Use this for initialization
	void Start() {
		// Activate the Google Play Games plugin
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
		GooglePlayGames.PlayGamesPlatform.Activate();
		// loggedIn is static, so it survives this component being recreated. A later Start then
		// reloads cloud data without writing it to local storage.
		if (GooglePlayServicies.loggedIn) { //try to load last saved data
			LoadData(false);
		}
		StartCoroutine(delayedLogin());
	}

	private System.Collections.IEnumerator delayedLogin() {
		yield return new UnityEngine.WaitForSeconds(0.1f);
		if (UserDataScript.GameData.usingGooglePlay) {
			if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable) {
				Login();
			}
			else {
				yield return null;
			}
		}
	}

	public static void Login(bool autoSaveDataToLocal = true, System.Action onLoggedIn = null) {
		UnityEngine.Debug.Log("dadada");
		if (!loggedIn) {
			// If authentication fails, loggedIn stays false and onLoggedIn never runs. If the user
			// is already logged in, Login does nothing and also skips onLoggedIn, so callers
			// handle that branch themselves.
			UnityEngine.Social.localUser.Authenticate((bool success) => {
				if (success) {
					loggedIn = true;
					UserDataScript.useGooglePlay();
					// loggedIn must be set before this call, because LoadData does nothing while
					// it is false.
					LoadData(autoSaveDataToLocal);
					if (onLoggedIn != null) {
						onLoggedIn();
					}
				}
			});
		}
	}

	//Reports the stars score to the leaderboard
	public static void AddStarsScore(int score) {
		if (loggedIn) {
			UnityEngine.Social.ReportScore(score, leaderboardStarsId, (bool success) => {
			});
		}
	}

	public static void Add3StarsScore(int score) {
		if (loggedIn) {
			UnityEngine.Social.ReportScore(score, leaderboard3StarsId, (bool success) => {
			});
		}
	}

	/// <summary>
	/// Displays achiervments in Google Play
	/// </summary>
	public static void ShowAchievments() {
		if (!loggedIn) {
			Login(true, UnityEngine.Social.ShowAchievementsUI);
		}
		else {
			UnityEngine.Social.ShowAchievementsUI();
		}
	}

	/// <summary>
	/// Displays leaderboard in Google Play
	/// </summary>
	public static void ShowLeaderboard() {
		if (!loggedIn) {
			Login(true, UnityEngine.Social.ShowLeaderboardUI);
		}
		else {
			UnityEngine.Social.ShowLeaderboardUI();
		}
	}

	public static void SaveData(Data data) {
		if (loggedIn) {
			cloudData.saveDataToCloud(data);
		}
	}

	public static void LoadData(bool autoSaveDataToLocal = false) {
		if (loggedIn) {
			cloudData.getDataFromCloud(autoSaveDataToLocal);
		}
	}
}
