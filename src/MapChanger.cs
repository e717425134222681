/*
 * Draws a map selection grid of ten tiles in two rows of five, taking each tile's style from a
 * per-map star count held on the shared BrainScript. Clicking one of the first nine tiles stores
 * the map number in theBrain.selectedrace, asks for that map's scene and sets window to 4. The
 * tenth tile opens an external web page instead, and the back button loads scene 3. The window
 * field picks what OnGUI draws: 0 for the grid, 4 for the boxstyle1 screen and 5 for the locked
 * screen.
 */
using System;
using UnityEngine;

[Serializable]
public class MapChanger : MonoBehaviour
{
	private BrainScript theBrain;

	/// <summary>
	/// View selector read by OnGUI: 0 draws the grid, 4 the full-screen boxstyle1 view and 5 the
	/// full-screen locked view; any other value leaves only the boxstyle background.
	/// </summary>
	public int window;

	public GUISkin style;

	/// <summary>
	/// There are four styles per map, indexed by star count 0 to 3; map N pairs mapNst0 to mapNst3
	/// with the matching theBrain.starrN.
	/// </summary>
	public GUIStyle map1st0;

	public GUIStyle map1st1;

	public GUIStyle map1st2;

	public GUIStyle map1st3;

	public GUIStyle map2st0;

	public GUIStyle map2st1;

	public GUIStyle map2st2;

	public GUIStyle map2st3;

	public GUIStyle map3st0;

	public GUIStyle map3st1;

	public GUIStyle map3st2;

	public GUIStyle map3st3;

	public GUIStyle map4st0;

	public GUIStyle map4st1;

	public GUIStyle map4st2;

	public GUIStyle map4st3;

	public GUIStyle map5st0;

	public GUIStyle map5st1;

	public GUIStyle map5st2;

	public GUIStyle map5st3;

	public GUIStyle map6st0;

	public GUIStyle map6st1;

	public GUIStyle map6st2;

	public GUIStyle map6st3;

	public GUIStyle map7st0;

	public GUIStyle map7st1;

	public GUIStyle map7st2;

	public GUIStyle map7st3;

	public GUIStyle map8st0;

	public GUIStyle map8st1;

	public GUIStyle map8st2;

	public GUIStyle map8st3;

	public GUIStyle map9st0;

	public GUIStyle map9st1;

	public GUIStyle map9st2;

	public GUIStyle map9st3;

	public GUIStyle map10st0;

	public GUIStyle map10st1;

	public GUIStyle map10st2;

	public GUIStyle map10st3;

	public GUIStyle back;

	public GUIStyle load;

	public GUIStyle load1;

	public GUIStyle boxstyle;

	public GUIStyle boxstyle1;

	public GUIStyle locked;

	public virtual void Awake()
	{
		// The lookup runs once; if the scene has no BrainScript, theBrain stays null and the first
		// starr1 read in OnGUI throws a NullReferenceException.
		theBrain = (BrainScript)UnityEngine.Object.FindObjectOfType(typeof(BrainScript));
	}

	public virtual void OnGUI()
	{
		GUI.skin = style;
		// Drawn on every pass whatever window holds, and before AutoResize, so it covers the real
		// screen in pixels; views 4 and 5 draw their own box over it.
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, boxstyle);
		if ((window == 0))
		{
			// From here on, rectangles are in the 480x320 virtual space and scaled to the real
			// screen.
			AutoResize(480, 320);
			// Each map has four blocks, one per star value 0 to 3, all at the same rectangle but
			// with different styles. Exactly one block matches when starr1 is in 0..3, and a value
			// outside that range draws no tile for map 1. For example, starr1 == 2 draws map1st2
			// at (13, 49).
			if ((theBrain.starr1 == 0))
			{
				// Tiles are 90x104. The top row sits at y = 49 with columns at x = 13, 103, 192,
				// 281 and 370, so each pair of neighbours after the first overlaps by one unit.
				if (GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st0))
				{
					theBrain.selectedrace = 1;
					// selectedrace is assigned before the load request, so the map number is
					// already on theBrain when the request is made.
					Application.LoadLevel(5);
					// Setting window to 4 here also makes the window == 4 check further down true
					// in this same pass, and it stops the grid from drawing in later passes.
					window = 4;
				}
			}

