/// <summary>
/// Holds editor-assigned sprites for shared use through a static Instance, found lazily among all
/// loaded UIElements objects. Instance throws if none is loaded. selectedSkin is a static index,
/// shared everywhere, that starts at 1.
/// </summary>
public class UIElements : UnityEngine.MonoBehaviour {

	public UnityEngine.Sprite FullStar;
	public UnityEngine.Sprite EmptyStar;
	public UnityEngine.Sprite Blank;
	public UnityEngine.Sprite WhitePixel;
	public UnityEngine.Sprite emptyCircle;
	public UnityEngine.Sprite fullCircle;
	public UnityEngine.Sprite cancelButton;
	public UnityEngine.Sprite okButton;
	public UnityEngine.Sprite restartButton;
	public UnityEngine.Sprite nextButton;
	public UnityEngine.Sprite[] backgroundPanels;
	public UnityEngine.Sprite[] gameBackgrounds;

	public static int selectedSkin = 1;

	private static UIElements _instance;

	public static UIElements Instance {
		get {
			if (_instance == null) {
				_instance = (UIElements)UnityEngine.Resources.FindObjectsOfTypeAll(typeof(UIElements))[0];
			}
			return _instance;
		}
	}
}
