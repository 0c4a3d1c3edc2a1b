/*
 * Draws numbered tutorial overlays into a UI container taken from InGameElements. drawTutorial
 * clears the previous overlay, shows or hides the container, then builds text, arrow images and a
 * moving hand for ids 1 to 12. Image anchors and hand points go through getPerfectPosition, which
 * squeezes x into a centred column 9/16 of the screen height wide. Text anchors are used as given.
 * The hand is animated by a single coroutine that waits for the grid to be idle and then loops
 * until it is stopped or the hand is cleared. Start must run before any drawing, because it sets
 * the instance, the column metrics and the container.
 */
using System;
using System.Collections;
using UnityEngine.UI;

public class Tutorials : UnityEngine.MonoBehaviour {

	/// <summary>
	/// This field initializer reads the screen width once. Start computes the same value again, for
	/// example 48 * 1440 / 1080 = 64.
	/// </summary>
	public float fontSize = 48 * UnityEngine.Screen.width / 1080f;

	private UnityEngine.GameObject tutorialContainer;

	public UnityEngine.Font tutorialFont;
	public UnityEngine.Sprite handImage;
	public UnityEngine.Sprite straightArrow;
	public UnityEngine.Sprite curveArrow;

	public static Tutorials _instance;

	public static Tutorials Instance {
		get {
			if (_instance == null) {
				// Start also assigns _instance. If Instance is used earlier and no Tutorials
				// object exists, indexing [0] throws.
				_instance = (Tutorials) UnityEngine.Resources.FindObjectsOfTypeAll(typeof(Tutorials))[0];
			}
			return _instance;
		}
	}


	/// <summary>
	/// One hand cycle is a 0.1 s pause, a 1 s move, a 0.1 s pause, then moveSleep / 2 = 2 s hidden,
	/// about 3.2 s in all.
	/// </summary>
	static float moveDuration = 1f;
	static float moveSleep = 4f;
	static float startEndSleep = 0.1f;

	static float usableWidth;
	static float startingWidthPosition;
	static float widthRatio;

	/// <summary>
	/// Screen.height * 9 / 16 uses integer division. On a 1080x1800 screen, 16200 / 16 gives 1012,
	/// so widthRatio is about 0.937 and startingWidthPosition about 0.031. On 1080x1920 the ratio
	/// is 1 and nothing moves.
	/// </summary>
	private static void initPerfectPosition() {
		usableWidth = UnityEngine.Screen.height * 9 / 16;
		widthRatio = usableWidth / UnityEngine.Screen.width;
		startingWidthPosition = (1f - widthRatio) / 2f;
	}

	/// <summary>
	/// Only x is remapped. With ratio 0.5 and start 0.25, x 0.2 becomes 0.35, and y passes through
	/// unchanged.
	/// </summary>
	public static UnityEngine.Vector2 getPerfectPosition(UnityEngine.Vector2 originalPosition) {
		return new UnityEngine.Vector2(startingWidthPosition + widthRatio * originalPosition.x, originalPosition.y);
	}

	public void Start() {
		_instance = this;
		initPerfectPosition();
		fontSize = 48 * UnityEngine.Screen.width / 1080f; //transform value to screen ratio
		// InGameElements.Instance must already hold its tutorialContainer when this Start runs.
		tutorialContainer = InGameElements.Instance.tutorialContainer;
	}

	/// <summary>
	/// Text and image corners are anchors from 0 to 1 within the container. The moving-hand points
	/// are fractions of the screen that createMovingHand turns into pixels.
	/// </summary>
	private static void drawTutorial1() {
		createText(new UnityEngine.Vector2(0.04108662f, 0.2f), new UnityEngine.Vector2(0.9281912f, 0.3f), "move this box to the right, to form a group of 3 or more", UnityEngine.TextAnchor.LowerLeft);
		createImage(new UnityEngine.Vector2(0.2039425f, 0.1508002f), new UnityEngine.Vector2(0.2668956f, 0.2026456f), Instance.curveArrow);
		createImage(new UnityEngine.Vector2(0.4580657f, 0.1212483f), new UnityEngine.Vector2(0.5342922f, 0.1888797f), Instance.straightArrow);
		createMovingHand(new UnityEngine.Vector2(0.3315508f, 0.075075075f), new UnityEngine.Vector2(0.49197862f, 0.075075075f));
	}

