/*
 * Keeps drum sound clips and eight GUITexture objects, which Awake looks up by their GameObject
 * names. AutoResize scales GUI drawing from a reference resolution to the actual screen.
 */
using UnityEngine;
using System;

[System.Serializable]
	
public class multiscr : MonoBehaviour {

	public AudioClip crashs;
	public AudioClip kiks;
	public AudioClip snares;
	public Touch[] touches;
	public GUISkin skin;
	public GUIStyle style;

	public GUITexture crash;
	public GUITexture kik;
	public GUITexture snare;
	public GUITexture ride;
	public GUITexture toml;
	public GUITexture tomm;
	public GUITexture tomb;
	public GUITexture hat;

	public override void Awake(){
		// This is read only once, in Awake, so it holds the touches of that moment, not those of
		// later frames.
		touches = Input.touches;
		crash = GameObject.Find ("crash").guiTexture;
		kik = GameObject.Find ("kik").guiTexture;
		snare = GameObject.Find ("snare").guiTexture;
		ride = GameObject.Find ("ride").guiTexture;
		toml = GameObject.Find ("toml").guiTexture;
		tomm = GameObject.Find ("tomm").guiTexture;
		tomb = GameObject.Find ("tomb").guiTexture;
		hat =  GameObject.Find ("hat").guiTexture;
	}

	public override void Update () {



	}

	public static void AutoResize(int screenWidth, int screenHeight)
	{
		// The ratio is taken per axis: a 1920x1080 screen with a 960x540 reference gives (2, 2).
		Vector2 resizeRatio = new Vector2((float)Screen.width / screenWidth, (float)Screen.height / screenHeight);
		// GUI.matrix applies to GUI drawn after it is set, so call this before drawing controls.
		GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3( resizeRatio.x, resizeRatio.y, 1.0f ) );

	}	

	public override void Main () {
	}

}
