using System;
using UnityEngine;
[Serializable]
public class WheelAlignment_Script : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	float RotationValue;

	// Update is called once per frame
	public override void Update ()
	{
		
		RaycastHit a = default(RaycastHit);

		var b = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);

		if(Physics.Raycast(b, -CorrespondingCollider.transform.up, out a, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
		{
			transform.position = a.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = b - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		// The spin from the previous frame is applied before the angle advances.
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// Degrees per second equal rpm * 6, so 50 rpm adds 300 degrees each second.
		RotationValue = RotationValue + CorrespondingCollider.rpm * 6 * Time.deltaTime;

		var d = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out d);

		// Threshold is 2 here; one effect is instantiated each frame while exceeded.
		if(Mathf.Abs(d.sidewaysSlip) > 2f)
		{
			if( SlipPrefab != null)
			{
				Instantiate(SlipPrefab, d.point, Quaternion.identity);
			}

		}
	}

	public override void Main ()
	{
	}
}
