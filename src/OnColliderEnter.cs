/*
 * Ends the run on any trigger contact, whatever collider enters: cam1 takes over and turns round,
 * the end canvas replaces the HUD, "endind" is saved, and time slows and then freezes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OnColliderEnter:MonoBehaviour {
	public GameObject GameEndCanavas;
	public GameObject scoreandpuaseCanavas;
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public GameObject character;
	public GameObject charactergo;

	public virtual IEnumerator OnTriggerEnter (Collider other){
		cam1.enabled=true;
		cam2.enabled=false;
		cam3.enabled=false;
		character.animation.Stop();
		scoreandpuaseCanavas.SetActive(false);
		GameEndCanavas.SetActive(true);
		character.transform.Translate(new Vector3(0,0,0));
		Time.timeScale=0.1f;
		cam1.transform.Translate(new Vector3(0,0,30));
		cam1.transform.Rotate(0,180,0);
		PlayerPrefs.SetInt("endind",1);
			PlayerPrefs.Save();
		// WaitForSeconds counts scaled time, so at a time scale of 0.1 these 2 seconds take about
		// 20 real seconds.
		yield return new WaitForSeconds(2);
		Time.timeScale=0;
	}
	
}
