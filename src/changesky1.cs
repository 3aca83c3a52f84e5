/*
 * Cycles the skybox and light on a timer of scaled time. It shows night at intensity 0.5 until 30
 * seconds, day at 0.65 until 50, and resets the timer after 51.
 */
using UnityEngine;


public class changesky1 : MonoBehaviour {
	
	public Material nightsky;
	public Material daysky;
	public float Timer;
	public Light lgt ;
	public void Start () {
		
	}
	
	public void Update () {
		Timer += Time.deltaTime;
		if(Timer >0 && Timer <30 ){
			
			RenderSettings.skybox = nightsky;
			lgt.light.intensity=0.5f;
		}
		if(Timer >30 && Timer <50 ){
			RenderSettings.skybox = daysky;
			lgt.light.intensity=0.65f;
		}
		
		if(Timer >51) {
			Timer=0;
		}
	}
}
