/*
 * Spins the object about one of its own local axes at rotateSpeed degrees per second, choosing the
 * axis each frame from currentAxis. Any value other than x or y means z.
 */
using UnityEngine;

public class WingRotate : MonoBehaviour 
{
	public float rotateSpeed = 0.0f;
	public RotateAxis currentAxis;

	Transform myTransform;
	Vector3 axis = Vector3.up;

	void Start () 
	{
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(currentAxis == RotateAxis.x) 
		{
			axis = Vector3.right;
		}
		else if(currentAxis == RotateAxis.y) 
		{
			axis = Vector3.up;
		}
		else
		{
			axis = Vector3.forward;
		}
		myTransform.Rotate(axis*rotateSpeed*Time.deltaTime,Space.Self);
	}
}
