using UnityEngine;


[System.Serializable]
public class OnColliderforCoins3 : MonoBehaviour {
	public AudioClip aud;
	public int coincounter;
	public AudioClip coinpickaudio;
	
	public GameObject character;
	public float sc;
	
	public int audiocheck;
	
	
	// Use this for initialization
	void Start () {
		
		// Clears the run's saved coins and flags when the level starts, so they begin at zero.
		PlayerPrefs.DeleteKey ("coinscore");
		PlayerPrefs.DeleteKey ("endind");
		PlayerPrefs.DeleteKey ("CanPause");
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.active=true;
		audiocheck = PlayerPrefs.GetInt ("AudioOon");
		
		
	}
	
	public void OnTriggerEnter (Collider other)
	{
		// Checks this object's own tag, not the tag of the collider that entered.
		if (gameObject.tag == "Coins") 
		{
			sc = PlayerPrefs.GetInt ("coinscore");
			
			coincounter = (int)sc + 1;
			
			
			if(audiocheck==1)
				audio.PlayOneShot (aud);
			PlayerPrefs.SetInt ("coinscore", coincounter);
			PlayerPrefs.Save ();
			// Stays hidden until the coin generator moves it ahead again.
			gameObject.SetActive(false);
		}
		
		
	}
	
}
