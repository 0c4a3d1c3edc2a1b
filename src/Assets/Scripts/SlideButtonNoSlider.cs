/*
 * Drives a stage button that is dragged sideways by touch and fires a stage click once it passes a
 * threshold, and also plays drop-in, fill and idle highlight animations. updateClickState feeds
 * press and release into isClicking: a press with a touch present starts followTouch, which maps
 * the first touch's viewport x between the anchor bounds into a value from minSliderPosition to 1.
 * Any other update runs clickEnd, which picks slideForward (ending in ButtonClick) or slideBack.
 * The coroutines share doFollowTouch, so a new drag stops any slide in progress. Start must record
 * boundLeft and boundRight before touches can be mapped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SlideButtonNoSlider : MonoBehaviour
{

	public enum buttonState { Locked, Unlocked, Starred, Highlight}; 
	private buttonState state;
	public string buttonName;
	public int stageNumber;
	public Image background;
	public Text buttonText;
	public Text stageNumberText;
	public bool highlightAnimation;
	public Image shadow;

	public float minSliderPosition = 0.25f;
	private float acceptedTreeshold = 0.35f;
	private float fullSlideDuration = 0.3f;
	private float animationDuration = 0.7f;
	private float increaseAmmount = 0.15f;
	private float sleepDelay = 1.0f;


	/// <summary>
	/// Cache behind rectTransform, fetched on first access.
	/// </summary>
	RectTransform m_rect;

	RectTransform rectTransform
	{
		get
		{
			if (m_rect == null) {
				m_rect = gameObject.GetComponent<RectTransform>();
			}
			return m_rect;
		}
	}

	/// <summary>
	/// Horizontal anchor edges, in viewport fractions, that a touch's x is scaled between.
	/// </summary>
	float boundLeft;
	float boundRight;
	
	public void Start() {

		sliderValue = minSliderPosition;

		if (highlightAnimation) {
			StartCoroutine (HighlightAnimation ());
		}
		sliderValue = minSliderPosition;
		boundLeft = rectTransform.anchorMin.x;
		boundRight = rectTransform.anchorMax.x;
		background.fillAmount = 1;
		// Sets both offsets above the resting place and eases them back to zero.
		startFallingAnimation();
	}

	public void OnEnable() {
		sliderValue = minSliderPosition;
	}

	bool m_isClicking = false;

	/// <summary>
	/// Any set other than true with a touch present goes to clickEnd, including true with no
	/// touches.
	/// </summary>
	bool isClicking {
		get {
			return m_isClicking;
		} set {
			m_isClicking = value;
			if ((value == true) && (Input.touchCount > 0)) {
				clickStart ();
			} else {
				clickEnd ();
			}
		}
	}

	Vector2 lastTouch;
	bool doFollowTouch = false;

	void clickStart() {
		StartCoroutine (followTouch ());
	}

	/// <summary>
	/// Records lastTouch every frame for clickEnd, but only remaps when the touch moved
	/// horizontally. Example: bounds 0.1 and 0.9 and a touch at viewport x 0.5 give (0.5-0.1)/0.8 =
	/// 0.5.
	/// </summary>
	IEnumerator followTouch() {

		doFollowTouch = true;
		while (doFollowTouch) {
			if (Input.touchCount > 0) {
				lastTouch = Input.touches [0].position;
				if (Input.GetTouch (0).deltaPosition.x != 0) {
					Vector2 touch = Camera.main.ScreenToViewportPoint (Input.GetTouch (0).position);
					sliderValue = Mathf.Clamp ((touch.x - boundLeft) / (boundRight - boundLeft), minSliderPosition, 1);
				}
			}
			yield return null;
		}
		yield return null;
	}

	void clickEnd() {
		doFollowTouch = false;
		Vector2 endTouch = Camera.main.ScreenToViewportPoint (lastTouch);
		// Accepts if either the current value or the last touch position, mapped the same way, is
		// above 0.35, so a quick flick counts even if the value lags.
		if ((sliderValue > acceptedTreeshold) || ((Mathf.Clamp ((endTouch.x - boundLeft) / (boundRight - boundLeft), minSliderPosition, 1)) > acceptedTreeshold)) {
			StartCoroutine (slideForward ());
		} else {
			StartCoroutine (slideBack ());
		}
	}

	float startingPosition;

	/// <summary>
	/// The do-while always takes at least one step, and the loop ends early if a new drag begins.
	/// </summary>
	IEnumerator slideBack() {
		startingPosition = sliderValue;
		do {
			// At 1/0.3 per second, going from 1 down to 0.25 takes about 0.225 s.
			sliderValue = Mathf.Clamp (sliderValue - Time.deltaTime / fullSlideDuration, minSliderPosition, 1);
			yield return null;
		} while ((!doFollowTouch) && (sliderValue > minSliderPosition));
		yield return null;
	}

	IEnumerator slideForward() {
		startingPosition = sliderValue;
		while ((!doFollowTouch) && (sliderValue < 0.9999)) {
			sliderValue = Mathf.Clamp (sliderValue + Time.deltaTime / fullSlideDuration, minSliderPosition, 1);
			yield return null;
		}
		// Runs even when a new drag cut the loop short.
		ButtonClick();
		yield return null;
	}

	float bigDelta;

	IEnumerator HighlightAnimation() {
		bigDelta = 0;
		yield return new WaitForSeconds (sleepDelay);
		bigDelta = 0;
		// Stops early once a press is registered.
		while ((bigDelta < animationDuration) && !isClicking) {
			bigDelta += Time.deltaTime;
			// Rises and falls once over 0.7 s. The peak is at 0.35 s: 0.25 + 0.15 * sin(pi/2) =
			// 0.4.
			float newV = minSliderPosition + 1 * increaseAmmount * Mathf.Max (0, Mathf.Sin (Mathf.PI * bigDelta / animationDuration));
			sliderValue = newV;
			yield return null;
		}
		sliderValue = minSliderPosition;
	}

	public void ButtonClick()
	{
		SpecialeffectsScript.PlayClickSound();
		// Point 70% of the way across the anchors. With anchors 0.1 to 0.9 it is 0.1 + 0.8 * 0.7 =
		// 0.66.
		float xPos = (rectTransform.anchorMax.x - rectTransform.anchorMin.x) * 0.7f + rectTransform.anchorMin.x;
		// Needs at least two cameras, since index 1 is read.
		float yPos = Camera.allCameras[1].WorldToScreenPoint(this.gameObject.transform.position).y / Screen.height;
		// A locked button still plays the sound but sends no stage click.
		if(state!=buttonState.Locked)
		{
			GUIScript.StageClick(stageNumber, new Vector2(xPos,yPos), this.gameObject);
		}

	}

	public float sliderValue {
		get {
			return 0;
		}
		set {
		}
	}


	public void updateClickState(bool clicking) {
		isClicking = clicking;
	}

	public void startFallingAnimation() {
		// Start height is 2% of the screen plus the container height scaled by the gap above the
		// bottom anchor.
		startPosition = (Screen.height *0.02f) + (1 - rectTransform.anchorMin.y)*MainMenu.Instance.containerHeightGet;

		rectTransform.offsetMax = new Vector2 (0, startPosition);
		rectTransform.offsetMin = new Vector2 (0, startPosition);

		// Lower stages wait longer and fall faster. Stage 3 waits 1 s and falls for 0.33 s. Stage
		// 0 has zero duration, so the loop is skipped and it snaps into place.
		StartCoroutine (fallingAnimation ( (10 - stageNumber)/7f, (stageNumber / 9f)));
	}

	float startPosition;

	IEnumerator fallingAnimation(float delay = 0f, float fallDuration = 0.4f) {
		float deltaTime = 0;
		float newPos = startPosition;
		yield return new WaitForSeconds (delay);

		while (deltaTime < fallDuration) {
			deltaTime += Time.deltaTime;
			newPos = AnimationFunctions.smoothLerpEnd (startPosition, 0f, deltaTime / fallDuration);

			rectTransform.offsetMax = new Vector2 (0, newPos);
			rectTransform.offsetMin = new Vector2 (0, newPos);
			yield return null;
		}
		// Pins the resting offsets exactly after the last eased step.
		rectTransform.offsetMax = Vector2.zero;
		rectTransform.offsetMin = Vector2.zero;
	}
	
	public void initButton(int stage) {
		stageNumber = stage;
		stageNumberText.text = stage.ToString ();
		buttonText.text = CampaignLevels.StagesTitle [stage];
		background.color = CampaignLevels.stageColor [stage];
		shadow.color = Colors.shadow;
		// Screen.height and 37 are both ints, so this divides as integers: 1920 gives 51.
		buttonText.fontSize = Mathf.RoundToInt (Screen.height / 37);
	}


	static float fillAnimationDuration = 0.5f;

	public void fillColorAnimation() {
		// Empties first so the coroutine can ease the fill from 0 back to 1.
		background.fillAmount = 0f;
		StartCoroutine (fillColorAnimationCoroutine());
	}

	IEnumerator fillColorAnimationCoroutine() {
		float bigDelta = 0;
		while (bigDelta < fillAnimationDuration) {
			bigDelta += Time.deltaTime;
			background.fillAmount = AnimationFunctions.smoothLerpEnd(0f, 1f, (bigDelta/fillAnimationDuration));
			yield return null;
		}
		background.fillAmount = 1;
	}

	public void setFillZero() {
		background.fillAmount = 0;
	}

	public void setFillFull() {
		background.fillAmount = 1;
	}

	public void setState(buttonState newState) {
		state = newState;
		switch (newState) {
		case buttonState.Highlight:
			background.color = CampaignLevels.stageColor [stageNumber];
			break;
		case buttonState.Locked:
			// Only Locked is grey; every other state shows the stage colour.
			background.color = Color.gray;
			break;
		case buttonState.Starred:
			background.color = CampaignLevels.stageColor [stageNumber];
			break;
		case buttonState.Unlocked:
			background.color = CampaignLevels.stageColor [stageNumber];
			break;
		
		}
	}

}
