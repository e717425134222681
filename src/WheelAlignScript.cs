/*
 * Makes this object follow a WheelCollider each frame in position and rotation, and spawns the
 * slip prefab at the contact point whenever sideways slip exceeds 1.5.
 */
using System;
using UnityEngine;
[Serializable]
public class WheelAlignScript : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	public float RotationValue;

	// Update is called once per frame
	public override void Update()
	{

		RaycastHit hit;

		var wheelCenter = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);

		// The ray spans suspension travel plus radius, so a hit puts the wheel one radius above
		// the ground, and a miss leaves it at full suspension drop.
		if (Physics.Raycast(wheelCenter, -CorrespondingCollider.transform.up, out hit, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
		{
			transform.position = hit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			transform.position = wheelCenter - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// rpm times 6 gives degrees per second (360/60); at 100 rpm a 0.02 s frame adds 12
		// degrees.
		RotationValue = RotationValue + CorrespondingCollider.rpm * 6 * Time.deltaTime;

		WheelHit wheelHit;
		CorrespondingCollider.GetGroundHit(out wheelHit);

		if (Mathf.Abs(wheelHit.sidewaysSlip) > 1.5f)
		{
			if( SlipPrefab != null)
			{
				Instantiate(SlipPrefab, wheelHit.point, Quaternion.identity);
			}

		}
    }

	public override void Main()
	{
	}
}
