/*
 * Holds the live board as a static array of BoxScript cells and turns single-finger drags into
 * moves between neighbouring cells. A finished drag combines or swaps the two boxes, records an
 * undo snapshot and counts a move. ProcessGrid then repeatedly waits for box animations, lets
 * columns fall and explodes the runs found by GridHandler until nothing more explodes, finally
 * checking for an empty board or too many moves. Level changes slide a freshly built board in from
 * a second container, and doMove replays a Mutare by feeding a simulated touch through the same
 * handlers. Most static members go through Instance, so Start must have run first.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;

public class GridScript : MonoBehaviour
{
	public static int GRIDX = 8;
	public static int GRIDY = 8;
	public static int ActiveBoxes = 0;

	/// <summary>
	/// Allocated once at type initialisation with the initial GRIDX and GRIDY; changing those later
	/// does not resize it.
	/// </summary>
	private static BoxScript[,] grid = new BoxScript[GRIDX, GRIDY];

	public GameObject BoxesContainer;
	public GameObject BoxesContainer2;
	public GameObject boxPrefab;

	public static GridScript Instance;

	public static bool BoxIsTouched = false;

	Vector3 initialGridPosition;

	static BoxScript touchedBox;
	static BoxScript swappedBox;
	Vector2 firstTouchPosition;
	Vector2 currentTouchPosition;
	Touch currentTouch;

	/// <summary>
	/// Upper bound on undoGrid's length; AddCurrentToUndo drops the oldest snapshot once it is
	/// exceeded.
	/// </summary>
	public int maxUndo = 10;
	public static System.Collections.ArrayList undoGrid = new System.Collections.ArrayList();

	public bool isMovingAutomatically = false;
	/// <summary>
	/// Moves beyond the level's move count that are allowed before ProcessGrid shows SkipMenu.
	/// </summary>
	public int additionalAllowedMoves = 2;

	/// <summary>
	/// Caps the number of fall-and-explode passes ProcessGrid runs after one release.
	/// </summary>
	int maxProcessingCount = 40;

	public static Vector2 bottomLeft = new Vector2(0.07f, 0.08f);
	public static Vector2 boxSize = new Vector2(0.127451f, 0.07167f);
	/// <summary>
	/// doMoveCo adds a box's grid coordinates to this point to build its simulated touch start.
	/// </summary>
	Vector2 gridStartBottomLeft = new Vector2(-3f, -5f);
	float boxAutoMoveDuration = 0.44f;

	/// <summary>
	/// Horizontal distance, in container-local units, that SwipeGrids slides both containers.
	/// </summary>
	static float swipeDistance = 8;
	static float swipeDuration = 0.3f;

	/// <summary>
	/// A release counts as a move only if the box was dragged more than this from its original cell
	/// along an axis.
	/// </summary>
	static float doTheMoveThreeshold = 0.25f;

	static Action<GameObject> destroyChild = delegate(GameObject child)
	{
		MonoBehaviour.Destroy(child);
	};


	/// <summary>
	/// Instance must be set before restartCoroutines, which reads it. GridHandler.Init fills the
	/// combination table that BoxTouchEnded uses.
	/// </summary>
	void Start()
	{
		GridHandler.Init();
		initialGridPosition = BoxesContainer.transform.position;
		Instance = this;
		
		restartCoroutines();
	}


	/// <summary>
	/// Stopped coroutines never reach their own flag resets, so the flags that block input in
	/// Update are cleared here as well.
	/// </summary>
	public static void restartCoroutines()
	{
		gridIsProcessing = false;
		Instance.isMovingAutomatically = false;
		Instance.StopAllCoroutines();
	}

	/// <summary>
	/// Finds boxes by tag rather than by container, so boxes in either container are removed.
	/// </summary>
	public static void ClearBoxes()
	{
		restartCoroutines();
		
		GameObject[] boxes = GameObject.FindGameObjectsWithTag("Box");
		foreach (GameObject box in boxes)
			Destroy(box);
		
		boxes = GameObject.FindGameObjectsWithTag("ActiveBox");
		foreach (GameObject box in boxes)
			Destroy(box);
		
		for (int x = 0; x < GRIDX; x++)
		{
			for (int y = 0; y < GRIDY; y++)
			{
				grid[x, y] = null;
			}
		}
	}

	/// <summary>
	/// Rebuilds the board from type values, where 0 leaves a cell empty. Each box sits at (x, y)
	/// from the container with z = 1 - x/10; for example, x = 3 gives z = 0.7. UndoGrid passes
	/// false so its remaining snapshots survive.
	/// </summary>
	public static void InitGrid(int[,] newGrid, bool doResetUndo = true)
	{
		if (doResetUndo)
			ResetUndo();
		
		gridIsProcessing = false;
		
		ClearBoxes();
		
		for (int x = 0; x < GRIDX; x++)
		{
			for (int y = 0; y < GRIDY; y++)
			{
				if (newGrid[x, y] > 0)
				{ // if newGrid[x, y] = 0, then we need to empty that spot
					GameObject box = Instantiate(Instance.boxPrefab, new Vector3(x, y, 1f - x / 10f) + Instance.BoxesContainer.transform.position, new Quaternion(0, 0, 0, 0));
					box.transform.parent = Instance.BoxesContainer.transform;
					grid[x, y] = box.GetComponent<BoxScript>();
					grid[x, y].changeTypeTo(newGrid[x, y], true);

					if (grid[x, y] == null)
					{
						Debug.Log("Error: Cannot find compoenent!");
					}
				}
				else
				{
					grid[x, y] = null;
				}
			}
		}
	}

	/// <summary>
	/// Swipes to new level.
	/// </summary>
	/// <param name="level"> The new level.</param>
	/// <param name="direction">Swipe direction, -1 is left, 1 is right.</param>
	public static void SwipeToNewLevel(int level, int direction = 1)
	{
		// Builds the given level's boxes in BoxesContainer2 while the old boxes stay visible in
		// BoxesContainer. grid points at the new boxes right away, before the slide starts.
		ResetUndo();

		int[,] newLevelGrid = new int[GRIDX, GRIDY];
		for (int x = 0; x < GRIDX; x++)
		{
			for (int y = 0; y < GRIDY; y++)
			{
				newLevelGrid[x, y] = CampaignLevels.LevelGrid[GameScript.stage, level, x, y];
			}
		}

		List<GameObject> children = new List<GameObject>();
		foreach (Transform child in Instance.BoxesContainer2.transform)
		{
			children.Add(child.gameObject);
		}
		children.ForEach(destroyChild);

		for (int x = 0; x < GRIDX; x++)
		{
			for (int y = 0; y < GRIDY; y++)
			{
				grid[x, y] = null;

				if (newLevelGrid[x, y] > 0)
				{
					GameObject box = Instantiate(Instance.boxPrefab, new Vector3(x, y, 1f - x / 10f) + Instance.BoxesContainer2.transform.position, new Quaternion(0, 0, 0, 0));
					box.transform.parent = Instance.BoxesContainer2.transform;
					grid[x, y] = box.GetComponent<BoxScript>();
					grid[x, y].changeTypeTo(newLevelGrid[x, y], true);

					if (grid[x, y] == null)
					{
						Debug.Log("Error: Cannot find compoenent!");
					}
				}
			}
		}

		restartCoroutines();
		Instance.StartCoroutine(Instance.SwipeGrids(direction));
	}

	IEnumerator SwipeGrids(int direction = 1)
	{
		// The incoming container starts direction * swipeDistance away, for example 8 units to the
		// left for direction -1. Both containers then move together by the eased distance each
		// frame.
		Instance.BoxesContainer2.transform.localPosition = new Vector3(Instance.BoxesContainer.transform.localPosition.x + direction * swipeDistance, Instance.BoxesContainer.transform.localPosition.y, 0f);

		Vector3 startingPosition = Instance.initialGridPosition;

		float bigDelta = 0f;
		while (bigDelta <= swipeDuration)
		{
			bigDelta += Time.deltaTime;
			float dist = AnimationFunctions.smoothLerpBoth(0, swipeDistance, (bigDelta / swipeDuration));

			Instance.BoxesContainer.transform.localPosition = startingPosition - new Vector3(dist *direction, 0f, 0f);
			Instance.BoxesContainer2.transform.localPosition = startingPosition + new Vector3(direction * swipeDistance - dist * direction, 0f, 0f);

			yield return null;
		}

		// Snaps to exact end positions, since frame-time steps rarely land exactly on
		// swipeDuration.
		Instance.BoxesContainer2.transform.localPosition = startingPosition;
		Instance.BoxesContainer.transform.localPosition = startingPosition + new Vector3(swipeDistance, 0f, 0f);

		List<GameObject> children = new List<GameObject>();
		foreach (Transform child in Instance.BoxesContainer.transform)
		{ // First BoxContainer
			children.Add(child.gameObject);
		}
		children.ForEach(destroyChild);

		// Swapping the references keeps BoxesContainer as the one holding the live boxes for the
		// next InitGrid or swipe.
		GameObject aux = BoxesContainer;
		BoxesContainer = BoxesContainer2;
		BoxesContainer2 = aux;

		InGameElements.isSwipingToNewLevel = false;

		restartCoroutines();
	}

	BoxScript getNeighbour(BoxScript box, int x, int y)
	{
		if (box == null)
			return null;

		// Offsets from the box's original cell rather than its dragged position; off-board cells
		// give null.
		return getBoxAt(box.originalPosition.x + x, box.originalPosition.y + y);
	}

	private static BoxScript getBoxAt(float x, float y)
	{
		// Rounds to the nearest cell, so 2.6 becomes 3. Returns null outside the board.
		int xi = Mathf.RoundToInt(x), yi = Mathf.RoundToInt(y);
		if (xi < 0 || yi < 0 || xi >= GRIDX || yi >= GRIDY)
			return null;

		return grid[xi, yi];
	}

	private static BoxScript getTouchedBox(Vector2 position)
	{
		// A zero-direction raycast tests only the point itself. The hit object's local position is
		// then mapped back to its cell.
		RaycastHit2D hit = Physics2D.Raycast(position, Vector2.zero);

		if (hit.collider != null && (hit.collider.gameObject.tag == "ActiveBox" || hit.collider.gameObject.tag == "Box"))
		{
			Vector3 hitPos = hit.collider.gameObject.transform.localPosition;
			return getBoxAt(hitPos.x, hitPos.y);
		}

		return null;
	}

	private void Update()
	{
		// Touches are ignored when play has stopped, during an automatic move, or while the grid
		// is processing.
		if (!GameScript.playing)
			return;

		if (isMovingAutomatically)
			return;

		if (gridIsProcessing)
			return;

		// Losing every touch while a box is held cancels the drag.
		if (Input.touchCount == 0 && BoxIsTouched)
		{
			BoxTouchCanceled();
		}

		if (Input.touchCount == 1)
		{
			currentTouch = Input.GetTouch(0);
			currentTouchPosition = Camera.main.ScreenToWorldPoint(currentTouch.position);

			if (currentTouch.phase == TouchPhase.Began)
			{
				// A new drag starts only when no box is animating and no fade is running.
				if (!isBoxActive() && SpecialeffectsScript.boxesFading <= 0)
				{
					firstTouchPosition = currentTouchPosition;

					touchedBox = getTouchedBox(firstTouchPosition);
					if (touchedBox != null)
					{
						BoxTouchStarted();
					}
				}
			}

			if (currentTouch.phase == TouchPhase.Moved)
			{
				if (touchedBox != null)
				{
					BoxTouchMoved();
				}
			}

			if (currentTouch.phase == TouchPhase.Ended)
			{
				if (touchedBox != null)
				{
					BoxTouchEnded();
				}
			}

			if (currentTouch.phase == TouchPhase.Canceled)
			{
				if (touchedBox != null)
				{
					BoxTouchCanceled();
				}
			}
		}
		else if (Input.touchCount > 1)
		{
			// A second finger cancels the drag.
			BoxTouchCanceled();
		}
	}

	void BoxTouchStarted()
	{
		BoxIsTouched = true;
		Tutorials.hideHand();
	}

	/// <summary>
	/// Locks the drag to the dominant axis and picks the neighbour on that side. Example: a delta
	/// of (0.4, -0.1) is mostly horizontal and positive, so the touched box is dragged by (0.4, 0)
	/// and its right neighbour by (-0.4, 0).
	/// </summary>
	void BoxTouchMoved()
	{
		Vector2 deltaTouch = currentTouchPosition - firstTouchPosition;
		BoxScript swapBox = null;

		Vector2 swipeScalar;

		if (Mathf.Abs(deltaTouch.x) > Mathf.Abs(deltaTouch.y))
		{
			deltaTouch.y = 0;
			if (deltaTouch.x < 0)
			{
				swapBox = getNeighbour(touchedBox, -1, 0);
				swipeScalar = new Vector2(1, 0) * -1;
			}
			else
			{
				swapBox = getNeighbour(touchedBox, 1, 0);
				swipeScalar = new Vector2(1, 0);
			}
		}
		else 
		{
			deltaTouch.x = 0;
			if (deltaTouch.y < 0)
			{
				swapBox = getNeighbour(touchedBox, 0, -1);
				swipeScalar = new Vector2(0, 1) * -1;
			}
			else
			{
				swapBox = getNeighbour(touchedBox, 0, 1);
				swipeScalar = new Vector2(0, 1);
			}
		}

		float dragDistance = Mathf.Abs(deltaTouch.x + deltaTouch.y);
		
		touchedBox.Drag(dragDistance * swipeScalar);
		// If the direction changed, the previous neighbour is put back before the new one is
		// dragged.
		if (swappedBox != swapBox && swappedBox != null)
			swappedBox.ResetDrag();
		if (swapBox != null)
			swapBox.Drag(dragDistance * swipeScalar * (-1));
		swappedBox = swapBox;
	}

	/// <summary>
	/// Decides from the release position whether this is a move, a cancel or a fall. Example: a box
	/// from cell (2, 3) released at (2.4, 3.05) has delta.x 0.4, above the threshold, so x = 3,
	/// while y stays 3.
	/// </summary>
	void BoxTouchEnded()
	{
		bool isValidSwipe = false;
		bool cancelTheSwipe = false;
		
		int originalBoxX = Mathf.RoundToInt(touchedBox.originalPosition.x);
		int originalBoxY = Mathf.RoundToInt(touchedBox.originalPosition.y);
		
		int x = Mathf.RoundToInt(touchedBox.transform.localPosition.x);
		int y = Mathf.RoundToInt(touchedBox.transform.localPosition.y);
		
		Vector2 delta = new Vector2(touchedBox.transform.localPosition.x - originalBoxX, touchedBox.transform.localPosition.y - originalBoxY);
		
		// Verificarea threshold-ului
		if (Mathf.Abs(delta.x) > doTheMoveThreeshold)
		{
			isValidSwipe = true;
			x = originalBoxX + (int)Mathf.Sign(delta.x);
		}
		if (Mathf.Abs(delta.y) > doTheMoveThreeshold)
		{
			isValidSwipe = true;
			y = originalBoxY + (int)Mathf.Sign(delta.y);
		}
		if (isValidSwipe == false)
		{
			cancelTheSwipe = true;
		}

		// Verificarea Grid-ului
		if (x < 0 || x >= GRIDX - 1 || y < 0 || y >= GRIDY - 1)
		{
			isValidSwipe = false;
			cancelTheSwipe = true;
		}
		
		// Verificarea caderii
		if (y > originalBoxY && swappedBox == null)
		{
			isValidSwipe = false;
			touchedBox.LetItFall();
			cancelTheSwipe = false;
		}
		
		// Finisare Miscare
		if (isValidSwipe)
		{
			// The snapshot is taken before any type change, so UndoGrid restores the board as it
			// was before the move.
			AddCurrentToUndo();
			GameScript.IncMoves();

			if (swappedBox != null)
			{
				// Verificam daca cele 2 sunt combinabile
				IntVector2 combinationResult = GridHandler.combineBox(
					new IntVector2(touchedBox.tip, swappedBox.tip));
				
				if (combinationResult != null && combinationResult.x != 0 && combinationResult.y != 0) {
					touchedBox.changeTypeTo(combinationResult.x, false);
					swappedBox.changeTypeTo(combinationResult.y, false);
					
					SpecialeffectsScript.PlayBoxColorMixAnimation(touchedBox, swappedBox);
				} else {
					SpecialeffectsScript.PlayBoxSwipeAnimation();
				}

				touchedBox.FinishDrag(x, y);
				swappedBox.FinishDrag(originalBoxX, originalBoxY);
			}
			else
			{
				touchedBox.FinishDrag(x, y);
				SpecialeffectsScript.PlayBoxSwipeAnimation();
			}

			// touchedBox is reused as a temporary to swap the two grid entries; without a
			// neighbour, the origin cell receives null.
			touchedBox = grid[originalBoxX, originalBoxY];
			grid[originalBoxX, originalBoxY] = grid[x, y];
			grid[x, y] = touchedBox;
		}
		else if (cancelTheSwipe)
		{
			touchedBox.CancelDrag();
			if (swappedBox != null)
				swappedBox.CancelDrag();
		}

		touchedBox = null;
		swappedBox = null;
		BoxIsTouched = false;
		
		// Processing starts after every release, including cancels and falls.
		Instance.StartCoroutine(Instance.ProcessGrid());
	}

	/// <summary>
	/// Serves as the "animations still running" test that Update and ProcessGrid wait on.
	/// </summary>
	public static bool isBoxActive()
	{
		for (int x = 0; x < GRIDX; x++)
		{
			for (int y = 0; y < GRIDY; y++)
			{
				if (grid[x, y] != null && grid[x, y].isActive == true)
				{
					return true;
				}
			}
		}
		return false;
	}

	void BoxTouchCanceled()
	{
		if (touchedBox != null)
			touchedBox.CancelDrag();
		if (swappedBox != null)
			swappedBox.CancelDrag();
		
		touchedBox = null;
		swappedBox = null;
		BoxIsTouched = false;
	}

	/// <summary>
	/// Set while ProcessGrid runs; Update ignores touches until it is cleared.
	/// </summary>
	static bool gridIsProcessing = false;

	/// <summary>
	/// Each pass waits for animations, lets columns with a gap fall, then explodes runs. A pass
	/// with no explosions ends the loop, and at most maxProcessingCount passes run.
	/// </summary>
	IEnumerator ProcessGrid()
	{
		int cProcessingCount = 0;
		gridIsProcessing = true;

		while (gridIsProcessing && cProcessingCount < maxProcessingCount)
		{
			cProcessingCount++;

			while (isBoxActive())
			{
				yield return new WaitForSeconds(0.1f);
			}

			bool fallen = false;

			for (int x = 0; x < GRIDX; x++)
			{
				bool WeShouldFall = false;
				for (int y = GRIDY - 1; y > 0; y--)
				{
					if (grid[x, y] != null && grid[x, y - 1] == null)
					{ // a box is hanging above an empty space
						WeShouldFall = true;
					}

					if (WeShouldFall)
					{
						fallen = true;

						LetRowFall(x);

						SpecialeffectsScript.PlayFallingSound();
					}
				}
			}

			if (fallen)
			{
				yield return new WaitForSeconds(0.3f);
			}

			while (isBoxActive())
			{
				yield return new WaitForSeconds(0.1f);
			}

			// Boxes are counted before this pass's explosions. A board emptied by explosions is
			// therefore seen as empty on the next pass, which runs because something exploded.
			List<IntVector2> toExplode = GridHandler.scanForExplosions(ref grid);

			int boxes = GridHandler.countGrid(ref grid);

			if (boxes <= 0)
			{
				GameScript.EndGame();
			} else if (boxes == 1)
			{
				AchievmentsScript.StuckWith1Box();
			}

			bool[] colorsToExplode = new bool[10];

			foreach (IntVector2 coord in toExplode)
			{
				if (grid[coord.x, coord.y] != null)
					colorsToExplode[grid[coord.x, coord.y].tip] = true;
				
				// Duplicate coordinates from the two scans are harmless: the first call nulls the
				// cell and the second does nothing.
				ExplodeGridAt(coord.x, coord.y);
			}

			if (toExplode.Count > 0)
			{
				SpecialeffectsScript.CreateExplosionSound(0);

				yield return new WaitForSeconds(0.3f);
			}
			else
			{
				gridIsProcessing = false;
			}

			while (isBoxActive())
			{
				yield return new WaitForSeconds(0.1f);
			}

			yield return null;
		}

		gridIsProcessing = false;

		// We've failed to reach the objective
		if (!EndLevelMenu.Instance.gameObject.activeSelf && GameScript.movesDone >= CampaignLevels.LevelMoves[GameScript.stage, GameScript.level] + additionalAllowedMoves)
		{
			// Example: with 5 level moves and additionalAllowedMoves of 2, reaching 7 moves
			// without the end menu open stops play and shows SkipMenu.
			GameScript.playing = false;
			SkipMenu.Show(true);
		}
	}
	
	/// <summary>
	/// Calls LetItFall on every box in column x, from the top down.
	/// </summary>
	static void LetRowFall(int x) {
		for (int y = GRIDY - 1; y >= 0; y--) { // From top to bottom
			if (grid[x, y] != null) {
				// If there's a free space at the bottom, fall
				grid[x, y].LetItFall();
			}
		}
	}
	
	/// <summary>
	/// Out-of-range coordinates are ignored. The source cell is cleared only if it still holds this
	/// box and differs from the destination, so another box in the source, or the box itself, is
	/// not erased.
	/// </summary>
	public static void UpdateGridPosition(int x1, int y1, int x2, int y2, BoxScript box) {
		// Moves box from (x1, y1) to (x2, y2)
		// Make sure (x1, y1) are integers !
		if (x1 < 0 || y1 < 0 || x2 < 0 || y2 < 0)
			return;
		if (x1 >= GRIDX || y1 >= GRIDY || x2 >= GRIDX || y2 >= GRIDY)
			return;
		
		if (grid[x1, y1] != null && grid[x1, y1] == box)
		{
			if (x1 != x2 || y1 != y2)
				grid[x1, y1] = null;
		}
		
		grid[x2, y2] = box;
	}

	/// <summary>
	/// Compares the live board's types with the given grid, cell by cell.
	/// </summary>
	public static bool compareGrid(sbyte[,] gridComp) {
		sbyte[,] grdComp = GridHandler.convertBoxesGridToIntsGrid(ref grid);

		return GridHandler.compareGrids(gridComp, grdComp);
	}

	static void ExplodeGridAt(int x, int y)
	{
		if (grid[x, y] != null)
		{
			grid[x, y].Explode();
			grid[x, y] = null;
		}
	}
	
	/// <summary>
	/// Snapshots only the types, not box positions or drag state.
	/// </summary>
	public static void AddCurrentToUndo() {
		int [,] current_grid = new int[GRIDX, GRIDY];
		
		for (int x = 0; x < GRIDX; x++)
		{
			for (int y = 0; y < GRIDY; y++)
			{
				if (grid[x, y] != null)
					current_grid[x, y] = grid[x, y].tip;
				else
					current_grid[x, y] = 0;
			}
		}
		
		undoGrid.Add(current_grid);
		
		if (undoGrid.Count > Instance.maxUndo)
		{
			undoGrid.RemoveAt(0);
		}
	}
	
	/// <summary>
	/// Restores the newest snapshot without clearing the rest of the stack, and takes one move
	/// back. Does nothing when the stack is empty.
	/// </summary>
	public static void UndoGrid() {
		int idx = undoGrid.Count - 1;
		if (undoGrid.Count > 0)
		{
			InitGrid((int [,])(undoGrid[idx]), false);
			undoGrid.RemoveAt(idx);
			GameScript.IncMoves(-1);
		}
	}
	
	public static void ResetUndo() {
		undoGrid.Clear();
	}
	
	public static void doMove(Mutare m) {
		Instance.StartCoroutine(Instance.doMoveCo(m));
	}
	
	/// <summary>
	/// Replays a move by simulating a drag from the box's cell to its neighbour over
	/// boxAutoMoveDuration. It calls the same touch handlers as Update, which stays blocked by
	/// isMovingAutomatically.
	/// </summary>
	IEnumerator doMoveCo(Mutare m) {
		// m = (k, l, sus) indica lui A
		isMovingAutomatically = true;
		
		
		Vector2 start = new Vector2(m.x, m.y);
		Vector2 end = start;
		
		if (m.dir == Mutare.Directie.sus) {
			end.y += 1;
		} else if (m.dir == Mutare.Directie.dreapta) {
			end.x += 1;
		} else if (m.dir == Mutare.Directie.jos) {
			end.y -= 1;
		} else if (m.dir == Mutare.Directie.stanga) {
			end.x -= 1;
		}
		
		// m.x,m.y + 1 = B indicat lui A
		
		Vector2 touchStart = gridStartBottomLeft + new Vector2(m.x, m.y);
		Vector2 touchEnd = touchStart + end - start;
		
		BoxScript box1 = grid[m.x, m.y];
		
		// Called before the drag starts, since BoxTouchEnded measures the release from
		// originalPosition.
		box1.InitOriginalPosition();
		
		currentTouchPosition = firstTouchPosition = touchStart;
		touchedBox = box1;
		BoxTouchStarted();
		
		float deltaTime = 0;
		while (deltaTime < boxAutoMoveDuration) {
			currentTouchPosition = AnimationFunctions.smoothLerpBoth(touchStart, touchEnd, deltaTime / boxAutoMoveDuration);
			
			BoxTouchMoved();
			
			
			deltaTime += Time.deltaTime;
			yield return null;
		}
		
		currentTouchPosition = touchEnd;
		// BoxTouchEnded starts ProcessGrid, so falls and explosions follow just as they would for
		// a real touch.
		BoxTouchEnded();
		
		isMovingAutomatically = false;
		yield return new WaitForSeconds(0.2f);
	}
}
