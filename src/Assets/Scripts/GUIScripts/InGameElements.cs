/*
 * Runs the in-play HUD: it writes the level number, move counter, best score, hint count and star
 * row, and forwards the navigation and replay buttons to GUIScript and GridScript. It also
 * animates the hint bulb, whose state is the static hintOn flag. SetHintsOn flickers the bulb
 * through lightUpBulb and then hands over to pulsateBulb, and SetHintsOff stops both by name.
 * Every enable schedules delayStartBulb to switch the bulb on after 15 seconds if it is still off.
 * HintClick decides whether a hint costs one from the user's stock or sends the player to the
 * shop, then showHints replays the level's stored solution on the grid and points a moving hand at
 * the next move.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class InGameElements : MonoBehaviour
{
	public Text LevelNumber, CurrentBest, CurrentMoves, HintsText;
	public Image HintsImage;

	public Sprite HintsOffImage;
	public Sprite HintsOnImage;
	public Image[] Stars;
	public GameObject tutorialContainer;
	public Image[] separators;
	public Image[] buttons;

	public static bool isSwipingToNewLevel = false;

	static InGameElements _instance;
	public static InGameElements Instance
	{
		
		get
		{
			if (_instance == null)
			{
				_instance = (InGameElements) Resources.FindObjectsOfTypeAll(typeof(InGameElements))[0];
			}
			
			return _instance;
		}
	}
	
	public static GameObject Menu()
	{
		return Instance.gameObject;
	}
	
	public void OnEnable()
	{
		// Runs on each enable, so every time the HUD is shown a new 15-second timer starts.
		StartCoroutine(Instance.delayStartBulb());
	}
	
	
	// Use this for initialization
	public void Start ()
	{
		_instance = this;
	}

	public static void UpdateColors()
	{
		Instance.LevelNumber.color = Colors.defaultElements;
		Instance.CurrentBest.color = Colors.defaultElements; 
		Instance.CurrentMoves.color = Colors.defaultElements;
		Instance.HintsText.color = Colors.defaultElements;
		Instance.HintsImage.color = Colors.defaultElements;
		foreach (Image separator in Instance.separators)
		{
			separator.color = Colors.defaultElements;
		}
		foreach (Image but in Instance.buttons)
		{
			but.color = Colors.defaultElements;
		}
	}


	//-------------
	// UI RELATED
	//-------------
	
	//texts
	
	public static void SetLevelNumber (int nr)
	{
		Instance.LevelNumber.text = "Level " + nr;
	}

	public static void SetMoves(int done, int best)
	{
		// Shown as done over best, e.g. 3 moves against 7 reads "3/7".
		Instance.CurrentMoves.text = done.ToString() + "/" + best.ToString();
	}

	public static void SetCurrentBest(int nr)
	{
		// INF and SKIPPED stand for no real best, so the infinity sign is shown instead of a
		// number.
		if (nr < UserDataScript.INF && nr != UserDataScript.SKIPPED)
		{
			Instance.CurrentBest.text = nr.ToString();
		}
		else
		{
			Instance.CurrentBest.text = "∞";
		}
	}
	
	public static void SetHintsNumber(int nr)
	{
		Instance.HintsText.text = nr.ToString()+"x";
	}

	public static void UpdateHints()
	{
		SetHintsNumber(UserDataScript.GameData.hints);
	}

	//buttons
	
	public static void Show()
	{
		Instance.gameObject.SetActive(true);

		SetHintsOff();
		SetHintsNumber(UserDataScript.hints);
	}
	
	public static void Hide()
	{
		Instance.gameObject.SetActive(false);
	}


	public static void SetStars(int nr)
	{
		// The first nr slots get a full star and the rest an empty one; with three slots and nr 2
		// that is full, full, empty.
		for (int i = 0; i < Instance.Stars.Length; i++)
		{
			if (nr > i)
			{
				Instance.Stars[i].sprite = UIElements.Instance.FullStar;
			}
			else
			{
				Instance.Stars[i].sprite = UIElements.Instance.EmptyStar;
			}
		}

	}



	//-------------
	// Hints Tutorial
	//-------------

	static bool hintOn;
	public static void SetHintsOff()
	{
		hintOn = false;
		// Stopped by name because StopCoroutine(string) reaches only coroutines started with a
		// string, which is how SetHintsOn and lightUpBulb start them.
		Instance.StopCoroutine("lightUpBulb");
		Instance.StopCoroutine("pulsateBulb");
		HintLightOff();
	}
	public static void SetHintsOn()
	{
		hintOn = true;
		// Both are stopped before the restart, so repeated calls from Replay or Undo do not leave
		// two flicker sequences running.
		Instance.StopCoroutine("lightUpBulb");
		Instance.StopCoroutine("pulsateBulb");
		Instance.StartCoroutine("lightUpBulb");
	}

	float movePauseDuration = .4f;

	//-------------
	// GUI BUTTONS
	//-------------


	//------things on the left side--- 
	
	public void BackwardClick()
	{
        SpecialeffectsScript.PlayClickSound();
        GUIScript.LoadPreviousLevel();
    }

	public void ForwardClick()
	{
        SpecialeffectsScript.PlayClickSound();
        GUIScript.LoadNextLevel();
    }


	//------things on the right side--- 


	public void ReplayClick()
	{
		FlurryAnalytics.logRetryClicked();
        SpecialeffectsScript.PlayClickSound();
        GUIScript.ReplayClick();
        //>>>hints tutorial
		SetHintsOn();
    }

	public void UndoClick()
	{
        SpecialeffectsScript.PlayClickSound();
        GridScript.UndoGrid();
		//>>>hints tutorial
		SetHintsOn();
	}

	public void HintClick()
    {
        // A hint can cost something only while revealed hints for this stage and level are fewer
        // than the level's move count; past that, the revealed solution is replayed without any
        // check.
        if (UserDataScript.GameData.usedHints[GameScript.stage, GameScript.level] < CampaignLevels.LevelMoves[GameScript.stage, GameScript.level])
            //not using up max hint nr
        {
            if (UserDataScript.hints > 0)
            {
                // One hint is spent when none has been revealed yet, or when the revealed count is
                // at least movesDone. For example, 2 revealed and 1 move done spends one, while 2
                // revealed and 3 moves done does not.
                if (UserDataScript.GameData.usedHints[GameScript.stage, GameScript.level] >= GameScript.movesDone || UserDataScript.GameData.usedHints[GameScript.stage, GameScript.level] == 0) //they just advanced towards hint
                    UserDataScript.useHint();
                showHints();
            }
            else
            {
                //show buy moves
                GUIScript.activeMenu = GUIScript.Menus.ShopMenu;
                ShopMenu.Show();
            }
        }
        else
            showHints();
	}

	public void LegendaClick()
	{
		LegendaMenu.Show();
	}

	//>>>Tutorial on the screen (orange text)
	public static void ShowInGameTutorial(int tutorialId)
	{
		Tutorials.drawTutorial(tutorialId);		
	}
	public static void doHintMoves(int startFrom)
	{
	}

	public static void showHints()
	{
        // Stopping every coroutine here also ends the bulb animations and any pending
        // delayStartBulb before playback begins.
        Instance.StopAllCoroutines();
        GridScript.restartCoroutines();
		Instance.StartCoroutine(Instance.showHintsCo());
	}

	public IEnumerator showHintsCo()
	{
        yield return new WaitForSeconds(0.2f);
        int stage = GameScript.stage, level = GameScript.level;

		int usedHints = UserDataScript.GameData.usedHints[stage, level];

		// A copy is used so that replaying hints through doMoveOnGrid leaves the level's starting
		// grid untouched.
		sbyte[,] hintGrid = new sbyte[GridScript.GRIDX, GridScript.GRIDY];
		for (int x = 0; x < GridScript.GRIDX; x++)
		{
			for (int y = 0; y < GridScript.GRIDY; y++)
			{
				hintGrid[x, y] = CampaignLevels.LevelGrid[stage, level, x, y];
			}
		}
		bool restart = false;
		// The player's board can be continued only when movesDone is within the level's move count
		// and below the revealed hints; otherwise the level restarts and the hints play from the
		// first.
		if (GameScript.movesDone > CampaignLevels.LevelMoves[stage, level] || GameScript.movesDone >= usedHints)
			restart = true;
		if (!restart) 
            for (int i = 1; i <= GameScript.movesDone; i++)
				GridHandler.doMoveOnGrid(ref hintGrid, CampaignLevels.getHint(stage, level, i));
		
		// Replaying hints 1 to movesDone on the copy and comparing it with the live grid checks
		// whether the player has followed the solution so far.
		if (restart || !GridScript.compareGrid(hintGrid))
		{
			Debug.Log("different grids!");
			GameScript.Restart();
			yield return new WaitForSeconds(movePauseDuration);
			// Plays hints 1 to usedHints−1 on the live grid. After each move it polls every 0.4s
			// until GridScript reports no box active, then pauses another 0.4s. The last revealed
			// hint is shown as a hand gesture instead of being played.
			for (int i = 1; i <= usedHints - 1; i++)
			{
				Mutare m = CampaignLevels.getHint(stage, level, i);
				GridScript.doMove(m);
				do
				{
					yield return new WaitForSeconds(movePauseDuration);
				} while (GridScript.isBoxActive());
				yield return new WaitForSeconds(movePauseDuration);
			}
			showHintHand(CampaignLevels.getHint(stage, level, usedHints));
		}
		else
		{
			// The player is on track, so playback resumes after their last move; with 1 move done
			// and 3 revealed hints, it plays hint 2 and then shows the hand for hint 3.
			for (int i = GameScript.movesDone+1; i <= usedHints-1; i++)
			{
				Mutare m = CampaignLevels.getHint(stage, level, i);
				GridScript.doMove(m);
				do
				{
					yield return new WaitForSeconds(movePauseDuration);
				} while (GridScript.isBoxActive());
				yield return new WaitForSeconds(movePauseDuration);
			}
			showHintHand(CampaignLevels.getHint(stage, level, usedHints));
		}
	}
	
	public static void showHintHand(Mutare m)
	{
		// The hand starts at the move's cell and ends one cell away; with bottomLeft (0,0),
		// boxSize (1,1) and a sus move at (2,1), it goes from (2,1) to (2,2).
		Vector2 origin = GridScript.bottomLeft + new Vector2(GridScript.boxSize.x * m.x, GridScript.boxSize.y * m.y);
		Vector2 target = origin;
		// sus adds one box height to y and dreapta adds one box width to x; jos and stanga
		// subtract them.
		if (m.dir == Mutare.Directie.sus)
			target.y += GridScript.boxSize.y;
		else if (m.dir == Mutare.Directie.dreapta)
			target.x += GridScript.boxSize.x;
		else if (m.dir == Mutare.Directie.jos)
			target.y -= GridScript.boxSize.y;
		else if (m.dir == Mutare.Directie.stanga)
			target.x -= GridScript.boxSize.x;
		Tutorials.createMovingHand(origin, target);
	}
	
	static void HintLightOn()
	{
		Instance.HintsImage.sprite = Instance.HintsOnImage;
	}
	
	static void HintLightOff()
	{
		Instance.HintsImage.sprite = Instance.HintsOffImage;
	}

	/// <summary>
	/// Six flashes, each lit for 0.2s, with dark gaps shrinking from 0.4s to 0.1s. The bulb is then
	/// left lit and pulsateBulb takes over, started by name so SetHintsOff can stop it.
	/// </summary>
	IEnumerator lightUpBulb()
	{
		HintLightOn();
		yield return new WaitForSeconds(.2f);
		HintLightOff();
		yield return new WaitForSeconds(.4f);
		HintLightOn();
		yield return new WaitForSeconds(.2f);
		HintLightOff();
		yield return new WaitForSeconds(.35f);
		HintLightOn();
		yield return new WaitForSeconds(.2f);
		HintLightOff();
		yield return new WaitForSeconds(.3f);
		HintLightOn();
		yield return new WaitForSeconds(.2f);
		HintLightOff();
		yield return new WaitForSeconds(.2f);
		HintLightOn();
		yield return new WaitForSeconds(.2f);
		HintLightOff();
		yield return new WaitForSeconds(.1f);
		HintLightOn();
		yield return new WaitForSeconds(.2f);
		HintLightOff();
		yield return new WaitForSeconds(.1f);
		
		HintLightOn();
		StartCoroutine("pulsateBulb");
	}

	IEnumerator pulsateBulb()
	{
		// hintOn is read only at the start of each 3-second cycle: 1.8s lit, then 1.2s dark.
		while (hintOn)
		{
			HintLightOn();
			yield return new WaitForSeconds(1.8f);
			HintLightOff();
			yield return new WaitForSeconds(1.2f);
		}
	}

	IEnumerator delayStartBulb()
	{
		yield return new WaitForSeconds(15f);
		// The restart is skipped when the bulb is already on, so a running flicker or pulse is not
		// reset.
		if (!hintOn)
		{
			SetHintsOn();
		}

	}
}
