/*
 * Starts with cam1 on and cam2 off; changecam swaps both, so one of the two stays enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraChangeScript3 : MonoBehaviour
{
	public Camera cam1;
	public Camera cam2;

	public virtual void Start ()
	{
		this.cam1.enabled = true;
		this.cam2.enabled = false;
	}

	public virtual void changecam ()
	{
		cam1.enabled = (!cam1.enabled);
		cam2.enabled = (!cam2.enabled);
	}
}
