/*
 * Main menu drawn with Unity's immediate-mode GUI, where window picks the panel: 0 is the main
 * screen, 1 settings, 2 help and 3 credits. Its buttons load a scene by build index, quit the
 * application, or change window to switch panels. Every panel lays out in a 480x320 design space
 * that AutoResize stretches to the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu2 : MonoBehaviour
{
	public int window;

	public GUISkin skin;

	public GUIStyle style;

	public GUIStyle style1;

	public GUIStyle start;

	public GUIStyle style3;

	public GUIStyle style4;

	public GUIStyle style5;

	public GUIStyle style11;

	public GUIStyle style12;

	public GUIStyle credits;

	public GUIStyle fast;

	public GUIStyle simple;

	public GUIStyle good;

	public GUIStyle fantastik;

	public GUIStyle MenuBackdropStyle;

	public GUIStyle SpareBackdropStyle;

	public GUIStyle back;

	public GUIStyle black;

	public GUIStyle help;

	public GUIStyle linkgame;

	public virtual void OnGUI()
	{
		GUI.skin = skin;
		// Backgrounds are drawn before AutoResize, so their full-screen rects are in real pixels.
		if (window == 0)
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, style);
		}
		if (window == 0)
		{
			AutoResize(480, 320);
			if (GUI.Button(new Rect(0f, 0f, 0f, 0f), string.Empty, linkgame))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame&hl=en");
			}
			if (GUI.Button(new Rect(320f, 105f, 130f, 77f), string.Empty, start))
			{
				// Start goes straight to scene 3 of the build settings.
				Application.LoadLevel(3);
			}
			if (GUI.Button(new Rect(320f, 180f, 130f, 77f), string.Empty, style1))
			{
				window = 1;
			}
			GUI.Label(new Rect(0f, 40f, 480f, 65f), string.Empty, style4);
			GUI.Label(new Rect(364f, 280f, 111f, 32f), string.Empty, style5);
			if (GUI.Button(new Rect(356f, 235f, 134f, 85f), string.Empty, style11))
			{
				window = 2;
			}
			if (GUI.Button(new Rect(452f, 2f, 30f, 30f), string.Empty, style3))
			{
				Application.Quit();
			}
		}
		if (window == 3)
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, credits);
			AutoResize(480, 320);
			if (GUI.Button(new Rect(10f, 270f, 100f, 25f), string.Empty, back))
			{
				window = 0;
			}
		}
		if (window == 1)
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, MenuBackdropStyle);
			if (window == 1)
			{
				AutoResize(480, 320);
				// The slider value is written back on every pass, so the global listener volume
				// follows it directly within 0 to 1.
				AudioListener.volume = GUI.HorizontalSlider(new Rect(125f, 270f, 245f, 45f), AudioListener.volume, 0f, 1f);
				// Each toggle shows as checked only when its level is current. Clicking an
				// unchecked one returns true and switches the level, while clicking the checked
				// one returns false and changes nothing, so the four act as a single choice.
				if (GUI.Toggle(new Rect(300f, 40f, 120f, 66f), QualitySettings.currentLevel == QualityLevel.Fast, string.Empty, fast))
				{
					QualitySettings.currentLevel = QualityLevel.Fast;
				}
				if (GUI.Toggle(new Rect(300f, 80f, 120f, 66f), QualitySettings.currentLevel == QualityLevel.Simple, string.Empty, simple))
				{
					QualitySettings.currentLevel = QualityLevel.Simple;
				}
				if (GUI.Toggle(new Rect(300f, 120f, 120f, 66f), QualitySettings.currentLevel == QualityLevel.Good, string.Empty, good))
				{
					QualitySettings.currentLevel = QualityLevel.Good;
				}
				if (GUI.Toggle(new Rect(300f, 160f, 120f, 66f), QualitySettings.currentLevel == QualityLevel.Beautiful, string.Empty, fantastik))
				{
					QualitySettings.currentLevel = QualityLevel.Beautiful;
				}
				if (GUI.Button(new Rect(12f, 285f, 75f, 25f), string.Empty, back))
				{
					window = 0;
				}
			}
		}
		if (window == 2)
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, help);
			AutoResize(480, 320);
			if (GUI.Button(new Rect(10f, 15f, 75f, 25f), string.Empty, back))
			{
				window = 0;
			}
		}
	}

	public static void AutoResize(int screenWidth, int screenHeight)
	{
		// Per-axis ratio of the real screen to the 480x320 design, e.g. 800x480 gives (1.667,
		// 1.5); the GUI matrix then scales every later control in this pass.
		Vector2 resizeRatio = new Vector2((float)Screen.width / screenWidth, (float)Screen.height / screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1f));
	}
}
