/*
 * Shows a two-button dialog, either to skip the current level or, when the player is out of moves,
 * to retry or skip it. Show fades all canvas renderers in and fills the texts for one of the two
 * modes. The static useRestartGame flag set there decides what the left button does in
 * cancelClick. The right button spends a skip and loads the next level, or opens the shop when no
 * skips are left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class SkipMenu : MonoBehaviour {
    private static SkipMenu _instance;

    /// <summary>
    /// FindObjectsOfTypeAll also returns inactive objects, so the dialog is found while hidden;
    /// Start later sets the reference to this.
    /// </summary>
    public static SkipMenu Instance{
        get{
            if(_instance == null)
                _instance = (SkipMenu) Resources.FindObjectsOfTypeAll( typeof(SkipMenu))[0];
            
            return _instance;
        }
    }

    public static GameObject Menu() {
        return Instance.gameObject;
    }

    public Text titleText, mainText;
    public Image leftButton, rightButton, backgroud, separator;
    private ArrayList canvasRenderers;
    private float fadeDuration = 0.3f;

    /// <summary>
    /// Collected once in Awake and made fully transparent, so the first Show fades in from nothing.
    /// </summary>
    public void Awake() {
        canvasRenderers = GUIScript.getAllCanvasRenderers(gameObject);
        GUIScript.setAlphaToArray(canvasRenderers, 0);
    }

    public void Start() {
        _instance = this;
    }

    public static void UpdateColors() {
        Instance.titleText.color = Colors.defaultText1;
        Instance.mainText.color = Colors.defaultText2;

        Instance.leftButton.color = Colors.dialogElements;
        Instance.rightButton.color = Colors.dialogElements;
        Instance.separator.color = Colors.dialogElements;

        Instance.backgroud.sprite = UIElements.Instance.backgroundPanels[UIElements.selectedSkin];
    }

    public static void Show(bool retry=false) {
        // Stops a running fade-out, which would otherwise deactivate the dialog right after it is
        // shown.
        Instance.StopAllCoroutines();
        Instance.gameObject.SetActive(true);
        Instance.StartCoroutine(Instance.fadeIn());

        GUIScript.activeMenu = GUIScript.Menus.SkipMenu;

        if(retry) {
            loadForRetry();
        }
        else {
            loadForSkip();
        }
    }

    private IEnumerator fadeIn() {
        float bigDelta = 0;
        GUIScript.setAlphaToArray(canvasRenderers, 0);

        // Alpha is bigDelta/0.3 on each frame; the assignment after the loop pins it to exactly 1.
        while(bigDelta <= fadeDuration) {
            bigDelta += Time.deltaTime;
            GUIScript.setAlphaToArray(canvasRenderers, bigDelta/fadeDuration);
            yield return null;
        }

        GUIScript.setAlphaToArray(canvasRenderers, 1);
    }

    private IEnumerator fadeOut() {
        float bigDelta = 0;
        GUIScript.setAlphaToArray(canvasRenderers, 1);

        while(bigDelta <= fadeDuration) {
            bigDelta += Time.deltaTime;
            GUIScript.setAlphaToArray(canvasRenderers, 1- bigDelta/fadeDuration);
            yield return null;
        }

        // Deactivated first, then the alpha is reset to 0 so the next fade-in starts transparent.
        Instance.gameObject.SetActive(false);
        GUIScript.setAlphaToArray(canvasRenderers, 0);
    }

    /// <summary>
    /// fast, the default, hides at once and cancels any fade; otherwise the dialog fades out only
    /// if it is active.
    /// </summary>
    public static void Hide(bool fast=true) {
        if(fast) {
            Instance.StopAllCoroutines();
            Instance.gameObject.SetActive(false);
        } else {
            if(Instance.gameObject.activeSelf) {
                Instance.StartCoroutine(Instance.fadeOut());
            }
            else
                Instance.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shared by both load methods and read by cancelClick; true makes the left button restart the
    /// level.
    /// </summary>
    static bool useRestartGame = false;

    public static void loadForSkip() {
        useRestartGame = false;

        Instance.titleText.text = "Skip this level";
        Instance.leftButton.sprite = UIElements.Instance.cancelButton;
        Instance.rightButton.sprite = UIElements.Instance.okButton;

        if(UserDataScript.GameData.skips > 0) 
            Instance.mainText.text = "Use 1 skip to advance to the next level. You have " + UserDataScript.GameData.skips + " skips left.";
        else
            Instance.mainText.text = "You don't have any skips left. Buy some skips.";
    }

    public static void loadForRetry() {
        useRestartGame = true;

        Instance.leftButton.sprite = UIElements.Instance.restartButton;
        Instance.rightButton.sprite = UIElements.Instance.nextButton;

        Instance.titleText.text = "Out of moves!";

        if(UserDataScript.GameData.skips > 0) 
            Instance.mainText.text = "Retry or skip this level. You have " + UserDataScript.GameData.skips + " skips left.";
        else
            Instance.mainText.text = "Retry or skip this level.\nYou don't have any skips left, buy some.";
    }

    /// <summary>
    /// Right button: with skips left it records the skip for GameScript.level and loads the next
    /// level; with none it opens the shop without hiding this dialog.
    /// </summary>
    public void nextClick() {
        if(UserDataScript.GameData.skips > 0) {
            UserDataScript.skipLevel(GameScript.level);
            GUIScript.activeMenu = GUIScript.Menus.InGameMenu;
            GUIScript.LoadNextLevel();
            SkipMenu.Hide();
        } else {
            ShopMenu.Show();
            GUIScript.activeMenu = GUIScript.Menus.ShopMenu;
        }
    }
    /// <summary>
    /// Left button: in retry mode it restarts the level first; in skip mode it only closes the
    /// dialog.
    /// </summary>
    public void cancelClick() {
        if(useRestartGame) {
            GameScript.Restart();
        }

        SkipMenu.Hide();

        GUIScript.activeMenu = GUIScript.Menus.InGameMenu;
    }

}