	private static void drawTutorial2() {
		createText(new UnityEngine.Vector2(0.1710724f, 0.3f), new UnityEngine.Vector2(0.9192113f, 0.4f), "move this box to the left and it will start falling", UnityEngine.TextAnchor.LowerRight);
		// A scale of (-1, 1, 1) mirrors the arrow horizontally, so it points the other way.
		createImage(new UnityEngine.Vector2(0.606541f, 0.239f), new UnityEngine.Vector2(0.6694941f, 0.2896009f), Instance.curveArrow, true, 
		            new UnityEngine.Vector3(-1f, 1f, 1f));
		createImage(new UnityEngine.Vector2(0.277141f, 0.195f), new UnityEngine.Vector2(0.3531151f, 0.2651172f), Instance.straightArrow, true, 
		            new UnityEngine.Vector3(-1f, 1f, 1f));
		createMovingHand(new UnityEngine.Vector2(0.46524063f, 0.14414415f), new UnityEngine.Vector2(0.27807486f, 0.14414415f));
	}

	private static void drawTutorial3() {
		createText(new UnityEngine.Vector2(0.04851479f, 0.27f), new UnityEngine.Vector2(0.931635f, 0.37f), "You can also move a box located under another box", UnityEngine.TextAnchor.LowerLeft);
		createImage(new UnityEngine.Vector2(0.3130803f, 0.1515983f), new UnityEngine.Vector2(0.406771f, 0.2145292f), Instance.curveArrow);
		createImage(new UnityEngine.Vector2(0.5822932f, 0.1212483f), new UnityEngine.Vector2(0.6628034f, 0.192488f), Instance.straightArrow);
		createMovingHand(new UnityEngine.Vector2(0.48128343f, 0.075075075f), new UnityEngine.Vector2(0.64171124f, 0.075075075f));
	}

	private static void drawTutorial4() {
		createText(new UnityEngine.Vector2(0.03616624f, 0.42f), new UnityEngine.Vector2(0.9f, 0.52f), "Your objective is to destroy all the boxes on the screen.", UnityEngine.TextAnchor.MiddleCenter);
	}

	private static void drawTutorial5() {
		createText(new UnityEngine.Vector2(0.03616624f, 0.62f), new UnityEngine.Vector2(0.9f, 0.72f), "You can always use a hint if you need help :)", UnityEngine.TextAnchor.UpperRight);
		// A scale of (-1, -1, 1) flips the arrow on both axes so it points up toward the top-right
		// area.
		createImage(new UnityEngine.Vector2(0.8094709f, 0.7340047f), new UnityEngine.Vector2(0.9247356f, 0.788747f), Instance.curveArrow, true,
		            new UnityEngine.Vector3(-1f, -1f, 1f));
	}

	private static void drawTutorial6() {
		createText(new UnityEngine.Vector2(0.1f, 0.6f), new UnityEngine.Vector2(0.9f, 0.7f), "current/minimun\nmoves", UnityEngine.TextAnchor.MiddleCenter);
		createText(new UnityEngine.Vector2(0.05f, 0.42f), new UnityEngine.Vector2(0.95f, 0.52f), "Some levels require more than one move to complete.", UnityEngine.TextAnchor.MiddleCenter);
		// The scale is passed explicitly only to reach the zRotation parameter. The arrow is
		// turned 90 degrees.
		createImage(new UnityEngine.Vector2(0.477834f, 0.690585f), new UnityEngine.Vector2(0.5540606f, 0.7582164f), Instance.straightArrow, true, UnityEngine.Vector3.one, 90f);
	}

	private static void drawTutorial7() {
		createText(new UnityEngine.Vector2(0.13f, 0.4f), new UnityEngine.Vector2(0.87f, 0.5f), "Boxes can be swapped between themselves", UnityEngine.TextAnchor.MiddleCenter);
		createMovingHand(new UnityEngine.Vector2(0.3315508f, 0.075075075f), new UnityEngine.Vector2(0.49197862f, 0.075075075f));
	}

	private static void drawTutorial8() {
		createText(new UnityEngine.Vector2(0.1670768f, 0.65f), new UnityEngine.Vector2(0.8670768f, 0.7f), "Previous best moves", UnityEngine.TextAnchor.UpperLeft);
		// The arrow is flipped vertically and then turned 45 degrees.
		createImage(new UnityEngine.Vector2(0.07357003f, 0.7001815f), new UnityEngine.Vector2(0.1365231f, 0.7507825f), Instance.curveArrow, true,
		            new UnityEngine.Vector3(1f, -1f, 1f), 45f);
	}

	private static void drawTutorial9() {
		createText(new UnityEngine.Vector2(0.05f, 0.4f), new UnityEngine.Vector2(0.95f, 0.5f), "Primary colors can be combined to create secondary colors", UnityEngine.TextAnchor.MiddleCenter);
		createMovingHand(new UnityEngine.Vector2(0.3315508f, 0.075075075f), new UnityEngine.Vector2(0.49197862f, 0.075075075f));
	}

