/*
 * Runs a stage button built on a UI Slider, whose value follows the first touch's horizontal
 * position while pressed. On release it either eases forward to full and reports a stage click, or
 * eases back to its minimum. updateClickState switches isClicking, which starts followTouch or
 * calls clickEnd. The doFollowTouch flag stops a running slide once a new drag begins. Start takes
 * the anchor bounds from the slider's RectTransform, so touch mapping depends on Start having run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SlideButtonScript : MonoBehaviour
{


	public string buttonName;
	public int stageNumber;
	public Image background;
	public Text buttonText;
	public Text stageNumberText;
	public bool highlightAnimation;

	public float minSliderPosition = 0.25f;
	private float acceptedTreeshold = 0.35f;
	private float fullSlideDuration = 0.3f;
	private float animationDuration = 0.7f;
	private float increaseAmmount = 0.15f;
	private float sleepDelay = 1.0f;
	RectTransform rectTransform;
	float boundLeft;
	float boundRight;
	UnityEngine.UI.Slider m_slider;
	
	public void Start() {
		sliderValue = minSliderPosition;
		if (highlightAnimation) {
			StartCoroutine (HighlightAnimation ());
		}
		sliderValue = minSliderPosition;
		// Horizontal anchor edges of this object, used to scale a touch's viewport x into slider
		// range.
		rectTransform = slider.GetComponent<RectTransform> ();
		boundLeft = rectTransform.anchorMin.x;
		boundRight = rectTransform.anchorMax.x;
	}

	public void OnEnable() {
		sliderValue = minSliderPosition;
	}

	/// <summary>
	/// Fetched once from this object and reused.
	/// </summary>
	Slider slider {
		get {
			if (m_slider == null) {
				m_slider = gameObject.GetComponent<UnityEngine.UI.Slider> ();
			}
			return m_slider;
		}
	}

	bool m_isClicking = false;

	bool isClicking {
		get {
			return m_isClicking;
		} set {
			m_isClicking = value;
			// Any update that is not a press with a touch present ends the drag.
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

	IEnumerator followTouch() {

		doFollowTouch = true;
		while (doFollowTouch) {
			if (Input.touchCount > 0) {
				lastTouch = Input.touches [0].position;
				// Only horizontal motion changes the value; lastTouch is still stored each frame
				// for clickEnd.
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
		// Succeeds if the value or the final touch position, scaled between the bounds, exceeds
		// 0.35.
		if ((sliderValue > acceptedTreeshold) || ((Mathf.Clamp ((endTouch.x - boundLeft) / (boundRight - boundLeft), minSliderPosition, 1)) > acceptedTreeshold)) {
			StartCoroutine (slideForward ());
		} else {
			StartCoroutine (slideBack ());
		}
	}

	float startingPosition;

	IEnumerator slideBack() {
		startingPosition = sliderValue;
		do {
			// Drops 1/0.3 per second, always taking at least one step.
			sliderValue = Mathf.Clamp (sliderValue - Time.deltaTime / fullSlideDuration, minSliderPosition, 1);
			yield return null;
		} while ((!doFollowTouch) && (sliderValue > minSliderPosition));
		yield return null;
	}

	IEnumerator slideForward() {
		startingPosition = sliderValue;
		// The value is clamped to 1, so it stops once it reaches at least 0.9999, unless a new
		// drag interrupts.
		while ((!doFollowTouch) && (sliderValue < 0.9999)) {
			sliderValue = Mathf.Clamp (sliderValue + Time.deltaTime / fullSlideDuration, minSliderPosition, 1);
			yield return null;
		}
		ButtonClick();
		yield return null;
	}

	float bigDelta;
	
	IEnumerator HighlightAnimation() {
		bigDelta = 0;
		yield return new WaitForSeconds (sleepDelay);
		bigDelta = 0;
		while ((bigDelta < animationDuration) && !isClicking) {
			bigDelta += Time.deltaTime;
			// Scales the bump by the slider's maxValue. With maxValue 1 it peaks at 0.4 halfway
			// through the 0.7 s.
			float newV = minSliderPosition + slider.maxValue * increaseAmmount * Mathf.Max (0, Mathf.Sin (Mathf.PI * bigDelta / animationDuration));
			sliderValue = newV;
			yield return null;
		}
		sliderValue = minSliderPosition;
	}

	public void ButtonClick()
	{
		// Reports the right anchor edge and the vertical middle of the anchors. Unlike the locked
		// check in the other variant, this always sends the click.
		float xPos = rectTransform.anchorMax.x;
		float yPos = (rectTransform.anchorMin.y + rectTransform.anchorMax.y) / 2;
		GUIScript.StageClick(stageNumber, new Vector2(xPos,yPos), this.gameObject);
		SpecialeffectsScript.PlayClickSound();
	}

	public float sliderValue {
		get {
			return slider.value;
		}
		set {
			slider.value = value; 
		}
	}


	public void updateClickState(bool clicking) {
		isClicking = clicking;
	}

	public void initButton(int stage) {
		stageNumber = stage;
		stageNumberText.text = stage.ToString ();
		buttonText.text = CampaignLevels.StagesTitle [stage];
		background.color = CampaignLevels.stageColor [stage];
		// Integer division, so a 1080-pixel-high screen gives 29.
		buttonText.fontSize = Mathf.RoundToInt (Screen.height / 37);
	}
	
}
