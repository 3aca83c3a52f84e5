/*
 * Switches the view between two cameras; Start enables only cam1, so each changecam call swaps
 * which one is on.
 */
using UnityEngine;

public class cameraChangeScript1 : MonoBehaviour {

	public Camera cam1;
	public Camera cam2;	
	public void Start () {
		cam1.enabled = true;
		cam2.enabled = false;
	}
	 
	public void changecam () {
 
		 cam1.enabled=!cam1.enabled;
	     cam2.enabled=!cam2.enabled;
	}
}
