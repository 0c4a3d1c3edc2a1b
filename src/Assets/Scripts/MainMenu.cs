/*
 * Builds the scrolling list of campaign stage buttons and keeps their lock, star and highlight
 * states in step with saved progress. Start creates the buttons from screen-height ratios, then
 * scrolls to the furthest unlocked stage; later scroll code depends on the sizes and container set
 * up in initButtons. Stages unlocked during play are queued with unlockOnNextShow, which empties
 * their fill. TryAnimateUnlock later animates those fills and clears the queue. Scroll changes
 * also move the header at half speed until it is out of view.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    private static MainMenu _instance;

    public GameObject buttonsContainer;
    public GameObject prefabSlideButton;
    public GameObject header, footer;
    public Image background, footerBackground;
    private RectTransform headerRect;
    private RectTransform scrollViewRect;
    private RectTransform rectContainer;
    public float containerHeightGet;

    /// <summary>
    /// Indexed by stage number; element 0 is never filled, so stages 1..stagesToShow map directly.
    /// </summary>
    GameObject[] butoane;

    private float buttonHeightToScreenRatio = 0.103125f, buttonDistanceToScreenRatio = 0.0796875f;
    private float buttonStartDistanceToScreenRatio = 0.07447917f, buttonEndDistanceToScreenRation = 0.104166664f, buttonHeightPlusSpace;
    private float marginDistance = 0.09259259f;

    /// <summary>
    /// Static, so queued unlocks survive even when no menu instance has handled them yet.
    /// </summary>
    private static List<int> stagesToUnlock = null;

    private float headerHeight;
    private bool zeroHeight = false;
        

    public static MainMenu Instance
    {
        get
        {
            if (_instance == null)
            {
                // FindObjectsOfTypeAll includes inactive objects; with no MainMenu at all, [0]
                // throws.
                _instance = (MainMenu)Resources.FindObjectsOfTypeAll(typeof(MainMenu))[0];
            }

            return MainMenu._instance;
        }
    }

    public static GameObject Menu()
    {
        return Instance.gameObject;
    }

    public void SettingsClick()
    {
        SpecialeffectsScript.PlayClickSound();        
        SettingsMenu.Show();
        GUIScript.activeMenu = GUIScript.Menus.SettingsMenu;
    }

    public  void GooglePlayGamesClick()
    {          
        SpecialeffectsScript.PlayClickSound();

        if (GooglePlayServicies.loggedIn)
        {
            GooglePlayServicies.ShowLeaderboard();
        }
        else
        {
            GooglePlayServicies.Login(true);
        }
    }

    public void AchievmentsClick()
    {
        GooglePlayServicies.ShowAchievments();        
        SpecialeffectsScript.PlayClickSound();
    }

    public void ShopClick()
    {        
        GUIScript.ShowShop();
        SpecialeffectsScript.PlayClickSound();
    }

    // Use this for initialization
    public void Start()
    {
        _instance = this;
        this.headerRect = header.GetComponent<RectTransform>();
        // initButtons must come first because scrollToLastAvailableStage reads rectContainer and
        // buttonHeightPlusSpace, which it sets.
        this.initButtons();                
        scrollToLastAvailableStage();

    }

    public static void UpdateColors()
    {
        Instance.background.color = Colors.background;
        Instance.footerBackground.color = Colors.background;
    }

    public static void Show()
    {
        Instance.gameObject.SetActive(true);
        Instance.UpdateStageButtons();
    }

    public static void Hide()
    {
        Instance.gameObject.SetActive(false);
    }

    public void initButtons()
    {
        buttonHeightPlusSpace = (buttonHeightToScreenRatio + buttonDistanceToScreenRatio) * Screen.height;
        float buttonHeight = Screen.height * buttonHeightToScreenRatio;
        float buttonDistance = Screen.height * buttonDistanceToScreenRatio;
        // Example with a 1000 px screen and 10 stages: 178.6 px of top and bottom padding plus 10
        // × 182.8 px per button gives about 2006.7 px, a ratio of about 2.007.
        float containerHeight = ((buttonStartDistanceToScreenRatio + buttonEndDistanceToScreenRation) * Screen.height) + (buttonHeight + buttonDistance) * CampaignLevels.stagesToShow;
        float containerHeightRatio = containerHeight / Screen.height;
        this.containerHeightGet = containerHeight;

        // Button anchors are fractions of the container, so screen ratios are scaled by
        // containerHeightRatio; in the example this starts the first button at about 0.851.
        float currDistance = 1 - buttonStartDistanceToScreenRatio * containerHeightRatio;


        scrollViewRect = buttonsContainer.transform.parent.GetComponent<RectTransform>();

        foreach (Transform child in buttonsContainer.transform)
        {
            Destroy(child.gameObject);
        }


        rectContainer = buttonsContainer.GetComponent<RectTransform>();
        // The height is reduced by the viewport's height (scroll view anchor span times screen
        // height), so this is the extra height beyond the viewport.
        rectContainer.sizeDelta = new Vector2(rectContainer.sizeDelta.x, containerHeight - Screen.height * (scrollViewRect.anchorMax.y - scrollViewRect.anchorMin.y));
        // Moves all of the extra height to the bottom edge, keeping the size unchanged while
        // pinning the top to the anchors.
        rectContainer.offsetMin -= rectContainer.offsetMax;
        rectContainer.offsetMax = Vector2.zero;

        
        butoane = new GameObject[CampaignLevels.stagesToShow + 1];

        int j = 1;
        for (int i = 1; i <= CampaignLevels.stagesToShow; i++)        
        {            

            GameObject btn = GameObject.Instantiate(prefabSlideButton);
            RectTransform rect = btn.GetComponent<RectTransform>();                        
            
            butoane[i] = btn;

            btn.transform.SetParent(buttonsContainer.transform);
            // In the example each button spans 0.103125 / 2.007 ≈ 0.051 of the container, and the
            // next one starts about 0.091 lower.
            rect.anchorMin = new Vector2(marginDistance, currDistance - (buttonHeightToScreenRatio / containerHeightRatio));
            rect.anchorMax = new Vector2(1 - marginDistance, currDistance);
            currDistance -= (buttonHeightToScreenRatio + buttonDistanceToScreenRatio) / containerHeightRatio;
            rect.localPosition = Vector3.zero;
            rect.offsetMin = Vector2.zero;
            rect.offsetMax = Vector2.zero;
            rect.localScale = Vector3.one;

            SlideButtonNoSlider slide = btn.GetComponent<SlideButtonNoSlider>();            
            slide.initButton(i);

            // Debug mode treats every stage as unlocked.
            if (!UserDataScript.GameData.CampaignStageUnlocked[i] && !UserDataScript.is_debug)
            {
                slide.setState(SlideButtonNoSlider.buttonState.Locked);                
            }
            else
            {
                // j ends as the highest unlocked stage.
                j = i;

                // Stages waiting in the unlock queue keep an empty fill so TryAnimateUnlock can
                // animate it later.
                if(stagesToUnlock == null || !stagesToUnlock.Contains(i))
                    slide.setFillFull();

                if (UserDataScript.IsCampaignStageStarred(i))
                {
                    slide.setState(SlideButtonNoSlider.buttonState.Starred); 
                }
                else
                {
                    slide.setState(SlideButtonNoSlider.buttonState.Unlocked);
                }
            }
        }

        

        positionToButton(j);

    }

    public static void positionToButton(int btn)
    {

    }

    public void UpdateStageButtons()
    {

        for (int i = 1; i <= CampaignLevels.stagesToShow; i++)
        {
            if (butoane == null || butoane[i] == null)
                continue;

            SlideButtonNoSlider slide = butoane[i].GetComponent<SlideButtonNoSlider>();
            slide.initButton(i);

            // Checks run in priority order. Example: stages 1–3 unlocked, 4 locked, none starred
            // gives Unlocked, Unlocked, Highlight, Locked.
            if (i > CampaignLevels.availableStages)
            {
                slide.setState(SlideButtonNoSlider.buttonState.Locked);
            }
            else if (!UserDataScript.GameData.CampaignStageUnlocked[i] && !UserDataScript.is_debug)
            {
                slide.setState(SlideButtonNoSlider.buttonState.Locked);                
            }
            else if (UserDataScript.IsCampaignStageStarred(i))
            {
                slide.setState(SlideButtonNoSlider.buttonState.Starred);                
            }
            else if (i + 1 > CampaignLevels.stagesToShow || !UserDataScript.GameData.CampaignStageUnlocked[i+1])
            {
                slide.setState(SlideButtonNoSlider.buttonState.Highlight);
            }
            else
            {
                slide.setState(SlideButtonNoSlider.buttonState.Unlocked);
            }
        }
    }

    public void ScrollViewValueChanged()
    {

        if (rectContainer != null)
        {
            // The container's top offset is used as the scroll distance in pixels.
            float yVal = rectContainer.offsetMax.y;

            setHeaderPosition(yVal);

        }

    }

    public static void unlockOnNextShow(int stageNo)
    {
        if (stagesToUnlock == null)
        {
            stagesToUnlock = new List<int>();
        }

        if(!stagesToUnlock.Contains(stageNo))
            stagesToUnlock.Add(stageNo);   
        
        // Relies on initButtons having created the array; a stage without a button stays queued
        // but is skipped here.
        if(stageNo < Instance.butoane.Length)
            Instance.butoane[stageNo].GetComponent<SlideButtonNoSlider>().setFillZero();
    }

    public static void TryAnimateUnlock()
    {
        bool playSound = false;

        if (stagesToUnlock == null)
        {
            return;
        }

        // Scrolls first so the unlocked buttons are on screen while they animate.
        scrollToLastAvailableStage();

        foreach(int stageNo in stagesToUnlock)
        {

            if (stageNo < Instance.butoane.Length)
            {
                Instance.butoane[stageNo].GetComponent<SlideButtonNoSlider>().fillColorAnimation();
                playSound = true;
            }
        }

        // The unlock sound plays once, however many stages animate.
        if (playSound)
        {
            SpecialeffectsScript.PlayUnlockSound();
        }

        // Clearing the queue means later rebuilds fill these stages fully.
        stagesToUnlock.Clear();
    }




    private void setHeaderPosition(float newValue)
    {

        // Cached on first call: the header's pixel height plus 10.
        if (headerHeight == 0)
        {
            headerHeight = 10f + Screen.height * (headerRect.anchorMax.y - headerRect.anchorMin.y);
        }

        // Up to twice the header height, the header moves at half the scroll distance. Example:
        // with a 110 px header, 220 px of scroll moves it 110 px.
        if (newValue <= headerHeight * 2)
        {
            headerRect.offsetMin = new Vector2(0f, newValue / 2);
            headerRect.offsetMax = new Vector2(0f, newValue / 2);

            zeroHeight = false;
        }
        else
        {
            // Past that range the header is moved once more, then left alone until the scroll
            // returns within range, when zeroHeight resets.
            if (!zeroHeight)
            {
                headerRect.offsetMin = new Vector2(0f, newValue / 2);
                headerRect.offsetMax = new Vector2(0f, newValue / 2);
                zeroHeight = true;
            }
        }
    }

    public static void scrollToLastAvailableStage()
    {
        int lastAvailable = 1;
        float newPos = 0f;

        // Scans up to STAGES rather than stagesToShow, and stage 1 is taken as available without a
        // check.
        for (int i = 2; i < CampaignLevels.STAGES + 1; i++)
        {
            if (UserDataScript.GameData.CampaignStageUnlocked[i])
            {
                lastAvailable = i;
            }
        }

        if (lastAvailable > 3)
        {
            // Puts the last unlocked stage in the third slot. Example: stage 7 on a 1000 px screen
            // gives 182.8 × 4 = 731.2 px.
            newPos = Instance.buttonHeightPlusSpace * (lastAvailable - 3);

            Instance.rectContainer.anchoredPosition = new Vector2(0, newPos);

            // Called directly so the header position follows this scroll position set in code.
            Instance.ScrollViewValueChanged();
        }
    }
}
