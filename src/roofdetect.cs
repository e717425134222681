/*
 * Sets rooftouched to 0 whenever any collider enters this trigger.
 */
using UnityEngine;

[System.Serializable]
	
public class roofdetect : MonoBehaviour {
	public override void Main () {
	}
	
	public int rooftouched = 0;
	
	public override void OnTriggerEnter (Collider roof) {
		rooftouched = 0;	
	}
}
