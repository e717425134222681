/*
 * Draws a car-picking screen with Unity's immediate-mode GUI, where window picks the panel: 0
 * holds three car buttons and a back button, 4 a boxed panel with its own back button, and 5 a
 * locked-car screen. Picking the first car stores 1 in the BrainScript found at Awake and loads
 * scene 4, while the other two cars open panel 5. Panels lay out in a 480x320 design space that
 * AutoResize stretches to the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSelection : MonoBehaviour
{
	private BrainScript theBrain;

	public int window;

	public GUISkin style;

	public GUIStyle BackdropStyle;

	public GUIStyle Car1Style;

	public GUIStyle Car2Style;

	public GUIStyle Car3Style;

	public GUIStyle Car4Style;

	public GUISkin style15;

	public GUIStyle back;

	public GUIStyle sloadscr;

	public GUIStyle fonlocked;

	public GUIStyle back2;

	public int moneycar;

	public int nothavemoney;

	public virtual void Awake()
	{
		theBrain = (BrainScript)UnityEngine.Object.FindObjectOfType(typeof(BrainScript));
	}

	public virtual void OnGUI()
	{
		// Drawn before any AutoResize call, so this rect is in raw pixels and fills the real
		// screen whatever its size.
		GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, BackdropStyle);
		if (window == 0)
		{
			GUI.skin = style;
			AutoResize(480, 320);
			if (GUI.Button(new Rect(12f, 285f, 75f, 25f), string.Empty, back))
			{
				Application.LoadLevel(1);
			}
			if (GUI.Button(new Rect(30f, 103f, 112f, 119f), string.Empty, Car1Style))
			{
				// The choice is kept on the shared BrainScript object, so it is still there once
				// the next scene has loaded.
				theBrain.selectedPlayerCar = 1;
				Application.LoadLevel(4);
			}
			if (GUI.Button(new Rect(179f, 103f, 112f, 119f), string.Empty, Car2Style))
			{
				window = 5;
			}
			if (GUI.Button(new Rect(332f, 103f, 112f, 119f), string.Empty, Car3Style))
			{
				window = 5;
			}
		}
		if (window == 4)
		{
			AutoResize(480, 320);
			GUI.Box(new Rect(115f, 111f, 250f, 98f), string.Empty, sloadscr);
			if (GUI.Button(new Rect(190f, 183f, 100f, 50f), string.Empty, back))
			{
				window = 0;
			}
		}
		if (window == 5)
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, fonlocked);
			if (window == 5)
			{
				AutoResize(480, 320);
				if (GUI.Button(new Rect(12f, 285f, 75f, 25f), string.Empty, back2))
				{
					window = 0;
				}
			}
		}
	}

	public static void AutoResize(int screenWidth, int screenHeight)
	{
		// Scale factors per axis, e.g. a 960x640 screen gives (2, 2) while 1920x1080 gives (4,
		// 3.375), so the layout stretches rather than keeping its aspect ratio.
		Vector2 resizeRatio = new Vector2((float)Screen.width / screenWidth, (float)Screen.height / screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1f));
	}
}
