/*
 * Shows a finish screen when this object's trigger meets one named finisher: it removes the object
 * tagged gameBike working, records the time and adds moneyrace to the points count of the
 * BrainScript found at Awake. The screen then offers a return to scene 4 or a restart of the track
 * chosen by the brain's selectedrace.
 */
using System;
using UnityEngine;

[Serializable]
public class finishtrigP : MonoBehaviour
{
	private BrainScript theBrain;

	public int moneyrace;

	public int NewMoneyCount;

	public int window;

	public GUIStyle style1;

	public GUIStyle style2;

	public float myTimer;

	public float res;

	public float curenttime;

	public GUIStyle restart;

	public GUIStyle back;

	public finishtrigP()
	{
		// Starts at 4, and Update keeps adding frame time while it stays above 0, so a finish 30
		// seconds in shows 34.00.
		myTimer = 4f;
	}

	public virtual void Awake()
	{
		theBrain = (BrainScript)UnityEngine.Object.FindObjectOfType(typeof(BrainScript));
	}

	public virtual void OnTriggerEnter(Collider finish)
	{
		if (finish.gameObject.name == "finisher")
		{
			UnityEngine.Object.Destroy(GameObject.FindWithTag("gameBike working"));
			window = 2;
			// Copies the timer so the shown time stays fixed while myTimer keeps growing.
			curenttime = myTimer;
			NewMoneyCount = theBrain.MoneyCount + moneyrace;
		}
	}

	public virtual void Update()
	{
		if (!(myTimer <= 0f))
		{
			myTimer += Time.deltaTime;
		}
	}

	public virtual void OnGUI()
	{
		if (window == 2)
		{
			GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, style2);
			AutoResize(480, 320);
			GUI.Label(new Rect(200f, 145f, 240f, 160f), "YOUr TIME: " + curenttime.ToString("F2"), style1);
			GUI.Label(new Rect(200f, 175f, 240f, 160f), "+ PTS " + moneyrace, style1);
			// Pressing escape also leaves, with the same effect as the back button.
			if (GUI.Button(new Rect(10f, 270f, 100f, 50f), string.Empty, back) || Input.GetKey("escape"))
			{
				window = 0;
				Application.LoadLevel(4);
			}
			if (GUI.Button(new Rect(320f, 270f, 161f, 50f), string.Empty, restart))
			{
				// Race n reloads build index 2n+4, so 1 gives 6 and 5 gives 14; any other value
				// leaves the button doing nothing.
				if (theBrain.selectedrace == 1)
				{
					Application.LoadLevel(6);
				}
				if (theBrain.selectedrace == 2)
				{
					Application.LoadLevel(8);
				}
				if (theBrain.selectedrace == 3)
				{
					Application.LoadLevel(10);
				}
				if (theBrain.selectedrace == 4)
				{
					Application.LoadLevel(12);
				}
				if (theBrain.selectedrace == 5)
				{
					Application.LoadLevel(14);
				}
			}
		}
	}

	public static void AutoResize(int screenWidth, int screenHeight)
	{
		Vector2 resizeRatio = new Vector2((float)Screen.width / screenWidth, (float)Screen.height / screenHeight);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1f));
	}
}
