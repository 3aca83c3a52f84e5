/*
 * Ends the run when any collider enters this trigger, showing the end canvas and storing endind =
 * 1, which the tilt script reads to stop steering.
 */
using UnityEngine;
using System.Collections;

public class OnColliderEnter1: MonoBehaviour{
	
	public GameObject GameEndCanavas;
	public GameObject scoreandpuaseCanavas;
	
	public Camera cam1;
	
	
	public GameObject character;
	
		
	public IEnumerator OnTriggerEnter(Collider other) 
	{
			cam1.enabled=true;	
			scoreandpuaseCanavas.SetActive(false);
			GameEndCanavas.SetActive(true);
			character.transform.Translate(new Vector3(0,0,0));
			Time.timeScale=0.1f;
			cam1.transform.Translate(new Vector3(0,0,30));
			cam1.transform.Rotate(0,180,0);
		
			PlayerPrefs.SetInt("endind",1);
			PlayerPrefs.Save();
			// The wait uses scaled time, so at a time scale of 0.1 it lasts about 20 real seconds
			// before time stops.
			yield return new WaitForSeconds(2);
			Time.timeScale=0;
	}
}
