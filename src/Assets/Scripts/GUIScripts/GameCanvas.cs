using UnityEngine;

/// <summary>
/// Hides itself on its first Start. Other code must activate it to show it.
/// </summary>
public class GameCanvas : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        gameObject.SetActive(false);
    }

	// Update is called once per frame
	void Update ()
	{
	
	}
}
