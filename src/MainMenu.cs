/*
 * Shows a two-map chooser: after the full-screen background, it scales the GUI to a 480x320 canvas
 * and draws a back button and two 195x210 map tiles side by side. Back and the first tile load
 * scene 1, and the second tile loads scene 4, the same scene ComingSoonMenu's buttons load.
 * Nothing is drawn unless window is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
	private BrainScript theBrain;

	public GUIStyle BackgroundStyle;

	public GUIStyle FirstMapStyle;

	public GUIStyle SecondMapStyle;

	public GUIStyle back;

	public GUIStyle coming;

	public int window;

	public GUISkin skin;

	public virtual void Awake()
	{
		theBrain = (BrainScript)UnityEngine.Object.FindObjectOfType(typeof(BrainScript));
	}

	public virtual void OnGUI()
	{
		GUI.skin = skin;

		if ((window == 0))
		{
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, BackgroundStyle);
		}

		if ((window == 0))
		{
			AutoResize(480, 320);
			if (GUI.Button(new Rect(12, 285, 75, 25), string.Empty, back))
			{
				Application.LoadLevel(1);
			}

			if (GUI.Button(new Rect(30, 68, 195, 210), string.Empty, FirstMapStyle))
			{
				Application.LoadLevel(1);
			}

			if (GUI.Button(new Rect(255, 68, 195, 210), string.Empty, SecondMapStyle))
			{
				Application.LoadLevel(4);
			}
		}
	}

	public static void AutoResize(int screenWidth, int screenHeight)
	{
		// Width and height are scaled independently, so the 480x320 layout is stretched to fill
		// any aspect ratio instead of being letterboxed.
		Vector2 resizeRatio = new Vector2((float)Screen.width / screenWidth, (float)Screen.height / screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}

	public virtual void Main()
	{
	}
}
