/*
 * Drives a modal two-button dialog that lives as a single scene instance. Static Show fills in the
 * title, text and button sprites, stores the callbacks in two static events and fades the panel
 * in. The button handlers play a click, run the matching callback and hide the panel at once.
 * Instance is found lazily through Resources.FindObjectsOfTypeAll, which also returns inactive
 * objects, so the static calls work while the panel is disabled. Awake caches the panel's canvas
 * renderers, and both fade coroutines set their alpha through that list.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DialogMenu : MonoBehaviour
{
	public Text titleText;
	public Text mainText;
	public Image leftButton;
	public Image rightButton;
	public Image backgroud;
	public Image separator;

	public delegate void OkClickAction();
	public delegate void CancelClickAction();
	/// <summary>
	/// Static so that the static Show can replace them; the button handlers read them at click
	/// time.
	/// </summary>
	static event OkClickAction OkClicked;
	static event CancelClickAction CancelClicked;

	static DialogMenu _instance;
	public static DialogMenu Instance
	{
		
		get
		{
			if (_instance == null)
			{
				_instance = (DialogMenu) Resources.FindObjectsOfTypeAll(typeof(DialogMenu))[0];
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
		// Both fade coroutines work on this list cached at Awake, starting from fully transparent.
		canvasRenderers = GUIScript.getAllCanvasRenderers(gameObject);
		GUIScript.setAlphaToArray(canvasRenderers, 0);	//100% transparent
	}
	
	// Use this for initialization
	public void Start ()
    {
        _instance = this;
	}

	public static void UpdateColors()
	{
		Instance.titleText.color = Colors.defaultText1; 
		Instance.mainText.color = Colors.defaultText2;
		Instance.leftButton.color = Colors.dialogElements;
		Instance.rightButton.color = Colors.dialogElements;
		Instance.separator.color = Colors.dialogElements;
        Instance.backgroud.sprite = UIElements.Instance.backgroundPanels[UIElements.selectedSkin];
    }

	float fadeDuration = .3f;
	public static void Show(string title, string text, OkClickAction funct, CancelClickAction funct2 = null)
	{
        Instance.gameObject.SetActive(true);
		Instance.StartCoroutine(Instance.fadeIn());

		GUIScript.activeMenu = GUIScript.Menus.DialogMenu;
        
        Instance.titleText.text = title;
		Instance.mainText.text = text;
		Instance.leftButton.sprite = UIElements.Instance.cancelButton;
		Instance.rightButton.sprite = UIElements.Instance.okButton;

        // Setting null before adding drops handlers from earlier calls, so each dialog runs only
        // the callbacks passed to its own Show; with no funct2, Cancel only closes the panel.
        OkClicked = null;
        OkClicked += funct;
        CancelClicked = null;
        if(funct2 != null)
            CancelClicked += funct2;
    }
	
	IEnumerator fadeIn()
	{
		float bigDelta = 0;
		GUIScript.setAlphaToArray(canvasRenderers, 0);
		// Alpha follows elapsed time over 0.3s: at 0.1s per frame it reads 0.33, 0.67, 1.0. The
		// last pass can overshoot past 1, so the line after the loop pins it to fully opaque.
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
		// The alpha is reset after deactivation so the next fade-in starts from transparent.
		Instance.gameObject.SetActive(false);
		GUIScript.setAlphaToArray(canvasRenderers, 0);	//100% transparent
	}

	public static void Hide(bool fast = true)
	{
		// In both modes the active menu goes back to whatever screen sits under the panel.
		GUIScript.activeMenu = GUIScript.screenUnderPanel();
		if (fast)
		{
			// Stopping every coroutine ends a fade that is still running, so it cannot change the
			// panel after it is closed.
			Instance.StopAllCoroutines();
			Instance.gameObject.SetActive(false);
		}
		else
		{
			if (Instance.gameObject.activeSelf)
			{
				Instance.StartCoroutine(Instance.fadeOut());
			}
		}
	}

	public void nextClick()
	{
		SpecialeffectsScript.PlayClickSound();
		if (OkClicked != null)
		{
			// The callback runs before Hide(true), so a dialog reopened from inside it is closed
			// again by that call.
			OkClicked();
		}
		Hide(true);
	}
	public void cancelClick()
	{
		SpecialeffectsScript.PlayClickSound();
		if (CancelClicked != null)
		{
			CancelClicked();
		}
		Hide(true);
	}
}
