/*
 * Watches the UICenterOnChild on the same object and logs "slide" whenever its centered child
 * differs from the one seen on the previous frame.
 */
using UnityEngine;

public class UITestCenterScale : MonoBehaviour 
{
	UICenterOnChild currentCenter;
	GameObject previousCenterGo;
	GameObject currentCenterGo;

	void Start () 
	{
		currentCenter = transform.GetComponent<UICenterOnChild>();
		currentCenterGo = currentCenter.centeredObject;
		Debug.Log(currentCenter.centeredObject);
	}

	void Update () 
	{
		currentCenterGo = currentCenter.centeredObject;
		if(currentCenterGo != previousCenterGo) 
		{
			Debug.Log("slide");
			previousCenterGo = currentCenterGo;
		}
	}
}
