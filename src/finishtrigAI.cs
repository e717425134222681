/*
 * Ends a race when an object named AItrig enters this trigger. It destroys the objects tagged AI
 * and PlayerCar and sets window to 1. OnGUI then shows a full-screen result label with back and
 * restart buttons.
 */
using System;
[Serializable]
public class finishtrigAI : UnityEngine.MonoBehaviour
{
    private BrainScript theBrain;
    public int window;
    public UnityEngine.GUIStyle style1;
    public UnityEngine.GUIStyle style3;
    public UnityEngine.GUIStyle restart;
    public UnityEngine.GUIStyle back;
    public virtual new void Awake()
{
theBrain = (( FindObjectOfType(typeof(BrainScript))) as BrainScript);
}
    public virtual new void OnTriggerEnter(UnityEngine.Collider finish1)
{
// Compares the entering object's name, not its tag.
if(finish1.gameObject.name == "AItrig")
{
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("AI"));
UnityEngine.Object.Destroy(UnityEngine.GameObject.FindWithTag("PlayerCar"));
window = 1;
}
}
    public virtual new void OnGUI()
{
if(window == 1)
{
// Drawn before AutoResize, so it covers the real screen in unscaled pixels.
UnityEngine.GUI.Label(new UnityEngine.Rect(0,0,UnityEngine.Screen.width,UnityEngine.Screen.height),string.Empty, style1);
AutoResize(480,320);
// GetKey reports a held key, so holding Escape acts on any OnGUI call while window is 1.
if(UnityEngine.GUI.Button(new UnityEngine.Rect(10,270,100,50),string.Empty, back) || UnityEngine.Input.GetKey("escape"))
{
window = 0;
UnityEngine.Application.LoadLevel(4);
}
if(UnityEngine.GUI.Button(new UnityEngine.Rect(320,270,161,50),string.Empty, restart))
{
// Races 1 to 5 reload scenes 6, 8, 10, 12 and 14, that is 2 times race plus 4. Any other value
// makes restart do nothing.
if(theBrain.selectedrace == 1)
UnityEngine.Application.LoadLevel(6);
if(theBrain.selectedrace == 2)
UnityEngine.Application.LoadLevel(8);
if(theBrain.selectedrace == 3)
UnityEngine.Application.LoadLevel(10);
if(theBrain.selectedrace == 4)
UnityEngine.Application.LoadLevel(12);
if(theBrain.selectedrace == 5)
UnityEngine.Application.LoadLevel(14);
}
}
}
    public static void AutoResize(int screenWidth, int screenHeight)
{
var resizeRatio = new UnityEngine.Vector2((float)UnityEngine.Screen.width / screenWidth,(float)UnityEngine.Screen.height / screenHeight);
UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero,UnityEngine.Quaternion.identity,new UnityEngine.Vector3(resizeRatio.x,resizeRatio.y,1));
}
    public virtual new void Main()
{
}
}
