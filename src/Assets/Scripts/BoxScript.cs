/*
 * Each box on the grid has a `tip` that picks its colour from CampaignLevels.stageColor. While
 * dragged it follows the finger on screen, at most one cell from `originalPosition`; when
 * released, or after a fall, it glides cell by cell back to that position. `isActive` is true
 * while a glide runs, and a new move stops the running one. LetItFall drops the boxes beneath
 * first, then finds the lowest free cell by looking at sibling boxes under the same parent, and
 * reports the move to GridScript.
 */
using UnityEngine;
using System.Collections;

public class BoxScript : MonoBehaviour
{
	public int tip;
	public Vector2 originalPosition;
	public SpriteRenderer boxImage;
	public bool isBeingColored = false;
	public bool isActive = false;

	bool exploded = false;
	float secondsPerCell = 0.1f;

	void Start()
	{
		InitOriginalPosition();
	}

	public void InitOriginalPosition()
	{
		// The local position is rounded, so the grid place is whole cells.
		originalPosition = new Vector2(Mathf.Round(transform.localPosition.x), Mathf.Round(transform.localPosition.y));
	}

	public void changeTypeTo(int newTip, bool instant)
	{
		tip = newTip;
		if (instant)
			boxImage.color = CampaignLevels.stageColor[tip];
	}

	/// <summary>
	/// Follows the finger, at most one cell away from its place.
	/// </summary>
	public void Drag(Vector2 offset)
	{
		if (offset.magnitude > 1f)
			offset = offset.normalized;
		setPosition(originalPosition + offset);
	}

	public void ResetDrag()
	{
		setPosition(originalPosition);
	}

	public void CancelDrag()
	{
		moveTo(originalPosition);
	}

	public void FinishDrag(int x, int y)
	{
		originalPosition = new Vector2(x, y);
		moveTo(originalPosition);
	}

	/// <summary>
	/// Falls to the lowest free cell under it, once the boxes under it have fallen.
	/// </summary>
	public void LetItFall()
	{
		int x = Mathf.RoundToInt(originalPosition.x), y = Mathf.RoundToInt(originalPosition.y);

		// The box below falls first, so the search below sees its new place.
		BoxScript below = boxAt(x, y - 1);
		if (below != null)
			below.LetItFall();

		// The target moves down while the cell beneath is empty, stopping at row 0. For example, a
		// box at y = 4 with rows 0 to 3 empty lands at 0.
		int target = y;
		while (target > 0 && boxAt(x, target - 1) == null)
			target--;

		GridScript.UpdateGridPosition(x, y, x, target, this);
		originalPosition = new Vector2(x, target);
		moveTo(originalPosition);
	}

	public void Explode()
	{
		// The flag is set first so `boxAt` skips this box before Destroy removes it.
		exploded = true;
		SpecialeffectsScript.CreateExplosion(transform.position, CampaignLevels.stageColor[tip]);
		Destroy(gameObject);
	}

	BoxScript boxAt(int x, int y)
	{
		foreach (Transform sibling in transform.parent)
		{
			BoxScript box = sibling.GetComponent<BoxScript>();
			if (box != null && box != this && !box.exploded && Mathf.RoundToInt(box.originalPosition.x) == x && Mathf.RoundToInt(box.originalPosition.y) == y)
				return box;
		}
		return null;
	}

	void setPosition(Vector2 position)
	{
		transform.localPosition = new Vector3(position.x, position.y, transform.localPosition.z);
	}

	void moveTo(Vector2 target)
	{
		// If the box is already on target, no coroutine will clear `isActive`, so it is cleared
		// here.
		StopAllCoroutines();
		if ((Vector2)transform.localPosition != target)
			StartCoroutine(moveToCo(target));
		else
			isActive = false;
	}

	IEnumerator moveToCo(Vector2 target)
	{
		isActive = true;
		Vector2 start = transform.localPosition;
		// The duration grows with distance, so a three-cell fall takes 0.3 seconds.
		float duration = Vector2.Distance(start, target) * secondsPerCell;
		float bigDelta = 0;

		while (bigDelta < duration)
		{
			bigDelta += Time.deltaTime;
			setPosition(Vector2.Lerp(start, target, bigDelta / duration));
			yield return null;
		}

		// This ends exactly on the target after the last step.
		setPosition(target);
		isActive = false;
	}
}
