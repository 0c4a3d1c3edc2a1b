/*
 * Lets other code recolor the button's assigned background Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsButton : MonoBehaviour
{
	public Image background;

	public void setBgColor(Color color)
	{
		background.color = color;
	}
}
