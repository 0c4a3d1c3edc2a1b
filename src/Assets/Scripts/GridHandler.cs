/*
 * Pure board logic on sbyte grids of box types, where 0 means an empty cell. It holds a fixed
 * table of pairwise type combinations and provides scans for runs of three or more equal types,
 * gravity, and a full simulated move. doMoveOnGrid chains these as combine-or-swap, then fall,
 * then alternating explode and fall. Init must run first: until then the combination table is
 * empty, so every pair counts as a plain swap. Init also re-reads the board size from GridScript.
 */
using UnityEngine;
using System.Collections.Generic;

public class GridHandler : MonoBehaviour {

	/// <summary>
	/// Copied from GridScript at type initialisation; Init copies them again so every loop here
	/// uses the current board size.
	/// </summary>
	private static int GRIDX = GridScript.GRIDX;
	private static int GRIDY = GridScript.GRIDY;

	/// <summary>
	/// Indexed by two box types, so a type above 9 throws. Unset entries stay null, meaning the
	/// pair does not combine.
	/// </summary>
	private static IntVector2[,] boxCombMatrix = new IntVector2[10, 10];

	public static void Init () {
		initBoxCombMatrix();

		GRIDX = GridScript.GRIDX;
		GRIDY = GridScript.GRIDY;
	}
	
	private static void initBoxCombMatrix() {
		// 1 + 2  = 5 + 5
		boxCombMatrix[1, 2] = new IntVector2(5, 5);
		boxCombMatrix[2, 1] = new IntVector2(5, 5);
		// 1 + 3  = 6 + 6 
		boxCombMatrix[1, 3] = new IntVector2(6, 6);
		boxCombMatrix[3, 1] = new IntVector2(6, 6);
		// 2 + 3  = 4 + 4
		boxCombMatrix[2, 3] = new IntVector2(4, 4);
		boxCombMatrix[3, 2] = new IntVector2(4, 4);
	}
	
	/// <summary>
	/// Returns the pair the two types turn into, or null when they don't combine. For example,
	/// types 1 and 2 give (5, 5), while 2 and 2 give null.
	/// </summary>
	public static IntVector2 combineBox(IntVector2 inBoxes) {
		IntVector2 ret = boxCombMatrix[inBoxes.x, inBoxes.y];
		
		if(ret != null && ret.x != 0 && ret.y != 0) {
			return ret;
		} else {
			return null;
		}
	}

	public static IntVector2 combineBox(int box1, int box2) {
		IntVector2 ret = boxCombMatrix[box1, box2];
		
		if(ret != null && ret.x != 0 && ret.y != 0) {
			return ret;
		} else {
			return null;
		}
	}
	
	/// <summary>
	/// For each column x it walks y upward. When a run of three or more equal positive types ends,
	/// it adds every cell of that run. Example: a column of 1,1,1,2 ends the run at y = 3 with
	/// repeatedTimes 3, adding y = 2, 1 and 0.
	/// </summary>
	private static List<IntVector2> scanRows(ref sbyte[,] grid) {
		List<IntVector2> ret = new List<IntVector2>();

		for (int x = 0; x < GRIDX; x++) {
			int repeatedTimes = 1;
			for (int y = 1; y < GRIDY; y++) {
				if (grid[x, y] == grid[x, y - 1] && grid[x, y] > 0) {
					repeatedTimes++;
				} else { // Fine ON

					if (repeatedTimes >= 3) {
						// Gasit cuburi egale pe coloana 'x' incepand cu pozitia y - repeatedTimes
						for (int i = 1; i <= repeatedTimes; i++)
						{
							ret.Add(new IntVector2(x, y - i));
						}
					}
					repeatedTimes = 1;
				}
			}
			// A run that reaches the top edge never meets a mismatch, so it is added here,
			// counting down from GRIDY - 1.
			if (repeatedTimes >= 3)
				for (int i = 1; i <= repeatedTimes; i++)
				{
					ret.Add(new IntVector2(x, GRIDY - i));
				}
		}

		return ret;
	}

	/// <summary>
	/// A cell that lies in both a horizontal and a vertical run appears twice in the result.
	/// </summary>
	public static List<IntVector2> scanForExplosions(ref sbyte[,] grid) {
		List<IntVector2> fromCols = scanCols(ref grid);
		fromCols.AddRange(scanRows(ref grid));
		return fromCols;
	}
	
	/// <summary>
	/// Counts cells holding a box whose type is positive.
	/// </summary>
	public static int countGrid(ref BoxScript[,] grid) {
		int ret = 0;
		for (int y = 0; y < GRIDY; y++) {
			for (int x = 0; x < GRIDX; x++) {
				if ((grid[x, y] != null) && (grid[x, y].tip > 0))
				{
					ret++;
				}
			}
		}
		
		return ret;
	}
	
	public static List<IntVector2> scanForExplosions(ref BoxScript[,] grid) {
		sbyte[,] newGrid = convertBoxesGridToIntsGrid(ref grid);
		
		return scanForExplosions(ref newGrid);
	}
	
	public static void printGrid(ref sbyte[,] grid) {
		// Logs the top row first so the console output reads like the board.
		for (int y = GRIDY - 1; y >= 0; y--) {
			string line = string.Empty;
			for (int x = 0; x < GRIDX; x++) {
				line += grid[x,y] + "";
			}
			Debug.Log(line);
		}
	}
	
