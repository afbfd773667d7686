/*
 * Counts where the sub-cubes of seven named scene objects sit and compares those counts with
 * per-level target patterns. restartit, called from Start, clears the shared static state and
 * picks two targets by the loaded scene name. It builds row-mirrored copies of both targets, then
 * fills two 10x10 count grids from rounded sub-cube positions: yx by row and column, yz by row and
 * depth. checkAll then slides the targets, or their mirrors, over the grids through the check
 * methods and reports whether one of four pairings matches. All state is static and shared, so
 * restartit must run before checkAll or the print methods, and each later call replaces
 * everything.
 */
using System;
using UnityEngine;

[Serializable]
public class GameCheck : MonoBehaviour
{
	/// <summary>
	/// Counts sub-cubes per cell, indexed by rounded y then rounded x. A value of 3 means three
	/// sub-cubes share that row and column at different depths. It is null until restartit first
	/// runs.
	/// </summary>
	public static int[,] yx;

	/// <summary>
	/// Counts the same sub-cubes indexed by rounded y then rounded z, giving the side view that
	/// pairs with yx.
	/// </summary>
	public static int[,] yz;

	/// <summary>
	/// Expected count pattern for the current level, height rows by width columns. Only a matching
	/// scene branch in restartit replaces it.
	/// </summary>
	public static int[,] target;

	/// <summary>
	/// target with every row mirrored left to right. reversetarget rebuilds it once target and its
	/// sizes are set.
	/// </summary>
	public static int[,] targetrev;

	/// <summary>
	/// Second per-level pattern, height2 rows by width2 columns. checkAll compares it with yz, or
	/// with yx when the roles are swapped.
	/// </summary>
	public static int[,] target2;

	/// <summary>
	/// target2 mirrored row by row, built by reversetarget2.
	/// </summary>
	public static int[,] target2rev;

	/// <summary>
	/// Column count of target. restartit resets it and the other three sizes to 0, and only a scene
	/// branch sets them again.
	/// </summary>
	public static int width;

	public static int height;

	/// <summary>
	/// Sizes of target2, kept apart from those of target because the two may differ: the space
	/// shuttle level uses 5 columns for target and 2 for target2.
	/// </summary>
	public static int width2;

	public static int height2;

	/// <summary>
	/// Parent objects whose sub-cubes restartit counts. Counts are only summed, so the order
	/// changes the log order and not the grids.
	/// </summary>
	[NonSerialized]
	public static string[] ComponentList =  {
		"A_Cube",
		"B_Cube",
		"L_Cube",
		"P_Cube",
		"T_Cube",
		"V_Cube",
		"Z_Cube"
	};

	/// <summary>
	/// Runs the full setup when the component starts, so the grids hold the sub-cube positions
	/// present at that moment.
	/// </summary>
	public virtual void Start()
	{
		Debug.Log(Screen.height + "-" + Screen.width);
		restartit();
	}

	/// <summary>
	/// Builds targetrev by swapping columns k and width-k-1 in every row. The loop runs width/2+1
	/// times: for odd widths the middle column is copied onto itself, and for even widths the last
	/// pass repeats a swap already done. For width 3, row [2,1,0] becomes [0,1,2].
	/// </summary>
	public static void reversetarget()
	{
		targetrev = new int[height, width];
		for (int i = 0; i < height; i++)
		{
			for (int k = 0; k < width / 2 + 1; k++)
			{
				targetrev[i, k] = target[i, width - k - 1];
				targetrev[i, width - k - 1] = target[i, k];
			}
		}
	}

	/// <summary>
	/// Applies the same mirroring to target2, writing target2rev with height2 and width2.
	/// </summary>
	public static void reversetarget2()
	{
		target2rev = new int[height2, width2];
		for (int i = 0; i < height2; i++)
		{
			for (int k = 0; k < width2 / 2 + 1; k++)
			{
				target2rev[i, k] = target2[i, width2 - k - 1];
				target2rev[i, width2 - k - 1] = target2[i, k];
			}
		}
	}

