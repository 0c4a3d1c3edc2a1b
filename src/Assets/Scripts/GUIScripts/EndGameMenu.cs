/*
 * Shows an end-of-game panel with two buttons: OK calls GUIScript.ExitApplication and Back hands
 * off to GUIScript.BackKeyPressed. It uses the same pattern as the dialog panel: a lazily found
 * single instance, renderers cached in Awake at zero alpha, and 0.3-second fade coroutines that
 * scale alpha by elapsed time. Show marks it as the active menu, while Hide only fades it out and
 * leaves the active menu unchanged.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EndGameMenu : MonoBehaviour
{
	public Text titleText;
	public Text mainText;
	public Image leftButton;
	public Image rightButton;
	public Image backgroud;
	public Image separator;
	
	static EndGameMenu _instance;
	public static EndGameMenu Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (EndGameMenu) Resources.FindObjectsOfTypeAll(typeof(EndGameMenu))[0];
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
	public static void Show()
	{
		// Clearing coroutines first keeps an unfinished fade-out from deactivating the panel right
		// after it is reopened.
		Instance.StopAllCoroutines();
		Instance.gameObject.SetActive(true);
		Instance.StartCoroutine(Instance.fadeIn());
		
		GUIScript.activeMenu = GUIScript.Menus.EndGameMenu;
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
		// The fade-out starts only on an active object, because Unity cannot start a coroutine on
		// an inactive GameObject.
		if (Instance.gameObject.activeSelf)
		{
			Instance.StartCoroutine(Instance.fadeOut());
		}
		else
			Instance.gameObject.SetActive(false);

	}
	
	public void BackClick()
	{
		GUIScript.BackKeyPressed();
	}

	public void OkClick()
	{
		GUIScript.ExitApplication();
	}
}
