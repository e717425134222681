/*
 * Caches the scene's mission object in Awake and checks whether trigger entrants are named
 * timeplus.
 */
using UnityEngine;

[System.Serializable]
	
public class batIN : MonoBehaviour {
	public override void Main () {
	}
	
	private mission time;
	public override void Awake(){
		time = (mission) FindObjectOfType (typeof(mission));
	}
	
	public override void OnTriggerEnter (Collider BATTARY) {
		if (BATTARY.gameObject.name == "timeplus") {
		}
	}

}