	/// <summary>
	/// The same scan as scanRows with the axes exchanged: it finds horizontal runs along each row
	/// y.
	/// </summary>
	private static List<IntVector2> scanCols(ref sbyte[,] grid) {
		List<IntVector2> ret = new List<IntVector2>();
		for (int y = 0; y < GRIDY; y++) {
			int repeatedTimes = 1;
			for (int x = 1; x < GRIDX; x++) {
				if (grid[x, y] == grid[x - 1, y] && grid[x, y] > 0) {
					repeatedTimes++;
				} else { // Fine ON

					if (repeatedTimes >= 3) {
						// Gasit cuburi egale pe randul 'y' incepand cu pozitia x - repeatedTimes
						for (int i = 1; i <= repeatedTimes; i++)
						{
							ret.Add(new IntVector2(x - i, y));
						}
					}
					repeatedTimes = 1;
				}
			}
			if (repeatedTimes >= 3)
				for (int i = 1; i <= repeatedTimes; i++)
				{
					ret.Add(new IntVector2(GRIDX - i, y));
				}
		}
		return ret;
	}
	
	/// <summary>
	/// Walks cells bottom-up, moving each box down to just above the nearest box or floor below it.
	/// Because lower cells are settled first, one pass compacts every column. Example: a column of
	/// 0,0,3 moves the 3 from y = 2 to y = 0.
	/// </summary>
	private static void LetGridFall(ref sbyte[,] result) {
		for (sbyte y = 1; y < GRIDY; y++) {
			for (sbyte x = 0; x < GRIDX; x++) {
				if (result[x, y] > 0) {
					sbyte k = (sbyte)(y - 1);
					for (; k >= 0 && result[x, k] == 0; k--) ;
					if (k < y - 1) {
						result[x, k + 1] = result[x, y];
						result[x, y] = 0;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Applies the move in place. It finds the cell next to (m.x, m.y) in direction m.dir, then the
	/// two types either combine or swap. After that the board falls and explodes repeatedly.
	/// </summary>
	public static void doMoveOnGrid(ref sbyte[,] grid, Mutare m) {
		// m.x, m.y - unde trebuia sa fie piesa A - ex: Mutare(1, 1, stanga)
		// x, y - unde e piesa B
		
		// n.dir: dreapta, stanga, sus, jos
		
		int x = m.x;
		int y = m.y;
		if (m.dir == Mutare.Directie.sus) {
			y = y + 1;
		} else if (m.dir == Mutare.Directie.dreapta) {
			x = x + 1;
		} else if (m.dir == Mutare.Directie.jos) {
			y = y - 1;
		} else if (m.dir == Mutare.Directie.stanga) {
			x = x - 1;
		}
		// 'x' si cu 'y' sunt coordonatele lui B
		
		// Now combine them and see what happens
		sbyte tempBox;
		
		// Check if they are combinabile
		IntVector2 combinationResult = combineBox(grid[x, y], grid[m.x, m.y]);
		
		// The neighbour takes the result's x, and (m.x, m.y) takes its y.
		if (combinationResult != null) {
			grid[x, y] = (sbyte)combinationResult.x;
			grid[m.x, m.y] = (sbyte)combinationResult.y;
		} else {
			tempBox = grid[x, y];
			grid[x, y] = grid[m.x, m.y];
			grid[m.x, m.y] = tempBox;
		}
		
		LetGridFall(ref grid);
		// Each explosion can open new gaps, so the board falls again. The counter caps the cascade
		// at 20 explosions.
		for (int i = 20; explodeOnGrid(ref grid) && i > 0; i--) {
			LetGridFall(ref grid);
		}
	}
	
	/// <summary>
	/// Null cells become 0, so the result uses the same encoding as the sbyte grids above.
	/// </summary>
	public static sbyte[,] convertBoxesGridToIntsGrid(ref BoxScript[,] grid) {
		sbyte[,] newGrid = new sbyte[GRIDX, GRIDY];
		
		for (int x = 0; x < GRIDX; x++) {
			for (int y = 0; y < GRIDY; y++) {
				if (grid[x, y] != null)
					newGrid[x, y] = (sbyte)grid[x, y].tip;
				else
					newGrid[x, y] = 0;
			}
		}
		return newGrid;
	}
	
	/// <summary>
	/// Clears every matched cell at once, so a cell shared by two runs is simply zeroed twice.
	/// Returns whether anything was cleared.
	/// </summary>
	public static bool explodeOnGrid(ref sbyte[,] grid) {
		
		List<IntVector2> results = scanRows(ref grid);
		results.AddRange(scanCols(ref grid));
		for(int i = 0; i < results.Count; i++) {
			IntVector2 v = results[i];
			grid[v.x, v.y] = 0;
		}
		if(results.Count > 0) return true;
		
		return false;
	}

	/// <summary>
	/// Both grids must be at least GRIDX by GRIDY.
	/// </summary>
	public static bool compareGrids(sbyte[,] grid1, sbyte[,] grid2) {
		for (int x = 0; x < GRIDX; x++)
		{
			for (int y = 0; y < GRIDY; y++)
			{
				if (grid1[x, y] != grid2[x, y])
					return false;
			}
		}

		return true;
	}
	
}
