/*
 * Builds and animates a shop panel that lists six purchase buttons. Init turns the object on just
 * long enough to lay out the buttons once, then hides it again. Show turns it back on and slides
 * it up from below the screen, and it can push a footer of the current menu upward at the same
 * pace. Hide runs the reverse slide and turns the panel off when it ends. Button positions come
 * from fixed ratios of the screen height, stored as anchor fractions of a scrollable content
 * container, and updateButtonsColor later recolors the buttons by array index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class ShopMenu : MonoBehaviour {
    private static ShopMenu _instance;

    /// <summary>
    /// Resolved lazily with Resources.FindObjectsOfTypeAll, which also returns inactive objects, so
    /// the panel is found while hidden; the first match is used, and the indexing throws if no
    /// ShopMenu exists.
    /// </summary>
    public static ShopMenu Instance {
        get {
            if (_instance == null)
                _instance = (ShopMenu) Resources.FindObjectsOfTypeAll(typeof (ShopMenu))[0];

            return _instance;
        }
    }

    public GameObject buttonsContainer;
    public GameObject prefabShopButton;
    public GameObject textContainer;
    public GameObject header;
    public Image background;
    public Image scrollViewBackground;
    public Image[] shadows;

    /// <summary>
    /// Used for both the slide-in and the slide-out, in seconds.
    /// </summary>
    private static float bottomSlideInAnimationDuration = 0.6f;
    private RectTransform mMainRectContainer;

    private RectTransform mainRectContainer {
        get {
            if (mMainRectContainer == null) {
                mMainRectContainer = Instance.gameObject.GetComponent<RectTransform>();
            }
            return mMainRectContainer;
        }
    }

    private RectTransform mHeaderRect;
    private RectTransform headerRect {
        get {
            if (mHeaderRect == null) {
                mHeaderRect = header.GetComponent<RectTransform>();
            }
            return mHeaderRect;
        }
    }

    public static GameObject Menu() {
        return Instance.gameObject;
    }

    public void Start() {
    }

    private bool inited = false;
    /// <summary>
    /// Activating before initButtons and deactivating after leaves the panel hidden with its
    /// buttons already built; the inited flag makes repeat calls return at once.
    /// </summary>
    public static void Init() {
        if (Instance.inited) {
            return;
        }
        Instance.inited = true;
        Instance.gameObject.SetActive(true);

        Instance.initButtons();

        Instance.gameObject.SetActive(false);
    }

    /// <summary>
    /// slideWithParam names an element to slide along with the panel; when it is null,
    /// GUIScript.activeMenu picks the main or stage menu footer, and for any other menu nothing
    /// moves with it. StopAllCoroutines cancels a running slide-out, which would otherwise
    /// deactivate the panel mid-show.
    /// </summary>
    public static void Show(GameObject slideWithParam = null) {
        Instance.gameObject.SetActive(true);
        GUIScript.Instance.mainCanvas.SetActive(true);
        Instance.gameObject.SetActive(true);
        Instance.StopAllCoroutines();
        Instance.initButtons();

        RectTransform slideWith = null;
        if (slideWithParam != null) {
            slideWith = slideWithParam.GetComponent<RectTransform>();
        }

        if (slideWithParam == null) {
            if (GUIScript.activeMenu == GUIScript.Menus.MainMenu) {
                slideWith = MainMenu.Instance.footer.GetComponent<RectTransform>();
            }
            else if (GUIScript.activeMenu == GUIScript.Menus.StageMenu) {
                slideWith = StageMenu.Instance.footerContainer.GetComponent<RectTransform>();
            }
        }

        Instance.bottomSlideInAnimate(slideWith);
    }

    public static void Hide() {
        bottomSlideOutAnimate();
    }

    private void bottomSlideInAnimate(RectTransform slideWith) {
        // Puts the panel one screen height below its resting place and moves the header up by 1.5
        // screen heights before the coroutine's first frame.
        mainRectContainer.offsetMax = mainRectContainer.offsetMin = new Vector2(0, -Screen.height);
        headerRect.offsetMax = headerRect.offsetMin = new Vector2(0, Screen.height * 1.5f);
        StartCoroutine(bottomSlideInAnimationCoroutine(slideWith));
        // Remembered so Hide can return the same element when the panel slides out.
        lastSlideWith = slideWith;
    }

    private RectTransform lastSlideWith = null;
    /// <summary>
    /// Static state shared by both slide coroutines, which is why each start is preceded by
    /// StopAllCoroutines.
    /// </summary>
    private static float startPosition, desiredPosition, deltaMare, pos, topDesiredPosition, topStartPosition;

    private IEnumerator bottomSlideInAnimationCoroutine(RectTransform slideWith) {
        startPosition = -Screen.height;
        topDesiredPosition = pos = deltaMare = desiredPosition = 0;
        // Header height in pixels from its anchor span, e.g. a 0.1 span on a 1920-pixel screen
        // gives 192; this local, not the static field, feeds the lerp below.
        float topStartPosition = Screen.height * (headerRect.anchorMax.y - headerRect.anchorMin.y);

        yield return null;

        while (deltaMare <= bottomSlideInAnimationDuration) {
            // smoothLerpEnd moves pos from -Screen.height to 0 as deltaMare/0.6 goes from 0 to 1.
            pos = AnimationFunctions.smoothLerpEnd(startPosition, desiredPosition, deltaMare / bottomSlideInAnimationDuration);
            mainRectContainer.offsetMin = mainRectContainer.offsetMax = new Vector2(0, pos);
            // The header offset is -pos plus a lerp from its pixel height to 0; at the start, with
            // pos = -1920 and a 192-pixel header, that is 1920 + 192 = 2112.
            headerRect.offsetMin = headerRect.offsetMax = new Vector2(0, -pos + AnimationFunctions.smoothLerpEnd(topStartPosition, topDesiredPosition, deltaMare / bottomSlideInAnimationDuration));
            if (slideWith != null) {
                // pos - startPosition runs from 0 to Screen.height, lifting the companion element
                // by one screen height as the panel rises.
                slideWith.offsetMin = slideWith.offsetMax = new Vector2(0, pos - startPosition);
            }
            deltaMare += Time.deltaTime;
            yield return null;
        }

        // Pins the final positions, because the last loop step uses a fraction of at most 1, not
        // necessarily exactly 1.
        mainRectContainer.offsetMin = mainRectContainer.offsetMax = Vector2.zero;
        headerRect.offsetMin = headerRect.offsetMax = new Vector2(0, topDesiredPosition);
    }

    private static void bottomSlideOutAnimate() {
        Instance.StopAllCoroutines();
        Instance.StartCoroutine(Instance.bottomSlideOutAnimationCoroutine(Instance.lastSlideWith));
    }

    private IEnumerator bottomSlideOutAnimationCoroutine(RectTransform slideWith) {
        // Starts from the panel's current offset, so a slide-out that interrupts a slide-in
        // continues from where it stopped.
        startPosition = mainRectContainer.offsetMax.y;
        desiredPosition = -Screen.height;
        topStartPosition = 0;
        pos = 0;
        topDesiredPosition = Screen.height * (headerRect.anchorMax.y - headerRect.anchorMin.y);
        deltaMare = 0;

        while (deltaMare <= bottomSlideInAnimationDuration) {
            pos = AnimationFunctions.smoothLerpEnd(startPosition, desiredPosition, deltaMare / bottomSlideInAnimationDuration);
            mainRectContainer.offsetMin = mainRectContainer.offsetMax = new Vector2(0, pos);
            headerRect.offsetMin = headerRect.offsetMax = new Vector2(0, -pos + AnimationFunctions.smoothLerpEnd(topStartPosition, topDesiredPosition, deltaMare / bottomSlideInAnimationDuration));
            if (slideWith != null) {
                // For a fully shown panel, pos - desiredPosition goes from Screen.height back to
                // 0, returning the companion element to its place.
                slideWith.offsetMin = slideWith.offsetMax = new Vector2(0, pos - desiredPosition);
            }
            deltaMare += Time.deltaTime;
            yield return null;
        }

        mainRectContainer.offsetMin = mainRectContainer.offsetMax = new Vector2(0, desiredPosition);
        headerRect.offsetMin = headerRect.offsetMax = Vector2.zero;
        if (slideWith != null) {
            slideWith.offsetMin = slideWith.offsetMax = Vector2.zero;
        }
        // Deactivation happens only after the animation ends; a Show in between stops this
        // coroutine and leaves the panel active.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Static, so the buttons are built once for the whole run; later calls, including the one in
    /// every Show, return immediately.
    /// </summary>
    private static bool buttonsInited = false;
    public void initButtons() {
        const int buttonCount = 6;

        if (buttonsInited) return;
        buttonsInited = true;

        curBtn = 0;

        float buttonHeight = Screen.height * buttonHeightToScreenRatio;
        float buttonDistance = Screen.height * buttonDistanceToScreenRatio;
        float textHeight = Screen.height * textHeightToScreenRatio;

        // Total content height in pixels: top and bottom padding, the text block, six buttons each
        // with its gap, and one more gap. On a 1920-pixel screen this is 140 + 60 + 6 × 250 + 100
        // = 1800, giving containerRatio 0.9375.
        float containerHeight = (buttonStartDistanceToScreenRatio + buttonEndDistanceToScreenRation) * Screen.height + textHeight + (buttonHeight + buttonDistance) * buttonCount + buttonDistance;
        float containerRatio = containerHeight / Screen.height;
        containerHeightGet = containerHeight;

        scrollViewRect = buttonsContainer.transform.parent.GetComponent<RectTransform>();
        // Removes only children that carry a ShopButton; other children, such as the text block,
        // stay.
        foreach (Transform item in buttonsContainer.transform) {
            if (item.GetComponent<ShopButton>() != null) {
                Destroy(item.gameObject);
            }
        }
        rectContainer = buttonsContainer.GetComponent<RectTransform>();
        // sizeDelta is measured against the anchor span, so when the container's anchors span the
        // whole scroll view, subtracting the view's height makes it containerHeight pixels tall.
        rectContainer.sizeDelta = new Vector2(rectContainer.sizeDelta.x, containerHeight - Screen.height * (scrollViewRect.anchorMax.y - scrollViewRect.anchorMin.y));
        // Shifting both offsets by -offsetMax keeps the height and puts the container's top edge
        // at its anchor, so scrolling starts at the top.
        rectContainer.offsetMin -= rectContainer.offsetMax;
        rectContainer.offsetMax = Vector2.zero;

        // Index 0 stays empty because insertButton pre-increments curBtn, so the six buttons
        // occupy indices 1 to 6.
        butoane = new GameObject[20];

        // Positions are fractions of the container's height, measured down from the top (1). In
        // the 1920-pixel example, half of the 130-pixel top padding puts the text top at 1 -
        // 65/1800 ≈ 0.964; after the 60-pixel text and another 65 pixels, the first button's top
        // is at 1 - 190/1800 ≈ 0.894.
        currentPos = 1 - buttonStartDistanceToScreenRatio * 2f / 4f / containerRatio;
        RectTransform rectText = textContainer.GetComponent<RectTransform>();
        rectText.anchorMin = new Vector2(marginDistance, currentPos - textHeightToScreenRatio / containerRatio);
        rectText.anchorMax = new Vector2(1 - marginDistance, currentPos);
        currentPos -= (buttonStartDistanceToScreenRatio * 2f / 4f + textHeightToScreenRatio) / containerRatio;

        insertButton(containerRatio, "20 Hints pack", "USD 1.99", Colors.yellow, true, "20hints");
        insertButton(containerRatio, "10 Hints pack", "USD 1.49", Colors.yellow, false, "10hints");
        insertButton(containerRatio, "5 hints pack", "USD 0.99", Colors.yellow, false, "5hints");
        insertButton(containerRatio, "10 Skips pack", "USD 1.99", Colors.green, true, "10skips");
        insertButton(containerRatio, "5 Skips pack", "USD 1.49", Colors.green, true, "5skips");
        insertButton(containerRatio, "3 Skips pack", "USD 0.99", Colors.green, false, "3skips");
    }

    /// <summary>
    /// Indices 1 to 6 follow the insertion order in initButtons: three hint packs, then three skip
    /// packs. initButtons must have run first, or butoane is null.
    /// </summary>
    public static void updateButtonsColor() {
        Instance.butoane[1].GetComponent<ShopButton>().setBgColor(Colors.yellow);
        Instance.butoane[2].GetComponent<ShopButton>().setBgColor(Colors.yellow);
        Instance.butoane[3].GetComponent<ShopButton>().setBgColor(Colors.yellow);
        Instance.butoane[4].GetComponent<ShopButton>().setBgColor(Colors.green);
        Instance.butoane[5].GetComponent<ShopButton>().setBgColor(Colors.green);
        Instance.butoane[6].GetComponent<ShopButton>().setBgColor(Colors.green);
        Instance.header.transform.Find("Back").GetComponent<Image>().color = Colors.red;
        Instance.background.color = Colors.background;
        Instance.scrollViewBackground.color = Colors.background;
        foreach (Image shadow in Instance.shadows) {
            shadow.color = Colors.shadow;
        }
    }

    private GameObject[] butoane;
    private int curBtn;
    private float currentPos;
    /// <summary>
    /// Pixel sizes divided by 480*16; multiplying by Screen.height turns them back into pixels.
    /// marginDistance is a horizontal anchor inset applied to each side.
    /// </summary>
    private float buttonHeightToScreenRatio = 600f/(480*16), buttonDistanceToScreenRatio = 400f/(480*16), 
                  buttonStartDistanceToScreenRatio = 520f/(480*16), buttonEndDistanceToScreenRation = 40f/(480*16), marginDistance = 45f/486f, textHeightToScreenRatio = 240f/(480*16),
                  containerHeightGet = -1;
    private RectTransform scrollViewRect, rectContainer;

    /// <summary>
    /// Places one button with its top at currentPos, then lowers currentPos by one button plus one
    /// gap; in the 1920-pixel example each step is 250/1800 ≈ 0.139.
    /// </summary>
    private void insertButton(float containerRatio, string text, string price, Color bgColor, bool bestOffer, string itemId) {
        Vector2 anchorMin = new Vector2(marginDistance, currentPos - buttonHeightToScreenRatio / containerRatio);
        Vector2 anchorMax = new Vector2(1 - marginDistance, currentPos);

        GameObject currentButton = Instantiate(prefabShopButton);

        RectTransform rectTransform = currentButton.GetComponent<RectTransform>();
        butoane[++curBtn] = currentButton;
        // Assigning transform.parent keeps the world position, rotation and scale, so the local
        // position, offsets and scale are reset afterwards to make the button fill its anchor box.
        currentButton.transform.parent = buttonsContainer.transform;
        rectTransform.anchorMin = anchorMin;
        rectTransform.anchorMax = anchorMax;
        rectTransform.localPosition = Vector3.zero;
        rectTransform.offsetMin = Vector2.zero;
        rectTransform.offsetMax = Vector2.zero;
        rectTransform.localScale = Vector3.one;
        currentPos = currentPos - (buttonHeightToScreenRatio + buttonDistanceToScreenRatio) / containerRatio;

        ShopButton shopButton = currentButton.GetComponent<ShopButton>();
        shopButton.setText(text);
        shopButton.setPriceText(price);
        shopButton.setBgColor(bgColor);
        shopButton.toggleBestValue(bestOffer);
        shopButton.setGoogleItemId(itemId);
    }
}
