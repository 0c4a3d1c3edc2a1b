/*
 * Builds the campaign's puzzle tables at startup. These are static arrays indexed from 1 by stage
 * and level, holding each board, its move count, its hint string and its tutorial number, plus
 * per-stage titles, level counts and colors. Awake fills them one level at a time. It calls
 * setStageLevel to pick the slot kept in curStage and curLevel, then addLinie once per row, then
 * setMoves, and for stage 1 setTutorial, so the slot must be chosen before the rows are written.
 * Other code reads the static fields directly or through countBoxes and getHint. Start, which
 * Unity runs after Awake, publishes the component as Instance and calls ShopMenu.Init.
 */
using UnityEngine;

/// <summary>
/// Unity component that fills shared static tables. Every table is static, so whichever instance
/// runs Awake writes the single copy all readers see. A second instance running Awake would write
/// the same values into the same slots again.
/// </summary>
public class CampaignLevels : MonoBehaviour {

	/// <summary>
	/// Stage index that addLinie, setMoves and setTutorial write into. Only setStageLevel changes
	/// it, so it keeps pointing at the last chosen stage until the next setStageLevel call.
	/// </summary>
	private int curStage;
	/// <summary>
	/// Level index paired with curStage. Because the three writer methods take no stage or level
	/// argument, forgetting to update this before a new level's rows would overwrite the previous
	/// level's data.
	/// </summary>
	private int curLevel;
	/// <summary>
	/// Number of stages. The per-stage arrays are sized STAGES + 1 so stages can be addressed
	/// directly as 1 to 9; Awake never assigns index 0, which keeps its default value.
	/// </summary>
	public static readonly int STAGES = 9;
	/// <summary>
	/// C# runs static field initializers in declaration order, so this copies STAGES after STAGES
	/// is already 9. If this line were moved above STAGES, it would read the default 0 instead.
	/// </summary>
	public static readonly int stagesToShow = STAGES;
	/// <summary>
	/// Highest level index the tables can hold. Arrays use MAXLEVELS + 1 so level 70 is a valid
	/// index, while Awake fills levels 1 to 12 for stage 1 and 1 to 60 for the other stages.
	/// </summary>
	public static readonly int MAXLEVELS = 70;
	/// <summary>
	/// Fixed at 9 on its own, not derived from STAGES, so changing STAGES does not change this
	/// value.
	/// </summary>
	public static readonly int availableStages = 9;
	/// <summary>
	/// Level count per stage, indexed 1 to 9 and set in Awake. Entry 1 is 12 and the others are 60,
	/// matching the level blocks written below; entry 0 stays 0.
	/// </summary>
	public static int[] LEVELS = new int[STAGES + 1];
	/// <summary>
	/// Per-stage colour, indexed 1 to 9 and filled by UpdateColors from the Colors values current
	/// when it runs. Entry 0 is never assigned.
	/// </summary>
	public static Color[] stageColor = new Color[STAGES + 1];
	
	/// <summary>
	/// Board of every level, indexed [stage, level, x, y], with x and y bounded by GridScript.GRIDX
	/// and GRIDY. addLinie writes 0 for an empty cell and the digit value otherwise, and countBoxes
	/// counts the cells above zero. Slots no level writes keep the default 0.
	/// </summary>
	public static sbyte[,,,] LevelGrid = new sbyte[STAGES + 1,MAXLEVELS + 1, GridScript.GRIDX, GridScript.GRIDY];
	/// <summary>
	/// Set in Start, so it is null until the first Start has run. Level data is filled in the
	/// earlier Awake, so it already exists when Instance becomes non-null.
	/// </summary>
	public static CampaignLevels Instance;
	/// <summary>
	/// Move count per level, stored by setMoves. Levels that never call setMoves, such as stage 1
	/// levels 13 to 70, keep 0.
	/// </summary>
	public static sbyte[,] LevelMoves = new sbyte[STAGES + 1,MAXLEVELS + 1];
	/// <summary>
	/// Hint text per level: a string that getHint reads in consecutive three-character groups.
	/// Levels that never call setMoves keep null here.
	/// </summary>
	public static string[,] Hints = new string[STAGES + 1, MAXLEVELS + 1];
	/// <summary>
	/// Tutorial number per level. Only stage 1 levels call setTutorial, so every other stage keeps
	/// 0 in every slot.
	/// </summary>
	public static int[,] Tutorials = new int[STAGES + 1, MAXLEVELS + 1];
	/// <summary>
	/// Display title per stage, indexed 1 to 9 and set in Awake; index 0 stays null.
	/// </summary>
	public static string[] StagesTitle = new string[STAGES + 1];

	/// <summary>
	/// Writes one row of the current level, putting character i of linie into column x = i at row y
	/// = lineNo of the slot chosen by setStageLevel. For example, addLinie(1, "   2") leaves
	/// columns 0 to 2 at 0 and stores 2 in column 3 of row 1.
	/// </summary>
	private void addLinie(int lineNo, string linie)
	{
		// Only as many columns as the string has characters are written. A short string such as "
		// 2" leaves columns 4 and above untouched, and they stay 0 because no other call writes
		// that slot.
		for(int i = 0; i < linie.Length; i++)
		{
			// A space and '0' both give an empty cell, so rows padded with spaces and rows padded
			// with '0' below mean the same thing. Any other character is stored as its code minus
			// 48, the code of '0'. So '4' becomes 4, and a letter would give a value above 9.
			if (linie[i] == ' ' || linie[i] == '0')
				LevelGrid[curStage, curLevel, i, lineNo] = 0;
			else LevelGrid[curStage, curLevel, i, lineNo] = (sbyte)(linie[i] - 48);
		}
	}

	/// <summary>
	/// Counts the occupied cells of one level by scanning the whole GRIDX by GRIDY area of that
	/// slot. For stage 1 level 1, whose only row is "001011", it finds columns 2, 4 and 5 set and
	/// returns 3.
	/// </summary>
	public static int countBoxes(int stage, int level)
	{
		int toReturn = 0;

		for(int i = 0; i < GridScript.GRIDX; i++)
		{
			for(int j = 0; j < GridScript.GRIDY; j++)
			{
				// Only strictly positive cells count. Zero cells are skipped, and so would be any
				// negative value, which addLinie would produce from a character coded below '0'
				// other than a space.
				if (LevelGrid[stage, level, i, j] > 0) toReturn++;
			}
		}

		return toReturn;
	}

	/// <summary>
	/// Chooses the slot that later addLinie, setMoves and setTutorial calls write into. Every level
	/// block below starts with this call, so its rows land in its own [stage, level] slice.
	/// </summary>
	private void setStageLevel(int stage, int level)
	{
		curLevel = level;
		curStage = stage;
	}
	

	/// <summary>
	/// Stores the move count and the hint string for the current slot. With the default empty
	/// string, getHint returns null for any hint number from 1 upward, because a length of 0 is
	/// below 3.
	/// </summary>
	private void setMoves(sbyte moves, string mutari = "")
	{
		// The int literals passed below, such as 1 or 3, convert to sbyte implicitly because they
		// are constants within the sbyte range.
		LevelMoves[curStage, curLevel] = moves;
		Hints[curStage, curLevel] = mutari;
	}

	/// <summary>
	/// Returns hint number hint, counted from 1, by copying characters hint*3-3 to hint*3-1 of the
	/// stored string into a new Mutare. For stage 1 level 5, whose hints are "213413", hint 1 gives
	/// "213", hint 2 gives "413", and hint 3 gives null.
	/// </summary>
	public static Mutare getHint(int stage, int level, int hint)
	{
		// Returns null once fewer than hint*3 characters are stored, so asking for one hint past
		// the last one yields null instead of reading past the end. With six characters, hint 2
		// passes (6 is not below 6) and hint 3 fails (6 is below 9).
		if (Hints[stage, level].Length < hint * 3) return null;
		
		string toCheck = string.Empty;
		// For hint 2 the loop covers indexes 3, 4 and 5, exactly one three-character group.
		for(int i = hint*3 - 3; i < hint*3; i++)
		{
			// Builds the group one character at a time; the result is always three characters
			// long.
			toCheck += Hints[stage, level][i];
		}
		// What the three characters mean is decided by the Mutare constructor; this method only
		// cuts out the group.
		return new Mutare(toCheck);
	}

	/// <summary>
	/// Stores the tutorial number for the current slot; like the other writers, it relies on
	/// setStageLevel having run first.
	/// </summary>
	private void setTutorial(int tutorial)
	{
		Tutorials[curStage, curLevel] = tutorial;
	}

	/// <summary>
	/// Copies colours from Colors into stageColor for stages 1 to 9. It is public and static, so
	/// calling it again picks up whatever the Colors fields hold at that moment.
	/// </summary>
	public static void UpdateColors()
	{
		// Index 0 is skipped so the stage number can be used directly as the index.
		stageColor[1] = Colors.red;
		stageColor[2] = Colors.yellow;
		stageColor[3] = Colors.blue;
		stageColor[4] = Colors.green;
		stageColor[5] = Colors.orange;
		stageColor[6] = Colors.purple;
		// Stages 7, 8 and 9 reuse the colours of stages 1, 2 and 3 in the same order.
		stageColor[7] = Colors.red;
		stageColor[8] = Colors.yellow;
		stageColor[9] = Colors.blue;
	}

