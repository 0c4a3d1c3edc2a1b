/*
 * Runs a Unity settings panel: toggle handlers turn sound, music, notification and background
 * choices into game state, and skin toggles choose a skin number for GUIScript. Sound, music and
 * notification choices are also saved through UserDataScript. Show slides the panel up from below
 * the screen while moving the main-menu footer, and Hide slides it back down, then deactivates it.
 * Static members reach the single panel through Instance. Both slide coroutines share static
 * timing and position fields, so each one stops any running coroutine before it starts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SettingsMenu : MonoBehaviour {
	private static SettingsMenu _instance;
   
    public Toggle soundToggle;
    public Toggle musicToggle;
    public Toggle backgroundToggle;
    public Toggle notificationToggle;

	public Toggle skin1Toggle;
	public Toggle skin2Toggle;
	public Toggle skin3Toggle;
	public Toggle skin4Toggle;
    
	public GameObject header;
	public Image background;
	public Image[] shadows;

    RectTransform mMainRectContainer;
	RectTransform mHeaderRect;

    public static SettingsMenu Instance
    {
        get
        {
            if (_instance == null) { 
                // FindObjectsOfTypeAll also returns inactive objects, so this works while the
                // panel is hidden; with no SettingsMenu at all, indexing [0] throws.
                _instance = (SettingsMenu)Resources.FindObjectsOfTypeAll(typeof(SettingsMenu))[0]; 
            }
            return _instance; 
        }
    }


	ArrayList canvasRenderers;

	/// <summary>
	/// Guards Init so the activate/deactivate pass and button coloring run only once.
	/// </summary>
	bool inited = false;

    RectTransform mainRectContainer
    {
        get
        {
            if (mMainRectContainer == null)
            {
                mMainRectContainer = Instance.gameObject.GetComponent<RectTransform>();
            }
            return mMainRectContainer;
        }
    }

	void Start() {
        // Start runs only after the first activation, so until then Instance depends on the lookup
        // above.
        _instance = this;
	}

	RectTransform headerRect
	{
		get
		{
			if (mHeaderRect == null)
			{
				mHeaderRect = header.GetComponent<RectTransform>();
			}
			return mHeaderRect;
		}
	}

    public void SoundSet()
    {
        bool newVal = soundToggle.isOn;
        // A toggle that is on means audible, so the mute flags store its inverse; the runtime flag
        // and the saved data are both set before saving.
        SpecialeffectsScript.muteSound = !newVal;
        UserDataScript.GameData.muteSound = !newVal;
        UserDataScript.SaveData(true);
    }
    
    public void MusicSet()
    {
        bool newVal = musicToggle.isOn;
        SpecialeffectsScript.muteMusic = !newVal;
        UserDataScript.GameData.muteMusic = !newVal;
        UserDataScript.SaveData(true);
    }
    
    public void SkinSet()
    {
		// Toggle changes made while a skin is still preloading are ignored, not queued.
		if (!GUIScript.preloadingSkin) {
			// If no toggle is on, skin 1 is loaded; if several are on, the lowest-numbered one
			// wins.
			int skinNumber = 1;
			if(skin1Toggle.isOn){
				skinNumber = 1;
			}else if(skin2Toggle.isOn){
				skinNumber = 2;
			}else if(skin3Toggle.isOn){
				skinNumber = 3;
			}else if(skin4Toggle.isOn){
				skinNumber = 4;
			}
			GUIScript.loadNewSkin(skinNumber, true);
		}
	}

	public static void updateColors()
	{
		// Needs a child of header named "Back" with an Image component.
		Instance.header.transform.Find ("Back").GetComponent<Image> ().color = Colors.blue;
		Instance.background.color = Colors.background;
		foreach(Image shadow in Instance.shadows)
			shadow.color = Colors.shadow;
	}

	public static void Init()
	{
		if (Instance.inited)
			return;

		Instance.inited = true;
		// enable active container state to get correct size for it
		Instance.gameObject.SetActive (true);
		Instance.gameObject.SetActive (false);

		UpdateButtonsColor();
	}
	
    public static void UpdateButtonsColor()
    {
        Instance.musicToggle.GetComponent<SettingsButton> ().setBgColor (Colors.red);
        Instance.soundToggle.GetComponent<SettingsButton> ().setBgColor (Colors.red);
        Instance.backgroundToggle.GetComponent<SettingsButton> ().setBgColor (Colors.yellow);
        Instance.notificationToggle.GetComponent<SettingsButton> ().setBgColor (Colors.green);
        
		Instance.skin1Toggle.GetComponent<SettingsButton> ().setBgColor (Colors.blue);
		Instance.skin2Toggle.GetComponent<SettingsButton> ().setBgColor (Colors.blue);
		Instance.skin3Toggle.GetComponent<SettingsButton> ().setBgColor (Colors.blue);
		Instance.skin4Toggle.GetComponent<SettingsButton> ().setBgColor (Colors.blue);
    }

    /// <summary>
    /// Only reassigned when the active menu is MainMenu; otherwise the previous value, possibly
    /// null, is passed on.
    /// </summary>
    static RectTransform slideWith;
	public static void Show()
	{
		Instance.gameObject.SetActive (true);
		// Stops a running slide-out so it cannot deactivate the panel after this call.
		Instance.StopAllCoroutines ();
		if (GUIScript.activeMenu == GUIScript.Menus.MainMenu) {
			slideWith = MainMenu.Instance.footer.GetComponent<RectTransform> ();
		}

		Instance.bottomSlideInAnimate (slideWith);

	}

	RectTransform lastSlideWith;
	public static void Hide(){
		bottomSlideOutAnimate ();
	}
	
	public void HideIns()
	{
		Hide();
		GUIScript.activeMenu = GUIScript.Menus.MainMenu;
	}
	
	/// <summary>
	/// Length in seconds, used by both the slide-in and the slide-out.
	/// </summary>
	static float bottomSlideInAnimationDuration = 0.5f;
	static float startPosition;
	static float desiredPosition;
	/// <summary>
	/// deltaMare is elapsed time and pos the current container offset; being static, they tie both
	/// coroutines to one running animation.
	/// </summary>
	static float deltaMare;
	static float pos;
	static float topDesiredPosition;
	static float topStartPosition;
	void bottomSlideInAnimate(RectTransform slideWith){
		
		// set initial values
		mainRectContainer.offsetMax = new Vector2(0, -Screen.height);
		mainRectContainer.offsetMin = new Vector2(0, -Screen.height );
		
		headerRect.offsetMax = new Vector2 (0, Screen.height* 1.5f);
		headerRect.offsetMin = new Vector2 (0, Screen.height* 1.5f);

		StartCoroutine (bottomSlideInAnimationCoroutine(slideWith));
		lastSlideWith = slideWith;

	}
	
	IEnumerator bottomSlideInAnimationCoroutine(RectTransform slideWith){
		
		startPosition = -Screen.height;
		topDesiredPosition = deltaMare = pos = desiredPosition = 0;
		// Header height in pixels from its anchor span: anchors 0.9 to 1.0 on a 1000 px screen
		// give 100.
		float tempTop = Screen.height * (headerRect.anchorMax.y - headerRect.anchorMin.y);
		while (deltaMare <= bottomSlideInAnimationDuration) {
			// The fraction runs from 0 to at most 1, so pos moves from -Screen.height to 0.
			pos = AnimationFunctions.smoothLerpEnd(startPosition, desiredPosition, deltaMare / bottomSlideInAnimationDuration);

			mainRectContainer.offsetMin = new Vector2 (0, pos);
			mainRectContainer.offsetMax = new Vector2 (0, pos);

			// With the example numbers the header offset starts at 1000 + 100 = 1100 and eases to
			// 0.
			headerRect.offsetMin = new Vector2 (0, -pos + AnimationFunctions.smoothLerpEnd(tempTop, topDesiredPosition, deltaMare / bottomSlideInAnimationDuration));
			headerRect.offsetMax = new Vector2 (0, -pos + AnimationFunctions.smoothLerpEnd(tempTop, topDesiredPosition, deltaMare / bottomSlideInAnimationDuration));

			if(slideWith != null){
				// The footer offset grows from 0 to Screen.height, moving it up by one screen as
				// the panel rises; it is not snapped after the loop.
				slideWith.offsetMin = new Vector2 (0, pos-startPosition);
				slideWith.offsetMax = new Vector2 (0, pos-startPosition);
			}
			deltaMare += Time.deltaTime;
			yield return null;
		}

		// Snaps to the final values because the last frame usually ends just short of the full
		// duration.
		mainRectContainer.offsetMin = Vector2.zero;
		mainRectContainer.offsetMax = Vector2.zero;
		
		headerRect.offsetMin = new Vector2 (0, topDesiredPosition);
		headerRect.offsetMax = new Vector2 (0, topDesiredPosition);

	}

	//_____________________ FOR SMOOOTH TOGGLE OF MENUS

	static void bottomSlideOutAnimate()
	{
		// Stops a slide-in so it cannot keep writing the shared fields.
		Instance.StopAllCoroutines ();
		Instance.StartCoroutine (Instance.bottomSlideOutAnimationCoroutine (Instance.lastSlideWith));
		
	}

	IEnumerator bottomSlideOutAnimationCoroutine(RectTransform slideWith){

		// Starts from the container's current offset, so a Hide during a slide-in continues from
		// that point.
		startPosition = mainRectContainer.offsetMax.y;
		desiredPosition = -Screen.height;
		topStartPosition = pos = deltaMare = 0;
		
		topDesiredPosition = Screen.height * (headerRect.anchorMax.y - headerRect.anchorMin.y);

		while (deltaMare <= bottomSlideInAnimationDuration) {
			pos = AnimationFunctions.smoothLerpEnd(startPosition, desiredPosition, deltaMare / bottomSlideInAnimationDuration);

			mainRectContainer.offsetMin = new Vector2 (0, pos);
			mainRectContainer.offsetMax = new Vector2 (0, pos);
			
			headerRect.offsetMin = new Vector2 (0,  -pos + AnimationFunctions.smoothLerpEnd(topStartPosition, topDesiredPosition, deltaMare / bottomSlideInAnimationDuration));
			headerRect.offsetMax = new Vector2 (0,  -pos + AnimationFunctions.smoothLerpEnd(topStartPosition, topDesiredPosition, deltaMare / bottomSlideInAnimationDuration));

			if(slideWith != null){
				// Equals pos + Screen.height, so from a fully shown panel the footer eases from
				// one screen height back to 0.
				slideWith.offsetMin = new Vector2 (0, pos - desiredPosition);
				slideWith.offsetMax = new Vector2 (0, pos - desiredPosition);
			}
			deltaMare += Time.deltaTime;
			yield return null;
		}
		mainRectContainer.offsetMin = new Vector2 (0, desiredPosition);
		mainRectContainer.offsetMax = new Vector2 (0, desiredPosition);
		
		headerRect.offsetMin = Vector2.zero;
		headerRect.offsetMax = Vector2.zero;

		if(slideWith != null){
			slideWith.offsetMin = Vector2.zero;
			slideWith.offsetMax = Vector2.zero;
		}
		// The panel stays inactive until Show activates it again.
		gameObject.SetActive (false);
	}

    public void BackgroundSet()
    {
        bool newVal = backgroundToggle.isOn;

        // This choice is applied to gameBackground2 only and is not saved.
        if (newVal)
        {
            GUIScript.Instance.gameBackground2.enabled = false;
        }
        else
        {
            GUIScript.Instance.gameBackground2.enabled = true;
            GUIScript.Instance.gameBackground2.color = Colors.background;
        } 
    }

    public void NotificationSet()
    {
        bool newVal = notificationToggle.isOn;

        // The subscription and the saved flag both follow the toggle and are saved right away.
        if (newVal)
        {
            GameThriveNotifications.Subscribe();
            UserDataScript.GameData.receiveNotifications = true;
            UserDataScript.SaveData(true);
        }
        else
        {
            GameThriveNotifications.Unsubscribe();
            UserDataScript.GameData.receiveNotifications = false;
            UserDataScript.SaveData(true);
        }
    }
}