	/// <summary>
	/// Rebuilds all shared state in a fixed order: sizes, empty grids, targets for the scene,
	/// mirrors, then counts. For a scene name with no branch, the sizes stay 0, while target,
	/// target2 and both mirrors keep whatever an earlier call left in them.
	/// </summary>
	public static void restartit()
	{
		height = 0;
		width = 0;
		height2 = 0;
		width2 = 0;
		// New int arrays start at zero, so counts from an earlier call are dropped rather than
		// added to.
		yx = new int[10, 10];
		yz = new int[10, 10];
		string obj = Application.loadedLevelName;
		// The level is chosen by an exact, case-sensitive match on the current scene name.
		if (obj == "cube")
		{
			// Every cell of both 3x3 targets is 3, so each row-and-column cell of yx and each
			// row-and-depth cell of yz must hold exactly three sub-cubes.
			width = 3;
			height = 3;
			width2 = 3;
			height2 = 3;
			target = new int[height, width];
			target[0, 0] = 3;
			target[0, 1] = 3;
			target[0, 2] = 3;
			target[1, 0] = 3;
			target[1, 1] = 3;
			target[1, 2] = 3;
			target[2, 0] = 3;
			target[2, 1] = 3;
			target[2, 2] = 3;
			target2 = new int[height2, width2];
			target2[0, 0] = 3;
			target2[0, 1] = 3;
			target2[0, 2] = 3;
			target2[1, 0] = 3;
			target2[1, 1] = 3;
			target2[1, 2] = 3;
			target2[2, 0] = 3;
			target2[2, 1] = 3;
			target2[2, 2] = 3;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "howtoplay")
		{
			// Uses the same targets as the cube level.
			width = 3;
			height = 3;
			width2 = 3;
			height2 = 3;
			target = new int[height, width];
			target[0, 0] = 3;
			target[0, 1] = 3;
			target[0, 2] = 3;
			target[1, 0] = 3;
			target[1, 1] = 3;
			target[1, 2] = 3;
			target[2, 0] = 3;
			target[2, 1] = 3;
			target[2, 2] = 3;
			target2 = new int[height2, width2];
			target2[0, 0] = 3;
			target2[0, 1] = 3;
			target2[0, 2] = 3;
			target2[1, 0] = 3;
			target2[1, 1] = 3;
			target2[1, 2] = 3;
			target2[2, 0] = 3;
			target2[2, 1] = 3;
			target2[2, 2] = 3;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "bear")
		{
			width = 3;
			height = 6;
			target = new int[height, width];
			target[0, 0] = 2;
			target[0, 1] = 2;
			target[0, 2] = 2;
			target[1, 0] = 2;
			target[1, 1] = 1;
			target[1, 2] = 2;
			target[2, 0] = 1;
			target[2, 1] = 1;
			target[2, 2] = 1;
			target[3, 0] = 2;
			target[3, 1] = 1;
			target[3, 2] = 2;
			target[4, 0] = 2;
			target[4, 1] = 1;
			target[4, 2] = 2;
			target[5, 0] = 1;
			target[5, 1] = 1;
			target[5, 2] = 1;
			width2 = 3;
			height2 = 6;
			target2 = new int[height2, width2];
			// Logs 0, because a newly created int array has every cell at 0 before the assignments
			// below.
			Debug.Log("bear" + target2[0, 1]);
			target2[0, 0] = 0;
			target2[0, 1] = 3;
			target2[0, 2] = 3;
			target2[1, 0] = 0;
			target2[1, 1] = 2;
			target2[1, 2] = 3;
			target2[2, 0] = 0;
			target2[2, 1] = 0;
			target2[2, 2] = 3;
			target2[3, 0] = 0;
			target2[3, 1] = 2;
			target2[3, 2] = 3;
			target2[4, 0] = 0;
			target2[4, 1] = 2;
			target2[4, 2] = 3;
			target2[5, 0] = 0;
			target2[5, 1] = 0;
			target2[5, 2] = 3;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "space shuttle")
		{
			width = 5;
			height = 7;
			target = new int[height, width];
			target[0, 0] = 0;
			target[0, 1] = 1;
			target[0, 2] = 2;
			target[0, 3] = 1;
			target[0, 4] = 0;
			target[1, 0] = 1;
			target[1, 1] = 2;
			target[1, 2] = 2;
			target[1, 3] = 2;
			target[1, 4] = 1;
			target[2, 0] = 0;
			target[2, 1] = 1;
			target[2, 2] = 2;
			target[2, 3] = 1;
			target[2, 4] = 0;
			target[3, 0] = 0;
			target[3, 1] = 1;
			target[3, 2] = 2;
			target[3, 3] = 1;
			target[3, 4] = 0;
			target[4, 0] = 0;
			target[4, 1] = 1;
			target[4, 2] = 1;
			target[4, 3] = 1;
			target[4, 4] = 0;
			target[5, 0] = 0;
			target[5, 1] = 1;
			target[5, 2] = 1;
			target[5, 3] = 1;
			target[5, 4] = 0;
			target[6, 0] = 0;
			target[6, 1] = 0;
			target[6, 2] = 1;
			target[6, 3] = 0;
			target[6, 4] = 0;
			width2 = 2;
			height2 = 7;
			target2 = new int[height2, width2];
			target2[0, 0] = 1;
			target2[0, 1] = 3;
			target2[1, 0] = 3;
			target2[1, 1] = 5;
			target2[2, 0] = 3;
			target2[2, 1] = 1;
			target2[3, 0] = 3;
			target2[3, 1] = 1;
			target2[4, 0] = 3;
			target2[4, 1] = 0;
			target2[5, 0] = 3;
			target2[5, 1] = 0;
			target2[6, 0] = 1;
			target2[6, 1] = 0;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "snake")
		{
			width = 10;
			height = 4;
			target = new int[height, width];
			target[0, 0] = 0;
			target[0, 1] = 1;
			target[0, 2] = 1;
			target[0, 3] = 2;
			target[0, 4] = 1;
			target[0, 5] = 2;
			target[0, 6] = 1;
			target[0, 7] = 2;
			target[0, 8] = 1;
			target[0, 9] = 1;
			target[1, 0] = 0;
			target[1, 1] = 1;
			target[1, 2] = 1;
			target[1, 3] = 2;
			target[1, 4] = 1;
			target[1, 5] = 2;
			target[1, 6] = 1;
			target[1, 7] = 2;
			target[1, 8] = 1;
			target[1, 9] = 1;
			// Cells of rows 2 and 3 not assigned here keep the default 0, so row 2 is 0 except at
			// column 1, and row 3 is 1 only in its first two columns.
			target[2, 1] = 1;
			target[3, 0] = 1;
			target[3, 1] = 1;
			width2 = 4;
			height2 = 4;
			target2 = new int[height2, width2];
			target2[0, 0] = 3;
			target2[0, 1] = 3;
			target2[0, 2] = 3;
			target2[0, 3] = 3;
			target2[1, 0] = 3;
			target2[1, 1] = 3;
			target2[1, 2] = 3;
			target2[1, 3] = 3;
			target2[2, 0] = 0;
			target2[2, 1] = 0;
			target2[2, 2] = 0;
			target2[2, 3] = 1;
			target2[3, 0] = 0;
			target2[3, 1] = 0;
			target2[3, 2] = 0;
			target2[3, 3] = 2;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "tunnel")
		{
			width = 5;
			height = 3;
			target = new int[height, width];
			target[0, 0] = 3;
			target[0, 1] = 3;
			target[0, 2] = 0;
			target[0, 3] = 3;
			target[0, 4] = 3;
			target[1, 0] = 0;
			target[1, 1] = 3;
			target[1, 2] = 0;
			target[1, 3] = 3;
			target[1, 4] = 0;
			target[2, 0] = 0;
			target[2, 1] = 3;
			target[2, 2] = 3;
			target[2, 3] = 3;
			target[2, 4] = 0;
			width2 = 3;
			height2 = 3;
			target2 = new int[height2, width2];
			target2[0, 0] = 4;
			target2[0, 1] = 4;
			target2[0, 2] = 4;
			target2[1, 0] = 2;
			target2[1, 1] = 2;
			target2[1, 2] = 2;
			target2[2, 0] = 3;
			target2[2, 1] = 3;
			target2[2, 2] = 3;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "dog")
		{
			width = 6;
			height = 4;
			target = new int[height, width];
			target[0, 0] = 2;
			target[0, 1] = 3;
			target[0, 2] = 1;
			target[0, 3] = 3;
			target[0, 4] = 3;
			target[0, 5] = 3;
			target[1, 0] = 0;
			target[1, 1] = 3;
			target[1, 2] = 1;
			target[1, 3] = 1;
			target[1, 4] = 1;
			target[1, 5] = 1;
			target[2, 0] = 1;
			target[2, 1] = 1;
			target[2, 2] = 1;
			target[2, 3] = 0;
			target[2, 4] = 0;
			target[2, 5] = 0;
			target[3, 0] = 0;
			target[3, 1] = 1;
			target[3, 2] = 1;
			target[3, 3] = 0;
			target[3, 4] = 0;
			target[3, 5] = 0;
			width2 = 3;
			height2 = 4;
			target2 = new int[height2, width2];
			target2[0, 0] = 5;
			target2[0, 1] = 5;
			target2[0, 2] = 5;
			target2[1, 0] = 1;
			target2[1, 1] = 5;
			target2[1, 2] = 1;
			target2[2, 0] = 0;
			target2[2, 1] = 3;
			target2[2, 2] = 0;
			target2[3, 0] = 0;
			target2[3, 1] = 2;
			target2[3, 2] = 0;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "chair")
		{
			width = 3;
			height = 5;
			target = new int[height, width];
			target[0, 0] = 3;
			target[0, 1] = 3;
			target[0, 2] = 3;
			target[1, 0] = 3;
			target[1, 1] = 3;
			target[1, 2] = 3;
			target[2, 0] = 3;
			target[2, 1] = 0;
			target[2, 2] = 0;
			target[3, 0] = 3;
			target[3, 1] = 0;
			target[3, 2] = 0;
			target[4, 0] = 3;
			target[4, 1] = 0;
			target[4, 2] = 0;
			width2 = 3;
			height2 = 5;
			target2 = new int[height2, width2];
			target2[0, 0] = 3;
			target2[0, 1] = 3;
			target2[0, 2] = 3;
			target2[1, 0] = 3;
			target2[1, 1] = 3;
			target2[1, 2] = 3;
			target2[2, 0] = 1;
			target2[2, 1] = 1;
			target2[2, 2] = 1;
			target2[3, 0] = 1;
			target2[3, 1] = 1;
			target2[3, 2] = 1;
			target2[4, 0] = 1;
			target2[4, 1] = 1;
			target2[4, 2] = 1;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "angel")
		{
			width = 4;
			height = 5;
			target = new int[height, width];
			target[0, 0] = 0;
			target[0, 1] = 2;
			target[0, 2] = 2;
			target[0, 3] = 0;
			target[1, 0] = 1;
			target[1, 1] = 4;
			target[1, 2] = 2;
			target[1, 3] = 1;
			target[2, 0] = 1;
			target[2, 1] = 3;
			target[2, 2] = 2;
			target[2, 3] = 0;
			target[3, 0] = 1;
			target[3, 1] = 3;
			target[3, 2] = 2;
			target[3, 3] = 0;
			target[4, 0] = 1;
			target[4, 1] = 2;
			target[4, 2] = 0;
			target[4, 3] = 0;
			width2 = 4;
			height2 = 5;
			target2 = new int[height2, width2];
			target2[0, 0] = 0;
			target2[0, 1] = 2;
			target2[0, 2] = 2;
			target2[0, 3] = 0;
			target2[1, 0] = 1;
			target2[1, 1] = 2;
			target2[1, 2] = 4;
			target2[1, 3] = 1;
			target2[2, 0] = 0;
			target2[2, 1] = 2;
			target2[2, 2] = 3;
			target2[2, 3] = 1;
			target2[3, 0] = 0;
			target2[3, 1] = 2;
			target2[3, 2] = 3;
			target2[3, 3] = 1;
			target2[4, 0] = 0;
			target2[4, 1] = 0;
			target2[4, 2] = 2;
			target2[4, 3] = 1;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "lion")
		{
			width = 6;
			height = 3;
			target = new int[height, width];
			target[0, 0] = 3;
			target[0, 1] = 3;
			target[0, 2] = 1;
			target[0, 3] = 1;
			target[0, 4] = 3;
			target[0, 5] = 1;
			target[1, 0] = 3;
			target[1, 1] = 1;
			target[1, 2] = 1;
			target[1, 3] = 1;
			target[1, 4] = 3;
			target[1, 5] = 1;
			target[2, 0] = 0;
			target[2, 1] = 0;
			target[2, 2] = 1;
			target[2, 3] = 1;
			target[2, 4] = 3;
			target[2, 5] = 0;
			width2 = 3;
			height2 = 3;
			target2 = new int[height2, width2];
			target2[0, 0] = 3;
			target2[0, 1] = 6;
			target2[0, 2] = 3;
			target2[1, 0] = 2;
			target2[1, 1] = 6;
			target2[1, 2] = 2;
			target2[2, 0] = 1;
			target2[2, 1] = 3;
			target2[2, 2] = 1;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "airplane")
		{
			width = 6;
			height = 2;
			target = new int[height, width];
			target[0, 0] = 5;
			target[0, 1] = 5;
			target[0, 2] = 5;
			target[0, 3] = 3;
			target[0, 4] = 3;
			target[0, 5] = 1;
			target[1, 0] = 1;
			target[1, 1] = 1;
			target[1, 2] = 1;
			target[1, 3] = 1;
			target[1, 4] = 1;
			target[1, 5] = 0;
			width2 = 5;
			height2 = 2;
			target2 = new int[height2, width2];
			target2[0, 0] = 3;
			target2[0, 1] = 5;
			target2[0, 2] = 6;
			target2[0, 3] = 5;
			target2[0, 4] = 3;
			target2[1, 0] = 0;
			target2[1, 1] = 0;
			target2[1, 2] = 5;
			target2[1, 3] = 0;
			target2[1, 4] = 0;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "elephant")
		{
			width = 5;
			height = 4;
			target = new int[height, width];
			target[0, 0] = 2;
			target[0, 1] = 0;
			target[0, 2] = 0;
			target[0, 3] = 2;
			target[0, 4] = 0;
			target[1, 0] = 3;
			target[1, 1] = 3;
			target[1, 2] = 3;
			target[1, 3] = 2;
			target[1, 4] = 1;
			target[2, 0] = 1;
			target[2, 1] = 1;
			target[2, 2] = 1;
			target[2, 3] = 3;
			target[2, 4] = 1;
			target[3, 0] = 0;
			target[3, 1] = 1;
			target[3, 2] = 1;
			target[3, 3] = 1;
			target[3, 4] = 1;
			width2 = 3;
			height2 = 4;
			target2 = new int[height2, width2];
			target2[0, 0] = 2;
			target2[0, 1] = 0;
			target2[0, 2] = 2;
			target2[1, 0] = 4;
			target2[1, 1] = 4;
			target2[1, 2] = 4;
			target2[2, 0] = 1;
			target2[2, 1] = 5;
			target2[2, 2] = 1;
			target2[3, 0] = 0;
			target2[3, 1] = 4;
			target2[3, 2] = 0;
			reversetarget();
			reversetarget2();
		}
		else if (obj == "arrow")
		{
			width = 4;
			height = 3;
			target = new int[height, width];
			target[0, 0] = 2;
			target[0, 1] = 3;
			target[0, 2] = 3;
			target[0, 3] = 1;
			target[1, 0] = 2;
			target[1, 1] = 3;
			target[1, 2] = 3;
			target[1, 3] = 1;
			target[2, 0] = 2;
			target[2, 1] = 3;
			target[2, 2] = 3;
			target[2, 3] = 1;
			width2 = 4;
			height2 = 3;
			target2 = new int[height2, width2];
			target2[0, 0] = 1;
			target2[0, 1] = 3;
			target2[0, 2] = 3;
			target2[0, 3] = 2;
			target2[1, 0] = 1;
			target2[1, 1] = 3;
			target2[1, 2] = 3;
			target2[1, 3] = 2;
			target2[2, 0] = 1;
			target2[2, 1] = 3;
			target2[2, 2] = 3;
			target2[2, 3] = 2;
			reversetarget();
			reversetarget2();
		}
		// Looks up SubCube1, SubCube2 and so on under each component's Cube child until a name is
		// not found, so numbering must have no gaps. GameObject.Find returns only active objects,
		// so an inactive sub-cube also ends that component's scan.
		for (int i = 0; i < ComponentList.Length; i++)
		{
			// Logs the yx[0,0] count gathered so far, once per component.
			Debug.Log("score:" + yx[0, 0]);
			int index = 1;
			bool done = false;
			while (!done)
			{
				GameObject subCube = GameObject.Find(ComponentList[i] + "/Cube/SubCube" + index);
				if (subCube == null)
				{
					done = true;
				}
				// A sub-cube raised above row 9 lies outside the 10x10 views and is not counted;
				// every target counts all 27 sub-cubes, so no target matches without it.
				else if (Mathf.Round(subCube.transform.position.y) < 10)
				{
					Vector3 position = subCube.transform.position;
					Debug.Log(position + ":" + position.x + "-" + position.y);
					// Positions are snapped to whole units. Mathf.Round sends a .5 value to the
					// even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
					float row = Mathf.Round(position.y);
					float column = Mathf.Round(position.x);
					// Indexing needs rounded y, x and z in 0 to 9; the check above bounds only y
					// from above. A sub-cube at (2.4, 1.6, 0.9) rounds to column 2, row 2, depth
					// 1, adding one to yx[2,2] and to yz[2,1].
					yx[(int)row, (int)column]++;
					float depth = Mathf.Round(position.z);
					yz[(int)row, (int)depth]++;
				}
				index++;
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
	}

	/// <summary>
	/// Tries four view/target pairings in order and returns true on the first pair where both views
	/// match. The first pair is yx against target with yz against target2. The second is yz against
	/// mirrored target2 with yx against target. The third and fourth repeat this with the roles of
	/// target and target2 swapped. Each check is passed the row count, then the column count, of
	/// the target it compares with: height and width for target, height2 and width2 for target2.
	/// </summary>
	public static bool checkAll()
	{
		// First pair: front view against target and side view against target2. checkYZ is tried
		// only after checkYX succeeds.
		if (checkYX(height, width))
		{
			Debug.Log("YX checked");
			if (checkYZ(height2, width2))
			{
				return true;
			}
		}
		// checkYX gives the same answer as above, since nothing changes the grids or targets in
		// between. This pair can therefore pass only when yx matched target and yz matches
		// target2rev after failing target2.
		if (checkYZrev(height2, width2))
		{
			Debug.Log("checkyzrev checked");
			if (checkYX(height, width))
			{
				return true;
			}
		}
		// Roles swapped: yx against target2 and yz against target, each passed the sizes of the
		// pattern it reads.
		if (checkYX2(height2, width2))
		{
			Debug.Log("YX2 checked");
			if (checkYZ2(height, width))
			{
				return true;
			}
		}
		// As with the second pair, checkYX2 repeats the result from just above, so this passes
		// only if yx matched target2 and yz matches targetrev.
		if (checkYZ2rev(height, width))
		{
			Debug.Log("YZ2 checked");
			if (checkYX2(height2, width2))
			{
				return true;
			}
		}
		// Also the result when a pattern is larger than 10 in either size, since no check then has
		// an offset to try.
		return false;
	}

	/// <summary>
	/// Writes all 100 yx counts through MonoBehaviour.print, row index first. Call it only after
	/// restartit, while yx is not null.
	/// </summary>
	public static void printContent()
	{
		for (int i = 0; i < 10; i++)
		{
			for (int j = 0; j < 10; j++)
			{
				print("[" + i + "," + j + "]=" + yx[i, j]);
			}
		}
	}

	/// <summary>
	/// Same dump for the yz counts.
	/// </summary>
	public static void printContent2()
	{
		for (int i = 0; i < 10; i++)
		{
			for (int j = 0; j < 10; j++)
			{
				print("[" + i + "," + j + "]=" + yz[i, j]);
			}
		}
	}

	/// <summary>
	/// Slides a window over every offset (i, j) of the 10x10 yx grid and compares it cell by cell
	/// with target. It returns true at the first offset where all compared cells are equal. With
	/// 3 rows, i takes offsets 0 through 7. With no rows and no columns the window is empty, so
	/// the first offset already returns true.
	/// </summary>
	public static bool checkYX(int rows, int columns)
	{
		bool exists = true;
		// The bound 10 - columns + 1 keeps the window inside the grid: a 5-column target gives j
		// from 0 to 5, and a target wider than 10 gives no offsets and returns false.
		for (int i = 0; i < 10 - rows + 1; i++)
		{
			for (int j = 0; j < 10 - columns + 1; j++)
			{
				// The && exists condition ends both inner loops at the first differing cell.
				for (int k = i; k < i + rows && exists; k++)
				{
					for (int l = j; l < j + columns && exists; l++)
					{
						// Grid cell (k, l) lines up with target cell (k - i, l - j), placing the
						// target's top-left corner at grid offset (i, j).
						if (yx[k, l] != target[k - i, l - j])
						{
							exists = false;
						}
					}
				}
				if (exists)
				{
					return true;
				}
				// Reset before the next offset. Left false, the inner loops would skip every later
				// offset and the method would return false.
				exists = true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same sliding comparison as checkYX, but of yx against target2. checkAll passes height2 and
	/// width2 so the window fits target2.
	/// </summary>
	public static bool checkYX2(int rows, int columns)
	{
		bool exists = true;
		for (int i = 0; i < 10 - rows + 1; i++)
		{
			for (int j = 0; j < 10 - columns + 1; j++)
			{
				for (int k = i; k < i + rows && exists; k++)
				{
					for (int l = j; l < j + columns && exists; l++)
					{
						if (yx[k, l] != target2[k - i, l - j])
						{
							exists = false;
						}
					}
				}
				if (exists)
				{
					return true;
				}
				exists = true;
			}
		}
		return false;
	}

	/// <summary>
	/// Slides target2 over yz the way checkYX slides target over yx. rows and columns must not
	/// exceed target2's sizes, or the target index leaves the array.
	/// </summary>
	public static bool checkYZ(int rows, int columns)
	{
		bool exists = true;
		for (int i = 0; i < 10 - rows + 1; i++)
		{
			for (int j = 0; j < 10 - columns + 1; j++)
			{
				for (int k = i; k < i + rows && exists; k++)
				{
					for (int l = j; l < j + columns && exists; l++)
					{
						if (yz[k, l] != target2[k - i, l - j])
						{
							exists = false;
						}
					}
				}
				if (exists)
				{
					return true;
				}
				exists = true;
			}
		}
		return false;
	}

	/// <summary>
	/// Compares yz with target, so checkAll passes it height and width.
	/// </summary>
	public static bool checkYZ2(int rows, int columns)
	{
		bool exists = true;
		for (int i = 0; i < 10 - rows + 1; i++)
		{
			for (int j = 0; j < 10 - columns + 1; j++)
			{
				for (int k = i; k < i + rows && exists; k++)
				{
					for (int l = j; l < j + columns && exists; l++)
					{
						if (yz[k, l] != target[k - i, l - j])
						{
							exists = false;
						}
					}
				}
				if (exists)
				{
					return true;
				}
				exists = true;
			}
		}
		return false;
	}

	/// <summary>
	/// Compares yz with targetrev, which reversetarget must have built for the current level's
	/// target.
	/// </summary>
	public static bool checkYZ2rev(int rows, int columns)
	{
		bool exists = true;
		for (int i = 0; i < 10 - rows + 1; i++)
		{
			for (int j = 0; j < 10 - columns + 1; j++)
			{
				for (int k = i; k < i + rows && exists; k++)
				{
					for (int l = j; l < j + columns && exists; l++)
					{
						if (yz[k, l] != targetrev[k - i, l - j])
						{
							exists = false;
						}
					}
				}
				if (exists)
				{
					return true;
				}
				exists = true;
			}
		}
		return false;
	}

	/// <summary>
	/// Compares yz with target2rev, so a match means the side view equals target2 with each row's
	/// columns reversed.
	/// </summary>
	public static bool checkYZrev(int rows, int columns)
	{
		bool exists = true;
		for (int i = 0; i < 10 - rows + 1; i++)
		{
			for (int j = 0; j < 10 - columns + 1; j++)
			{
				for (int k = i; k < i + rows && exists; k++)
				{
					for (int l = j; l < j + columns && exists; l++)
					{
						if (yz[k, l] != target2rev[k - i, l - j])
						{
							exists = false;
						}
					}
				}
				if (exists)
				{
					return true;
				}
				exists = true;
			}
		}
		return false;
	}
}
