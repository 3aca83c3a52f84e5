/*
 * Shows the stored run score and coin total on the end screen, refreshed every frame, with buttons
 * back to the main menu or into a new run.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GameEndScript:MonoBehaviour {
	public Text mytext;
	public Text cointext;
	public float sc;
	public float cs;
	
	// Update is called once per frame
	public virtual void  Update (){
		sc=PlayerPrefs.GetInt("score");
		mytext.text=""+sc;
		
		cs=PlayerPrefs.GetInt("coinscore");
		cointext.text=""+cs;
	}
	
	public virtual void  Home (){
		Application.LoadLevel("MainMenu");
	}
	
	public virtual void  Replay (){
		Application.LoadLevel("StartScreen");
	}
}
