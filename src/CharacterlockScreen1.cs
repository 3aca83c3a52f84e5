/*
 * Reads the stored character choice once at start, then every frame hides player1 and shows
 * player2 when that choice is 1, 2, 3 or 4.
 */
using System;
using UnityEngine;

[Serializable]
public class CharacterlockScreen1 : MonoBehaviour
{
	public GameObject player1;
	public GameObject player2;
	public int getcharacter;

	public virtual void Start ()
	{
		this.getcharacter = PlayerPrefs.GetInt ("selectedcharacter");
	}

	public virtual void Update ()
	{
		// Any other value, including 0 for a missing key, leaves both objects as the scene set
		// them.
		if (this.getcharacter == 1) {
			player1.active = false;
			player2.active = true;
		}
		if (this.getcharacter == 2) {
			player1.active = false;
			player2.active = true;
		}
		if (this.getcharacter == 3) {
			player1.active = false;
			player2.active = true;
		}
		if (this.getcharacter == 4) {
			player1.active = false;
			player2.active = true;
		}
	}
}
