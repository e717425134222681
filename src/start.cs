/*
 * While window is 0, draws a text-less full-screen button that loads scene index 1 when clicked.
 */
using UnityEngine;

[System.Serializable]
public class start : MonoBehaviour {
	
	public int window;
	public GUIStyle style;
	void OnGUI () {

		
		if(window == 0){
			
			if(GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "", style)){
			
				Application.LoadLevel(1);   
				
			}
		} 
        }
	
}
