/*
 * Mouse-look: a right click toggles maus, which shows the cursor and stops turning; otherwise
 * mouse motion turns the object at 12 degrees per unit of axis input, with pitch clamped to ±90
 * degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class Schwenken : MonoBehaviour
{
	public float lookSpeed=0;
	public float rotationX=0;
	public float rotationY=0;
	public Boolean maus=false;

	public virtual void Update()
	{
		if (Input.GetMouseButtonUp(1)) maus =! maus;
		
		if (maus)
		{
			lookSpeed = 0;
			Screen.showCursor = true;
		}
		else
		{
			lookSpeed = 12;
			Screen.showCursor = false;
		}
		
        rotationX += Input.GetAxis("Mouse X") * lookSpeed;
		rotationY += Input.GetAxis("Mouse Y") * lookSpeed;
		rotationY = Mathf.Clamp (rotationY, -90, 90);
      
		// Yaw is applied first and pitch is multiplied after it, so pitch turns about the
		// already-yawed left axis.
		transform.localRotation = Quaternion.AngleAxis(rotationX, Vector3.up);
		transform.localRotation *= Quaternion.AngleAxis(rotationY, Vector3.left);
	}
}