			if ((theBrain.starr1 == 1))
			{
				if (GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st1))
				{
					theBrain.selectedrace = 1;
					Application.LoadLevel(5);
					window = 4;
				}
			}

			if ((theBrain.starr1 == 2))
			{
				if (GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st2))
				{
					theBrain.selectedrace = 1;
					Application.LoadLevel(5);
					window = 4;
				}
			}

			if ((theBrain.starr1 == 3))
			{
				if (GUI.Button(new Rect(13, 49, 90, 104), string.Empty, map1st3))
				{
					theBrain.selectedrace = 1;
					Application.LoadLevel(5);
					window = 4;
				}
			}

			if ((theBrain.starr2 == 0))
			{
				// Map 2 repeats the four-block pattern one column to the right and loads scene 6;
				// maps 3 to 5 continue with scenes 7, 8 and 9.
				if (GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st0))
				{
					theBrain.selectedrace = 2;
					Application.LoadLevel(6);
					window = 4;
				}
			}

			if ((theBrain.starr2 == 1))
			{
				if (GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st1))
				{
					theBrain.selectedrace = 2;
					Application.LoadLevel(6);
					window = 4;
				}
			}

			if ((theBrain.starr2 == 2))
			{
				if (GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st2))
				{
					theBrain.selectedrace = 2;
					Application.LoadLevel(6);
					window = 4;
				}
			}

			if ((theBrain.starr2 == 3))
			{
				if (GUI.Button(new Rect(103, 49, 90, 104), string.Empty, map2st3))
				{
					theBrain.selectedrace = 2;
					Application.LoadLevel(6);
					window = 4;
				}
			}

			if ((theBrain.starr3 == 0))
			{
				if (GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st0))
				{
					theBrain.selectedrace = 3;
					Application.LoadLevel(7);
					window = 4;
				}
			}

			if ((theBrain.starr3 == 1))
			{
				if (GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st1))
				{
					theBrain.selectedrace = 3;
					Application.LoadLevel(7);
					window = 4;
				}
			}

			if ((theBrain.starr3 == 2))
			{
				if (GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st2))
				{
					theBrain.selectedrace = 3;
					Application.LoadLevel(7);
					window = 4;
				}
			}

			if ((theBrain.starr3 == 3))
			{
				if (GUI.Button(new Rect(192, 49, 90, 104), string.Empty, map3st3))
				{
					theBrain.selectedrace = 3;
					Application.LoadLevel(7);
					window = 4;
				}
			}

			if ((theBrain.starr4 == 0))
			{
				if (GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st0))
				{
					theBrain.selectedrace = 4;
					Application.LoadLevel(8);
					window = 4;
				}
			}

			if ((theBrain.starr4 == 1))
			{
				if (GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st1))
				{
					theBrain.selectedrace = 4;
					Application.LoadLevel(8);
					window = 4;
				}
			}

			if ((theBrain.starr4 == 2))
			{
				if (GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st2))
				{
					theBrain.selectedrace = 4;
					Application.LoadLevel(8);
					window = 4;
				}
			}

			if ((theBrain.starr4 == 3))
			{
				if (GUI.Button(new Rect(281, 49, 90, 104), string.Empty, map4st3))
				{
					theBrain.selectedrace = 4;
					Application.LoadLevel(8);
					window = 4;
				}
			}

			if ((theBrain.starr5 == 0))
			{
				if (GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st0))
				{
					theBrain.selectedrace = 5;
					Application.LoadLevel(9);
					window = 4;
				}
			}

			if ((theBrain.starr5 == 1))
			{
				if (GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st1))
				{
					theBrain.selectedrace = 5;
					Application.LoadLevel(9);
					window = 4;
				}
			}

			if ((theBrain.starr5 == 2))
			{
				if (GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st2))
				{
					theBrain.selectedrace = 5;
					Application.LoadLevel(9);
					window = 4;
				}
			}

			if ((theBrain.starr5 == 3))
			{
				if (GUI.Button(new Rect(370, 49, 90, 104), string.Empty, map5st3))
				{
					theBrain.selectedrace = 5;
					Application.LoadLevel(9);
					window = 4;
				}
			}

			if ((theBrain.starr6 == 0))
			{
				// The second row starts at y = 152 with the same columns. Maps 6 to 9 load scenes
				// 11 to 14 and skip scene 10, which is the scene TimeBonusTrigger loads.
				if (GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st0))
				{
					theBrain.selectedrace = 6;
					Application.LoadLevel(11);
					window = 4;
				}
			}

			if ((theBrain.starr6 == 1))
			{
				if (GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st1))
				{
					theBrain.selectedrace = 6;
					Application.LoadLevel(11);
					window = 4;
				}
			}

			if ((theBrain.starr6 == 2))
			{
				if (GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st2))
				{
					theBrain.selectedrace = 6;
					Application.LoadLevel(11);
					window = 4;
				}
			}

			if ((theBrain.starr6 == 3))
			{
				if (GUI.Button(new Rect(13, 152, 90, 104), string.Empty, map6st3))
				{
					theBrain.selectedrace = 6;
					Application.LoadLevel(11);
					window = 4;
				}
			}

			if ((theBrain.starr7 == 0))
			{
				if (GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st0))
				{
					theBrain.selectedrace = 7;
					Application.LoadLevel(12);
					window = 4;
				}
			}

			if ((theBrain.starr7 == 1))
			{
				if (GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st1))
				{
					theBrain.selectedrace = 7;
					Application.LoadLevel(12);
					window = 4;
				}
			}

			if ((theBrain.starr7 == 2))
			{
				if (GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st2))
				{
					theBrain.selectedrace = 7;
					Application.LoadLevel(12);
					window = 4;
				}
			}

			if ((theBrain.starr7 == 3))
			{
				if (GUI.Button(new Rect(103, 152, 90, 104), string.Empty, map7st3))
				{
					theBrain.selectedrace = 7;
					Application.LoadLevel(12);
					window = 4;
				}
			}

			if ((theBrain.starr8 == 0))
			{
				if (GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st0))
				{
					theBrain.selectedrace = 8;
					Application.LoadLevel(13);
					window = 4;
				}
			}

			if ((theBrain.starr8 == 1))
			{
				if (GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st1))
				{
					theBrain.selectedrace = 8;
					Application.LoadLevel(13);
					window = 4;
				}
			}

			if ((theBrain.starr8 == 2))
			{
				if (GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st2))
				{
					theBrain.selectedrace = 8;
					Application.LoadLevel(13);
					window = 4;
				}
			}

			if ((theBrain.starr8 == 3))
			{
				if (GUI.Button(new Rect(192, 152, 90, 104), string.Empty, map8st3))
				{
					theBrain.selectedrace = 8;
					Application.LoadLevel(13);
					window = 4;
				}
			}

			if ((theBrain.starr9 == 0))
			{
				if (GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st0))
				{
					theBrain.selectedrace = 9;
					Application.LoadLevel(14);
					window = 4;
				}
			}

			if ((theBrain.starr9 == 1))
			{
				if (GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st1))
				{
					theBrain.selectedrace = 9;
					Application.LoadLevel(14);
					window = 4;
				}
			}

			if ((theBrain.starr9 == 2))
			{
				if (GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st2))
				{
					theBrain.selectedrace = 9;
					Application.LoadLevel(14);
					window = 4;
				}
			}

			if ((theBrain.starr9 == 3))
			{
				if (GUI.Button(new Rect(281, 152, 90, 104), string.Empty, map9st3))
				{
					theBrain.selectedrace = 9;
					Application.LoadLevel(14);
					window = 4;
				}
			}

			if ((theBrain.starr10 == 0))
			{
				// Map 10 uses the same star-based styles, but a click neither sets selectedrace
				// nor changes window; it only opens an external web page through
				// Application.OpenURL.
				if (GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st0))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames&hl=en");
				}
			}

			if ((theBrain.starr10 == 1))
			{
				if (GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st1))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames&hl=en");
				}
			}

			if ((theBrain.starr10 == 2))
			{
				if (GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st2))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames&hl=en");
				}
			}

			if ((theBrain.starr10 == 3))
			{
				if (GUI.Button(new Rect(370, 152, 90, 104), string.Empty, map10st3))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames&hl=en");
				}
			}

			// Drawn after the tiles in the bottom-left corner, below the second row, which ends at
			// y = 256; it loads scene 3 and leaves window at 0.
			if (GUI.Button(new Rect(12, 285, 75, 25), string.Empty, back))
			{
				Application.LoadLevel(3);
			}
		}

		// No buttons are drawn in this view, so after a tile click the player can no longer pick
		// another map from this component.
		if ((window == 4))
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, boxstyle1);
			AutoResize(480, 320);
		}

		// Nothing in this class sets window to 5; when it holds 5, only the boxstyle background
		// and the full-screen locked style are drawn.
		if ((window == 5))
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, locked);
			AutoResize(480, 320);
		}
	}

	public static void AutoResize(int screenWidth, int screenHeight)
	{
		// Example: on a 1440x960 screen the ratio is (3, 3), so the tile at (13, 49, 90, 104)
		// covers (39, 147) to (309, 459) in pixels.
		Vector2 resizeRatio = new Vector2((float)Screen.width / screenWidth, (float)Screen.height / screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}

	public virtual void Main()
	{
	}
}
