/*
 * Presents the level-complete panel. Show hides the skip panel, clears running coroutines, fades
 * the panel in and calls showStars. showStars fills the star row, picks the title by star count
 * and writes the move total from GameScript.movesDone. Earned stars start at zero scale and grow
 * one after another through staggered animateGrowingStar coroutines, and each plays a growing
 * sound as it begins. The new-highscore badge is hidden at Start and switched by
 * ToggleNewHighscore; Retry and Next play a click and forward to GUIScript.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EndLevelMenu : MonoBehaviour
{
	public GameObject newHighscoreImg; 

	public Text title;
	public Text text;
	public Image leftButton;
	public Image rightButton;

	/// <summary>
	/// Indexed by star count, so 0 stars shows "Not bad!" and 3 shows "Perfect!".
	/// </summary>
	public static string[] endTitles = new string[4] {"Not bad!", "Good!", "Great!", "Perfect!"};
	public Image[] stars;
	public Image backgroud;

	public Image separator;

	static EndLevelMenu _instance;
	public static EndLevelMenu Instance
	{
		
		get
		{
			if (_instance == null)
			{
				_instance = (EndLevelMenu) Resources.FindObjectsOfTypeAll(typeof(EndLevelMenu))[0];
			}
			
			return _instance;
		}
	}
	
	public static GameObject Menu()
	{
		return Instance.gameObject;
	}
	
	ArrayList canvasRenderers;
	public void Awake()
	{
		canvasRenderers = GUIScript.getAllCanvasRenderers(gameObject);
		GUIScript.setAlphaToArray(canvasRenderers, 0);	//100% transparent
	}
	
	// Use this for initialization
	public void Start ()
    {
        _instance = this;
		// Hides the badge so it appears only after an explicit ToggleNewHighscore(true).
		ToggleNewHighscore(false);
	}

	public static void UpdateColors()
	{
		Instance.title.color = Colors.defaultText1; 
		Instance.text.color = Colors.defaultText2;
		Instance.leftButton.color = Colors.dialogElements;
		Instance.rightButton.color = Colors.dialogElements;
		Instance.separator.color = Colors.dialogElements;
        Instance.backgroud.sprite = UIElements.Instance.backgroundPanels[UIElements.selectedSkin];
    }

	public static void setTitle(string newTitle)
	{
		Instance.title.text = newTitle;
	}

	public static void showStars(int nr)
	{
		float initialDelay = 0.05f;
		float delayBetweenStars = .23f; 
		// Earned slots grow in turn and the rest get the Blank sprite; for nr 3 the growth delays
		// are 0.05, 0.28 and 0.51 seconds, and each growth lasts 0.5s.
		for (int i = 0; i < EndLevelMenu.Instance.stars.Length; i++)
		{
			if (i < nr)
			{
				EndLevelMenu.Instance.stars[i].transform.localScale = Vector3.zero;
				EndLevelMenu.Instance.stars[i].sprite = UIElements.Instance.FullStar;
				EndLevelMenu.Instance.StartCoroutine(EndLevelMenu.Instance.animateGrowingStar(EndLevelMenu.Instance.stars[i].gameObject, .5f, initialDelay));	//ugly, yes
				initialDelay += delayBetweenStars;
			}
			else
			{
				EndLevelMenu.Instance.stars[i].sprite = UIElements.Instance.Blank;
			}
		}
		// A negative count leaves every slot blank and falls back to the first title.
		if (nr < 0) nr = 0;
		setTitle(endTitles[nr]);
		setText("You completed the level in only " + GameScript.movesDone + " moves");
	}
	IEnumerator animateGrowingStar(GameObject obj, float duration = .3f, float delay = 0)
	{
		if (delay > 0)
		{
			yield return new WaitForSeconds(delay);
		}
		float bigDelta = 0;
		obj.transform.localScale = Vector3.zero;
		SpecialeffectsScript.PlayGrowingSound();
		// Scale rises linearly with elapsed time, e.g. 0.2, 0.4 and so on at 0.1s per frame over
		// 0.5s. It is set to exactly one at the end because the last step can overshoot.
		while (bigDelta < duration)
		{
			bigDelta += Time.deltaTime;
			obj.transform.localScale = (bigDelta/duration) * Vector3.one;
			yield return null;
		}
		obj.transform.localScale = Vector3.one; //100%
	}
	public static void setText(string newText)
	{
		Instance.text.text = newText;
	}

	float fadeDuration = .3f;
	public static void Show(int stars)
	{
        SkipMenu.Hide();
		// Runs before showStars so the star coroutines started there are not cancelled.
		Instance.StopAllCoroutines();
		Instance.gameObject.SetActive(true);
		Instance.StartCoroutine(Instance.fadeIn());

		showStars(stars);

		GUIScript.activeMenu = GUIScript.Menus.EndLevelMenu;
	}
	
	IEnumerator fadeIn()
	{
		float bigDelta = 0;
		GUIScript.setAlphaToArray(canvasRenderers, 0);
		while (bigDelta <= fadeDuration)
		{
			bigDelta += Time.deltaTime;
			GUIScript.setAlphaToArray(canvasRenderers, bigDelta/fadeDuration);
			yield return null;
		}
		GUIScript.setAlphaToArray(canvasRenderers, 1);	//100% opaque
	}
	IEnumerator fadeOut()
	{
		float bigDelta = 0;
		GUIScript.setAlphaToArray(canvasRenderers, 1);
		while (bigDelta <= fadeDuration)
		{
			bigDelta += Time.deltaTime;
			GUIScript.setAlphaToArray(canvasRenderers, 1 - bigDelta/fadeDuration);
			yield return null;
		}
		Instance.gameObject.SetActive(false);
		GUIScript.setAlphaToArray(canvasRenderers, 0);	//100% transparent
	}
	
	public static void Hide()
	{
		if (Instance.gameObject.activeSelf)
		{
			Instance.StartCoroutine(Instance.fadeOut());
		}
		else
			Instance.gameObject.SetActive(false);
	}

    public void RetryClick()
    {
        SpecialeffectsScript.PlayClickSound();
        GUIScript.ReplayClick();
    }

    public void NextClick()
    {
        SpecialeffectsScript.PlayClickSound();
        GUIScript.EndLevelNextClick();
    }

	public static void ToggleNewHighscore(bool val)
	{
		Instance.newHighscoreImg.SetActive(val);
		// The highscore sound plays only when the badge is turned on, not when it is hidden.
		if (val)
		{
			SpecialeffectsScript.PlayNewHighscoreSound();
		}
    }
}
