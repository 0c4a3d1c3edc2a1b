/// <summary>
/// Asks at most once for a store rating, and only while online. It sets and saves the
/// askedForReview flag before showing the dialog, so whichever button is chosen the prompt never
/// returns. OK opens the store page and Cancel does nothing.
/// </summary>
public class MarketReview : UnityEngine.MonoBehaviour {

	public static void AskForMarketReview() {
		if (!UserDataScript.GameData.askedForReview &&
		    UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable) {
			UserDataScript.GameData.askedForReview = true;
			UserDataScript.SaveData(true);
			DialogMenu.Show("Rate our app",
				"Please :) \n Thank you!",
			    new DialogMenu.OkClickAction(GoToRatingLink),
			    new DialogMenu.CancelClickAction(DoNotAskAgain));
		}
	}

	public static void GoToRatingLink() {
		UnityEngine.Application.OpenURL("http://play.google.com/store/apps/details?id=com.AlviRo.ColorBox");
	}

	public static void DoNotAskAgain() {
		//do nothing
	}
}
