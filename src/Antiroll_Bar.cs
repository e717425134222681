/*
 * Pushes two wheel colliders toward equal suspension travel each physics step. Each grounded
 * wheel's travel is measured from its ground hit, and the left-right difference, scaled by
 * AntiRoll, is applied as opposite forces along the wheels' up axes.
 */
using UnityEngine;

[System.Serializable]
public class Antiroll_Bar : MonoBehaviour {
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll = 5000.0f;

	void Update() {
	
	}
	
    void FixedUpdate()
    {
        WheelHit hit = new WheelHit();
        float travelL = 1.0f;
        float travelR = 1.0f;
 
        bool groundedL = WheelL.GetGroundHit(out hit);
          if(groundedL){
        travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
	  }
        bool groundedR = WheelR.GetGroundHit(out hit);
       if(groundedR){
        travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
       }
        // For example, travelL 0.2 and travelR 0.6 give (0.2 - 0.6) * 5000 = -2000, so the left
        // wheel gets 2000 upward and the right wheel 2000 downward.
        float antiRollForce = (travelL - travelR) * AntiRoll;
		
       if(groundedL)
            rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
        if (groundedR)
            rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
    }
}
