/*
 * Reads the saved selectedcharacter value once at start, then sets which of two objects is shown
 * every frame. Each value from 1 to 4 hides player1 and shows player2, and any other value leaves
 * both unchanged.
 */
using UnityEngine;

[System.Serializable]
public class CharacterlockScreen3 : MonoBehaviour {
	public GameObject player1;

	public GameObject player2;
	
	public int getcharacter;
	
	// Use this for initialization
	void Start () {
		
		
		getcharacter = PlayerPrefs.GetInt ("selectedcharacter");
		
		
		
	}
	
	// Update is called once per frame
	void Update () {

		if (getcharacter == 1) 
		{
	
			player1.active=false;
			player2.active=true;
			
		}
		if (getcharacter == 2) {
			player1.active=false;
			player2.active=true;
		
		}


		if (getcharacter == 3) {
			player1.active=false;
			player2.active=true;
		
		}
		if (getcharacter == 4) {
			player1.active=false;
			player2.active=true;
		
		}
	}
}
