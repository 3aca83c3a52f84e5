using UnityEngine;

[System.Serializable]
public class OnColliderforCoins:MonoBehaviour {
	public AudioClip aud;
	public int coincounter=0;
	public AudioClip coinpickaudio;
	public GameObject character;
	public float sc;
	public int audiocheck;

	// Use this for initialization
	public virtual void  Start (){
		// Deletes the run's own keys whenever this object starts: the coin total and the crash and
		// countdown flags.
		PlayerPrefs.DeleteKey("coinscore");
		PlayerPrefs.DeleteKey("endind");
		PlayerPrefs.DeleteKey("CanPause");
		
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		 gameObject.active=true;
		// The run's audio switch saves this key, so the pickup sound follows it.
		audiocheck = PlayerPrefs.GetInt("AudioOon");
		
		
	}
	
	public virtual void  OnTriggerEnter (Collider other){
		
		 // The tag checked is this object's own tag, not the tag of the collider that entered, so
		 // any trigger contact counts.
		 if(gameObject.tag == "Coins")
		 {
			 sc=PlayerPrefs.GetInt("coinscore");
			
			 // Adds one to the saved total and then hides the coin until the generator recycles
			 // it.
			 coincounter=(int)(sc+1);
			 if(audiocheck==1)
			 audio.PlayOneShot(aud);
			 PlayerPrefs.SetInt("coinscore",coincounter);
			 PlayerPrefs.Save();

			 gameObject.SetActive(false);
			 
		 }
		
		
	}
}
