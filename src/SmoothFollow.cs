/*
 * Keeps the camera behind and above a target. Each frame it eases toward the target's yaw and
 * height, then places itself at a set distance and looks at the target.
 */
using System;

[Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;
	
	/// <summary>
	/// Runs after Update, so the target has already moved this frame when the camera follows it.
	/// </summary>
	public void LateUpdate()
	{
		UnityEngine.Vector3 tmp;
		// With no target the camera stays where it is.
		if ( !target )
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		UnityEngine.Quaternion currentRotation;
		
		// The blend factor is damping times deltaTime. For example, 3 × 0.02 s gives 0.06, so each
		// frame covers 6% of the gap that remains. LerpAngle takes the short way around, so 350°
		// to 10° passes through 0°.
		currentRotationAngle = UnityEngine.Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * UnityEngine.Time.deltaTime);
		currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, heightDamping * UnityEngine.Time.deltaTime);
		
		// Only the yaw is kept, so the target's pitch and roll never tilt the offset.
		currentRotation = UnityEngine.Quaternion.Euler(0, currentRotationAngle, 0);
// Set the position to the target's
		transform.position = target.position;
// Back off by our distance on the current rotation
		transform.position -= (currentRotation * UnityEngine.Vector3.forward) * distance;
// Set the height to always be what we want
		tmp = transform.position;
		tmp.y = currentHeight;
		transform.position = tmp;
		
		transform.LookAt(target.position);
	}
	
	public void Main()
	{}
}

[Serializable]
public enum AxisPair
{
	XY = 0,
	YZ = 1,
	XZ = 2
}

[Serializable]
public enum MovementTransferOnJump
{
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3
}
