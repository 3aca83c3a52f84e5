/*
 * Starts with cam1 on and cam2 off, and changecam swaps which of the two is enabled.
 */
using UnityEngine;

[System.Serializable]
public class cameraChangeScript : MonoBehaviour {
	public Camera cam1;
	public Camera cam2;
	
	
	// Use this for initialization
	void Start () {
		
		
		cam1.enabled = true;
		cam2.enabled = false;
		
	}
	
	public void changecam(){
		
		cam1.enabled = !cam1.enabled;
		cam2.enabled = !cam2.enabled;
		
	}
	
}