	private static void drawTutorial10() {
		createText(new UnityEngine.Vector2(0.1292793f, 0.64f), new UnityEngine.Vector2(0.8774183f, 0.74f), "Touch the color chart for more details", UnityEngine.TextAnchor.UpperCenter);
		createImage(new UnityEngine.Vector2(0.6030596f, 0.7470995f), new UnityEngine.Vector2(0.8253312f, 0.9155351f), Instance.curveArrow, true,
		            new UnityEngine.Vector3(1f, -1f, 1f));
	}

	private static void drawTutorial11() {
		createText(new UnityEngine.Vector2(0.05f, 0.4f), new UnityEngine.Vector2(0.95f, 0.5f), "Primary colors don't combine with secondary colors", UnityEngine.TextAnchor.MiddleCenter);
	}

	private static void drawTutorial12() {
		createText(new UnityEngine.Vector2(0.05f, 0.55f), new UnityEngine.Vector2(0.95f, 0.65f), "Combining colors isn't always the best solution.", UnityEngine.TextAnchor.MiddleCenter);
	}

	/// <summary>
	/// Any id of 0 or more clears the overlay and shows the container. An id of 0 or above 12
	/// therefore leaves an empty visible container, while a negative id clears and hides it.
	/// hideHand runs after the clearing, so it stops the old hand coroutine but finds hand already
	/// null.
	/// </summary>
	public static void drawTutorial(int id) {
		if (id >= 0) {
			destroyAllElements();
			Instance.tutorialContainer.SetActive(true);
			hideHand();
		}
		else {
			destroyAllElements();
			Instance.tutorialContainer.SetActive(false);
		}

		if (id == 1) {
			drawTutorial1();
		}
		else if (id == 2) {
			drawTutorial2();
		}
		else if (id == 3) {
			drawTutorial3();
		}
		else if (id == 4) {
			drawTutorial4();
		}
		else if (id == 5) {
			drawTutorial5();
		}
		else if (id == 6) {
			drawTutorial6();
		}
		else if (id == 7) {
			drawTutorial7();
		}
		else if (id == 8) {
			drawTutorial8();
		}
		else if (id == 9) {
			drawTutorial9();
		}
		else if (id == 10) {
			drawTutorial10();
		}
		else if (id == 11) {
			drawTutorial11();
		}
		else if (id == 12) {
			drawTutorial12();
		}
	}

	/// <summary>
	/// Elements are only hidden here, not destroyed. The next drawTutorial call removes them.
	/// </summary>
	public static void hideTutorial() {
		hideHand();
		Instance.tutorialContainer.SetActive(false);
	}

	private static UnityEngine.RectTransform createText(UnityEngine.Vector2 anchorMin, UnityEngine.Vector2 anchorMax, string text, UnityEngine.TextAnchor align = UnityEngine.TextAnchor.LowerLeft) {
		UnityEngine.GameObject textObj = new UnityEngine.GameObject();
		// The RectTransform is added after parenting. Scale, position and both offsets are then
		// reset so the text exactly fills its anchor box.
		textObj.transform.parent = Instance.tutorialContainer.transform;

		UnityEngine.RectTransform trans = textObj.AddComponent<UnityEngine.RectTransform>();
		trans.anchorMin = anchorMin;
		trans.anchorMax = anchorMax;

		UnityEngine.UI.Text txt = textObj.AddComponent<UnityEngine.UI.Text>();
		txt.font = Instance.tutorialFont;
		txt.color = Colors.red;
		// Best fit resizes the text between 1 and 100 to fit the box. The fontSize field is not
		// used here.
		txt.resizeTextForBestFit = true;
		txt.resizeTextMinSize = 1;
		txt.resizeTextMaxSize = 100;
		txt.text = text;
		txt.alignment = align;

		trans.localScale = UnityEngine.Vector3.one;
		trans.position = UnityEngine.Vector3.zero;
		trans.offsetMax = trans.offsetMin = UnityEngine.Vector2.zero;
		return trans;
	}

	private static UnityEngine.RectTransform createImage(UnityEngine.Vector2 anchorMin, UnityEngine.Vector2 anchorMax, UnityEngine.Sprite sprite, bool proportional = true,
	                                                     UnityEngine.Vector3 scale = default(UnityEngine.Vector3), float zRotation = 0) {
		// default(Vector3) is the zero vector, so a zero scale cannot be requested and always
		// becomes one. Callers that pass nothing get an unscaled image.
		if(scale == default(UnityEngine.Vector3)) {
			scale = UnityEngine.Vector3.one;
		}

		UnityEngine.GameObject imageObj = new UnityEngine.GameObject();
		imageObj.transform.parent = Instance.tutorialContainer.transform;

		UnityEngine.RectTransform trans = imageObj.AddComponent<UnityEngine.RectTransform>();
		trans.anchorMin = getPerfectPosition(anchorMin);
		trans.anchorMax = getPerfectPosition(anchorMax);

		UnityEngine.UI.Image img = imageObj.AddComponent<UnityEngine.UI.Image>();
		img.sprite = sprite;
		img.preserveAspect = proportional;

		trans.localScale = scale;
		trans.position = UnityEngine.Vector3.zero;
		trans.offsetMax = trans.offsetMin = UnityEngine.Vector2.zero;
		// The rotation about z is applied after the anchors and offsets are set.
		trans.Rotate(new UnityEngine.Vector3(0,0,zRotation));
		return trans;
	}

