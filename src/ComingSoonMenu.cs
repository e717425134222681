/*
 * Draws a full-screen background and then, on a 480x320 virtual canvas, a back button and a button
 * spanning the whole canvas; both buttons load scene 4, and nothing is drawn unless window is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class ComingSoonMenu : MonoBehaviour
{
	private BrainScript theBrain;

	public GUIStyle BackgroundStyle;

	public GUIStyle FullscreenMapStyle;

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
			// Drawn before AutoResize changes GUI.matrix, so this box is sized in real screen
			// pixels rather than canvas units.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, BackgroundStyle);
		}

		if ((window == 0))
		{
			AutoResize(480, 320);
			if (GUI.Button(new Rect(12, 285, 75, 25), string.Empty, back))
			{
				Application.LoadLevel(4);
			}

			if (GUI.Button(new Rect(0, 0, 480, 320), string.Empty, FullscreenMapStyle))
			{
				Application.LoadLevel(4);
			}
		}
	}

	public static void AutoResize(int screenWidth, int screenHeight)
	{
		// Example: a 960x640 screen gives a ratio of (2, 2), so Rect(12, 285, 75, 25) is drawn at
		// (24, 570) with size 150x50.
		Vector2 resizeRatio = new Vector2((float)Screen.width / screenWidth, (float)Screen.height / screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));
	}

	public virtual void Main()
	{
	}
}
