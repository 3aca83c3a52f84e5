/*
 * Counts a coin when something enters this trigger. It adds one to the stored coinscore, plays a
 * clip if the stored sound setting is on, and then hides the coin.
 */
using UnityEngine;

public class OnColliderforCoins2 : MonoBehaviour
{	
	
	public AudioClip aud;
	public int coincounter;
	public void Start () {
		// This clears coinscore, endind and CanPause when the object starts, so they reset each run.
		PlayerPrefs.DeleteKey("coinscore");
		PlayerPrefs.DeleteKey("endind");
		PlayerPrefs.DeleteKey("CanPause");
	}

	public void Update () {
		
		this.gameObject.active = true;
		audiocheck=PlayerPrefs.GetInt("AudioOon");
	}
	
	public AudioClip coinpickaudio;
	public GameObject character;
	public float sc;
	public int audiocheck;
	
	public void  OnTriggerEnter (Collider other){
		
		if( this.gameObject.tag == "Coins"){ 
			
			// GetInt returns 0 when the key is missing, so the first coin picked up stores 1.
			sc = PlayerPrefs.GetInt("coinscore");
			coincounter = (int)(sc +1);
			
			
			if(audiocheck==1)
			audio.PlayOneShot (aud);
		
			PlayerPrefs.SetInt("coinscore",coincounter);
			PlayerPrefs.Save();		
		
			// Deactivating the coin keeps it from being counted a second time.
			this.gameObject.SetActive (false);
			
		}
	}
}
