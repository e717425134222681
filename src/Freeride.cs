/*
 * Draws a close button on a GUI laid out for 480x320. The button shows the interstitial ad that
 * was requested at Start, then loads scene 3.
 */
using System;
[Serializable]
public class Freeride : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUIStyle menu;
    public virtual new void Start()
{
AdmobAd.Instance().LoadInterstitialAd(true);
}
    public virtual new void OnGUI()
{
AutoResize(480,320);
if(UnityEngine.GUI.Button(new UnityEngine.Rect(465,3,20,20),"X", menu))
{
AdmobAd.Instance().ShowInterstitialAd();
UnityEngine.Application.LoadLevel(3);
}
}
    /// <summary>
    /// Scales each axis by real size over design size, e.g. a 960x640 screen gives a scale of 2 and
    /// 2.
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
