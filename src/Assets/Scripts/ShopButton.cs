/*
 * One shop entry: setters fill its texts, background color, best-value badge and item id, and a
 * click plays the click sound and asks the store to buy that id.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class ShopButton : MonoBehaviour {
    public Text text;
    public Text priceText;
    public Image background;
    public GameObject bestValue;

    /// <summary>
    /// Passed to BuyItem exactly as last given to setGoogleItemId.
    /// </summary>
    private string googleItemId;

    public void setText(string newText) {
        text.text = newText;
    }

    public void setPriceText(string price) {
        priceText.text = price;
    }

    public void setBgColor(Color color) {
        background.color = color;
    }

    public void toggleBestValue(bool show) {
        bestValue.SetActive(show);
    }

    public void setGoogleItemId(string itemId) {
        googleItemId = itemId;
    }

    public void ButtonClick() {
        SpecialeffectsScript.PlayClickSound();
        StoreInventory.BuyItem(googleItemId);
    }
}
