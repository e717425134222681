/*
 * Runs the car selection screen. Awake finds the persistent BrainScript and respawns the
 * previously chosen car. OnGUI draws back and next buttons and a scrolling list of car buttons.
 * Picking a car destroys every object tagged player through player10, spawns that car at a fixed
 * position, and stores the choice in BrainScript.selectedPlayerCar so later scenes can read it.
 * Next sets window to 4, which draws a loading box and loads scene 4.
 */
using System;
[Serializable]
public class carlist2 : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Found once in Awake. A BrainScript must already exist, or reading selectedPlayerCar on a
    /// null reference throws.
    /// </summary>
    private BrainScript theBrain;
    /// <summary>
    /// 4 means loading was requested; any other value adds nothing to the screen.
    /// </summary>
    public int window;
    public UnityEngine.GUISkin style;
    public UnityEngine.GUIStyle car1;
    public UnityEngine.GUIStyle car2;
    public UnityEngine.GUIStyle car3;
    public UnityEngine.GUIStyle car4;
    public UnityEngine.GUIStyle car5;
    public UnityEngine.GUIStyle car6;
    public UnityEngine.GUIStyle car7;
    public UnityEngine.GUIStyle car8;
    public UnityEngine.GUIStyle car9;
    public UnityEngine.GUIStyle car10;
    public UnityEngine.GUIStyle car11;
    public UnityEngine.GUIStyle back;
    public UnityEngine.GUIStyle next;
    public UnityEngine.GUIStyle sloadscr;
    public UnityEngine.Transform CAR1;
    public UnityEngine.Transform CAR2;
    public UnityEngine.Transform CAR3;
    public UnityEngine.Transform CAR4;
    public UnityEngine.Transform CAR5;
    public UnityEngine.Transform CAR6;
    public UnityEngine.Transform CAR7;
    public UnityEngine.Transform CAR8;
    public UnityEngine.Transform CAR9;
    public UnityEngine.Transform CAR10;
    public UnityEngine.Transform CAR11;
    /// <summary>
    /// Fed back into BeginScrollView on each OnGUI call so the list keeps its scroll offset between
    /// frames.
    /// </summary>
    public UnityEngine.Vector2 scrollPosition;
    public UnityEngine.GUIStyle scrollPosition2;
    public carlist2()
{
scrollPosition = UnityEngine.Vector2.zero;
}
    public virtual new void Awake()
{
theBrain = (( FindObjectOfType(typeof(BrainScript))) as BrainScript);
// A selection other than 1 or 2 leaves the scene's existing car untouched.
if(theBrain.selectedPlayerCar == 1)
{
// Clears every tagged player car so only the newly spawned one remains.
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player1"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player2"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player3"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player4"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player5"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player6"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player7"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player8"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player9"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player10"));
// Same position as the car 1 button in OnGUI, so both paths place the car identically.
UnityEngine.Object.Instantiate(CAR1, new UnityEngine.Vector3(1419.285f, 361.318f, 1477.199f), UnityEngine.Quaternion.identity);
}
if(theBrain.selectedPlayerCar == 2)
{
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player1"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player2"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player3"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player4"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player5"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player6"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player7"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player8"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player9"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player10"));
UnityEngine.Object.Instantiate(CAR2, new UnityEngine.Vector3(1418.556f, 360.4108f, 1478.139f), UnityEngine.Quaternion.identity);
}
}
    public virtual new void OnGUI()
{
// Set before any control is drawn so all of them use this skin. AutoResize then maps the 480x320
// layout to the screen.
UnityEngine.GUI.skin = style;
AutoResize(480,320);
// Only sets a flag; the check at the end of this method draws the loading box and loads scene 4.
if(UnityEngine.GUI.Button(new UnityEngine.Rect(370,280,100,30),string.Empty, next))
window = 4;
if(UnityEngine.GUI.Button(new UnityEngine.Rect(10,280,100,30),string.Empty, back))
UnityEngine.Application.LoadLevel(1);
// The content is 770 units tall against a 270-unit view, so the list scrolls vertically. Button
// rects below are in content coordinates.
scrollPosition = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(0,10, 480, 270), scrollPosition, new UnityEngine.Rect(0, 0, 200, 770));
// The money test passes for any MoneyCount of zero or more. The swap only runs on the frame the
// button reports a click.
if(UnityEngine.GUI.Button(new UnityEngine.Rect(350,0,100,50),string.Empty, car1) && theBrain.MoneyCount >= 0)
{
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player1"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player2"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player3"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player4"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player5"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player6"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player7"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player8"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player9"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player10"));
UnityEngine.Object.Instantiate(CAR1, new UnityEngine.Vector3(1419.285f, 361.318f, 1477.199f), UnityEngine.Quaternion.identity);
// Recorded so Awake respawns this car the next time this scene loads.
theBrain.selectedPlayerCar = 1;
}
if(UnityEngine.GUI.Button(new UnityEngine.Rect(350,70,100,50),string.Empty, car2) && theBrain.MoneyCount >= 0)
{
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player1"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player2"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player3"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player4"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player5"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player6"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player7"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player8"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player9"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("player10"));
UnityEngine.Object.Instantiate(CAR2, new UnityEngine.Vector3(1418.556f, 360.4108f, 1478.139f), UnityEngine.Quaternion.identity);
theBrain.selectedPlayerCar = 2;
}
// Must pair with BeginScrollView above, or the GUI layout state is left unbalanced.
UnityEngine.GUI.EndScrollView();
// window stays 4 until the new scene replaces this one, so this block repeats on each OnGUI call
// until then.
if(window == 4)
{
UnityEngine.GUI.Box(new UnityEngine.Rect(0,0,UnityEngine.Screen.width,UnityEngine.Screen.height),string.Empty, sloadscr);
UnityEngine.Application.LoadLevel(4);
}
}
    /// <summary>
    /// Same per-axis scaling as the other screens. A 1440x960 screen gives a scale of 3 and 3.
    /// </summary>
    public static void AutoResize(int screenWidth, int screenHeight)
{
var resizeRatio = new UnityEngine.Vector2((float)UnityEngine.Screen.width / screenWidth,(float)UnityEngine.Screen.height / screenHeight);
UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero,UnityEngine.Quaternion.identity,new UnityEngine.Vector3(resizeRatio.x,resizeRatio.y,1));
}
    public virtual new void Main()
{
}
}
