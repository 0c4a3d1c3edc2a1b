/*
 * Shows and hides a legend panel: it fades every canvas renderer under the tutorial container and
 * animates the panel's anchors between a small box and a large one at the same time. All calls go
 * through a static Instance, which is found by a scene search on first use and replaced with the
 * live component in Start. Awake must run first because it collects the renderers that both fades
 * use. Coroutines only run while the object is active, so Hide and shrinkAnimation deactivate
 * directly when it is not. updateColors repaints every element from the shared palette and the
 * selected skin.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LegendaMenu : MonoBehaviour
{
    public Text[] texts;
    public Image[] arrows;
    public Image[] redBoxes;
    public Image[] yellowBoxes;
    public Image[] blueBoxes;
    public Image[] greenBoxes;
    public Image[] orangeBoxes;
    public Image[] purpleBoxes;
    public Text title;
    public Text[] combineSigns;

    public Image backgroud;
    public Image separator;
    public Image bigBackground;


    private static LegendaMenu _instance;
    private ArrayList canvasRenderers;
    public RectTransform panelRect;
    public GameObject tutorialContainer;

    private float fadeDuration = 0.3f;
    private float growDuration = 0.3f;

    public static LegendaMenu Instance
    {
        get { if (_instance == null)
            {
                // FindObjectsOfTypeAll also returns inactive objects, so a hidden menu is still
                // found; with no instance at all, indexing [0] throws.
                _instance = (LegendaMenu)Resources.FindObjectsOfTypeAll(typeof(LegendaMenu))[0];
            }
        
            return LegendaMenu._instance; }        
    }
    
    // Use this for initialization
    public void Awake()
    {
        // The list is cached once and reused by both fades; renderers added under the container
        // later are not faded.
        canvasRenderers = GUIScript.getAllCanvasRenderers(tutorialContainer);        
        GUIScript.setAlphaToArray(canvasRenderers, 0f);

        // This runs through Instance, not this, so the lookup above may run here before Start
        // assigns _instance.
        setFontSizeRecursively(Mathf.RoundToInt(Tutorials.Instance.fontSize));
    }

    public void Start()
    {
        _instance = this;
    }

    public static void Show()
    {
        // Alpha is reset before activation so the panel does not show at full opacity for a frame.
        GUIScript.setAlphaToArray(Instance.canvasRenderers, 0f);        
        // Cancels a pending fadeOut, whose last step deactivates the object and would hide the
        // menu again after a quick Hide then Show, and stops a running shrink from fighting the
        // new grow.
        Instance.StopAllCoroutines();
        Instance.gameObject.SetActive(true);
        Instance.StartCoroutine(Instance.fadeIn());
        Instance.growAnimation();
        GUIScript.activeMenu = GUIScript.Menus.LegendaMenu;
        Tutorials.hideHand();
    }

    public void HideIns()
    {
        LegendaMenu.Hide();
    }

    public static void updateColors()
    {
        foreach (Text t in Instance.texts)
        {
            t.color = Colors.red;            
        }

        foreach(Image i in Instance.arrows)
        {
            i.color = Colors.red;
        }

        foreach(Image i in Instance.redBoxes)
        {
            i.color = Colors.red;
        }

        foreach (Image i in Instance.yellowBoxes)
        {
            i.color = Colors.yellow;
        }

        foreach (Image i in Instance.blueBoxes)
        {
            i.color = Colors.blue;
        }

        foreach (Image i in Instance.greenBoxes)
        {
            i.color = Colors.green;
        }

        foreach (Image i in Instance.orangeBoxes)
        {
            i.color = Colors.orange;
        }

        foreach(Image i in Instance.purpleBoxes)
        {
            i.color = Colors.purple;
        }

        Instance.title.color = Colors.defaultText2;

        foreach(Text t in Instance.combineSigns)
        {
            t.color = Colors.red;
        }

        Instance.separator.color = Colors.defaultElements;

        // The background sprite is chosen by indexing the skin panel array with the selected skin.
        Instance.backgroud.sprite = UIElements.Instance.backgroundPanels[UIElements.selectedSkin];
        Instance.bigBackground.color = Colors.background;
    }

    public static void Hide()
    {
        // StartCoroutine needs an active object, so an inactive menu is simply deactivated with no
        // animation.
        if (Instance.gameObject.activeInHierarchy)
        {
            Instance.StartCoroutine(Instance.fadeOut());
            Instance.shrinkAnimation();
        }
        else
        {
            Instance.gameObject.SetActive(false);
        }

        // The active menu is switched in both branches, before the fade has finished.
        GUIScript.activeMenu = GUIScript.Menus.InGameMenu;    
    }

    public static void setFontSizeRecursively(int fontSize)
    {
        Text[] texts = Instance.gameObject.GetComponentsInChildren<Text>();

        foreach(Text t in texts)
        {
            t.fontSize = fontSize;
        }
    }

    private IEnumerator fadeIn()
    {
        float bigDelta = 0f;
        GUIScript.setAlphaToArray(canvasRenderers, 0f);
        
        while (bigDelta <= fadeDuration)
        {
            bigDelta += Time.deltaTime;
            GUIScript.setAlphaToArray(canvasRenderers, bigDelta / fadeDuration);
            
            yield return null;
        }

       GUIScript.setAlphaToArray(canvasRenderers, 1);
    }

    private IEnumerator fadeOut()
    {
        float bigDelta = 0f;
        GUIScript.setAlphaToArray(canvasRenderers, 1f);

        while (bigDelta <= fadeDuration)
        {
            bigDelta += Time.deltaTime;
            GUIScript.setAlphaToArray(canvasRenderers, 1 - bigDelta / fadeDuration);
            yield return null;
        }

        // Deactivation comes first and alpha is then reset to 0, so the next Show starts from
        // transparent.
        Instance.gameObject.SetActive(false);
        GUIScript.setAlphaToArray(canvasRenderers, 0f);
    }

    private void growAnimation()
    {
        // Grows from the narrow anchor box to the wide one; shrinkAnimation passes the same four
        // vectors in reverse order.
        StartCoroutine(growAnimationF(panelRect, new Vector2(0.8365315f, 0.9197421f), new Vector2(0.9123298f, 0.9661118f),
            new Vector2(0.1760391f, 0.25f), new Vector2(0.8283945f, 0.63f)));
    }

    private void shrinkAnimation()
    {
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(growAnimationF(panelRect, new Vector2(0.1760391f, 0.25f), new Vector2(0.8283945f, 0.63f), new Vector2(0.8365315f, 0.9197421f),
                new Vector2(0.9123298f, 0.9661118f)));
        }
        else
        {
            gameObject.SetActive(false);
        }
       
    }

    private IEnumerator growAnimationF(RectTransform rect, Vector2 fromAmin, Vector2 fromAmax, Vector2 toAmin, Vector2 toAmax)
    {
        float bigDelta = 0;

        rect.anchorMin = fromAmin;
        rect.anchorMax = fromAmax;


        // Time is added after the anchors are set, so the first frame uses t = 0 and the loop
        // stops before t reaches 1. The final assignments snap the anchors exactly onto the
        // target.
        while (bigDelta < growDuration)
        {
            rect.anchorMin = AnimationFunctions.smoothLerpBoth(fromAmin, toAmin, bigDelta / growDuration);
            rect.anchorMax = AnimationFunctions.smoothLerpBoth(fromAmax, toAmax, bigDelta / growDuration);

            bigDelta += Time.deltaTime;            

            yield return null;                        
        }        

        rect.anchorMin = toAmin;
        rect.anchorMax = toAmax;

    }
}
