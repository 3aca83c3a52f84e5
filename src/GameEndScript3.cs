/*
 * Copies the saved score and coin count into two labels every frame, and provides buttons that
 * load the main menu or restart this level.
 */
using UnityEngine;
using  UnityEngine.UI;

[System.Serializable]
public class GameEndScript3 : MonoBehaviour {
	public Text mytext;
	public Text cointext;
	public float sc;
	public float cs;
	
	// Update is called once per frame
	void Update () 
	{	
		sc = PlayerPrefs.GetInt ("score");
		mytext.text = "" + sc;

		cs = PlayerPrefs.GetInt ("coinscore");
		cointext.text = "" + cs;
	}
	public void Home(){
		Application.LoadLevel("MainMenu");
	}
	
	public void Replay(){
		Application.LoadLevel("StartScreen 3");
	}
}
