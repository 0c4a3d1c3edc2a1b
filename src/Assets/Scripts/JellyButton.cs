/*
 * Gives an object a continuous squash-and-stretch wobble by rewriting its local scale every frame
 * from a sine wave, with y half a cycle behind x so one axis grows while the other shrinks. The
 * wobble pauses while scaleIsBeingModified is true, which holds during the optional grow-from-zero
 * start animation or while an enabled TweenScale component is found. The base scale is re-read
 * once the wobble resumes. timeFromStart is shared: the start animation uses it for its growth and
 * then resets it to zero for the wobble.
 */
using UnityEngine;
using System.Collections;

public class JellyButton : MonoBehaviour {

	public float CycleDuration = 1;
	public Vector2 Distance = new Vector2(.02f, .02f); 

	public bool doNotJelify;
	public bool startSmall;
	public float startSmallDelay;
	public float startSmallDuration = .2f; 
	public bool randomStartDelay;
	
	private float originalX, originalY;
	private float x, y;

	private float timeFromStart = 0;
	private bool startAnimationIsGoing = false;
	private MonoBehaviour _mTweener;
	private bool scaleIsBeingModified
	{
		get
		{
			if (startAnimationIsGoing)
			{
				return true;
			}
			if (_mTweener == null)
			{
				// Looked up by component name and cached once found; while it is missing, the
				// lookup repeats on each read.
				_mTweener = gameObject.GetComponent("TweenScale") as MonoBehaviour;
			}
			if (_mTweener == null)
			{
				return false;
			}
			
			return _mTweener.enabled;
		}
	}

	bool getNewCoordinates = false;
	void getCoordinates()
	{
		originalX = gameObject.transform.localScale.x;
		originalY = gameObject.transform.localScale.y;
		getNewCoordinates = false;
	}

	void Start()
	{
		getCoordinates();
	}

	void OnEnable()
	{
		if (startSmall)
		{
			StartCoroutine (growthAnimation ());
		}
	}
	IEnumerator growthAnimation()
	{
		startAnimationIsGoing = true;
		transform.localScale = Vector2.zero;
		timeFromStart = 0;
		if (startSmallDelay > 0)
		{
			if (randomStartDelay)
			{
				// With randomStartDelay the wait is a random value between 0 and startSmallDelay.
				yield return new WaitForSeconds(Random.Range(0,startSmallDelay));
			}
			else
			{
				yield return new WaitForSeconds(startSmallDelay);
			}
		}
		while (timeFromStart < startSmallDuration)
		{
			timeFromStart += Time.deltaTime;
			transform.localScale = new Vector2(timeFromStart/startSmallDuration, timeFromStart/startSmallDuration);
			yield return null;
		}
		transform.localScale = Vector2.one;
		getCoordinates();
		timeFromStart = 0;
		startAnimationIsGoing = false;
	}
	void Update () 
	{
		if (!doNotJelify)
		{
			if (!scaleIsBeingModified)
			{
				if (getNewCoordinates)
				{
					getCoordinates();
				}
				timeFromStart += Time.deltaTime;
				// A zero cycle would divide by zero in the sine argument, so it is replaced with a
				// tiny one.
				if (CycleDuration == 0)
				{
					CycleDuration = 0.001f;
				}
				if (timeFromStart > CycleDuration)
				{
					timeFromStart = timeFromStart - CycleDuration;	
				}
				// Each axis swings between (1 − 2·Distance) and 1 times its base scale, which is
				// 0.96 to 1.0 with the default 0.02, once every CycleDuration seconds.
				x = originalX * (1-Distance.x + Distance.x * Mathf.Sin(Mathf.PI * 2.0f / CycleDuration * timeFromStart));
				y = originalY * (1-Distance.y + Distance.y * Mathf.Sin(Mathf.PI + Mathf.PI * 2.0f / CycleDuration * timeFromStart));
				gameObject.transform.localScale = new Vector2(x, y);
			}
			else
			{
				// Marks the base scale for re-reading, so the wobble resumes around whatever scale
				// the tween or start animation left.
				getNewCoordinates = true;
			}
		}
	}
}
