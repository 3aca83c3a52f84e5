/*
 * Any trigger contact ends the run. It swaps to the end canvas, turns the camera around and slows
 * time. It saves endind as 1 for other scripts, then freezes time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OnColliderEnter3 : MonoBehaviour {
	
	public GameObject GameEndCanavas;
	public GameObject scoreandpuaseCanavas;
	public Camera cam1;
	public GameObject character;
	
	
	public IEnumerator OnTriggerEnter (Collider other)
	{
		
		
		cam1.enabled = true;
		scoreandpuaseCanavas.SetActive (false);
		GameEndCanavas.SetActive (true);
		character.transform.Translate(new Vector3(0, 0, 0));
		
		Time.timeScale = 0.1f;
		cam1.transform.Translate (0, 0, 30);
		cam1.transform.Rotate (0, 180, 0);
		
		PlayerPrefs.SetInt ("endind", 1);
		PlayerPrefs.Save ();
		
		
		// WaitForSeconds counts scaled time, so at timeScale 0.1 this lasts about 20 real seconds
		// before everything stops.
		yield return new WaitForSeconds(2);
		Time.timeScale = 0;
		
	}
}
