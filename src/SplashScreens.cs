/*
 * Shows a splash screen whose loading text blinks, half a second blank and half a second shown,
 * and loads the main menu after timed seconds, five by default.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class SplashScreens:MonoBehaviour {
	public float timed=5;
	public Text flashingText;
	public string blankText="";
	public string textToFlash="Loading....";
	public bool isBlinking=true;
	
	// Use this for initialization
	public virtual IEnumerator Start (){
		StartCoroutine(BlinkText());
		yield return new WaitForSeconds(timed);
		Application.LoadLevel("MainMenu");
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	public virtual IEnumerator BlinkText (){
			// The loop runs until isBlinking is cleared or the scene change destroys this object.
			while(isBlinking){ 
			flashingText.text = blankText;
			yield return new WaitForSeconds(.5f); 
			flashingText.text = textToFlash;
			yield return new WaitForSeconds(.5f); 
			}
	}
}
