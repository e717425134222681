/*
 * Keeps this object aligned with a WheelCollider each frame and drops the slip prefab where the
 * wheel touches ground while sideways slip is above 2.
 */
using System;
using UnityEngine;
[Serializable]
public class WheelAlignment_Script : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	/// <summary>
	/// Accumulated spin in degrees, fed into the X angle of the rotation; it grows without
	/// wrapping.
	/// </summary>
	float RotationValue;

	// Update is called once per frame
	public override void Update ()
	{
		
		RaycastHit hit;

		var wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);

		// A miss within suspension distance plus radius means the wheel hangs at full suspension
		// extension instead of resting on ground.
		if(Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out hit, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
		{
			transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = wheelCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// Converting rpm to degrees per second: 50 rpm for 0.1 s adds 30 degrees.
		RotationValue = RotationValue + CorrespondingCollider.rpm * 6 * Time.deltaTime;

		WheelHit wheelHit;
		CorrespondingCollider.GetGroundHit(out wheelHit);

		if(Mathf.Abs(wheelHit.sidewaysSlip) > 2f)
		{
			if( SlipPrefab != null)
			{
				Instantiate(SlipPrefab, wheelHit.point, Quaternion.identity);
			}

		}
	}

	public override void Main ()
	{
	}
}