	/// <summary>
	/// Both points are scaled from screen fractions to pixels, then remapped. Later they are
	/// written to both offsetMin and offsetMax, which moves the hand's anchored box by that amount
	/// without resizing it.
	/// </summary>
	public static void createMovingHand(UnityEngine.Vector2 from, UnityEngine.Vector2 to) {
		Instance.tutorialContainer.SetActive(true);
		from.x *= UnityEngine.Screen.width;
		from.y *= UnityEngine.Screen.height;
		from = getPerfectPosition(from);
		to.x *= UnityEngine.Screen.width;
		to.y *= UnityEngine.Screen.height;
		to = getPerfectPosition(to);

		// An existing hand is reused. After destroyAllElements or a hideHand that ran to the end,
		// hand is null and a new one is built.
		if (hand == null) {
			createHand();
		}

		// Stopping all coroutines first means only one moveHand loop runs at a time.
		Instance.StopAllCoroutines();
		Instance.StartCoroutine(Instance.moveHand(from, to));
	}

	IEnumerator moveHand(UnityEngine.Vector2 from, UnityEngine.Vector2 to) {
		//wait until the grid is idle
		while (GridScript.Instance.isMovingAutomatically || GridScript.isBoxActive()) {
			yield return new UnityEngine.WaitForSeconds(0.1f);
		}

		animateHand = true;
		// An offset of -1000 pixels keeps the hand off screen between cycles.
		UnityEngine.Vector2 hiddenPos = new UnityEngine.Vector2(-1000f, -1000f);

		// hand is checked after each wait, because destroyAllElements or hideHand can set it to
		// null while the coroutine is suspended.
		while (animateHand && hand != null) {
			//animate hand
			float u_time = 0.0f;
			hand.offsetMin = hand.offsetMax = from;

			yield return new UnityEngine.WaitForSeconds(startEndSleep);

			while (u_time < moveDuration && hand != null) {
				// The progress runs from 0 to 1 over moveDuration. For example, 0.5 s into the
				// move it is 0.5.
				hand.offsetMin = hand.offsetMax = AnimationFunctions.smoothLerpBoth(from, to, u_time / moveDuration);

				yield return null;

				u_time = u_time + UnityEngine.Time.deltaTime;
			}

			if (hand == null) {
				break;
			}

			hand.offsetMin = hand.offsetMax = to;

			yield return new UnityEngine.WaitForSeconds(startEndSleep);

			if (hand == null) {
				break;
			}

			//move hand out of sight
			hand.offsetMin = hand.offsetMax = hiddenPos;

			yield return new UnityEngine.WaitForSeconds(moveSleep / 2f);
		}
		//Hide hand
		if (hand != null) {
			// An offset of the full screen size pushes the hand past the top-right corner.
			hand.offsetMin = hand.offsetMax = new UnityEngine.Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
		}
	}

	static void createHand() {
		hand = createImage(new UnityEngine.Vector2(0, 0), new UnityEngine.Vector2(0.106481485f, 0.091145836f), Instance.handImage);
	}


	public static void hideHand() {
		Instance.StopAllCoroutines();

		// If the animation never started, the coroutines are stopped but the hand reference is
		// kept, so a later createMovingHand reuses it.
		if (!animateHand) {
			return;
		}

		animateHand = false;

		//Hide hand
		if (hand != null) {
			hand.offsetMin = hand.offsetMax = new UnityEngine.Vector2(UnityEngine.Screen.width, UnityEngine.Screen.height);
		}

		hand = null;
	}

	static UnityEngine.RectTransform hand;
	static bool animateHand = false;

	/// <summary>
	/// Unity destroys objects at the end of the frame, so the children can be destroyed while
	/// iterating. hand is cleared because it is one of those children.
	/// </summary>
	static void destroyAllElements() {
		foreach (UnityEngine.Transform child in Instance.tutorialContainer.transform) {
			UnityEngine.Object.Destroy(child.gameObject);
		}
		hand = null;
	}
}
