/*
 * Cycles the skybox by a running timer: night sky with light at 0.5 for the first 30 seconds, then
 * day with 0.65 until 50. The timer restarts after 51.
 */
using UnityEngine;

[System.Serializable]
public class changesky : MonoBehaviour {
	public Material nightsky;
	public Material daysky;
	public float Timer;
	public Light lgt;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		Timer += Time.deltaTime;
		
		
		if (Timer > 0 && Timer < 30) 
		{
			RenderSettings.skybox = nightsky;
			lgt.light.intensity = 0.5f;
		}
		if (Timer > 30 && Timer < 50) 
		{
			RenderSettings.skybox = daysky;
			lgt.light.intensity = 0.65f;
		}
		if (Timer > 51) 
		{
			Timer = 0;
		}
	}
}