	/// <summary>
	/// Unity calls this before Start. It fills titles, level counts and colours, then writes every
	/// level's board, moves, hints and, for stage 1, tutorials into the static tables that other
	/// code reads.
	/// </summary>
	private void Awake()
	{
		// Titles indexed by stage number, 1 to 9, matching the stage blocks written later in this
		// method.
		StagesTitle[1] = "Learning";
		StagesTitle[2] = "Swapping";
		StagesTitle[3] = "Combining";
		StagesTitle[4] = "Threesome";
		StagesTitle[5] = "4 seasons";
		StagesTitle[6] = "Alchemy";
		StagesTitle[7] = "Highfive";
		StagesTitle[8] = "Pure";
		StagesTitle[9] = "Rainbow";

		// Stage 1 has 12 levels, which matches the twelve stage 1 blocks below. Changing this
		// value without adding or removing blocks would leave the count and the data out of step.
		LEVELS[1] = 12;
		// Stages 2 to 9 each have 60 levels, and blocks for levels 1 to 60 follow for each of
		// them. The tables could hold up to MAXLEVELS, 70.
		LEVELS[2] = 60;
		LEVELS[3] = 60;
		LEVELS[4] = 60;
		LEVELS[5] = 60;
		LEVELS[6] = 60;

		LEVELS[7] = 60;
		LEVELS[8] = 60;
		LEVELS[9] = 60;
		

		// Colours are set here, before any level data, so stageColor is filled by the time Start
		// runs.
		UpdateColors();

		// Locals that each block below sets before passing them to setStageLevel. The tables
		// themselves are indexed through curStage and curLevel.
		int stage = 0, level = 0;

		// The condition is constant, so the whole block of level data always runs.
		if (true)
		{
			///stage 1
			//level 1
			stage = 1; level = 1;
			// Every block follows the same order: choose the slot, write the rows, then store
			// moves and hints, and for stage 1 the tutorial. Skipping the first call would send
			// the rows into the previous level's slot.
			setStageLevel(stage, level);
			// Only row 0 is written. The six characters set columns 2, 4 and 5 to 1 and leave
			// column 6 and above untouched, so countBoxes returns 3 for this level.
			addLinie(0, "001011");
			// One move with a three-character hint: getHint(1, 1, 1) returns a Mutare built from
			// "201", and getHint(1, 1, 2) returns null because 3 is below 6.
			setMoves(1, "201");
			// Stage 1 levels store tutorial numbers 1 to 12 in order; no other stage calls
			// setTutorial.
			setTutorial(1);
			//level 2
			stage = 1; level = 2;
			setStageLevel(stage, level);
			// The leading spaces become empty cells, so this row has one cell at column 3 with
			// value 2.
			addLinie(1, "   2");
			// Row 0 sets columns 3 and 4 to 2. Together with row 1, the level has three occupied
			// cells.
			addLinie(0, "   22");
			setMoves(1, "303");
			setTutorial(2);
			//level 3
			stage = 1; level = 3;
			setStageLevel(stage, level);
			// Row 1 has value 3 at column 3. Row 0 below has 3 at columns 3 and 5, with the inner
			// space at column 4 written as 0.
			addLinie(1, "   3");
			addLinie(0, "   3 3");
			setMoves(1, "301");
			setTutorial(3);
			//level 4
			stage = 1; level = 4;
			setStageLevel(stage, level);
			// Row 1 holds one cell at column 4. Row 0, "  4 44", fills columns 2, 4 and 5, giving
			// four cells with value 4 in all.
			addLinie(1, "    4");
			addLinie(0, "  4 44");
			setMoves(1, "403");
			setTutorial(4);
			//level 5
			stage = 1; level = 5;
			setStageLevel(stage, level);
			
			// Both rows use the same pattern, columns 2 and 4 set to 5, so the level has four
			// cells.
			addLinie(1, "  5 5");
			addLinie(0, "  5 5");
			// Two moves with six hint characters: hint 1 is "213" and hint 2 is "413".
			setMoves(2,"213413");
			setTutorial(5);
			//level 6
			stage = 1; level = 6;
			setStageLevel(stage, level);
			
			// Row 1 sets columns 3 and 5 to 6, and row 0 sets columns 1, 3 and 5, for five cells.
			addLinie(1, "   6 6");
			addLinie(0, " 6 6 6");
			// Three moves; getHint returns "101", "511" and "311" for hints 1 to 3, and null for
			// hint 4 because 9 is below 12.
			setMoves(3,"101511311");
			setTutorial(6);

			//level 7
			stage = 1; level = 7;
			setStageLevel(stage, level);
			// A single full row of six characters with no zeros, so all six columns 0 to 5 are
			// occupied and countBoxes returns 6.
			addLinie(0, "554544");
			setMoves(1, "201");
			setTutorial(7);
			//level 8
			stage = 1; level = 8;
			setStageLevel(stage, level);
			// Three rows, each with values in columns 3 and 4, give six cells. Calls go from the
			// highest row index down to 0, so the strings read top to bottom follow the descending
			// y index.
			addLinie(2, "   62");
			addLinie(1, "   26");
			addLinie(0, "   26");
			setMoves(1, "321");
			setTutorial(8);
			//level 9
			stage = 1; level = 9;
			setStageLevel(stage, level);
			// Row 0 holds 3, 2 and 4 at columns 2, 3 and 4.
			addLinie(0, "  324");
			setMoves(1, "201");
			setTutorial(9);
			//level 10
			stage = 1; level = 10;
			setStageLevel(stage, level);
			// A single column: column 2 holds 5 at row 2, 2 at row 1 and 1 at row 0.
			addLinie(2, "  5");
			addLinie(1, "  2");
			addLinie(0, "  1");
			setMoves(1, "200");
			setTutorial(10);
			// level 11
			stage = 1; level = 11;
			setStageLevel(stage, level);
			// Three cells, 1, 6 and 3 at columns 2 to 4, paired with two moves whose hints are
			// "201" and "301".
			addLinie(0, "  163");
			setMoves(2, "201301");
			setTutorial(11);
			// level 12
			stage = 1; level = 12;
			setStageLevel(stage, level);
			// Rows grow by one cell going down to row 0: two, three and four cells, nine in all.
			addLinie(2, "   42");
			addLinie(1, "  423");
			addLinie(0, " 4233");
			setMoves(1, "401");
			// Last call to setTutorial. All later levels keep tutorial 0.
			setTutorial(12);
			///stage 2
			//level 1
			stage = 2; level = 1;
			// From stage 2 onward, rows are written as full seven-character strings padded with
			// '0', so columns 0 to 6 of each given row are all written.
			setStageLevel(stage, level);
			addLinie(1, "0040000");
			// Row 0 "4343300" has five non-zero cells. With the single cell of row 1, countBoxes
			// returns 6 for this level.
			addLinie(0, "4343300");
			setMoves(1, "101");

			//level 2
			stage = 2; level = 2;
			setStageLevel(stage, level);
			// Column 2 holds one cell in each of rows 3, 2 and 1, and row 0 adds three cells at
			// columns 1 to 3, six in all.
			addLinie(3, "0040000");
			addLinie(2, "0030000");
			addLinie(1, "0030000");
			addLinie(0, "0344000");
			setMoves(1, "101");

			//level 3
			stage = 2; level = 3;
			setStageLevel(stage, level);
			addLinie(2, "0400000");
			addLinie(1, "0240000");
			addLinie(0, "0422000");
			setMoves(1, "103");
			//level 4
			stage = 2; level = 4;
			setStageLevel(stage, level);
			addLinie(2, "0004000");
			addLinie(1, "0002000");
			addLinie(0, "4404220");
			setMoves(1, "323");
			//level 5
			stage = 2; level = 5;
			setStageLevel(stage, level);
			addLinie(1, "0055000");
			addLinie(0, "0115150");
			setMoves(1, "301");
			//level 6
			stage = 2; level = 6;
			setStageLevel(stage, level);
			addLinie(2, "0044000");
			addLinie(1, "0011400");
			addLinie(0, "0441400");
			setMoves(1, "301");
			//level 7
			stage = 2; level = 7;
			setStageLevel(stage, level);
			addLinie(2, "0000550");
			addLinie(1, "0005450");
			addLinie(0, "0004545");
			setMoves(1, "400");
			//level 8
			stage = 2; level = 8;
			setStageLevel(stage, level);
			addLinie(2, "0002000");
			addLinie(1, "0026200");
			addLinie(0, "2262620");
			setMoves(1, "200");
			//level 9
			stage = 2; level = 9;
			setStageLevel(stage, level);
			addLinie(3, "0000100");
			addLinie(2, "0011600");
			addLinie(1, "0016100");
			addLinie(0, "1161100");
			setMoves(1, "401");
			//level 10
			stage = 2; level = 10;
			setStageLevel(stage, level);
			addLinie(3, "0005000");
			addLinie(2, "0056600");
			addLinie(1, "0665660");
			addLinie(0, "0566550");
			setMoves(1, "300");
			//level 11
			stage = 2; level = 11;
			setStageLevel(stage, level);
			addLinie(2, "0006000");
			addLinie(1, "0011000");
			addLinie(0, "0661010");
			// Two moves whose hint string splits into "200" and "301".
			setMoves(2, "200301");
			//level 12
			stage = 2; level = 12;
			setStageLevel(stage, level);
			addLinie(2, "0050000");
			addLinie(1, "0011500");
			addLinie(0, "0015100");
			setMoves(2, "203300");
			//level 13
			stage = 2; level = 13;
			setStageLevel(stage, level);
			addLinie(1, "0042000");
			addLinie(0, "2242400");
			setMoves(2, "211200");
			//level 14
			stage = 2; level = 14;
			setStageLevel(stage, level);
			// Cells sit only in columns 5 and 6: one per row in rows 4 to 2 and two per row in
			// rows 1 and 0, seven in all.
			addLinie(4, "0000004");
			addLinie(3, "0000004");
			addLinie(2, "0000001");
			addLinie(1, "0000014");
			addLinie(0, "0000041");
			// getHint(2, 14, 2) copies characters 3 to 5 of "501623", giving "623".
			setMoves(2, "501623");
			//level 15
			stage = 2; level = 15;
			setStageLevel(stage, level);
			addLinie(1, "0061600");
			addLinie(0, "0016160");
			setMoves(2, "200400");
			//level 16
			stage = 2; level = 16;
			setStageLevel(stage, level);
			addLinie(2, "0005050");
			addLinie(1, "0001050");
			addLinie(0, "0001015");
			setMoves(2, "301503");
			//level 17
			stage = 2; level = 17;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0006000");
			addLinie(1, "0033000");
			addLinie(0, "0036330");
			setMoves(2, "203300");
			//level 18
			stage = 2; level = 18;
			setStageLevel(stage, level);
			addLinie(3, "0004000");
			addLinie(2, "0004000");
			addLinie(1, "0001440");
			addLinie(0, "0014140");
			setMoves(2, "400301");
			//level 19
			stage = 2; level = 19;
			setStageLevel(stage, level);
			addLinie(2, "0005000");
			addLinie(1, "0004500");
			addLinie(0, "0545455");
			setMoves(2, "323200");
			//level 20
			stage = 2; level = 20;
			setStageLevel(stage, level);
			addLinie(4, "0000020");
			addLinie(3, "0000050");
			addLinie(2, "0000220");
			addLinie(1, "0000550");
			addLinie(0, "0050550");
			setMoves(2, "521403");
			//level 21
			stage = 2; level = 21;
			setStageLevel(stage, level);
			addLinie(2, "0000400");
			addLinie(1, "0030440");
			addLinie(0, "0034344");
			setMoves(2, "211300");
			//level 22
			stage = 2; level = 22;
			setStageLevel(stage, level);
			addLinie(4, "0000050");
			addLinie(3, "0000540");
			addLinie(2, "0000540");
			addLinie(1, "0000450");
			addLinie(0, "0000550");
			setMoves(2, "541401");
			//level 23
			stage = 2; level = 23;
			setStageLevel(stage, level);
			addLinie(2, "0066000");
			addLinie(1, "0061000");
			addLinie(0, "6616100");
			setMoves(2, "211201");
			//level 24 
			stage = 2; level = 24;
			setStageLevel(stage, level);
			addLinie(2, "0000050");
			addLinie(1, "0054540");
			addLinie(0, "0445440");
			setMoves(2, "200501");
			//level 25
			stage = 2; level = 25;
			setStageLevel(stage, level);
			addLinie(2, "0000600");
			addLinie(1, "0066406");
			addLinie(0, "0066464");
			setMoves(2, "613401");
			//level 26
			stage = 2; level = 26;
			setStageLevel(stage, level);
			addLinie(2, "0660000");
			addLinie(1, "6626000");
			addLinie(0, "2266066");
			setMoves(2, "100301");
			//level 27
			stage = 2; level = 27;
			setStageLevel(stage, level);
			addLinie(3, "0000600");
			addLinie(2, "0000660");
			addLinie(1, "0006266");
			addLinie(0, "0066226");
			setMoves(2, "301300");
			//level 28
			stage = 2; level = 28;
			setStageLevel(stage, level);
			addLinie(3, "0030000");
			addLinie(2, "3360000");
			addLinie(1, "6330300");
			addLinie(0, "3630330");
			setMoves(2, "000403");
			//level 29
			stage = 2; level = 29;
			setStageLevel(stage, level);
			addLinie(3, "0060000");
			addLinie(2, "0046000");
			addLinie(1, "0066400");
			addLinie(0, "4464644");
			setMoves(2, "213200");
			//level 30
			stage = 2; level = 30;
			setStageLevel(stage, level);
			// Seven rows, 6 down to 0. Column 2 is occupied in every row, and row 0 "0041011" adds
			// columns 3, 5 and 6, so countBoxes returns 14.
			addLinie(6, "0040000");
			addLinie(5, "0040000");
			addLinie(4, "0014000");
			addLinie(3, "0014000");
			addLinie(2, "0041000");
			addLinie(1, "0014000");
			addLinie(0, "0041011");
			setMoves(2, "210321");
			//level 31
			stage = 2; level = 31;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0052000");
			addLinie(2, "0055000");
			addLinie(1, "0522500");
			addLinie(0, "0522525");
			setMoves(2, "401301");
			//level 32
			stage = 2; level = 32;
			setStageLevel(stage, level);
			addLinie(2, "0004000");
			addLinie(1, "0033400");
			addLinie(0, "0043300");
			// First three-move level of stage 2; its hints are "213", "313" and "200".
			setMoves(3, "213313200");
			//level 33
			stage = 2; level = 33;
			setStageLevel(stage, level);
			// All rows use column 0. Row 0 also fills column 1, so the level has seven cells.
			addLinie(5, "4000000");
			addLinie(4, "4000000");
			addLinie(3, "2000000");
			addLinie(2, "4000000");
			addLinie(1, "2000000");
			addLinie(0, "2400000");
			// Three moves: "001", "011" and "021".
			setMoves(3, "001011021");
			//level 34
			stage = 2; level = 34;
			setStageLevel(stage, level);
			addLinie(3, "0003000");
			addLinie(2, "0005000");
			addLinie(1, "0003300");
			addLinie(0, "0003550");
			setMoves(3, "303203303");
			//level 35
			stage = 2; level = 35;
			setStageLevel(stage, level);
			addLinie(2, "0010000");
			addLinie(1, "0550500");
			addLinie(0, "1150500");
			setMoves(3, "100401201");
			//level 36
			stage = 2; level = 36;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0001000");
			addLinie(1, "0001100");
			addLinie(0, "0016160");
			setMoves(3, "401400201");
			//level 37
			stage = 2; level = 37;
			setStageLevel(stage, level);
			addLinie(2, "0006000");
			addLinie(1, "0063000");
			addLinie(0, "6636300");
			setMoves(3, "321400200");
			//level 38
			stage = 2; level = 38;
			setStageLevel(stage, level);
			addLinie(3, "0005000");
			addLinie(2, "0005000");
			addLinie(1, "0066000");
			addLinie(0, "0656060");
			setMoves(3, "201311201");
			//level 39
			stage = 2; level = 39;
			setStageLevel(stage, level);
			addLinie(4, "4000000");
			addLinie(3, "4000000");
			addLinie(2, "2000000");
			addLinie(1, "4400000");
			addLinie(0, "4220000");
			setMoves(3, "111011000");
			//level 40
			stage = 2; level = 40;
			setStageLevel(stage, level);
			addLinie(1, "0063600");
			addLinie(0, "6636330");
			setMoves(3, "213300101");
			//level 41
			stage = 2; level = 41;
			setStageLevel(stage, level);
			addLinie(2, "0000500");
			addLinie(1, "0505500");
			addLinie(0, "0501151");
			setMoves(3, "101401301");
			//level 42
			stage = 2; level = 42;
			setStageLevel(stage, level);
			addLinie(3, "0000004");
			addLinie(2, "0000005");
			addLinie(1, "0004404");
			addLinie(0, "0045544");
			setMoves(3, "300623400");
			//level 43
			stage = 2; level = 43;
			setStageLevel(stage, level);
			addLinie(5, "0000400");
			addLinie(4, "0000400");
			addLinie(3, "0000100");
			addLinie(2, "0000400");
			addLinie(1, "0040400");
			addLinie(0, "0110140");
			setMoves(3, "400211423");
			//level 44
			stage = 2; level = 44;
			setStageLevel(stage, level);
			addLinie(3, "0660000");
			addLinie(2, "0660000");
			addLinie(1, "0220000");
			addLinie(0, "6266000");
			setMoves(3, "110111303");
			//level 45
			stage = 2; level = 45;
			setStageLevel(stage, level);
			addLinie(3, "0003000");
			addLinie(2, "0033000");
			addLinie(1, "0335300");
			addLinie(0, "0553530");
			setMoves(3, "310300301");
			//level 46
			stage = 2; level = 46;
			setStageLevel(stage, level);
			addLinie(3, "0004000");
			addLinie(2, "0044040");
			addLinie(1, "0042440");
			addLinie(0, "0024420");
			setMoves(3, "200401301");
			//level 47
			stage = 2; level = 47;
			setStageLevel(stage, level);
			addLinie(3, "0003000");
			addLinie(2, "0003000");
			addLinie(1, "0036330");
			addLinie(0, "0363363");
			setMoves(3, "401200301");
			//level 48
			stage = 2; level = 48;
			setStageLevel(stage, level);
			addLinie(5, "0060000");
			addLinie(4, "0020000");
			addLinie(3, "0060000");
			addLinie(2, "0060000");
			addLinie(1, "6026060");
			addLinie(0, "6626060");
			setMoves(3, "503210233");
			//level 49
			stage = 2; level = 49;
			setStageLevel(stage, level);
			addLinie(4, "0050000");
			addLinie(3, "0055000");
			addLinie(2, "0535000");
			addLinie(1, "0553000");
			addLinie(0, "0355050");
			setMoves(3, "301300201");
			//level 50
			stage = 2; level = 50;
			setStageLevel(stage, level);
			addLinie(5, "0000400");
			addLinie(4, "0000100");
			addLinie(3, "0000100");
			addLinie(2, "0001410");
			addLinie(1, "0004114");
			addLinie(0, "0011441");
			setMoves(3, "203323401");
			//level 51
			stage = 2; level = 51;
			setStageLevel(stage, level);
			addLinie(3, "0060000");
			addLinie(2, "0640600");
			addLinie(1, "0660660");
			addLinie(0, "6466466");
			setMoves(3, "231100403");
			//level 52
			stage = 2; level = 52;
			setStageLevel(stage, level);
			addLinie(2, "0505500");
			addLinie(1, "0552550");
			addLinie(0, "5255255");
			setMoves(3, "101001200");
			//level 53
			stage = 2; level = 53;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0005000");
			addLinie(2, "0056000");
			addLinie(1, "5655050");
			addLinie(0, "6565055");
			setMoves(3, "301100503");
			//level 54
			stage = 2; level = 54;
			setStageLevel(stage, level);
			addLinie(4, "0010000");
			addLinie(3, "0010000");
			addLinie(2, "0051000");
			addLinie(1, "1511010");
			addLinie(0, "5115110");
			setMoves(3, "000513200");
			//level 55
			stage = 2; level = 55;
			setStageLevel(stage, level);
			addLinie(3, "0005600");
			addLinie(2, "0556500");
			addLinie(1, "0656600");
			addLinie(0, "0665606");
			setMoves(3, "103603421");
			//level 56
			stage = 2; level = 56;
			setStageLevel(stage, level);
			addLinie(3, "5005000");
			addLinie(2, "6055000");
			addLinie(1, "5656550");
			addLinie(0, "6566550");
			setMoves(3, "011311501");
			//level 57
			stage = 2; level = 57;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0505000");
			addLinie(2, "0553000");
			addLinie(1, "5335300");
			addLinie(0, "3353550");
			setMoves(3, "000201303");
			//level 58
			stage = 2; level = 58;
			setStageLevel(stage, level);
			addLinie(4, "0040400");
			addLinie(3, "0420400");
			addLinie(2, "0440200");
			addLinie(1, "0224420");
			addLinie(0, "0242242");
			setMoves(3, "101403111");
			//level 59
			stage = 2; level = 59;
			setStageLevel(stage, level);
			addLinie(4, "0500000");
			addLinie(3, "0300050");
			addLinie(2, "0350050");
			addLinie(1, "0533535");
			addLinie(0, "5353553");
			setMoves(3, "100301500");
			//level 60
			stage = 2; level = 60;
			setStageLevel(stage, level);
			addLinie(4, "0000460");
			addLinie(3, "0000640");
			addLinie(2, "0044640");
			addLinie(1, "0446460");
			addLinie(0, "4664460");
			// Last block of stage 2, matching LEVELS[2] = 60. Its five rows hold 2, 2, 4, 5 and 6
			// cells, nineteen in all.
			setMoves(3, "530421400");

			///stage 3
			//level 1
			stage = 3; level = 1;
			// Stage 3 starts back at one move with seven rows. The rows hold 1, 1, 1, 2, 2, 4 and
			// 4 cells, fifteen in all.
			setStageLevel(stage, level);
			addLinie(6, "0040000");
			addLinie(5, "0030000");
			addLinie(4, "0020000");
			addLinie(3, "0044000");
			addLinie(2, "0033000");
			addLinie(1, "0424300");
			addLinie(0, "0442200");
			// A single hint, "210", so getHint(3, 1, 2) returns null.
			setMoves(1, "210");

			//level 2
			stage = 3; level = 2;
			setStageLevel(stage, level);
			addLinie(5, "0050000");
			addLinie(4, "0520000");
			addLinie(3, "0120000");
			addLinie(2, "0550000");
			addLinie(1, "0525500");
			addLinie(0, "5115500");
			// The hint string is "001", so hint 1 is built from those three characters.
			setMoves(1, "001");
			//level 3
			stage = 3; level = 3;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0003000");
			addLinie(3, "0006000");
			addLinie(2, "0001000");
			addLinie(1, "0013000");
			addLinie(0, "0663600");
			setMoves(2, "321320");
			//level 4
			stage = 3; level = 4;
			setStageLevel(stage, level);
			addLinie(6, "0600000");
			addLinie(5, "0300000");
			addLinie(4, "0100000");
			addLinie(3, "0600000");
			addLinie(2, "0300000");
			addLinie(1, "0100000");
			addLinie(0, "0136600");
			setMoves(2, "123121");
			//level 5
			stage = 3; level = 5;
			setStageLevel(stage, level);
			addLinie(3, "0031100");
			addLinie(2, "0061300");
			addLinie(1, "0036600");
			addLinie(0, "0031600");
			setMoves(2, "210410");
			//level 6
			stage = 3; level = 6;
			setStageLevel(stage, level);
			addLinie(5, "0002000");
			addLinie(4, "0003000");
			addLinie(3, "0004000");
			addLinie(2, "0003200");
			addLinie(1, "0034300");
			addLinie(0, "0442200");
			setMoves(2, "421310");
			//level 7
			stage = 3; level = 7;
			setStageLevel(stage, level);
			addLinie(4, "0000500");
			addLinie(3, "0000500");
			addLinie(2, "0002210");
			addLinie(1, "0001120");
			addLinie(0, "0055210");
			setMoves(2, "400503");
			//level 8 
			stage = 3; level = 8;
			setStageLevel(stage, level);
			addLinie(3, "0100000");
			addLinie(2, "0336000");
			addLinie(1, "0113600");
			addLinie(0, "0136600");
			setMoves(2, "310200");
			//level 9
			stage = 3; level = 9;
			setStageLevel(stage, level);
			addLinie(5, "0004000");
			addLinie(4, "0002000");
			addLinie(3, "0003000");
			addLinie(2, "0004000");
			addLinie(1, "0032400");
			addLinie(0, "0234320");
			setMoves(2, "311101");
			//level 10
			stage = 3; level = 10;
			setStageLevel(stage, level);
			addLinie(4, "0000200");
			addLinie(3, "0004300");
			addLinie(2, "0033200");
			addLinie(1, "0022400");
			addLinie(0, "0044300");
			setMoves(2, "401401");
			//level 11
			stage = 3; level = 11;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0002000");
			addLinie(3, "0005000");
			addLinie(2, "0002100");
			addLinie(1, "0051200");
			addLinie(0, "0012550");
			setMoves(2, "311320");
			//level 12
			stage = 3; level = 12;
			setStageLevel(stage, level);
			addLinie(3, "0002000");
			addLinie(2, "0011500");
			addLinie(1, "0025100");
			addLinie(0, "0215250");
			setMoves(2, "101300");
			//level 13
			stage = 3; level = 13;
			setStageLevel(stage, level);
			// Row 2 holds one cell, row 1 "0525200" four, and row 0 "5211515" all seven, for
			// twelve cells.
			addLinie(2, "0050000");
			addLinie(1, "0525200");
			addLinie(0, "5211515");
			setMoves(2, "401301");
			//level 14
			stage = 3; level = 14;
			setStageLevel(stage, level);
			addLinie(3, "0000120");
			addLinie(2, "0000550");
			addLinie(1, "0005120");
			addLinie(0, "0051212");
			setMoves(2, "500421");
			//level 15
			stage = 3; level = 15;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0002000");
			addLinie(2, "0051000");
			addLinie(1, "0521000");
			addLinie(0, "2115200");
			setMoves(2, "001201");
			//level 16
			stage = 3; level = 16;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0044000");
			addLinie(2, "0432000");
			addLinie(1, "0223000");
			addLinie(0, "0344000");
			setMoves(2, "301200");
			//level 17
			stage = 3; level = 17;
			setStageLevel(stage, level);
			addLinie(3, "0005000");
			addLinie(2, "0055200");
			addLinie(1, "0012100");
			addLinie(0, "0521550");
			setMoves(2, "310300");
			//level 18
			stage = 3; level = 18;
			setStageLevel(stage, level);
			addLinie(5, "0004000");
			addLinie(4, "0004000");
			addLinie(3, "0002000");
			addLinie(2, "0023000");
			addLinie(1, "0343400");
			addLinie(0, "0224300");
			setMoves(2, "301101");
			//level 19
			stage = 3; level = 19;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0001600");
			addLinie(2, "0003100");
			addLinie(1, "0001360");
			addLinie(0, "0063136");
			setMoves(2, "301303");
			//level 20
			stage = 3; level = 20;
			setStageLevel(stage, level);
			addLinie(3, "0016000");
			addLinie(2, "0031600");
			addLinie(1, "0013360");
			addLinie(0, "0013660");
			setMoves(2, "201203");
			//level 21
			stage = 3; level = 21;
			setStageLevel(stage, level);
			addLinie(2, "0031000");
			addLinie(1, "0636360");
			addLinie(0, "3116160");
			setMoves(2, "111400");
			//level 22
			stage = 3; level = 22;
			setStageLevel(stage, level);
			addLinie(4, "0001000");
			addLinie(3, "0002000");
			addLinie(2, "0025200");
			addLinie(1, "0015100");
			addLinie(0, "0551250");
			setMoves(2, "320301");
			//level 23
			stage = 3; level = 23;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0040200");
			addLinie(3, "0020300");
			addLinie(2, "0030400");
			addLinie(1, "0042300");
			addLinie(0, "0044320");
			setMoves(2, "420210");
			//level 24
			stage = 3; level = 24;
			setStageLevel(stage, level);
			addLinie(3, "0600000");
			addLinie(2, "0636000");
			addLinie(1, "0311600");
			addLinie(0, "3131660");
			setMoves(2, "201101");
			//level 25
			stage = 3; level = 25;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0002000");
			addLinie(3, "0005000");
			addLinie(2, "0052000");
			addLinie(1, "5521000");
			addLinie(0, "5512100");
			setMoves(2, "331211");
			//level 26
			stage = 3; level = 26;
			setStageLevel(stage, level);
			addLinie(5, "0000020");
			addLinie(4, "0000050");
			addLinie(3, "0000010");
			addLinie(2, "0000120");
			addLinie(1, "0002552");
			addLinie(0, "0551155");
			setMoves(2, "421301");
			//level 27
			stage = 3; level = 27;
			setStageLevel(stage, level);
			addLinie(4, "0000600");
			addLinie(3, "0006100");
			addLinie(2, "0011300");
			addLinie(1, "0036630");
			addLinie(0, "0063616");
			setMoves(2, "200500");
			//level 28
			stage = 3; level = 28;
			setStageLevel(stage, level);
			addLinie(5, "0000220");
			addLinie(4, "0000110");
			addLinie(3, "0000550");
			addLinie(2, "0000550");
			addLinie(1, "0000125");
			addLinie(0, "0001255");
			setMoves(2, "400501");
			//level 29
			stage = 3; level = 29;
			setStageLevel(stage, level);
			addLinie(4, "0000400");
			addLinie(3, "0004200");
			addLinie(2, "0033200");
			addLinie(1, "0424300");
			addLinie(0, "0432440");
			setMoves(2, "200301");
			//level 30
			stage = 3; level = 30;
			setStageLevel(stage, level);
			addLinie(5, "0000500");
			addLinie(4, "0005100");
			addLinie(3, "0002500");
			addLinie(2, "0001200");
			addLinie(1, "0051520");
			addLinie(0, "0055210");
			setMoves(2, "411300");
			//level 31
			stage = 3; level = 31;
			setStageLevel(stage, level);
			addLinie(4, "0001000");
			addLinie(3, "0002000");
			addLinie(2, "0125100");
			addLinie(1, "0551200");
			addLinie(0, "0552550");
			setMoves(2, "300101");
			//level 32
			stage = 3; level = 32;
			setStageLevel(stage, level);
			addLinie(4, "0000010");
			addLinie(3, "0000030");
			addLinie(2, "0006060");
			addLinie(1, "0663160");
			addLinie(0, "0136631");
			setMoves(2, "401101");
			//level 33
			stage = 3; level = 33;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0043200");
			addLinie(2, "0022400");
			addLinie(1, "0033200");
			addLinie(0, "0443440");
			setMoves(2, "331301");
			//level 34
			stage = 3; level = 34;
			setStageLevel(stage, level);
			addLinie(2, "0332040");
			addLinie(1, "0234040");
			addLinie(0, "3224234");
			setMoves(2, "111401");
			//level 35
			stage = 3; level = 35;
			setStageLevel(stage, level);
			addLinie(4, "0000500");
			addLinie(3, "0000500");
			addLinie(2, "0005205");
			addLinie(1, "0051125");
			addLinie(0, "0051212");
			setMoves(2, "301603");
			//level 36
			stage = 3; level = 36;
			setStageLevel(stage, level);
			addLinie(4, "0044000");
			addLinie(3, "0033000");
			addLinie(2, "0022400");
			addLinie(1, "0323200");
			addLinie(0, "4342400");
			setMoves(2, "300101");
			//level 37
			stage = 3; level = 37;
			setStageLevel(stage, level);
			addLinie(5, "0004400");
			addLinie(4, "0003200");
			addLinie(3, "0002300");
			addLinie(2, "0002300");
			addLinie(1, "0043240");
			addLinie(0, "0032440");
			setMoves(2, "410311");
			//level 38
			stage = 3; level = 38;
			setStageLevel(stage, level);
			addLinie(3, "0044000");
			addLinie(2, "0034400");
			addLinie(1, "0023340");
			addLinie(0, "4232244");
			setMoves(2, "101503");
			//level 39
			stage = 3; level = 39;
			setStageLevel(stage, level);
			addLinie(5, "0006000");
			addLinie(4, "0001000");
			addLinie(3, "0003600");
			addLinie(2, "0013100");
			addLinie(1, "0066360");
			addLinie(0, "0063166");
			setMoves(2, "400200");
			//level 40
			stage = 3; level = 40;
			setStageLevel(stage, level);
			addLinie(6, "0060000");
			addLinie(5, "0010000");
			addLinie(4, "0030000");
			addLinie(3, "0060000");
			addLinie(2, "0631000");
			addLinie(1, "0316600");
			addLinie(0, "6136600");
			setMoves(2, "111220");
			//level 41
			stage = 3; level = 41;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0066000");
			addLinie(2, "0663000");
			addLinie(1, "0611300");
			addLinie(0, "6136310");
			setMoves(2, "100401");
			//level 42
			stage = 3; level = 42;
			setStageLevel(stage, level);
			addLinie(6, "0000200");
			addLinie(5, "0000300");
			addLinie(4, "0000400");
			addLinie(3, "0000400");
			addLinie(2, "0004340");
			addLinie(1, "0042440");
			addLinie(0, "0423320");
			setMoves(2, "401421");
			//level 43
			stage = 3; level = 43;
			setStageLevel(stage, level);
			addLinie(5, "0000010");
			addLinie(4, "0000020");
			addLinie(3, "0000550");
			addLinie(2, "0000512");
			addLinie(1, "0005155");
			addLinie(0, "0051225");
			setMoves(2, "521501");
			//level 44
			stage = 3; level = 44;
			setStageLevel(stage, level);
			addLinie(5, "0000200");
			addLinie(4, "0000100");
			addLinie(3, "0000550");
			addLinie(2, "0005520");
			addLinie(1, "0055210");
			addLinie(0, "0521510");
			setMoves(2, "311500");
			//level 45
			stage = 3; level = 45;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0010000");
			addLinie(4, "0020000");
			addLinie(3, "0050000");
			addLinie(2, "0025000");
			addLinie(1, "0112500");
			addLinie(0, "1212550");
			setMoves(2, "201200");
			//level 46
			stage = 3; level = 46;
			setStageLevel(stage, level);
			addLinie(5, "0020000");
			addLinie(4, "0030000");
			addLinie(3, "0040000");
			addLinie(2, "0023400");
			addLinie(1, "0044240");
			addLinie(0, "2344344");
			setMoves(2, "223400");
			//level 47
			stage = 3; level = 47;
			setStageLevel(stage, level);
			addLinie(3, "0066000");
			addLinie(2, "0063360");
			addLinie(1, "6616160");
			addLinie(0, "6631130");
			setMoves(2, "300401");
			//level 48
			stage = 3; level = 48;
			setStageLevel(stage, level);
			addLinie(4, "0004300");
			addLinie(3, "0044200");
			addLinie(2, "0043400");
			addLinie(1, "0434200");
			addLinie(0, "4422340");
			setMoves(2, "300400");
			//level 49
			stage = 3; level = 49;
			setStageLevel(stage, level);
			addLinie(5, "0000500");
			addLinie(4, "0005100");
			addLinie(3, "0055200");
			addLinie(2, "0052100");
			addLinie(1, "0521500");
			addLinie(0, "0215505");
			setMoves(2, "430401");
			//level 50
			stage = 3; level = 50;
			setStageLevel(stage, level);
			addLinie(5, "0004000");
			addLinie(4, "0004400");
			addLinie(3, "0043400");
			addLinie(2, "0022340");
			addLinie(1, "0042440");
			addLinie(0, "0434230");
			setMoves(2, "201300");
			//level 51
			stage = 3; level = 51;
			setStageLevel(stage, level);
			addLinie(6, "0005000");
			addLinie(5, "0055000");
			addLinie(4, "0021000");
			addLinie(3, "0012000");
			addLinie(2, "0255000");
			addLinie(1, "0512500");
			addLinie(0, "2151500");
			setMoves(2, "211300");
			//level 52
			stage = 3; level = 52;
			setStageLevel(stage, level);
			addLinie(5, "0000600");
			addLinie(4, "0006100");
			addLinie(3, "0066300");
			addLinie(2, "0063600");
			addLinie(1, "0011360");
			addLinie(0, "6613130");
			setMoves(2, "201400");
			//level 53
			stage = 3; level = 53;
			setStageLevel(stage, level);
			addLinie(6, "0004000");
			addLinie(5, "0003000");
			addLinie(4, "0044000");
			addLinie(3, "0042400");
			addLinie(2, "0434400");
			addLinie(1, "0442340");
			addLinie(0, "0232440");
			setMoves(2, "101210");
			//level 54
			stage = 3; level = 54;
			setStageLevel(stage, level);
			addLinie(3, "0015500");
			addLinie(2, "0525500");
			addLinie(1, "5521155");
			addLinie(0, "5152255");
			setMoves(2, "111100");
			//level 55
			stage = 3; level = 55;
			setStageLevel(stage, level);
			addLinie(6, "0002000");
			addLinie(5, "0005000");
			addLinie(4, "0001000");
			addLinie(3, "0001000");
			addLinie(2, "0002000");
			addLinie(1, "0025000");
			addLinie(0, "0515000");
			// First three-move level of stage 3, with hints "201", "311" and "311"; the stored
			// groups are read independently, even when two repeat.
			setMoves(3, "201311311");
			//level 56
			stage = 3; level = 56;
			setStageLevel(stage, level);
			addLinie(3, "0400000");
			addLinie(2, "0322000");
			addLinie(1, "0343000");
			addLinie(0, "0244000");
			setMoves(3, "111113100");
			//level 57
			stage = 3; level = 57;
			setStageLevel(stage, level);
			addLinie(4, "0001000");
			addLinie(3, "0003000");
			addLinie(2, "0001600");
			addLinie(1, "0003300");
			addLinie(0, "0066160");
			setMoves(3, "301333403");
			//level 58
			stage = 3; level = 58;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0001000");
			addLinie(3, "0002000");
			addLinie(2, "0001000");
			addLinie(1, "0052000");
			addLinie(0, "5051200");
			setMoves(3, "311321203");
			//level 59
			stage = 3; level = 59;
			setStageLevel(stage, level);
			addLinie(3, "0060000");
			addLinie(2, "0030000");
			addLinie(1, "0013600");
			addLinie(0, "0616310");
			setMoves(3, "401201200");
			//level 60
			stage = 3; level = 60;
			setStageLevel(stage, level);
			addLinie(2, "0011000");
			addLinie(1, "0033660");
			addLinie(0, "0066310");
			// Last stage 3 block; its three hints are "200", "300" and "503".
			setMoves(3, "200300503");

			//stage 4
			//level 1
			stage = 4; level = 1;
			setStageLevel(stage, level);
			// Stage 4 level 1 rows hold 1, 2, 4 and 5 cells, twelve in all.
			addLinie(3, "0006000");
			addLinie(2, "0064000");
			addLinie(1, "0663400");
			addLinie(0, "0336640");
			setMoves(1, "200");
			//level 2
			stage = 4; level = 2;
			setStageLevel(stage, level);
			addLinie(3, "0000600");
			addLinie(2, "0000500");
			addLinie(1, "0066255");
			addLinie(0, "0026266");
			setMoves(1, "301");
			//level 3
			stage = 4; level = 3;
			setStageLevel(stage, level);
			addLinie(5, "0004000");
			addLinie(4, "0006000");
			addLinie(3, "0003000");
			addLinie(2, "0004400");
			addLinie(1, "0006440");
			addLinie(0, "0034360");
			setMoves(1, "311");
			//level 4
			stage = 4; level = 4;
			setStageLevel(stage, level);
			addLinie(6, "0040000");
			addLinie(5, "0040000");
			addLinie(4, "0030000");
			addLinie(3, "0050000");
			addLinie(2, "0034000");
			addLinie(1, "0034400");
			addLinie(0, "0055400");
			setMoves(1, "233");
			//level 5
			stage = 4; level = 5;
			setStageLevel(stage, level);
			addLinie(3, "0000050");
			addLinie(2, "0004040");
			addLinie(1, "0443050");
			addLinie(0, "0334450");
			setMoves(1, "520");
			//level 6
			stage = 4; level = 6;
			setStageLevel(stage, level);
			addLinie(4, "0001100");
			addLinie(3, "0004500");
			addLinie(2, "0004500");
			addLinie(1, "0011400");
			addLinie(0, "0011500");
			setMoves(1, "311");
			//level 7
			stage = 4; level = 7;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0002000");
			addLinie(2, "0006600");
			addLinie(1, "0066500");
			addLinie(0, "0022655");
			setMoves(1, "301");
			//level 8
			stage = 4; level = 8;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0002500");
			addLinie(2, "0055200");
			addLinie(1, "0056550");
			addLinie(0, "0665520");
			setMoves(1, "200");
			//level 9
			stage = 4; level = 9;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0001000");
			addLinie(2, "0014600");
			addLinie(1, "0641460");
			addLinie(0, "1166110");
			setMoves(1, "100");
			//level 10
			stage = 4; level = 10;
			setStageLevel(stage, level);
			addLinie(3, "0000500");
			addLinie(2, "0006650");
			addLinie(1, "0445560");
			addLinie(0, "4556656");
			// Still a one-move level: "501" is the only hint group stored.
			setMoves(1, "501");
			//level 11
			stage = 4; level = 11;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0006000");
			addLinie(2, "0002000");
			addLinie(1, "0004220");
			addLinie(0, "0064660");
			// First two-move level of stage 4; its hints are "310" and "320".
			setMoves(2, "310320");
			//level 12
			stage = 4; level = 12;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0063000");
			addLinie(1, "0334000");
			addLinie(0, "0446600");
			setMoves(2, "401301");
			//level 13
			stage = 4; level = 13;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0002600");
			addLinie(1, "0005260");
			addLinie(0, "0005526");
			setMoves(2, "500303");
			//level 14
			stage = 4; level = 14;
			setStageLevel(stage, level);
			addLinie(3, "0004000");
			addLinie(2, "0004000");
			addLinie(1, "0001460");
			addLinie(0, "0116640");
			setMoves(2, "323500");
			//level 15
			stage = 4; level = 15;
			setStageLevel(stage, level);
			// Row 2 holds one cell at column 1. Row 1 "1106000" holds three, and row 0 holds six,
			// with column 6 the only empty one.
			addLinie(2, "0500000");
			addLinie(1, "1106000");
			addLinie(0, "5155660");
			setMoves(2, "111100");
			//level 16
			stage = 4; level = 16;
			setStageLevel(stage, level);
			addLinie(2, "0000440");
			addLinie(1, "0005656");
			addLinie(0, "0006564");
			setMoves(2, "300500");
			//level 17
			stage = 4; level = 17;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0042000");
			addLinie(2, "0025000");
			addLinie(1, "0025000");
			addLinie(0, "0052400");
			setMoves(2, "211221");
			//level 18
			stage = 4; level = 18;
			setStageLevel(stage, level);
			addLinie(3, "0000400");
			addLinie(2, "0004300");
			addLinie(1, "0053400");
			addLinie(0, "0535440");
			setMoves(2, "410200");
			//level 19
			stage = 4; level = 19;
			setStageLevel(stage, level);
			addLinie(3, "0055000");
			addLinie(2, "0542000");
			addLinie(1, "0224000");
			addLinie(0, "0224200");
			setMoves(2, "301200");
			//level 20
			stage = 4; level = 20;
			setStageLevel(stage, level);
			addLinie(2, "0020000");
			addLinie(1, "2252600");
			addLinie(0, "5562260");
			setMoves(2, "201300");
			//level 21
			stage = 4; level = 21;
			setStageLevel(stage, level);
			addLinie(6, "0060000");
			addLinie(5, "0040000");
			addLinie(4, "0030000");
			addLinie(3, "0030000");
			addLinie(2, "0066000");
			addLinie(1, "0043600");
			addLinie(0, "0066400");
			setMoves(2, "211223");
			//level 22
			stage = 4; level = 22;
			setStageLevel(stage, level);
			addLinie(4, "0400000");
			addLinie(3, "0300000");
			addLinie(2, "0540000");
			addLinie(1, "0353000");
			addLinie(0, "4533030");
			setMoves(2, "111503");
			//level 23
			stage = 4; level = 23;
			setStageLevel(stage, level);
			addLinie(2, "0003300");
			addLinie(1, "0046430");
			addLinie(0, "0644644");
			setMoves(2, "101200");
			//level 24
			stage = 4; level = 24;
			setStageLevel(stage, level);
			addLinie(5, "0020000");
			addLinie(4, "0066000");
			addLinie(3, "0024000");
			addLinie(2, "0024000");
			addLinie(1, "0066000");
			addLinie(0, "0066400");
			setMoves(2, "243301");
			//level 25
			stage = 4; level = 25;
			setStageLevel(stage, level);
			addLinie(4, "0060000");
			addLinie(3, "0030000");
			addLinie(2, "0040000");
			addLinie(1, "0336600");
			addLinie(0, "4343300");
			setMoves(2, "233203");
			//level 26
			stage = 4; level = 26;
			setStageLevel(stage, level);
			addLinie(4, "0001000");
			addLinie(3, "0004000");
			addLinie(2, "0004100");
			addLinie(1, "0151400");
			addLinie(0, "0515100");
			setMoves(2, "311200");
			//level 27
			stage = 4; level = 27;
			setStageLevel(stage, level);
			addLinie(3, "0006600");
			addLinie(2, "0025500");
			addLinie(1, "0052500");
			addLinie(0, "0055260");
			setMoves(2, "300200");
			//level 28
			stage = 4; level = 28;
			setStageLevel(stage, level);
			addLinie(4, "0200000");
			addLinie(3, "0500000");
			addLinie(2, "0662000");
			addLinie(1, "0255000");
			addLinie(0, "5655000");
			setMoves(2, "301111");
			//level 29
			stage = 4; level = 29;
			setStageLevel(stage, level);
			addLinie(3, "0000600");
			addLinie(2, "0060400");
			addLinie(1, "0036600");
			addLinie(0, "3344660");
			setMoves(2, "501401");
			//level 30
			stage = 4; level = 30;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0020000");
			addLinie(3, "0050000");
			addLinie(2, "0040000");
			addLinie(1, "0052200");
			addLinie(0, "4045440");
			setMoves(2, "201223");
			//level 31
			stage = 4; level = 31;
			setStageLevel(stage, level);
			addLinie(3, "0000550");
			addLinie(2, "0006530");
			addLinie(1, "0006350");
			addLinie(0, "0063550");
			setMoves(2, "321501");
			//level 32
			stage = 4; level = 32;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0004000");
			addLinie(3, "0001000");
			addLinie(2, "0015000");
			addLinie(1, "0041400");
			addLinie(0, "0454400");
			setMoves(2, "101211");
			//level 33
			stage = 4; level = 33;
			setStageLevel(stage, level);
			addLinie(3, "0004400");
			addLinie(2, "0003400");
			addLinie(1, "0034640");
			addLinie(0, "0046360");
			setMoves(2, "410400");
			//level 34
			stage = 4; level = 34;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0040000");
			addLinie(4, "0040000");
			addLinie(3, "0010000");
			addLinie(2, "0010000");
			addLinie(1, "0041500");
			addLinie(0, "1015100");
			setMoves(2, "400223");
			//level 35
			stage = 4; level = 35;
			setStageLevel(stage, level);
			addLinie(4, "0060000");
			addLinie(3, "0040000");
			addLinie(2, "0040400");
			addLinie(1, "0616600");
			addLinie(0, "0661100");
			setMoves(2, "221103");
			//level 36
			stage = 4; level = 36;
			setStageLevel(stage, level);
			addLinie(3, "0060000");
			addLinie(2, "0040400");
			addLinie(1, "0064610");
			addLinie(0, "6066110");
			setMoves(2, "501203");
			//level 37
			stage = 4; level = 37;
			setStageLevel(stage, level);
			addLinie(6, "0003000");
			addLinie(5, "0004000");
			addLinie(4, "0004000");
			addLinie(3, "0006300");
			addLinie(2, "0004400");
			addLinie(1, "0004600");
			addLinie(0, "0036400");
			setMoves(2, "311320");
			//level 38
			stage = 4; level = 38;
			setStageLevel(stage, level);
			addLinie(4, "0000100");
			addLinie(3, "0001100");
			addLinie(2, "0011400");
			addLinie(1, "0066100");
			addLinie(0, "0044600");
			setMoves(2, "400401");
			//level 39
			stage = 4; level = 39;
			setStageLevel(stage, level);
			addLinie(2, "0000600");
			addLinie(1, "0346606");
			addLinie(0, "0334466");
			setMoves(2, "613103");
			//level 40
			stage = 4; level = 40;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0006000");
			addLinie(3, "0003500");
			addLinie(2, "0003600");
			addLinie(1, "0035300");
			addLinie(0, "0063303");
			setMoves(2, "211401");
			//level 41
			stage = 4; level = 41;
			setStageLevel(stage, level);
			addLinie(3, "0000500");
			addLinie(2, "0054400");
			addLinie(1, "0045500");
			addLinie(0, "5252250");
			setMoves(2, "433101");
			//level 42
			stage = 4; level = 42;
			setStageLevel(stage, level);
			addLinie(3, "0005000");
			addLinie(2, "0045000");
			addLinie(1, "0546550");
			addLinie(0, "0455660");
			setMoves(2, "221100");
			//level 43
			stage = 4; level = 43;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0006050");
			addLinie(1, "0663530");
			addLinie(0, "0665350");
			setMoves(2, "521400");
			//level 44
			stage = 4; level = 44;
			setStageLevel(stage, level);
			addLinie(4, "0040000");
			addLinie(3, "0040000");
			addLinie(2, "0060400");
			addLinie(1, "0014400");
			addLinie(0, "1016644");
			setMoves(2, "231203");
			//level 45
			stage = 4; level = 45;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0005600");
			addLinie(2, "0006560");
			addLinie(1, "0002650");
			addLinie(0, "0066220");
			setMoves(2, "203303");
			//level 46
			stage = 4; level = 46;
			setStageLevel(stage, level);
			addLinie(3, "0005000");
			addLinie(2, "0004000");
			addLinie(1, "0553550");
			addLinie(0, "5335440");
			setMoves(2, "100200");
			//level 47
			stage = 4; level = 47;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0005000");
			addLinie(3, "0002000");
			addLinie(2, "0005660");
			addLinie(1, "0005250");
			addLinie(0, "0002556");
			setMoves(2, "311323");
			//level 48
			stage = 4; level = 48;
			setStageLevel(stage, level);
			addLinie(3, "0011000");
			addLinie(2, "0051500");
			addLinie(1, "0015100");
			addLinie(0, "1414400");
			setMoves(2, "310101");
			//level 49
			stage = 4; level = 49;
			setStageLevel(stage, level);
			addLinie(4, "0000100");
			addLinie(3, "0000600");
			addLinie(2, "0001100");
			addLinie(1, "0015110");
			addLinie(0, "0051566");
			setMoves(2, "421300");
			//level 50
			stage = 4; level = 50;
			setStageLevel(stage, level);
			addLinie(3, "0016000");
			addLinie(2, "0441000");
			addLinie(1, "0616600");
			addLinie(0, "4161160");
			setMoves(2, "100300");
			//level 51
			stage = 4; level = 51;
			setStageLevel(stage, level);
			addLinie(4, "0005400");
			addLinie(3, "0005300");
			addLinie(2, "0043500");
			addLinie(1, "0055400");
			addLinie(0, "5535500");
			setMoves(2, "320311");
			//level 52
			stage = 4; level = 52;
			setStageLevel(stage, level);
			addLinie(3, "0060600");
			addLinie(2, "0042600");
			addLinie(1, "0226200");
			addLinie(0, "4422660");
			setMoves(2, "100403");
			//level 53
			stage = 4; level = 53;
			setStageLevel(stage, level);
			addLinie(4, "0001600");
			addLinie(3, "0001100");
			addLinie(2, "0066100");
			addLinie(1, "0044600");
			addLinie(0, "0011466");
			setMoves(2, "333400");
			//level 54
			stage = 4; level = 54;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0055650");
			addLinie(1, "0525560");
			addLinie(0, "0252550");
			setMoves(2, "521200");
			//level 55
			stage = 4; level = 55;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0005000");
			addLinie(3, "0006060");
			addLinie(2, "0004550");
			addLinie(1, "0055460");
			addLinie(0, "0064660");
			setMoves(2, "520311");
			//level 56
			stage = 4; level = 56;
			setStageLevel(stage, level);
			addLinie(4, "0050000");
			addLinie(3, "0055000");
			addLinie(2, "0015500");
			addLinie(1, "0154500");
			addLinie(0, "1455400");
			setMoves(2, "101200");
			//level 57
			stage = 4; level = 57;
			setStageLevel(stage, level);
			addLinie(4, "0003000");
			addLinie(3, "0003300");
			addLinie(2, "0035500");
			addLinie(1, "0334400");
			addLinie(0, "0343350");
			setMoves(2, "431500");
			//level 58
			stage = 4; level = 58;
			setStageLevel(stage, level);
			addLinie(5, "0000600");
			addLinie(4, "0000100");
			addLinie(3, "0060600");
			addLinie(2, "0056100");
			addLinie(1, "0065100");
			addLinie(0, "0066566");
			setMoves(2, "420203");
			//level 59
			stage = 4; level = 59;
			setStageLevel(stage, level);
			addLinie(4, "0060000");
			addLinie(3, "0650000");
			addLinie(2, "6530000");
			addLinie(1, "5353000");
			addLinie(0, "5335300");
			setMoves(2, "001300");
			//level 60
			stage = 4; level = 60;
			setStageLevel(stage, level);
			// Last stage 4 block spans all seven rows 6 to 0, with its two hints "331" and "401".
			addLinie(6, "0000600");
			addLinie(5, "0000500");
			addLinie(4, "0000200");
			addLinie(3, "0065600");
			addLinie(2, "0022500");
			addLinie(1, "0225500");
			addLinie(0, "2252200");
			setMoves(2, "331401");
			
			//stage 5
			//level 1
			stage = 5; level = 1;
			setStageLevel(stage, level);
			// Stage 5 level 1 rows hold 1, 1, 1, 2, 3 and 4 cells, twelve in all.
			addLinie(5, "0006000");
			addLinie(4, "0004000");
			addLinie(3, "0001000");
			addLinie(2, "0065000");
			addLinie(1, "0044500");
			addLinie(0, "0615100");
			setMoves(1, "311");
			//level 2
			stage = 5; level = 2;
			setStageLevel(stage, level);
			addLinie(4, "0000600");
			addLinie(3, "0000400");
			addLinie(2, "0002600");
			addLinie(1, "0055200");
			addLinie(0, "0544260");
			setMoves(1, "321");
			//level 3
			stage = 5; level = 3;
			setStageLevel(stage, level);
			addLinie(3, "0006600");
			addLinie(2, "0065300");
			addLinie(1, "0054500");
			addLinie(0, "0443300");
			setMoves(1, "421");
			//level 4
			stage = 5; level = 4;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0001000");
			addLinie(2, "0006400");
			addLinie(1, "0065644");
			addLinie(0, "0116566");
			setMoves(1, "211");
			//level 5
			stage = 5; level = 5;
			setStageLevel(stage, level);
			addLinie(4, "0500000");
			addLinie(3, "0360000");
			addLinie(2, "0656000");
			addLinie(1, "0344600");
			addLinie(0, "5366400");
			setMoves(1, "120");
			//level 6
			stage = 5; level = 6;
			setStageLevel(stage, level);
			addLinie(3, "0005500");
			addLinie(2, "0054460");
			addLinie(1, "0055340");
			addLinie(0, "0533660");
			setMoves(1, "521");
			//level 7
			stage = 5; level = 7;
			setStageLevel(stage, level);
			addLinie(3, "0040000");
			addLinie(2, "0465500");
			addLinie(1, "0641150");
			addLinie(0, "0464410");
			setMoves(1, "111");
			//level 8
			stage = 5; level = 8;
			setStageLevel(stage, level);
			addLinie(6, "0000040");
			addLinie(5, "0000010");
			addLinie(4, "0000040");
			addLinie(3, "0000540");
			addLinie(2, "0005110");
			addLinie(1, "0001650");
			addLinie(0, "0066110");
			// A single hint, "551".
			setMoves(1, "551");	
			//level 9
			stage = 5; level = 9;
			setStageLevel(stage, level);
			addLinie(6, "0000400");
			addLinie(5, "0000200");
			addLinie(4, "0004500");
			addLinie(3, "0042500");
			addLinie(2, "0055600");
			addLinie(1, "0025500");
			addLinie(0, "0556560");
			setMoves(1, "420");
			//level 10
			stage = 5; level = 10;
			setStageLevel(stage, level);
			addLinie(5, "0000400");
			addLinie(4, "0006200");
			addLinie(3, "0066400");
			addLinie(2, "0064500");
			addLinie(1, "0645200");
			addLinie(0, "0624540");
			setMoves(1, "311");	
			//level 11
			stage = 5; level = 11;
			setStageLevel(stage, level);
			addLinie(3, "0000060");
			addLinie(2, "0005650");
			addLinie(1, "0044360");
			addLinie(0, "0033450");
			setMoves(2, "421400");	
			//level 12
			stage = 5; level = 12;
			setStageLevel(stage, level);
			addLinie(4, "0002000");
			addLinie(3, "0005000");
			addLinie(2, "0005500");
			addLinie(1, "0024600");
			addLinie(0, "0246460");
			setMoves(2, "323300");	
			//level 13
			stage = 5; level = 13;
			setStageLevel(stage, level);
			addLinie(3, "0000060");
			addLinie(2, "0003360");
			addLinie(1, "0054640");
			addLinie(0, "0035540");
			setMoves(2, "411200");	
			//level 14
			stage = 5; level = 14;
			setStageLevel(stage, level);
			// Cells sit at both ends of the row: column 0 holds 6 and column 3 holds 5 in rows 3
			// and 2. Rows 1 and 0 fill columns 0 to 3, twelve cells in all.
			addLinie(3, "6005000");
			addLinie(2, "6005000");
			addLinie(1, "4642000");
			addLinie(0, "4225000");
			setMoves(2, "011300");	
			//level 15
			stage = 5; level = 15;
			setStageLevel(stage, level);
			addLinie(3, "0000030");
			addLinie(2, "0005660");
			addLinie(1, "0046530");
			addLinie(0, "0054430");
			setMoves(2, "310200");	
			//level 16
			stage = 5; level = 16;
			setStageLevel(stage, level);
			addLinie(3, "0005300");
			addLinie(2, "0003500");
			addLinie(1, "0034500");
			addLinie(0, "0464660");
			setMoves(2, "411201");
			//level 17
			stage = 5; level = 17;
			setStageLevel(stage, level);
			addLinie(3, "0402000");
			addLinie(2, "0506000");
			addLinie(1, "0265000");
			addLinie(0, "4546200");
			setMoves(2, "211111");	
			//level 18
			stage = 5; level = 18;
			setStageLevel(stage, level);
			addLinie(4, "0050000");
			addLinie(3, "0060000");
			addLinie(2, "0053000");
			addLinie(1, "0536000");
			addLinie(0, "0643440");
			setMoves(2, "221201");	
			//level 19
			stage = 5; level = 19;
			setStageLevel(stage, level);
			addLinie(2, "0000646");
			addLinie(1, "0005534");
			addLinie(0, "0053364");
			setMoves(2, "521501");	
			//level 20
			stage = 5; level = 20;
			setStageLevel(stage, level);
			addLinie(3, "0000600");
			addLinie(2, "0006550");
			addLinie(1, "0002560");
			addLinie(0, "0024244");
			setMoves(2, "311301");	
			//level 21
			stage = 5; level = 21;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0006000");
			addLinie(2, "0006000");
			addLinie(1, "0063450");
			addLinie(0, "0334540");
			setMoves(2, "321400");	
			//level 22
			stage = 5; level = 22;
			setStageLevel(stage, level);
			addLinie(4, "0052000");
			addLinie(3, "0026000");
			addLinie(2, "0042000");
			addLinie(1, "0045000");
			addLinie(0, "0664500");
			setMoves(2, "231201");	
			//level 23
			stage = 5; level = 23;
			setStageLevel(stage, level);
			addLinie(4, "0002000");
			addLinie(3, "0002000");
			addLinie(2, "0006200");
			addLinie(1, "0006540");
			addLinie(0, "0065454");
			setMoves(2, "321400");	
			//level 24
			stage = 5; level = 24;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0001000");
			addLinie(2, "0005660");
			addLinie(1, "0004550");
			addLinie(0, "0115440");
			setMoves(2, "323300");	
			//level 25
			stage = 5; level = 25;
			setStageLevel(stage, level);
			addLinie(3, "0004010");
			addLinie(2, "0044040");
			addLinie(1, "0065510");
			addLinie(0, "0056610");
			setMoves(2, "321200");	
			//level 26
			stage = 5; level = 26;
			setStageLevel(stage, level);
			addLinie(4, "0000200");
			addLinie(3, "0000600");
			addLinie(2, "0022400");
			addLinie(1, "0066500");
			addLinie(0, "0055644");
			setMoves(2, "431400");	
			//level 27
			stage = 5; level = 27;
			setStageLevel(stage, level);
			addLinie(3, "0044000");
			addLinie(2, "0655000");
			addLinie(1, "0561400");
			addLinie(0, "0616100");
			setMoves(2, "123200");	
			//level 28
			stage = 5; level = 28;
			setStageLevel(stage, level);
			addLinie(4, "0000040");
			addLinie(3, "0000020");
			addLinie(2, "0006040");
			addLinie(1, "0665044");
			addLinie(0, "0552424");
			setMoves(2, "541401");	
			//level 29
			stage = 5; level = 29;
			setStageLevel(stage, level);
			addLinie(5, "0000500");
			addLinie(4, "0000500");
			addLinie(3, "0000400");
			addLinie(2, "0006540");
			addLinie(1, "0041140");
			addLinie(0, "0664410");
			setMoves(2, "431200");	
			//level 30
			stage = 5; level = 30;
			setStageLevel(stage, level);
			addLinie(3, "0055000");
			addLinie(2, "0066500");
			addLinie(1, "0534600");
			addLinie(0, "0343455");
			setMoves(2, "410300");	
			//level 31
			stage = 5; level = 31;
			setStageLevel(stage, level);
			addLinie(4, "0006600");
			addLinie(3, "0005500");
			addLinie(2, "0005500");
			addLinie(1, "0064450");
			addLinie(0, "0041151");
			setMoves(2, "323501");	
			//level 32
			stage = 5; level = 32;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0040000");
			addLinie(3, "0034000");
			addLinie(2, "0036300");
			addLinie(1, "0053600");
			addLinie(0, "0565330");
			setMoves(2, "231200");	
			//level 33
			stage = 5; level = 33;
			setStageLevel(stage, level);
			addLinie(4, "0000300");
			addLinie(3, "0006430");
			addLinie(2, "0004640");
			addLinie(1, "0063530");
			addLinie(0, "0055330");
			setMoves(2, "531300");	
			//level 34
			stage = 5; level = 34;
			setStageLevel(stage, level);
			addLinie(4, "0060000");
			addLinie(3, "0054000");
			addLinie(2, "0064400");
			addLinie(1, "0045530");
			addLinie(0, "0643340");
			setMoves(2, "221500");	
			//level 35
			stage = 5; level = 35;
			setStageLevel(stage, level);
			addLinie(6, "0006000");
			addLinie(5, "0006000");
			addLinie(4, "0004000");
			addLinie(3, "0005000");
			addLinie(2, "0006560");
			addLinie(1, "0005110");
			addLinie(0, "6606441");
			setMoves(2, "321323");	
			//level 36
			stage = 5; level = 36;
			setStageLevel(stage, level);
			addLinie(4, "0000600");
			addLinie(3, "0000500");
			addLinie(2, "0066100");
			addLinie(1, "0644100");
			addLinie(0, "6455616");
			setMoves(2, "310401");	
			//level 37
			stage = 5; level = 37;
			setStageLevel(stage, level);
			addLinie(5, "0006000");
			addLinie(4, "0002000");
			addLinie(3, "0005600");
			addLinie(2, "0025200");
			addLinie(1, "0064220");
			addLinie(0, "0045422");
			setMoves(2, "340300");	
			//level 38
			stage = 5; level = 38;
			setStageLevel(stage, level);
			addLinie(3, "0064600");
			addLinie(2, "0046600");
			addLinie(1, "0066160");
			addLinie(0, "0455151");
			setMoves(2, "220401");	
			//level 39
			stage = 5; level = 39;
			setStageLevel(stage, level);
			addLinie(4, "0005220");
			addLinie(3, "0004550");
			addLinie(2, "0006442");
			addLinie(1, "0004644");
			addLinie(0, "0002622");
			setMoves(2, "311301");	
			//level 40
			stage = 5; level = 40;
			setStageLevel(stage, level);
			addLinie(6, "0000600");
			addLinie(5, "0000500");
			addLinie(4, "0006500");
			addLinie(3, "0065600");
			addLinie(2, "0054500");
			addLinie(1, "0056400");
			addLinie(0, "3033460");
			setMoves(2, "321001");	
			//level 41
			stage = 5; level = 41;
			setStageLevel(stage, level);
			addLinie(4, "0011000");
			addLinie(3, "0066000");
			addLinie(2, "5011600");
			addLinie(1, "5414400");
			addLinie(0, "4544100");
			setMoves(2, "111001");	
			//level 42
			stage = 5; level = 42;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0004000");
			addLinie(2, "4546000");
			addLinie(1, "5441660");
			addLinie(0, "5114660");
			setMoves(2, "021300");	
			//level 43
			stage = 5; level = 43;
			setStageLevel(stage, level);
			addLinie(4, "0002200");
			addLinie(3, "0055200");
			addLinie(2, "0022400");
			addLinie(1, "0562200");
			addLinie(0, "6624240");
			setMoves(2, "411300");	
			//level 44
			stage = 5; level = 44;
			setStageLevel(stage, level);
			addLinie(4, "0066000");
			addLinie(3, "0644000");
			addLinie(2, "0553000");
			addLinie(1, "0535500");
			addLinie(0, "0455355");
			setMoves(2, "310100");	
			//level 45
			stage = 5; level = 45;
			setStageLevel(stage, level);
			addLinie(5, "0000400");
			addLinie(4, "0004400");
			addLinie(3, "0004500");
			addLinie(2, "0045500");
			addLinie(1, "0036640");
			addLinie(0, "3344640");
			setMoves(2, "421401");	
			//level 46
			stage = 5; level = 46;
			setStageLevel(stage, level);
			addLinie(5, "0000400");
			addLinie(4, "0040400");
			addLinie(3, "0066300");
			addLinie(2, "0046500");
			addLinie(1, "0065440");
			addLinie(0, "0066533");
			setMoves(2, "311221");	
			//level 47
			stage = 5; level = 47;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0044640");
			addLinie(2, "0045460");
			addLinie(1, "0011540");
			addLinie(0, "0044156");
			setMoves(2, "223503");	
			//level 48
			stage = 5; level = 48;
			setStageLevel(stage, level);
			addLinie(5, "0006000");
			addLinie(4, "0062000");
			addLinie(3, "0055600");
			addLinie(2, "0022500");
			addLinie(1, "0242200");
			addLinie(0, "0224420");
			setMoves(2, "220300");	
			//level 49
			stage = 5; level = 49;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0020000");
			addLinie(3, "0042000");
			addLinie(2, "0045500");
			addLinie(1, "0422650");
			addLinie(0, "0424266");
			setMoves(2, "320221");	
			//level 50
			stage = 5; level = 50;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0036000");
			addLinie(3, "0046600");
			addLinie(2, "0063400");
			addLinie(1, "0065660");
			addLinie(0, "0356560");
			setMoves(2, "231300");	
			//level 51
			stage = 5; level = 51;
			setStageLevel(stage, level);
			addLinie(6, "0001000");
			addLinie(5, "0014000");
			addLinie(4, "0066100");
			addLinie(3, "0011400");
			addLinie(2, "0055100");
			addLinie(1, "0464400");
			addLinie(0, "0445440");
			setMoves(2, "111301");	
			//level 52
			stage = 5; level = 52;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0064000");
			addLinie(3, "0056400");
			addLinie(2, "0455600");
			addLinie(1, "0545300");
			addLinie(0, "4433544");
			setMoves(2, "420400");	
			//level 53
			stage = 5; level = 53;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0060000");
			addLinie(4, "0065000");
			addLinie(3, "0026400");
			addLinie(2, "0062540");
			addLinie(1, "0026266");
			addLinie(0, "0022664");
			setMoves(2, "311220");	
			//level 54
			stage = 5; level = 54;
			setStageLevel(stage, level);
			addLinie(5, "0055000");
			addLinie(4, "0065000");
			addLinie(3, "0046500");
			addLinie(2, "0445400");
			addLinie(1, "0436600");
			addLinie(0, "4663350");
			setMoves(2, "321300");	
			//level 55
			stage = 5; level = 55;
			setStageLevel(stage, level);
			addLinie(4, "0000600");
			addLinie(3, "0000500");
			addLinie(2, "0000400");
			addLinie(1, "0066220");
			addLinie(0, "0044255");
			// First three-move level of stage 5: "410", "411" and "503".
			setMoves(3, "410411503");	
			//level 56
			stage = 5; level = 56;
			setStageLevel(stage, level);
			addLinie(5, "0050000");
			addLinie(4, "0040000");
			addLinie(3, "0040000");
			addLinie(2, "0034000");
			addLinie(1, "0063600");
			addLinie(0, "0035560");
			setMoves(3, "211203200");	
			//level 57
			stage = 5; level = 57;
			setStageLevel(stage, level);
			addLinie(4, "0000500");
			addLinie(3, "0000300");
			addLinie(2, "0004400");
			addLinie(1, "0005650");
			addLinie(0, "0033466");
			setMoves(3, "410321301");	
			//level 58
			stage = 5; level = 58;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0065400");
			addLinie(1, "0024600");
			addLinie(0, "2254500");
			setMoves(3, "320321403");	
			//level 59
			stage = 5; level = 59;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0054000");
			addLinie(2, "0065400");
			addLinie(1, "0036400");
			addLinie(0, "0033600");
			setMoves(3, "411321203");	
			//level 60
			stage = 5; level = 60;
			setStageLevel(stage, level);
			addLinie(3, "0060000");
			addLinie(2, "0040000");
			addLinie(1, "0552200");
			addLinie(0, "6654420");
			// Last stage 5 block: three moves with hints "113", "213" and "200".
			setMoves(3, "113213200");

			////stage 6
			//level 1
			stage = 6; level = 1;
			setStageLevel(stage, level);
			// Stage 6 level 1 rows hold 1, 1, 1, 2, 3, 3 and 4 cells, fifteen in all.
			addLinie(6, "0004000");
			addLinie(5, "0006000");
			addLinie(4, "0003000");
			addLinie(3, "0002400");
			addLinie(2, "0043600");
			addLinie(1, "0032300");
			addLinie(0, "0024260");
			setMoves(1, "310");
			//level 2
			stage = 6; level = 2;
			setStageLevel(stage, level);
			addLinie(6, "0000200");
			addLinie(5, "0000100");
			addLinie(4, "0000400");
			addLinie(3, "0000500");
			addLinie(2, "0000220");
			addLinie(1, "0022112");
			// Row 0 is full across columns 0 to 6.
			addLinie(0, "2244541");
			setMoves(1, "410");
			//level 3
			stage = 6; level = 3;
			setStageLevel(stage, level);
			addLinie(5, "0030000");
			addLinie(4, "0020000");
			addLinie(3, "0050000");
			addLinie(2, "0043000");
			addLinie(1, "0024300");
			addLinie(0, "2245533");
			setMoves(2, "253111");
			//level 4
			stage = 6; level = 4;
			setStageLevel(stage, level);
			addLinie(2, "0055600");
			addLinie(1, "0522160");
			addLinie(0, "2211516");
			setMoves(2, "311401");
			//level 5
			stage = 6; level = 5;
			setStageLevel(stage, level);
			addLinie(6, "0000400");
			addLinie(5, "0000300");
			addLinie(4, "0000100");
			addLinie(3, "0000600");
			addLinie(2, "0004100");
			addLinie(1, "0043630");
			addLinie(0, "0411310");
			setMoves(2, "410400");
			//level 6
			stage = 6; level = 6;
			setStageLevel(stage, level);
			addLinie(3, "0320000");
			addLinie(2, "0342000");
			addLinie(1, "3455200");
			addLinie(0, "4324500");
			setMoves(2, "121101");
			//level 7
			stage = 6; level = 7;
			setStageLevel(stage, level);
			addLinie(3, "0002200");
			addLinie(2, "0025520");
			addLinie(1, "0053340");
			addLinie(0, "0334430");
			setMoves(2, "510500");
			//level 8
			stage = 6; level = 8;
			setStageLevel(stage, level);
			addLinie(4, "0040000");
			addLinie(3, "0044000");
			addLinie(2, "0334400");
			addLinie(1, "3223400");
			addLinie(0, "5525240");
			setMoves(2, "011201");
			//level 9
			stage = 6; level = 9;
			setStageLevel(stage, level);
			addLinie(4, "0060000");
			addLinie(3, "0056000");
			addLinie(2, "0565600");
			addLinie(1, "0616300");
			addLinie(0, "1133136");
			setMoves(2, "110401");
			//level 10
			stage = 6; level = 10;
			setStageLevel(stage, level);
			addLinie(3, "0000660");
			addLinie(2, "0055660");
			addLinie(1, "0521126");
			addLinie(0, "2215166");
			setMoves(2, "411300");
			//level 11
			stage = 6; level = 11;
			setStageLevel(stage, level);
			addLinie(5, "0033000");
			addLinie(4, "0022300");
			addLinie(3, "0062200");
			addLinie(2, "0046630");
			addLinie(1, "0024220");
			addLinie(0, "0022422");
			setMoves(2, "240203");			
			//level 12
			stage = 6; level = 12;
			setStageLevel(stage, level);
			addLinie(6, "0006000");
			addLinie(5, "0033000");
			addLinie(4, "0033600");
			addLinie(3, "0065300");
			addLinie(2, "0051530");
			addLinie(1, "0036160");
			addLinie(0, "0316610");
			setMoves(2, "233200");	
			//level 13
			stage = 6; level = 13;
			setStageLevel(stage, level);
			addLinie(4, "0003000");
			addLinie(3, "0064000");
			addLinie(2, "0034400");
			addLinie(1, "0031660");
			addLinie(0, "0316110");
			// First three-move level of stage 6.
			setMoves(3, "231213101");	
			//level 14
			stage = 6; level = 14;
			setStageLevel(stage, level);
			addLinie(2, "0326600");
			addLinie(1, "0243460");
			addLinie(0, "2234340");
			setMoves(3, "110113300");	
			//level 15
			stage = 6; level = 15;
			setStageLevel(stage, level);
			addLinie(3, "0000220");
			addLinie(2, "0000332");
			addLinie(1, "0033643");
			addLinie(0, "0042366");
			setMoves(3, "510400301");	
			//level 16
			stage = 6; level = 16;
			setStageLevel(stage, level);
			addLinie(4, "0000020");
			addLinie(3, "0000020");
			addLinie(2, "0011050");
			addLinie(1, "0056520");
			addLinie(0, "1165620");
			setMoves(3, "533321300");	
			//level 17
			stage = 6; level = 17;
			setStageLevel(stage, level);
			addLinie(3, "0004400");
			addLinie(2, "0003340");
			addLinie(1, "0036230");
			addLinie(0, "0262624");
			setMoves(3, "320300101");	
			//level 18
			stage = 6; level = 18;
			setStageLevel(stage, level);
			addLinie(4, "0000040");
			addLinie(3, "0001040");
			addLinie(2, "0006030");
			addLinie(1, "0011340");
			addLinie(0, "0661633");
			setMoves(3, "331421301");	
			//level 19
			stage = 6; level = 19;
			setStageLevel(stage, level);
			addLinie(2, "0014400");
			addLinie(1, "0142240");
			addLinie(0, "1125522");
			setMoves(3, "310410101");	
			//level 20
			stage = 6; level = 20;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0030000");
			addLinie(4, "0060000");
			addLinie(3, "0010000");
			addLinie(2, "0015000");
			addLinie(1, "0563600");
			addLinie(0, "0311360");
			setMoves(3, "241300301");	
			//level 21
			stage = 6; level = 21;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0004020");
			addLinie(2, "0001020");
			addLinie(1, "0104550");
			addLinie(0, "1152520");
			setMoves(3, "111310300");	
			//level 22
			stage = 6; level = 22;
			setStageLevel(stage, level);
			addLinie(5, "0010000");
			addLinie(4, "0040000");
			addLinie(3, "0030000");
			addLinie(2, "0031100");
			addLinie(1, "0364400");
			addLinie(0, "0636610");
			setMoves(3, "253110200");	
			//level 23
			stage = 6; level = 23;
			setStageLevel(stage, level);
			addLinie(3, "0022000");
			addLinie(2, "0255100");
			addLinie(1, "0511500");
			addLinie(0, "2616600");
			setMoves(3, "331101410");	
			//level 24
			stage = 6; level = 24;
			setStageLevel(stage, level);
			addLinie(4, "0400000");
			addLinie(3, "0300000");
			addLinie(2, "0644000");
			addLinie(1, "6233400");
			addLinie(0, "2622300");
			setMoves(3, "123001100");	
			//level 25
			stage = 6; level = 25;
			setStageLevel(stage, level);
			addLinie(5, "0020000");
			addLinie(4, "0060000");
			addLinie(3, "0050500");
			addLinie(2, "0052100");
			addLinie(1, "0261200");
			addLinie(0, "1151600");
			setMoves(3, "211410200");	
			//level 26
			stage = 6; level = 26;
			setStageLevel(stage, level);
			// Row 3 has cells at columns 3 and 6 with zeros between them. Each cell is written
			// independently, so gaps inside a row are just zero cells. The rows hold 2, 3, 4 and 7
			// cells.
			addLinie(3, "0005003");
			addLinie(2, "0003302");
			addLinie(1, "0052202");
			addLinie(0, "5534234");
			// Hints "620", "613" and "401".
			setMoves(3, "620613401");	
			//level 27
			stage = 6; level = 27;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0062000");
			addLinie(2, "0043300");
			addLinie(1, "0322430");
			addLinie(0, "0633230");
			setMoves(3, "411100301");	
			//level 28
			stage = 6; level = 28;
			setStageLevel(stage, level);
			addLinie(3, "0006600");
			addLinie(2, "0004360");
			addLinie(1, "0043232");
			addLinie(0, "0332426");
			setMoves(3, "310511400");	
			//level 29
			stage = 6; level = 29;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0065660");
			addLinie(1, "0133550");
			addLinie(0, "1611330");
			setMoves(3, "111310001");	
			//level 30
			stage = 6; level = 30;
			setStageLevel(stage, level);
			addLinie(5, "0030000");
			addLinie(4, "0040000");
			addLinie(3, "0160000");
			addLinie(2, "0610000");
			addLinie(1, "0163300");
			addLinie(0, "1464430");
			setMoves(3, "251221101");	
			//level 31
			stage = 6; level = 31;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0003100");
			addLinie(2, "0004660");
			addLinie(1, "0011336");
			addLinie(0, "0041443");
			setMoves(3, "310300300");	
			//level 32
			stage = 6; level = 32;
			setStageLevel(stage, level);
			addLinie(5, "0060000");
			addLinie(4, "0040000");
			addLinie(3, "0046000");
			addLinie(2, "0023600");
			addLinie(1, "0442330");
			addLinie(0, "0234220");
			setMoves(3, "113210101");	
			//level 33
			stage = 6; level = 33;
			setStageLevel(stage, level);
			addLinie(6, "0001000");
			addLinie(5, "0006000");
			addLinie(4, "0005000");
			addLinie(3, "0012000");
			addLinie(2, "0065600");
			addLinie(1, "0125200");
			addLinie(0, "0551260");
			setMoves(3, "320301300");	
			//level 34
			stage = 6; level = 34;
			setStageLevel(stage, level);
			addLinie(3, "0006600");
			addLinie(2, "0064460");
			addLinie(1, "0023226");
			addLinie(0, "0434332");
			setMoves(3, "431200503");	
			//level 35
			stage = 6; level = 35;
			setStageLevel(stage, level);
			addLinie(5, "0000600");
			addLinie(4, "0000200");
			addLinie(3, "0000300");
			addLinie(2, "0043400");
			addLinie(1, "0664300");
			addLinie(0, "2622366");
			setMoves(3, "443320001");	
			//level 36
			stage = 6; level = 36;
			setStageLevel(stage, level);
			addLinie(3, "0006000");
			addLinie(2, "0065660");
			addLinie(1, "2112550");
			addLinie(0, "1151220");
			setMoves(3, "011320200");	
			//level 37
			stage = 6; level = 37;
			setStageLevel(stage, level);
			addLinie(6, "0000600");
			addLinie(5, "0000500");
			addLinie(4, "0000300");
			addLinie(3, "0000100");
			addLinie(2, "0066100");
			addLinie(1, "0055610");
			addLinie(0, "3033156");
			setMoves(3, "441510001");	
			//level 38
			stage = 6; level = 38;
			setStageLevel(stage, level);
			addLinie(3, "0033000");
			addLinie(2, "0344300");
			addLinie(1, "0466230");
			addLinie(0, "2422660");
			setMoves(3, "310411001");	
			//level 39
			stage = 6; level = 39;
			setStageLevel(stage, level);
			addLinie(5, "0044000");
			addLinie(4, "0022000");
			addLinie(3, "0043000");
			addLinie(2, "0236000");
			addLinie(1, "0323400");
			addLinie(0, "0336360");
			setMoves(3, "233211301");	
			//level 40
			stage = 6; level = 40;
			setStageLevel(stage, level);
			addLinie(3, "0445000");
			addLinie(2, "0524500");
			addLinie(1, "0212250");
			addLinie(0, "5151120");
			setMoves(3, "310100200");	
			//level 41
			stage = 6; level = 41;
			setStageLevel(stage, level);
			addLinie(3, "0046400");
			addLinie(2, "0634300");
			addLinie(1, "0313600");
			addLinie(0, "1661166");
			setMoves(3, "113000303");	
			//level 42
			stage = 6; level = 42;
			setStageLevel(stage, level);
			addLinie(4, "0001000");
			addLinie(3, "0062100");
			addLinie(2, "0026210");
			addLinie(1, "0055220");
			addLinie(0, "0622515");
			setMoves(3, "223100401");	
			//level 43
			stage = 6; level = 43;
			setStageLevel(stage, level);
			addLinie(4, "0044000");
			addLinie(3, "0011000");
			addLinie(2, "0141000");
			addLinie(1, "0122110");
			addLinie(0, "1252150");
			setMoves(3, "121200301");	
			//level 44
			stage = 6; level = 44;
			setStageLevel(stage, level);
			addLinie(6, "0600000");
			addLinie(5, "0600000");
			addLinie(4, "0403000");
			addLinie(3, "0601000");
			addLinie(2, "0436300");
			addLinie(1, "0461100");
			addLinie(0, "6613600");
			setMoves(3, "211201120");	
			//level 45
			stage = 6; level = 45;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0445400");
			addLinie(2, "0521100");
			addLinie(1, "0152550");
			addLinie(0, "0255210");
			setMoves(3, "320310100");	
			//level 46
			stage = 6; level = 46;
			setStageLevel(stage, level);
			addLinie(4, "0004300");
			addLinie(3, "0044200");
			addLinie(2, "0043220");
			addLinie(1, "0032450");
			addLinie(0, "3344550");
			setMoves(3, "410501400");	
			//level 47
			stage = 6; level = 47;
			setStageLevel(stage, level);
			addLinie(4, "0000300");
			addLinie(3, "0503100");
			addLinie(2, "0611600");
			addLinie(1, "0566160");
			addLinie(0, "6566330");
			setMoves(3, "111400001");	
			//level 48
			stage = 6; level = 48;
			setStageLevel(stage, level);
			addLinie(4, "0044000");
			addLinie(3, "0066400");
			addLinie(2, "0022300");
			addLinie(1, "0233640");
			addLinie(0, "2322620");
			setMoves(3, "220321401");	
			//level 49
			stage = 6; level = 49;
			setStageLevel(stage, level);
			addLinie(4, "0066000");
			addLinie(3, "0611000");
			addLinie(2, "0155100");
			addLinie(1, "0522500");
			addLinie(0, "5255250");
			setMoves(3, "113210100");	
			//level 50
			stage = 6; level = 50;
			setStageLevel(stage, level);
			addLinie(6, "0000040");
			addLinie(5, "0000020");
			addLinie(4, "0000040");
			addLinie(3, "0005020");
			addLinie(2, "0053530");
			addLinie(1, "0332320");
			addLinie(0, "0224220");
			setMoves(3, "411501510");	
			//level 51
			stage = 6; level = 51;
			setStageLevel(stage, level);
			addLinie(4, "0001100");
			addLinie(3, "0414400");
			addLinie(2, "0141100");
			addLinie(1, "0522500");
			addLinie(0, "0525211");
			setMoves(3, "110111300");	
			//level 52
			stage = 6; level = 52;
			setStageLevel(stage, level);
			addLinie(5, "0000500");
			addLinie(4, "0052200");
			addLinie(3, "0055200");
			addLinie(2, "0065120");
			addLinie(1, "0056510");
			addLinie(0, "0055611");
			setMoves(3, "411203400");	
			//level 53
			stage = 6; level = 53;
			setStageLevel(stage, level);
			addLinie(3, "0030100");
			addLinie(2, "0013310");
			addLinie(1, "1166511");
			addLinie(0, "6655631");
			setMoves(3, "433501503");	
			//level 54
			stage = 6; level = 54;
			setStageLevel(stage, level);
			addLinie(5, "0004000");
			addLinie(4, "0046600");
			addLinie(3, "0063300");
			addLinie(2, "0031130");
			addLinie(1, "0013660");
			addLinie(0, "4461660");
			setMoves(3, "330300300");	
			//level 55
			stage = 6; level = 55;
			setStageLevel(stage, level);
			addLinie(4, "0220000");
			addLinie(3, "0243000");
			addLinie(2, "0434300");
			addLinie(1, "0325230");
			addLinie(0, "4552522");
			setMoves(3, "111400103");	
			//level 56
			stage = 6; level = 56;
			setStageLevel(stage, level);
			addLinie(5, "0055000");
			addLinie(4, "0011500");
			addLinie(3, "0033100");
			addLinie(2, "0066300");
			addLinie(1, "0131100");
			addLinie(0, "3363101");
			setMoves(3, "321431211");	
			//level 57
			stage = 6; level = 57;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0051000");
			addLinie(3, "0011500");
			addLinie(2, "0122100");
			addLinie(1, "2214150");
			addLinie(0, "1141410");
			setMoves(3, "110200001");	
			//level 58
			stage = 6; level = 58;
			setStageLevel(stage, level);
			addLinie(5, "0000400");
			addLinie(4, "0004500");
			addLinie(3, "0045100");
			addLinie(2, "0015200");
			addLinie(1, "0451255");
			addLinie(0, "5522155");
			setMoves(3, "231400303");	
			//level 59
			stage = 6; level = 59;
			setStageLevel(stage, level);
			addLinie(5, "0004000");
			addLinie(4, "0003400");
			addLinie(3, "0022300");
			addLinie(2, "0033240");
			addLinie(1, "0636330");
			addLinie(0, "6363324");
			setMoves(3, "111101401");	
			//level 60
			stage = 6; level = 60;
			setStageLevel(stage, level);
			addLinie(5, "0000220");
			addLinie(4, "0005520");
			addLinie(3, "0054450");
			addLinie(2, "0042230");
			addLinie(1, "0023322");
			addLinie(0, "0032242");
			// Last stage 6 block: "330", "430" and "510".
			setMoves(3, "330430510");

			///stage 7
			//level 1
			stage = 7; level = 1;
			setStageLevel(stage, level);
			// Stage 7 starts at two moves instead of one. The rows hold 1, 1, 3, 5 and 7 cells,
			// seventeen in all.
			addLinie(4, "0000500");
			addLinie(3, "0000300");
			addLinie(2, "0006330");
			addLinie(1, "0662650");
			addLinie(0, "4234225");
			// Hints "433" and "101".
			setMoves(2, "433101");
			
			//level 2
			stage = 7; level = 2;
			setStageLevel(stage, level);
			addLinie(6, "0006000");
			addLinie(5, "0003000");
			addLinie(4, "0002020");
			addLinie(3, "0004020");
			addLinie(2, "0663040");
			addLinie(1, "0335020");
			addLinie(0, "0554040");
			setMoves(2, "523310");
			//level 3
			stage = 7; level = 3;
			setStageLevel(stage, level);
			addLinie(6, "0440000");
			addLinie(5, "0560000");
			addLinie(4, "0620000");
			addLinie(3, "0510000");
			addLinie(2, "0510000");
			addLinie(1, "0156000");
			addLinie(0, "4212200");
			setMoves(2, "153100");
			//level 4
			stage = 7; level = 4;
			setStageLevel(stage, level);
			addLinie(5, "0002200");
			addLinie(4, "0005500");
			addLinie(3, "0036600");
			addLinie(2, "0024300");
			addLinie(1, "0052400");
			addLinie(0, "3364400");
			setMoves(2, "310321");
			//level 5
			stage = 7; level = 5;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0046400");
			addLinie(2, "0055600");
			addLinie(1, "0522160");
			addLinie(0, "2211516");
			setMoves(2, "311401");
			//level 6
			stage = 7; level = 6;
			setStageLevel(stage, level);
			addLinie(4, "0055000");
			addLinie(3, "0533000");
			addLinie(2, "0311300");
			addLinie(1, "0664110");
			addLinie(0, "6446440");
			setMoves(2, "121300");
			//level 7
			stage = 7; level = 7;
			setStageLevel(stage, level);
			addLinie(4, "0040000");
			addLinie(3, "0460000");
			addLinie(2, "0654400");
			addLinie(1, "6521140");
			addLinie(0, "2252511");
			setMoves(2, "210300");
			//level 8
			stage = 7; level = 8;
			setStageLevel(stage, level);
			addLinie(5, "0000160");
			addLinie(4, "0000510");
			addLinie(3, "0000330");
			addLinie(2, "0000640");
			addLinie(1, "0004150");
			addLinie(0, "0013435");
			// First three-move level of stage 7.
			setMoves(3, "311421510");
			//level 9
			stage = 7; level = 9;
			setStageLevel(stage, level);
			addLinie(5, "0050000");
			addLinie(4, "0060000");
			addLinie(3, "0056600");
			addLinie(2, "0053400");
			addLinie(1, "0034320");
			addLinie(0, "0322420");
			setMoves(3, "230411503");
			//level 10
			stage = 7; level = 10;
			setStageLevel(stage, level);
			addLinie(4, "0044000");
			addLinie(3, "0032400");
			addLinie(2, "0026200");
			addLinie(1, "0035620");
			addLinie(0, "0553360");
			setMoves(3, "330220200");
			//level 11
			stage = 7; level = 11;
			setStageLevel(stage, level);
			addLinie(5, "0060000");
			addLinie(4, "0024000");
			addLinie(3, "0016400");
			addLinie(2, "0012100");
			addLinie(1, "0055240");
			addLinie(0, "0652150");
			setMoves(3, "310221301");
			//level 12
			stage = 7; level = 12;
			setStageLevel(stage, level);
			addLinie(5, "0000050");
			addLinie(4, "0000030");
			addLinie(3, "0033010");
			addLinie(2, "0015630");
			addLinie(1, "0041560");
			addLinie(0, "1014460");
			setMoves(3, "530421203");
			//level 13
			stage = 7; level = 13;
			setStageLevel(stage, level);
			addLinie(4, "0000200");
			addLinie(3, "0002550");
			addLinie(2, "0002521");
			addLinie(1, "0006115");
			addLinie(0, "4044661");
			setMoves(3, "323521001");
			//level 14
			stage = 7; level = 14;
			setStageLevel(stage, level);
			addLinie(5, "0060000");
			addLinie(4, "0050000");
			addLinie(3, "0230000");
			addLinie(2, "2236000");
			addLinie(1, "3345600");
			addLinie(0, "4244500");
			// Hints "010", "111" and "100".
			setMoves(3, "010111100");
			
			//level 15
			stage = 7; level = 15;
			setStageLevel(stage, level);
			addLinie(5, "0002000");
			addLinie(4, "0004000");
			addLinie(3, "0024000");
			addLinie(2, "0233400");
			addLinie(1, "2664300");
			addLinie(0, "5565630");
			setMoves(3, "310221201");
			//level 16
			stage = 7; level = 16;
			setStageLevel(stage, level);
			addLinie(6, "0000500");
			addLinie(5, "0000400");
			addLinie(4, "0000300");
			addLinie(3, "0006300");
			addLinie(2, "0063500");
			addLinie(1, "0624230");
			addLinie(0, "0252424");
			setMoves(3, "321500200");
			//level 17
			stage = 7; level = 17;
			setStageLevel(stage, level);
			addLinie(4, "0034000");
			addLinie(3, "0043000");
			addLinie(2, "0044330");
			addLinie(1, "0326550");
			addLinie(0, "0626225");
			setMoves(3, "223201101");
			//level 18
			stage = 7; level = 18;
			setStageLevel(stage, level);
			addLinie(5, "0020000");
			addLinie(4, "0060000");
			addLinie(3, "0052000");
			addLinie(2, "0036200");
			addLinie(1, "0254620");
			addLinie(0, "2353423");
			setMoves(3, "310220501");
			//level 19
			stage = 7; level = 19;
			setStageLevel(stage, level);
			addLinie(5, "0044000");
			addLinie(4, "0466000");
			addLinie(3, "0622000");
			addLinie(2, "0255000");
			addLinie(1, "0511400");
			addLinie(0, "0152100");
			setMoves(3, "253301101");
			//level 20
			stage = 7; level = 20;
			setStageLevel(stage, level);
			addLinie(4, "0100000");
			addLinie(3, "0500400");
			addLinie(2, "0112200");
			addLinie(1, "0156544");
			addLinie(0, "0665622");
			setMoves(3, "120221300");
			//level 21
			stage = 7; level = 21;
			setStageLevel(stage, level);
			addLinie(4, "0060000");
			addLinie(3, "0655400");
			addLinie(2, "0543500");
			addLinie(1, "0432300");
			addLinie(0, "6224230");
			setMoves(3, "331401403");
			
			//level 22
			stage = 7; level = 22;
			setStageLevel(stage, level);
			addLinie(4, "0006000");
			addLinie(3, "0055600");
			addLinie(2, "0434500");
			addLinie(1, "0323300");
			addLinie(0, "4242266");
			setMoves(3, "310300100");
			//level 23
			stage = 7; level = 23;
			setStageLevel(stage, level);
			addLinie(4, "0005000");
			addLinie(3, "0001550");
			addLinie(2, "0014110");
			addLinie(1, "0046220");
			addLinie(0, "4422665");
			setMoves(3, "310400500");
			//level 24
			stage = 7; level = 24;
			setStageLevel(stage, level);
			addLinie(3, "0055000");
			addLinie(2, "0044506");
			addLinie(1, "0122464");
			addLinie(0, "1511226");
			setMoves(3, "111511001");
			//level 25
			stage = 7; level = 25;
			setStageLevel(stage, level);
			addLinie(5, "0500000");
			addLinie(4, "0500000");
			addLinie(3, "0454400");
			addLinie(2, "0566300");
			addLinie(1, "0633100");
			addLinie(0, "0311601");
			setMoves(3, "421131501");
			//level 26
			stage = 7; level = 26;
			setStageLevel(stage, level);
			addLinie(3, "0044000");
			addLinie(2, "0455460");
			addLinie(1, "0221260");
			addLinie(0, "2115156");
			setMoves(3, "210400503");
			//level 27
			stage = 7; level = 27;
			setStageLevel(stage, level);
			addLinie(4, "0040000");
			addLinie(3, "0040020");
			addLinie(2, "0455120");
			addLinie(1, "0521560");
			addLinie(0, "0511626");
			setMoves(3, "211500201");
			//level 28
			stage = 7; level = 28;
			setStageLevel(stage, level);
			addLinie(3, "0066000");
			addLinie(2, "2022660");
			addLinie(1, "2334550");
			addLinie(0, "3443445");
			setMoves(3, "310021300");
			//level 29
			stage = 7; level = 29;
			setStageLevel(stage, level);
			addLinie(4, "0040000");
			addLinie(3, "0014330");
			addLinie(2, "0051130");
			addLinie(1, "0015513");
			addLinie(0, "0416613");
			setMoves(3, "510220501");
			//level 30
			stage = 7; level = 30;
			setStageLevel(stage, level);
			addLinie(4, "0066000");
			addLinie(3, "0011600");
			addLinie(2, "0055450");
			addLinie(1, "0524140");
			addLinie(0, "2252150");
			setMoves(3, "410501301");
			//level 31
			stage = 7; level = 31;
			setStageLevel(stage, level);
			addLinie(6, "0060000");
			addLinie(5, "0010000");
			addLinie(4, "0056000");
			addLinie(3, "0025600");
			addLinie(2, "0012400");
			addLinie(1, "0011240");
			addLinie(0, "0151124");
			setMoves(3, "253101200");
			//level 32
			stage = 7; level = 32;
			setStageLevel(stage, level);
			addLinie(4, "0005500");
			addLinie(3, "0056100");
			addLinie(2, "0062600");
			addLinie(1, "0524210");
			addLinie(0, "5521441");
			setMoves(3, "343201201");
			//level 33
			stage = 7; level = 33;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0050400");
			addLinie(3, "0042500");
			addLinie(2, "0022150");
			addLinie(1, "0021650");
			addLinie(0, "5566115");
			setMoves(3, "231321300");
			
			//level 34
			stage = 7; level = 34;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0060100");
			addLinie(4, "0020500");
			addLinie(3, "0045200");
			addLinie(2, "0051500");
			addLinie(1, "0612500");
			addLinie(0, "6414250");
			setMoves(3, "221400410");
			//level 35
			stage = 7; level = 35;
			setStageLevel(stage, level);
			addLinie(6, "0000040");
			addLinie(5, "0000060");
			addLinie(4, "0040050");
			addLinie(3, "0033020");
			addLinie(2, "0034240");
			addLinie(1, "0063620");
			addLinie(0, "0435525");
			setMoves(3, "211521301");
			//level 36
			stage = 7; level = 36;
			setStageLevel(stage, level);
			addLinie(5, "0040000");
			addLinie(4, "0010000");
			addLinie(3, "6020000");
			addLinie(2, "4045500");
			addLinie(1, "6414120");
			addLinie(0, "6142255");
			setMoves(3, "411211020");
			//level 37
			stage = 7; level = 37;
			setStageLevel(stage, level);
			addLinie(4, "0053200");
			addLinie(3, "0045500");
			addLinie(2, "0536600");
			addLinie(1, "0423350");
			addLinie(0, "0442265");
			setMoves(3, "330103301");
			//level 38
			stage = 7; level = 38;
			setStageLevel(stage, level);
			addLinie(4, "0004400");
			addLinie(3, "0005540");
			addLinie(2, "0046650");
			addLinie(1, "0431335");
			addLinie(0, "0616113");
			setMoves(3, "343200201");
			//level 39
			stage = 7; level = 39;
			setStageLevel(stage, level);
			addLinie(6, "0004000");
			addLinie(5, "0001000");
			addLinie(4, "0001020");
			addLinie(3, "0005120");
			addLinie(2, "0001250");
			addLinie(1, "0041562");
			addLinie(0, "0462622");
			setMoves(3, "411431301");
			//level 40
			stage = 7; level = 40;
			setStageLevel(stage, level);
			addLinie(4, "0033000");
			addLinie(3, "0011000");
			addLinie(2, "1144300");
			addLinie(1, "4455130");
			addLinie(0, "5566130");
			setMoves(3, "410401503");
			//level 41
			stage = 7; level = 41;
			setStageLevel(stage, level);
			addLinie(6, "0040000");
			addLinie(5, "0060000");
			addLinie(4, "0052000");
			addLinie(3, "0045200");
			addLinie(2, "0056400");
			addLinie(1, "4234600");
			addLinie(0, "4343320");
			setMoves(3, "310223100");
			//level 42
			stage = 7; level = 42;
			setStageLevel(stage, level);
			addLinie(5, "0500000");
			addLinie(4, "0533000");
			addLinie(3, "0243300");
			addLinie(2, "0542400");
			addLinie(1, "0266440");
			addLinie(0, "0422660");
			setMoves(3, "133100300");
			//level 43
			stage = 7; level = 43;
			setStageLevel(stage, level);
			addLinie(4, "0004000");
			addLinie(3, "0046300");
			addLinie(2, "0063313");
			addLinie(1, "0435153");
			addLinie(0, "4311511");
			setMoves(3, "421400603");
			//level 44
			stage = 7; level = 44;
			setStageLevel(stage, level);
			addLinie(6, "0000300");
			addLinie(5, "0000500");
			addLinie(4, "0000600");
			addLinie(3, "0053400");
			addLinie(2, "0535400");
			addLinie(1, "0264230");
			addLinie(0, "2626466");
			setMoves(3, "440411200");
			//level 45
			stage = 7; level = 45;
			setStageLevel(stage, level);
			addLinie(5, "0001100");
			addLinie(4, "0401100");
			addLinie(3, "0516600");
			addLinie(2, "0526100");
			addLinie(1, "0152200");
			addLinie(0, "4245500");
			setMoves(3, "420231100");
			//level 46
			stage = 7; level = 46;
			setStageLevel(stage, level);
			addLinie(4, "0006600");
			addLinie(3, "0063200");
			addLinie(2, "0332660");
			addLinie(1, "0445422");
			addLinie(0, "3554566");
			setMoves(3, "320300201");
			//level 47
			stage = 7; level = 47;
			setStageLevel(stage, level);
			addLinie(5, "0002000");
			addLinie(4, "0006220");
			addLinie(3, "0025660");
			addLinie(2, "0061550");
			addLinie(1, "0644110");
			addLinie(0, "0215446");
			setMoves(3, "341101301");
			//level 48
			stage = 7; level = 48;
			setStageLevel(stage, level);
			addLinie(6, "0004000");
			addLinie(5, "0003000");
			addLinie(4, "0045000");
			addLinie(3, "0036600");
			addLinie(2, "0016460");
			addLinie(1, "0651360");
			addLinie(0, "6561136");
			setMoves(3, "511221401");
			//level 49
			stage = 7; level = 49;
			setStageLevel(stage, level);
			addLinie(6, "0010000");
			addLinie(5, "0013000");
			addLinie(4, "0061300");
			addLinie(3, "0065330");
			addLinie(2, "0056160");
			addLinie(1, "0061460");
			addLinie(0, "5514140");
			setMoves(3, "241300400");
			//level 50
			stage = 7; level = 50;
			setStageLevel(stage, level);
			addLinie(5, "0060000");
			addLinie(4, "0011600");
			addLinie(3, "0016400");
			addLinie(2, "0034560");
			addLinie(1, "0655646");
			addLinie(0, "3361366");
			setMoves(3, "510223301");
			//level 51
			stage = 7; level = 51;
			setStageLevel(stage, level);
			addLinie(5, "0000500");
			addLinie(4, "0000200");
			addLinie(3, "0065330");
			addLinie(2, "6622340");
			addLinie(1, "2233430");
			addLinie(0, "3353430");
			setMoves(3, "443321200");
			//level 52
			stage = 7; level = 52;
			setStageLevel(stage, level);
			addLinie(6, "0000100");
			addLinie(5, "0001300");
			addLinie(4, "0003500");
			addLinie(3, "0045410");
			addLinie(2, "0054430");
			addLinie(1, "0044631");
			addLinie(0, "0646644");
			setMoves(3, "511310101");
			//level 53
			stage = 7; level = 53;
			setStageLevel(stage, level);
			addLinie(6, "0022000");
			addLinie(5, "0011000");
			addLinie(4, "0044200");
			addLinie(3, "0055400");
			addLinie(2, "0066500");
			addLinie(1, "0144640");
			addLinie(0, "0412554");
			setMoves(3, "243123201");
			//level 54
			stage = 7; level = 54;
			setStageLevel(stage, level);
			addLinie(5, "0101000");
			addLinie(4, "0406000");
			addLinie(3, "0101600");
			addLinie(2, "0216410");
			addLinie(1, "0524144");
			addLinie(0, "4542211");
			setMoves(3, "310331120");
			//level 55
			stage = 7; level = 55;
			setStageLevel(stage, level);
			addLinie(4, "0020300");
			addLinie(3, "0220200");
			addLinie(2, "2262230");
			addLinie(1, "6625422");
			addLinie(0, "4453553");
			setMoves(3, "410300201");
			//level 56
			stage = 7; level = 56;
			setStageLevel(stage, level);
			addLinie(6, "0003000");
			addLinie(5, "0005330");
			addLinie(4, "0004550");
			addLinie(3, "0006440");
			addLinie(2, "0032440");
			addLinie(1, "0552230");
			addLinie(0, "5664243");
			setMoves(3, "340301401");
			//level 57
			stage = 7; level = 57;
			setStageLevel(stage, level);
			addLinie(6, "0002200");
			addLinie(5, "0023300");
			addLinie(4, "0034400");
			addLinie(3, "0042200");
			addLinie(2, "0226600");
			addLinie(1, "0365240");
			addLinie(0, "0652522");
			setMoves(3, "110233300");
			//level 58
			stage = 7; level = 58;
			setStageLevel(stage, level);
			addLinie(6, "0060000");
			addLinie(5, "0330000");
			addLinie(4, "0240600");
			addLinie(3, "0246600");
			addLinie(2, "0326300");
			addLinie(1, "0353466");
			addLinie(0, "0225544");
			setMoves(3, "120143101");
			//level 59
			stage = 7; level = 59;
			setStageLevel(stage, level);
			addLinie(6, "0002000");
			addLinie(5, "0061000");
			addLinie(4, "0044200");
			addLinie(3, "0622100");
			addLinie(2, "0422420");
			addLinie(1, "6255210");
			addLinie(0, "4512544");
			setMoves(3, "330100201");
			//level 60
			stage = 7; level = 60;
			setStageLevel(stage, level);
			addLinie(5, "0022000");
			// Row 4 starts with a cell at column 0 followed by an empty column 1, and row 3
			// "1045600" has the same gap.
			addLinie(4, "5066200");
			addLinie(3, "1045600");
			addLinie(2, "5124460");
			addLinie(1, "4546556");
			addLinie(0, "5114665");
			// Last stage 7 block: "410", "011" and "101".
			setMoves(3, "410011101");
			
			/////stage 8
			//level 1
			stage = 8; level = 1;
			setStageLevel(stage, level);
			// The stage 8 level 1 rows use only the values 1, 2 and 3. They hold 2, 2, 4 and 5
			// cells, thirteen in all.
			addLinie(3, "0000330");
			addLinie(2, "0000320");
			addLinie(1, "0022110");
			addLinie(0, "0211220");
			// Two moves: "423" and "521".
			setMoves(2, "423521");
			//level 2
			stage = 8; level = 2;
			setStageLevel(stage, level);
			addLinie(3, "0002000");
			addLinie(2, "0221000");
			addLinie(1, "0113000");
			addLinie(0, "0331313");
			setMoves(2, "301501");
			//level 3
			stage = 8; level = 3;
			setStageLevel(stage, level);
			addLinie(3, "0000300");
			addLinie(2, "0000233");
			addLinie(1, "0000122");
			addLinie(0, "0211211");
			setMoves(2, "101301");
			//level 4
			stage = 8; level = 4;
			setStageLevel(stage, level);
			addLinie(4, "0002000");
			addLinie(3, "0011000");
			addLinie(2, "0031220");
			addLinie(1, "0323310");
			addLinie(0, "2233110");
			setMoves(2, "331501");
			//level 5
			stage = 8; level = 5;
			setStageLevel(stage, level);
			addLinie(6, "0000030");
			addLinie(5, "0000010");
			addLinie(4, "0002030");
			addLinie(3, "0002010");
			addLinie(2, "0003030");
			addLinie(1, "0221010");
			addLinie(0, "0223311");
			setMoves(2, "311523");
			//level 6
			stage = 8; level = 6;
			setStageLevel(stage, level);
			addLinie(6, "0000100");
			addLinie(5, "0020300");
			addLinie(4, "0030100");
			addLinie(3, "0010300");
			addLinie(2, "0030100");
			addLinie(1, "0010311");
			addLinie(0, "0232211");
			setMoves(2, "233443");
			//level 7
			stage = 8; level = 7;
			setStageLevel(stage, level);
			addLinie(5, "0020000");
			addLinie(4, "0010000");
			addLinie(3, "0010300");
			addLinie(2, "0020230");
			addLinie(1, "0012323");
			addLinie(0, "1121133");
			setMoves(2, "200220");
			//level 8
			stage = 8; level = 8;
			setStageLevel(stage, level);
			addLinie(6, "0003000");
			addLinie(5, "0031000");
			addLinie(4, "0313000");
			addLinie(3, "0132300");
			addLinie(2, "0321100");
			addLinie(1, "0212100");
			addLinie(0, "3223303");
			setMoves(2, "341431");	
			//level 9
			stage = 8; level = 9;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0033000");
			addLinie(3, "0011000");
			addLinie(2, "0023000");
			addLinie(1, "0011000");
			addLinie(0, "0022100");
			// First three-move level of stage 8: "321", "341" and "223".
			setMoves(3, "321341223");	
			//level 10
			stage = 8; level = 10;
			setStageLevel(stage, level);
			addLinie(4, "0000300");
			addLinie(3, "0000200");
			addLinie(2, "0003120");
			addLinie(1, "0002230");
			addLinie(0, "0011220");
			setMoves(3, "433333521");	
			//level 11
			stage = 8; level = 11;
			setStageLevel(stage, level);
			addLinie(5, "0000300");
			addLinie(4, "0000100");
			addLinie(3, "0000100");
			addLinie(2, "0001200");
			addLinie(1, "0033100");
			addLinie(0, "0022101");
			setMoves(3, "323433401");	
			//level 12
			stage = 8; level = 12;
			setStageLevel(stage, level);
			addLinie(3, "0000100");
			addLinie(2, "0000300");
			addLinie(1, "0021100");
			addLinie(0, "2213131");
			setMoves(3, "501410301");
			//level 13
			stage = 8; level = 13;
			setStageLevel(stage, level);
			addLinie(3, "0030000");
			addLinie(2, "0321000");
			addLinie(1, "0211000");
			addLinie(0, "3112100");
			setMoves(3, "100201201");
			//level 14
			stage = 8; level = 14;
			setStageLevel(stage, level);
			addLinie(3, "0030000");
			addLinie(2, "0322000");
			addLinie(1, "0112000");
			addLinie(0, "3221200");
			setMoves(3, "100200300");
			//level 15
			stage = 8; level = 15;
			setStageLevel(stage, level);
			addLinie(3, "0002200");
			addLinie(2, "0001100");
			addLinie(1, "0022330");
			addLinie(0, "0012320");
			setMoves(3, "301500301");
			//level 16
			stage = 8; level = 16;
			setStageLevel(stage, level);
			addLinie(4, "0000020");
			addLinie(3, "0000010");
			addLinie(2, "0030020");
			addLinie(1, "0322010");
			addLinie(0, "3211010");
			setMoves(3, "510503520");
			//level 17
			stage = 8; level = 17;
			setStageLevel(stage, level);
			addLinie(5, "0000300");
			addLinie(4, "0000300");
			addLinie(3, "0000200");
			addLinie(2, "0000100");
			addLinie(1, "0220300");
			addLinie(0, "2113230");
			setMoves(3, "400423420");
			//level 18
			stage = 8; level = 18;
			setStageLevel(stage, level);
			addLinie(3, "0002000");
			addLinie(2, "0021000");
			addLinie(1, "0213010");
			addLinie(0, "1331330");
			setMoves(3, "001201503");
			//level 19
			stage = 8; level = 19;
			setStageLevel(stage, level);
			addLinie(4, "0003000");
			addLinie(3, "0002000");
			addLinie(2, "0002020");
			addLinie(1, "0021220");
			addLinie(0, "0121332");
			setMoves(3, "523323303");
			//level 20
			stage = 8; level = 20;
			setStageLevel(stage, level);
			// Column 1 is filled in rows 6 to 0, and rows 2 to 0 add more cells to the right.
			addLinie(6, "0300000");
			addLinie(5, "0100000");
			addLinie(4, "0300000");
			addLinie(3, "0100000");
			addLinie(2, "0203000");
			addLinie(1, "0202301");
			addLinie(0, "0101101");
			setMoves(3, "141111603");
			//level 21
			stage = 8; level = 21;
			setStageLevel(stage, level);
			addLinie(3, "0002200");
			addLinie(2, "0002300");
			addLinie(1, "0013200");
			addLinie(0, "1122322");
			setMoves(3, "300400321");
			//level 22
			stage = 8; level = 22;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0001000");
			addLinie(3, "0002000");
			addLinie(2, "0331000");
			addLinie(1, "0223000");
			addLinie(0, "3113130");
			setMoves(3, "321331301");
			//level 23
			stage = 8; level = 23;
			setStageLevel(stage, level);
			addLinie(4, "0000003");
			addLinie(3, "0000003");
			addLinie(2, "0001002");
			addLinie(1, "0002133");
			addLinie(0, "2212233");
			setMoves(3, "313633623");
			//level 24
			stage = 8; level = 24;
			setStageLevel(stage, level);
			addLinie(5, "0000200");
			addLinie(4, "0000300");
			addLinie(3, "0000300");
			addLinie(2, "0022100");
			addLinie(1, "0033101");
			addLinie(0, "0011313");
			setMoves(3, "613421401");
			//level 25
			stage = 8; level = 25;
			setStageLevel(stage, level);
			addLinie(4, "0000100");
			addLinie(3, "0001300");
			addLinie(2, "0003210");
			addLinie(1, "0012110");
			addLinie(0, "0031121");
			setMoves(3, "300401401");
			//level 26
			stage = 8; level = 26;
			setStageLevel(stage, level);
			addLinie(4, "0001000");
			addLinie(3, "0002000");
			addLinie(2, "0001330");
			addLinie(1, "0001223");
			addLinie(0, "2212112");
			setMoves(3, "313333323");
			//level 27
			stage = 8; level = 27;
			setStageLevel(stage, level);
			addLinie(3, "0011000");
			addLinie(2, "0022300");
			addLinie(1, "0123300");
			addLinie(0, "2233233");
			setMoves(3, "200301301");
			//level 28
			stage = 8; level = 28;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0002000");
			addLinie(3, "0013000");
			addLinie(2, "0132000");
			addLinie(1, "0322000");
			addLinie(0, "3233220");
			setMoves(3, "101300310");
			//level 29
			stage = 8; level = 29;
			setStageLevel(stage, level);
			addLinie(6, "0003000");
			addLinie(5, "0002000");
			addLinie(4, "0003000");
			addLinie(3, "0031000");
			addLinie(2, "0322000");
			addLinie(1, "3233000");
			addLinie(0, "2311010");
			setMoves(3, "310340331");
			//level 30
			stage = 8; level = 30;
			setStageLevel(stage, level);
			addLinie(4, "0003000");
			addLinie(3, "0032000");
			addLinie(2, "0023200");
			addLinie(1, "0322320");
			addLinie(0, "1211230");
			setMoves(3, "100221001");
			//level 31
			stage = 8; level = 31;
			setStageLevel(stage, level);
			addLinie(4, "0003000");
			addLinie(3, "0011300");
			addLinie(2, "0022100");
			addLinie(1, "2021230");
			addLinie(0, "3233110");
			setMoves(3, "011223001");
			//level 32
			stage = 8; level = 32;
			setStageLevel(stage, level);
			addLinie(3, "0000300");
			addLinie(2, "0210233");
			addLinie(1, "0133122");
			addLinie(0, "0122311");
			setMoves(3, "123223001");
			//level 33
			stage = 8; level = 33;
			setStageLevel(stage, level);
			addLinie(4, "0033000");
			addLinie(3, "0022000");
			addLinie(2, "0311300");
			addLinie(1, "0211200");
			addLinie(0, "1133220");
			setMoves(3, "411321501");
			//level 34
			stage = 8; level = 34;
			setStageLevel(stage, level);
			addLinie(4, "0032000");
			addLinie(3, "0323000");
			addLinie(2, "0112200");
			addLinie(1, "0231100");
			addLinie(0, "0113320");
			setMoves(3, "421123503");
			//level 35
			stage = 8; level = 35;
			setStageLevel(stage, level);
			addLinie(5, "0000300");
			addLinie(4, "0000300");
			addLinie(3, "0000100");
			addLinie(2, "0022100");
			// Rows 1 and 0 are the same string, so the same cells appear in both rows.
			addLinie(1, "0211233");
			addLinie(0, "0211233");
			setMoves(3, "101410301");
			//level 36
			stage = 8; level = 36;
			setStageLevel(stage, level);
			addLinie(5, "0100000");
			addLinie(4, "0230000");
			addLinie(3, "0130000");
			addLinie(2, "1210000");
			// Again rows 1 and 0 share one string, "2123300".
			addLinie(1, "2123300");
			addLinie(0, "2123300");
			setMoves(3, "001110101");
			//level 37
			stage = 8; level = 37;
			setStageLevel(stage, level);
			addLinie(4, "0020000");
			addLinie(3, "0220100");
			addLinie(2, "0233100");
			// Rows 1 and 0 are both "2311300".
			addLinie(1, "2311300");
			addLinie(0, "2311300");
			setMoves(3, "101410301");
			//level 38
			stage = 8; level = 38;
			setStageLevel(stage, level);
			addLinie(5, "0020000");
			addLinie(4, "0030000");
			addLinie(3, "0113000");
			addLinie(2, "0112300");
			addLinie(1, "0223300");
			addLinie(0, "0112230");
			setMoves(3, "400211201");
			//level 39
			stage = 8; level = 39;
			setStageLevel(stage, level);
			addLinie(6, "0030000");
			addLinie(5, "0030000");
			addLinie(4, "0013000");
			addLinie(3, "0023000");
			addLinie(2, "0021300");
			addLinie(1, "0211300");
			addLinie(0, "0122120");
			setMoves(3, "300111401");
			//level 40
			stage = 8; level = 40;
			setStageLevel(stage, level);
			addLinie(5, "0003000");
			addLinie(4, "0002000");
			addLinie(3, "0001300");
			addLinie(2, "0012130");
			addLinie(1, "0221330");
			addLinie(0, "0221310");
			setMoves(3, "301500301");
			//level 41
			stage = 8; level = 41;
			setStageLevel(stage, level);
			addLinie(4, "0200000");
			addLinie(3, "0122000");
			addLinie(2, "0221300");
			addLinie(1, "0113300");
			addLinie(0, "2133130");
			setMoves(3, "200301301");
			//level 42
			stage = 8; level = 42;
			setStageLevel(stage, level);
			addLinie(5, "0003000");
			addLinie(4, "0011000");
			addLinie(3, "0031000");
			addLinie(2, "0332300");
			addLinie(1, "0123202");
			addLinie(0, "0112202");
			setMoves(3, "331103603");
			//level 43
			stage = 8; level = 43;
			setStageLevel(stage, level);
			addLinie(4, "0300020");
			addLinie(3, "0203020");
			addLinie(2, "0131030");
			addLinie(1, "1211020");
			addLinie(0, "1233020");
			setMoves(3, "311123523");
			//level 44
			stage = 8; level = 44;
			setStageLevel(stage, level);
			addLinie(5, "0220000");
			addLinie(4, "0330000");
			addLinie(3, "0110300");
			addLinie(2, "0330100");
			addLinie(1, "0110200");
			addLinie(0, "2133220");
			setMoves(3, "413241201");	
			//level 45
			stage = 8; level = 45;
			setStageLevel(stage, level);
			addLinie(5, "0030200");
			addLinie(4, "0030100");
			addLinie(3, "0010100");
			addLinie(2, "0030220");
			addLinie(1, "0031122");
			addLinie(0, "0011312");
			setMoves(3, "401211233");	
			//level 46
			stage = 8; level = 46;
			setStageLevel(stage, level);
			addLinie(5, "0002000");
			addLinie(4, "0002200");
			addLinie(3, "0023200");
			addLinie(2, "0031320");
			addLinie(1, "0013130");
			addLinie(0, "0131330");
			setMoves(3, "201300401");	
			//level 47
			stage = 8; level = 47;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0012100");
			addLinie(3, "0021200");
			addLinie(2, "0012300");
			addLinie(1, "0123300");
			addLinie(0, "0233230");
			setMoves(3, "200321301");	
			//level 48
			stage = 8; level = 48;
			setStageLevel(stage, level);
			addLinie(6, "0003000");
			addLinie(5, "0001000");
			addLinie(4, "0002000");
			addLinie(3, "0022100");
			addLinie(2, "0031100");
			addLinie(1, "0312210");
			addLinie(0, "0123313");
			setMoves(3, "341421603");	
			//level 49
			stage = 8; level = 49;
			setStageLevel(stage, level);
			addLinie(5, "0003000");
			addLinie(4, "0001000");
			addLinie(3, "0331000");
			addLinie(2, "0112100");
			addLinie(1, "0112210");
			addLinie(0, "0223323");
			setMoves(3, "500501301");	
			//level 50
			stage = 8; level = 50;
			setStageLevel(stage, level);
			addLinie(4, "0030300");
			addLinie(3, "0023100");
			addLinie(2, "0221300");
			addLinie(1, "2233100");
			addLinie(0, "2122101");
			setMoves(3, "101301401");	
			//level 51
			stage = 8; level = 51;
			setStageLevel(stage, level);
			addLinie(5, "0030000");
			addLinie(4, "0030100");
			addLinie(3, "0010100");
			addLinie(2, "0032210");
			addLinie(1, "0012211");
			addLinie(0, "3323321");
			setMoves(3, "210200220");	
			//level 52
			stage = 8; level = 52;
			setStageLevel(stage, level);
			addLinie(6, "0001000");
			addLinie(5, "0001030");
			addLinie(4, "0002020");
			addLinie(3, "0201030");
			addLinie(2, "0223020");
			addLinie(1, "0123030");
			addLinie(0, "0112023");
			setMoves(3, "311533103");	
			//level 53
			stage = 8; level = 53;
			setStageLevel(stage, level);
			addLinie(6, "0300000");
			addLinie(5, "0300000");
			addLinie(4, "0200100");
			addLinie(3, "0201100");
			addLinie(2, "0303310");
			addLinie(1, "0203310");
			addLinie(0, "0232231");
			setMoves(3, "111113101");	
			//level 54
			stage = 8; level = 54;
			setStageLevel(stage, level);
			// Column 6 is occupied in every row from 6 down to 0, and the lower rows add cells in
			// columns 2 to 5.
			addLinie(6, "0000001");
			addLinie(5, "0010001");
			addLinie(4, "0020003");
			addLinie(3, "0020103");
			addLinie(2, "0011301");
			addLinie(1, "0022303");
			addLinie(0, "0011223");
			// Hints "613", "623" and "203".
			setMoves(3, "613623203");	
			//level 55
			stage = 8; level = 55;
			setStageLevel(stage, level);
			addLinie(5, "0003000");
			addLinie(4, "0032000");
			addLinie(3, "0021000");
			addLinie(2, "0212300");
			addLinie(1, "1121130");
			addLinie(0, "2213110");
			setMoves(3, "201300401");	
			//level 56
			stage = 8; level = 56;
			setStageLevel(stage, level);
			addLinie(5, "0033000");
			addLinie(4, "0022000");
			addLinie(3, "0011300");
			addLinie(2, "0211200");
			addLinie(1, "0322120");
			addLinie(0, "3233110");
			setMoves(3, "243113001");	
			//level 57
			stage = 8; level = 57;
			setStageLevel(stage, level);
			addLinie(6, "0030000");
			addLinie(5, "0020300");
			addLinie(4, "0010300");
			addLinie(3, "0010130");
			addLinie(2, "0030230");
			addLinie(1, "0310223");
			addLinie(0, "3210112");
			setMoves(3, "413423221");	
			//level 58
			stage = 8; level = 58;
			setStageLevel(stage, level);
			addLinie(5, "0000300");
			addLinie(4, "0003100");
			addLinie(3, "0231200");
			addLinie(2, "0112100");
			addLinie(1, "0233200");
			addLinie(0, "1211311");
			setMoves(3, "411123001");
			//level 59
			stage = 8; level = 59;
			setStageLevel(stage, level);
			addLinie(5, "0020000");
			addLinie(4, "0030200");
			addLinie(3, "0212200");
			addLinie(2, "0331100");
			addLinie(1, "3122100");
			addLinie(0, "3311210");
			setMoves(3, "111311503");	
			//level 60
			stage = 8; level = 60;
			setStageLevel(stage, level);
			addLinie(6, "0001200");
			addLinie(5, "0012100");
			addLinie(4, "0122300");
			addLinie(3, "0223200");
			addLinie(2, "0332200");
			addLinie(1, "0223300");
			addLinie(0, "0331100");
			// Last stage 8 block: "401", "400" and "420".
			setMoves(3, "401400420");
			
			///stage 9
			//level 1
			stage = 9; level = 1;
			setStageLevel(stage, level);
			// Stage 9 level 1 rows hold 1, 1, 3, 3, 3, 5 and 7 cells, twenty-three in all.
			addLinie(6, "0000040");
			addLinie(5, "0000050");
			addLinie(4, "0004430");
			addLinie(3, "0004410");
			addLinie(2, "0005510");
			addLinie(1, "0022521");
			addLinie(0, "2243313");
			// Two moves: "511" and "200".
			setMoves(2, "511200");
			//level 2
			stage = 9; level = 2;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0020000");
			addLinie(4, "0255000");
			addLinie(3, "0542000");
			addLinie(2, "4413500");
			addLinie(1, "6656300");
			addLinie(0, "2341130");
			setMoves(2, "211001");
			//level 3
			stage = 9; level = 3;
			setStageLevel(stage, level);
			addLinie(6, "0006000");
			addLinie(5, "0005600");
			addLinie(4, "0062500");
			addLinie(3, "0053200");
			addLinie(2, "0044320");
			addLinie(1, "0411430");
			addLinie(0, "4152140");
			setMoves(2, "310301");
			//level 4
			stage = 9; level = 4;
			setStageLevel(stage, level);
			addLinie(6, "0000400");
			addLinie(5, "0004300");
			addLinie(4, "0006600");
			addLinie(3, "0042230");
			addLinie(2, "0036330");
			addLinie(1, "0025113");
			addLinie(0, "0631551");
			setMoves(2, "221201");
			//level 5
			stage = 9; level = 5;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0010000");
			addLinie(4, "0030500");
			addLinie(3, "0025150");
			addLinie(2, "0121410");
			addLinie(1, "0363340");
			addLinie(0, "0626634");
			setMoves(2, "110200");
			//level 6
			stage = 9; level = 6;
			setStageLevel(stage, level);
			addLinie(6, "0000120");
			addLinie(5, "0000230");
			addLinie(4, "0001340");
			addLinie(3, "0002350");
			addLinie(2, "0013450");
			addLinie(1, "0036135");
			addLinie(0, "0061614");
			setMoves(2, "511300");
			//level 7
			stage = 9; level = 7;
			setStageLevel(stage, level);
			addLinie(5, "0004400");
			addLinie(4, "0004400");
			addLinie(3, "0033600");
			addLinie(2, "0011344");
			addLinie(1, "0152266");
			addLinie(0, "0225522");
			setMoves(2, "343300");
			//level 8
			stage = 9; level = 8;
			setStageLevel(stage, level);
			addLinie(4, "0000600");
			addLinie(3, "0406460");
			addLinie(2, "0424144");
			addLinie(1, "0233511");
			addLinie(0, "4255355");
			setMoves(2, "121400");
			//level 9
			stage = 9; level = 9;
			setStageLevel(stage, level);
			addLinie(5, "0000300");
			addLinie(4, "0006300");
			addLinie(3, "0063230");
			addLinie(2, "0022330");
			addLinie(1, "0633553");
			addLinie(0, "1141445");
			setMoves(2, "410201");
			//level 10
			stage = 9; level = 10;
			setStageLevel(stage, level);
			addLinie(5, "0006000");
			addLinie(4, "0001600");
			addLinie(3, "0012101");
			addLinie(2, "0011263");
			addLinie(1, "0134426");
			addLinie(0, "3355452");
			setMoves(2, "620401");
			//level 11
			stage = 9; level = 11;
			setStageLevel(stage, level);
			addLinie(5, "0000100");
			addLinie(4, "0001400");
			addLinie(3, "0014610");
			addLinie(2, "0046330");
			addLinie(1, "1162553");
			addLinie(0, "5215225");
			setMoves(2, "220101");
			//level 12
			stage = 9; level = 12;
			setStageLevel(stage, level);
			addLinie(5, "0060000");
			addLinie(4, "0056000");
			addLinie(3, "0633100");
			addLinie(2, "0311300");
			addLinie(1, "5533211");
			addLinie(0, "1144242");
			setMoves(2, "110401");
			//level 13
			stage = 9; level = 13;
			setStageLevel(stage, level);
			addLinie(6, "0020000");
			addLinie(5, "0052200");
			addLinie(4, "0016600");
			addLinie(3, "0051560");
			addLinie(2, "0013340");
			addLinie(1, "0044130");
			addLinie(0, "4411440");
			setMoves(2, "231521");
			//level 14
			stage = 9; level = 14;
			setStageLevel(stage, level);
			addLinie(6, "0020000");
			addLinie(5, "0010000");
			addLinie(4, "0032100");
			addLinie(3, "0041220");
			addLinie(2, "0063550");
			addLinie(1, "0622442");
			addLinie(0, "0364225");
			setMoves(2, "111600");
			//level 15
			stage = 9; level = 15;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0044500");
			addLinie(3, "0033400");
			addLinie(2, "4422350");
			addLinie(1, "2216240");
			addLinie(0, "1162624");
			setMoves(2, "420300");
			//level 16
			stage = 9; level = 16;
			setStageLevel(stage, level);
			addLinie(6, "0010000");
			addLinie(5, "0050000");
			addLinie(4, "0031300");
			addLinie(3, "0365100");
			addLinie(2, "3113500");
			addLinie(1, "1423633");
			addLinie(0, "2244633");
			setMoves(2, "311100");
			//level 17
			stage = 9; level = 17;
			setStageLevel(stage, level);
			addLinie(6, "0006000");
			addLinie(5, "0004000");
			addLinie(4, "0663600");
			addLinie(3, "0554360");
			addLinie(2, "0441440");
			addLinie(1, "6332240");
			addLinie(0, "5114426");
			setMoves(2, "350500");
			//level 18
			stage = 9; level = 18;
			setStageLevel(stage, level);
			addLinie(6, "0003000");
			addLinie(5, "0003000");
			addLinie(4, "0035050");
			addLinie(3, "0026324");
			addLinie(2, "0026342");
			addLinie(1, "2231524");
			addLinie(0, "2256114");
			setMoves(2, "521300");
			//level 19
			stage = 9; level = 19;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0003000");
			addLinie(3, "0004000");
			addLinie(2, "0201550");
			addLinie(1, "2331330");
			addLinie(0, "2414324");
			// First three-move level of stage 9: "123", "201" and "401".
			setMoves(3, "123201401");
			//level 20
			stage = 9; level = 20;
			setStageLevel(stage, level);
			addLinie(5, "0000600");
			addLinie(4, "0000500");
			addLinie(3, "0136400");
			addLinie(2, "0345200");
			addLinie(1, "0134620");
			addLinie(0, "0113256");
			setMoves(3, "411131103");
			//level 21
			stage = 9; level = 21;
			setStageLevel(stage, level);
			addLinie(5, "0004400");
			addLinie(4, "0005500");
			addLinie(3, "0023400");
			addLinie(2, "0056610");
			addLinie(1, "0063321");
			addLinie(0, "0032241");
			setMoves(3, "521231500");
			//level 22
			stage = 9; level = 22;
			setStageLevel(stage, level);
			addLinie(4, "0550000");
			addLinie(3, "0335000");
			addLinie(2, "3443000");
			addLinie(1, "4221160");
			addLinie(0, "2631611");
			setMoves(3, "310500201");
			//level 23
			stage = 9; level = 23;
			setStageLevel(stage, level);
			addLinie(5, "0000500");
			addLinie(4, "0055400");
			addLinie(3, "0044300");
			addLinie(2, "0033140");
			addLinie(1, "0311230");
			addLinie(0, "5125522");
			setMoves(3, "320101300");
			//level 24
			stage = 9; level = 24;
			setStageLevel(stage, level);
			addLinie(5, "0005000");
			addLinie(4, "0053500");
			addLinie(3, "0034400");
			addLinie(2, "0043250");
			addLinie(1, "0341120");
			addLinie(0, "4412244");
			setMoves(3, "321410400");
			//level 25
			stage = 9; level = 25;
			setStageLevel(stage, level);
			addLinie(6, "0000400");
			addLinie(5, "0000500");
			addLinie(4, "0020300");
			addLinie(3, "0250200");
			addLinie(2, "0231500");
			addLinie(1, "2623140");
			addLinie(0, "6262124");
			setMoves(3, "123100321");
			//level 26
			stage = 9; level = 26;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0414100");
			addLinie(3, "0143400");
			addLinie(2, "0332200");
			addLinie(1, "0616520");
			addLinie(0, "0161155");
			setMoves(3, "133330200");
			//level 27
			stage = 9; level = 27;
			setStageLevel(stage, level);
			addLinie(5, "0004000");
			addLinie(4, "0053000");
			addLinie(3, "0042400");
			addLinie(2, "5536300");
			addLinie(1, "3322140");
			addLinie(0, "2262611");
			setMoves(3, "310340300");
			//level 28
			stage = 9; level = 28;
			setStageLevel(stage, level);
			addLinie(6, "0004000");
			addLinie(5, "0006000");
			addLinie(4, "0004040");
			addLinie(3, "0051430");
			addLinie(2, "0042630");
			addLinie(1, "0044263");
			addLinie(0, "5512116");
			setMoves(3, "511311603");
			//level 29
			stage = 9; level = 29;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0110000");
			addLinie(4, "0440500");
			addLinie(3, "0234500");
			addLinie(2, "0621400");
			addLinie(1, "0264400");
			addLinie(0, "0365355");
			setMoves(3, "331301121");
			//level 30
			stage = 9; level = 30;
			setStageLevel(stage, level);
			addLinie(5, "0000100");
			addLinie(4, "0011600");
			addLinie(3, "0366200");
			addLinie(2, "0352400");
			addLinie(1, "0552550");
			addLinie(0, "5535544");
			setMoves(3, "211101100");
			//level 31
			stage = 9; level = 31;
			setStageLevel(stage, level);	
			addLinie(5, "0000500");
			addLinie(4, "0055400");
			addLinie(3, "0044200");
			addLinie(2, "0422440");
			addLinie(1, "4113660");
			addLinie(0, "1334336");
			setMoves(3, "410300200");
			//level 32
			stage = 9; level = 32;
			setStageLevel(stage, level);
			addLinie(6, "0050000");
			addLinie(5, "0040000");
			addLinie(4, "0010000");
			addLinie(3, "0031100");
			addLinie(2, "5525510");
			addLinie(1, "1142450");
			addLinie(0, "3362665");
			setMoves(3, "211410201");
			//level 33
			stage = 9; level = 33;
			setStageLevel(stage, level);
			addLinie(5, "0000600");
			addLinie(4, "0566500");
			addLinie(3, "0545500");
			addLinie(2, "0154450");
			addLinie(1, "0132250");
			addLinie(0, "1553320");
			setMoves(3, "511220001");
			//level 34
			stage = 9; level = 34;
			setStageLevel(stage, level);
			addLinie(5, "0033000");
			addLinie(4, "0066300");
			addLinie(3, "0066500");
			addLinie(2, "0345600");
			addLinie(1, "3652230");
			addLinie(0, "4141123");
			setMoves(3, "110420101");

			//level 35
			stage = 9; level = 35;
			setStageLevel(stage, level);
			addLinie(5, "0006000");
			addLinie(4, "0056000");
			addLinie(3, "0025601");
			addLinie(2, "0532606");
			addLinie(1, "0344261");
			addLinie(0, "3242261");
			setMoves(3, "610353101");
			//level 36
			stage = 9; level = 36;
			setStageLevel(stage, level);
			addLinie(5, "0000050");
			addLinie(4, "0001150");
			addLinie(3, "0063530");
			addLinie(2, "0036610");
			addLinie(1, "4624460");
			addLinie(0, "6442246");
			setMoves(3, "320431000");
			//level 37
			stage = 9; level = 37;
			setStageLevel(stage, level);
			addLinie(5, "0000220");
			addLinie(4, "0003540");
			addLinie(3, "0032610");
			addLinie(2, "0025220");
			addLinie(1, "0356242");
			addLinie(0, "0561124");
			setMoves(3, "210411200");
			//level 38
			stage = 9; level = 38;
			setStageLevel(stage, level);
			addLinie(6, "0060000");
			addLinie(5, "0050600");
			addLinie(4, "0040400");
			addLinie(3, "0036540");
			addLinie(2, "0051440");
			addLinie(1, "0014325");
			addLinie(0, "5513252");
			setMoves(3, "521500221");
			//level 39
			stage = 9; level = 39;
			setStageLevel(stage, level);
			addLinie(4, "0053000");
			addLinie(3, "0535300");
			addLinie(2, "0362233");
			addLinie(1, "0226142");
			addLinie(0, "3611424");
			setMoves(3, "310100500");
			//level 40
			stage = 9; level = 40;
			setStageLevel(stage, level);
			addLinie(4, "0000410");
			addLinie(3, "0104140");
			addLinie(2, "4311250");
			addLinie(1, "3122650");
			addLinie(0, "3466445");
			setMoves(3, "021121501");
			//level 41
			stage = 9; level = 41;
			setStageLevel(stage, level);
			addLinie(6, "0006000");
			addLinie(5, "0003600");
			addLinie(4, "0044300");
			addLinie(3, "0035500");
			addLinie(2, "0151100");
			addLinie(1, "0422660");
			addLinie(0, "3366233");
			setMoves(3, "121400101");
			//level 42
			stage = 9; level = 42;
			setStageLevel(stage, level);
			addLinie(5, "0030300");
			addLinie(4, "0021100");
			addLinie(3, "0023100");
			addLinie(2, "0052240");
			addLinie(1, "2026244");
			addLinie(0, "5562622");
			setMoves(3, "213421300");
			//level 43
			stage = 9; level = 43;
			setStageLevel(stage, level);
			addLinie(5, "0040200");
			addLinie(4, "0014400");
			addLinie(3, "0021100");
			addLinie(2, "4452200");
			addLinie(1, "3365520");
			addLinie(0, "6636622");
			setMoves(3, "251200303");
			//level 44
			stage = 9; level = 44;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "0003100");
			addLinie(3, "0016310");
			addLinie(2, "0135630");
			addLinie(1, "1324561");
			addLinie(0, "3242455");
			setMoves(3, "531200603");
			//level 45
			stage = 9; level = 45;
			setStageLevel(stage, level);
			addLinie(5, "0000050");
			addLinie(4, "0101030");
			addLinie(3, "0416650");
			addLinie(2, "0465250");
			addLinie(1, "0553520");
			addLinie(0, "5455325");
			setMoves(3, "421400100");
			//level 46
			stage = 9; level = 46;
			setStageLevel(stage, level);
			addLinie(5, "0022000");
			addLinie(4, "0434000");
			addLinie(3, "0532200");
			addLinie(2, "0243140");
			addLinie(1, "0541664");
			addLinie(0, "0521226");
			setMoves(3, "120221321");
			//level 47
			stage = 9; level = 47;
			setStageLevel(stage, level);
			addLinie(5, "0050000");
			addLinie(4, "0060530");
			addLinie(3, "0060650");
			addLinie(2, "0515530");
			addLinie(1, "1141135");
			addLinie(0, "4242211");
			setMoves(3, "231101520");
			//level 48
			stage = 9; level = 48;
			setStageLevel(stage, level);
			addLinie(6, "0055000");
			addLinie(5, "0011000");
			addLinie(4, "0066500");
			addLinie(3, "0662100");
			addLinie(2, "0226600");
			addLinie(1, "0643260");
			addLinie(0, "2334422");
			setMoves(3, "243200100");
			//level 49
			stage = 9; level = 49;
			setStageLevel(stage, level);
			addLinie(6, "0033000");
			addLinie(5, "0066000");
			addLinie(4, "0033030");
			addLinie(3, "0022650");
			addLinie(2, "0351520");
			addLinie(1, "0445150");
			addLinie(0, "4335310");
			setMoves(3, "421301503");
			//level 50
			stage = 9; level = 50;
			setStageLevel(stage, level);
			addLinie(5, "0440000");
			addLinie(4, "0110300");
			addLinie(3, "0141600");
			addLinie(2, "1413500");
			addLinie(1, "4115130");
			addLinie(0, "2422566");
			setMoves(3, "311001100");
			//level 51
			stage = 9; level = 51;
			setStageLevel(stage, level);
			addLinie(6, "0000100");
			addLinie(5, "0001200");
			addLinie(4, "0012100");
			addLinie(3, "0121100");
			addLinie(2, "0211501");
			addLinie(1, "0115341");
			addLinie(0, "2553434");
			setMoves(3, "623440400");
			//level 52
			stage = 9; level = 52;
			setStageLevel(stage, level);
			addLinie(6, "0066000");
			addLinie(5, "0022000");
			addLinie(4, "0011600");
			addLinie(3, "0053200");
			addLinie(2, "0643160");
			addLinie(1, "0334126");
			addLinie(0, "3345511");
			setMoves(3, "110211101");
			//level 53
			stage = 9; level = 53;
			setStageLevel(stage, level);
			addLinie(5, "0003040");
			addLinie(4, "0035360");
			addLinie(3, "0054510");
			addLinie(2, "0441420");
			addLinie(1, "0113264");
			addLinie(0, "4336121");
			setMoves(3, "123411001");
			//level 54
			stage = 9; level = 54;
			setStageLevel(stage, level);
			addLinie(5, "0001000");
			addLinie(4, "1016100");
			addLinie(3, "6053610");
			addLinie(2, "2165560");
			addLinie(1, "6245350");
			addLinie(0, "2454530");
			setMoves(3, "011320300");
			//level 55
			stage = 9; level = 55;
			setStageLevel(stage, level);
			addLinie(5, "0056500");
			addLinie(4, "0015600");
			addLinie(3, "0066200");
			addLinie(2, "0122660");
			addLinie(1, "1266322");
			addLinie(0, "2634344");
			setMoves(3, "310100301");
			//level 56
			stage = 9; level = 56;
			setStageLevel(stage, level);
			addLinie(6, "0000200");
			addLinie(5, "0020300");
			addLinie(4, "0012100");
			addLinie(3, "0133600");
			addLinie(2, "1344500");
			addLinie(1, "3411530");
			addLinie(0, "1165611");
			setMoves(3, "110200301");
			//level 57
			stage = 9; level = 57;
			setStageLevel(stage, level);
			addLinie(6, "0022000");
			addLinie(5, "0033200");
			addLinie(4, "0011300");
			addLinie(3, "0066100");
			addLinie(2, "0255300");
			addLinie(1, "2643522");
			addLinie(0, "5534455");
			setMoves(3, "441200503");
			//level 58
			stage = 9; level = 58;
			setStageLevel(stage, level);
			addLinie(5, "0000100");
			addLinie(4, "2200660");
			addLinie(3, "6420350");
			addLinie(2, "6416560");
			addLinie(1, "4661650");
			addLinie(0, "6633656");
			setMoves(3, "011421200");
			//level 59
			stage = 9; level = 59;
			setStageLevel(stage, level);
			addLinie(6, "0255000");
			addLinie(5, "0322000");
			addLinie(4, "0633500");
			addLinie(3, "0611200");
			addLinie(2, "0466120");
			addLinie(1, "0624220");
			addLinie(0, "0642442");
			setMoves(3, "123001300");
			//level 60
			stage = 9; level = 60;
			setStageLevel(stage, level);
			// Last level block of the campaign. Its seven rows complete the 60 levels of stage 9
			// recorded in LEVELS[9].
			addLinie(6, "0000300");
			addLinie(5, "0003400");
			addLinie(4, "1034400");
			addLinie(3, "1043630");
			addLinie(2, "4432260");
			addLinie(1, "1323560");
			addLinie(0, "1235350");
			// Hints "431", "300" and "401". This call ends the level data, and nothing later
			// changes these tables.
			setMoves(3, "431300401");
		}
	}

	/// <summary>
	/// Runs once after Awake. It publishes this component and then initialises the shop.
	/// </summary>
	private void Start () {
		// Instance is assigned before ShopMenu.Init runs, so anything that Init reaches already
		// sees it set.
		Instance = this;
		ShopMenu.Init();
	}
}
