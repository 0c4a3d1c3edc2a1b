/*
 * Builds and shows the level-select grid for one campaign stage. Show activates the single menu
 * object, and initButtons replaces the previous buttons and footer bullets; the scroll view is
 * then reset to page 0. Levels are laid out 4 columns by 5 rows per page, across a container as
 * wide as that many screens. Each button's color, stars and interactability come from saved
 * progress. SetScrollBulletActive marks the current page's bullet, and a click on an unlocked
 * level plays the click sound and loads it through GUIScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageMenu : MonoBehaviour
{
    private static StageMenu _instance;

    public GameObject LevelButtonsContainer;
    public GameObject footerContainer;
    public GameObject prefabLevelButton;
    public Text title;

    public static int pages = 1;
    private static int columns = 4, rows = 5;

    private Image[] bullets = new Image[0];

    public static StageMenu Instance
    {
        get
        {
            if (_instance == null)
            {
                // Resources.FindObjectsOfTypeAll also returns inactive objects, so the menu is
                // found even before its Start has run; with no StageMenu loaded, the [0] index
                // throws.
                _instance = (StageMenu)Resources.FindObjectsOfTypeAll(typeof(StageMenu))[0];
            }

            return _instance;
        }
    }

    public void Start()
    {
        _instance = this;
    }

    public static void Show(int stage)
    {
        Instance.gameObject.SetActive(true);
        Instance.initButtons(stage);
        SnapScrollviewToPage.setZero();
        SnapScrollviewToPage.snapToPage(0);
    }

    public static void Hide()
    {
        Instance.gameObject.SetActive(false);
    }

    public void initButtons(int stage)
    {
        title.text = CampaignLevels.StagesTitle[stage];
        int levels = CampaignLevels.LEVELS[stage];
        // Ceiling division: 21 levels give (21 + 19) / 20 = 2 pages, 20 give 1, and 0 give 0.
        pages = (levels + columns * rows - 1) / (columns * rows);

        foreach (Transform child in LevelButtonsContainer.transform)
        {
            Destroy(child.gameObject);
        }
        foreach (Transform child in footerContainer.transform)
        {
            Destroy(child.gameObject);
        }

        RectTransform rectContainer = LevelButtonsContainer.GetComponent<RectTransform>();
        rectContainer.sizeDelta = new Vector2(Screen.width * pages, rectContainer.sizeDelta.y);

        for (int level = 1; level <= levels; level++)
        {
            // Example: level 23 gives page 22 / 20 = 1, column 22 % 4 = 2, and row (22 % 20) / 4 =
            // 0.
            int page = (level - 1) / (columns * rows), column = (level - 1) % columns, row = (level - 1) % (columns * rows) / columns;

            GameObject btn = Instantiate(prefabLevelButton);
            btn.transform.SetParent(LevelButtonsContainer.transform);
            RectTransform rect = btn.GetComponent<RectTransform>();
            // Anchors are fractions of the whole multi-page container, with a 10% cell margin on
            // each side; y counts from the top, so row 0 spans 0.82 to 0.98, and with 2 pages
            // column 0 of page 0 spans x 0.0125 to 0.1125.
            rect.anchorMin = new Vector2((page + (column + 0.1f) / columns) / pages, 1f - (row + 0.9f) / rows);
            rect.anchorMax = new Vector2((page + (column + 0.9f) / columns) / pages, 1f - (row + 0.1f) / rows);

            bool unlocked = isUnlocked(stage, level);
            btn.transform.Find("Number").GetComponent<Text>().text = level.ToString();
            btn.transform.Find("Stars").GetComponent<Text>().text = starsText(UserDataScript.LevelStars(stage, level));
            btn.GetComponent<Image>().color = unlocked ? CampaignLevels.stageColor[stage] : Color.gray;

            Button button = btn.GetComponent<Button>();
            button.interactable = unlocked;
            // A for-loop variable is shared by all iterations, so the lambda captures this
            // per-iteration copy; otherwise every button would load levels + 1.
            int levelToLoad = level;
            button.onClick.AddListener(() => LevelClick(levelToLoad));
        }

        bullets = new Image[pages];
        for (int page = 0; page < pages; page++)
        {
            GameObject bullet = new GameObject("Bullet " + (page + 1));
            bullet.transform.SetParent(footerContainer.transform);
            bullets[page] = bullet.AddComponent<Image>();
            bullets[page].color = CampaignLevels.stageColor[stage];
        }
    }

    /// <summary>
    /// Example: 2 gives ★★☆. It needs 0 to 3 stars, which LevelStars keeps by its clamp.
    /// </summary>
    static string starsText(int stars)
    {
        return new string('★', stars) + new string('☆', 3 - stars);
    }

    static bool isUnlocked(int stage, int level)
    {
        // A skipped level (SKIPPED, 999) is under INF, so it also unlocks the next level.
        return level == 1 || UserDataScript.GameData.CampaignMoves[stage, level - 1] < UserDataScript.INF;
    }

    public static void SetScrollBulletActive(int page)
    {
        for (int i = 0; i < Instance.bullets.Length; i++)
        {
            Instance.bullets[i].sprite = i == page ? UIElements.Instance.fullCircle : UIElements.Instance.emptyCircle;
        }
    }

    public void LevelClick(int level)
    {
        // The unlock is checked again against GameScript.stage at click time.
        if (!isUnlocked(GameScript.stage, level))
            return;

        SpecialeffectsScript.PlayClickSound();
        GUIScript.LoadLevel(level);
    }
}
