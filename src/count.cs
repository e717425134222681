using UnityEngine;

[System.Serializable]
	
public class count : MonoBehaviour {

	public float myTimer = 5.0f;
	 
	// Update is called once per frame
	public override void Update () {
		// The timer can end slightly below zero, and the message then logs every frame.
		if (myTimer > 0) myTimer -= Time.deltaTime;
		if (myTimer <= 0) Debug.Log ("GAME OVER");
	}

	public override void Main () {
	}
}
