/*
 * Shows the high score and gem total, re-read from stored keys each frame, but never below the
 * fixed floors set in Start.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DisplayHighScore:MonoBehaviour {
	
	public double highscore;
	public double temp;
	
	public double highcoinscore;
	public double temp1;
	
	public Text mytext;
	public Text mycointext;

	// Use this for initialization
	public virtual void  Start (){
		highscore=455325;
		highcoinscore=5740;
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		temp=PlayerPrefs.GetInt("Heighscore");
		temp1=PlayerPrefs.GetInt("coinscore");
		
		// Example: a stored 300000 is below 455325, so 455325 is shown.
		if(temp > highscore)
		mytext.text="HIGH SCORE  "+temp;
		else
		mytext.text="HIGH SCORE  "+highscore;
		
		if(temp1>highcoinscore)
		mycointext.text="GEMS               "+temp1;
		else
		mycointext.text="GEMS              "+highcoinscore;
	
	}
	
}
