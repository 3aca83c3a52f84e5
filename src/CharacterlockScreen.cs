/*
 * Reads the stored selected character once at scene start and, every frame, swaps player1 out for
 * player2 when that value is 1 to 4; 0 or a missing key leaves both objects as the scene set them.
 */
using UnityEngine;

[System.Serializable]
public class CharacterlockScreen:MonoBehaviour {
	public GameObject player1;
	public GameObject player2;
	
	public int getcharacter;

	// Use this for initialization
	public virtual void  Start (){
		getcharacter = PlayerPrefs.GetInt("selectedcharacter");
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
		if(getcharacter == 1)
		{
			player1.active=false;
			player2.active=true;
		}
		if(getcharacter == 2)
		{
			player1.active=false;
			player2.active=true;
		}
		if(getcharacter == 3)
		{
			player1.active=false;
			player2.active=true;
		}
		if(getcharacter == 4)
		{
			player1.active=false;
			player2.active=true;
		}
		
	}
}
