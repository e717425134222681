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

		RaycastHit a = default(RaycastHit);

		var b = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);

		// Reach is suspension travel plus radius, so a hit means the tyre touches ground.
		if (Physics.Raycast(b, -CorrespondingCollider.transform.up, out a, (CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)))
		{
			// Place the wheel centre one radius above the contact point.
			transform.position = a.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
		}
		else
		{
			// Without ground, the wheel hangs at full suspension extension.
			transform.position = b - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
		}
		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// rpm * 6 turns rev/min into degrees/second, so 100 rpm spins 600 degrees per second.
		RotationValue = RotationValue + CorrespondingCollider.rpm * 6 * Time.deltaTime;

		var d = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out d);

		// One slip effect is spawned every frame while the sideways slip stays above this value.
		if (Mathf.Abs(d.sidewaysSlip) > 1.5f)
		{
			if( SlipPrefab != null)
			{
				Instantiate(SlipPrefab, d.point, Quaternion.identity);
			}

		}
    }

	public override void Main()
	{
	}
}
