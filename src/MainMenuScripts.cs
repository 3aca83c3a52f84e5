/*
 * Runs the main menu: scene buttons, an exit confirmation opened by Escape, a credits panel, and a
 * music toggle whose state is saved under "MusicOn" and restored in Start.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class MainMenuScripts:MonoBehaviour {
	/// <summary>
	/// Holds the opposite of the current music state: MusicOff sets it true and MusicOn sets it
	/// false, so MusicOnOff always switches to the other state.
	/// </summary>
	public bool musicon=false;
	public AudioClip aud;
	public AudioClip Welcomaud;
	public Button musicbutton;
	public Sprite musicoffsprite;
	public Sprite musiconsprite;
	public GameObject ExitconformCanvas;
	public GameObject MainMenuCanavas;
	public GameObject CreditsCanavas;
	public int musiccheck;

	// Use this for initialization
	public virtual void  Start (){
		// A missing key reads as 0, so music starts off on a first launch; when it is on, the
		// welcome clip plays as well.
		musiccheck = PlayerPrefs.GetInt("MusicOn");
		if(musiccheck == 1)
		{
			MusicOn();
			audio.PlayOneShot(Welcomaud);
		}
		else
		{
			MusicOff();
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if(Input.GetKey(KeyCode.Escape))
			ExitconformCanvas.SetActive(true);
	
	}
	
	public virtual void  yesexit (){
		Application.Quit();
	}
	public virtual void  noexit (){
		ExitconformCanvas.SetActive(false);
		MainMenuCanavas.SetActive(true);
	}
	public virtual void  Storescreen (){
		Application.LoadLevel("CharacterLockScreen");
	}
	public virtual void  playScreen (){
		Application.LoadLevel("StartScreen");
	}
	public virtual void  Exit (){
		Application.Quit();
	}
	
	public virtual void MusicOnOff ()
    {
        if (musicon)
        {
            MusicOn();
        }
        else
        {
            MusicOff();
        }
    }
	
	public virtual void  MusicOn (){
		// PlayOneShot plays the clip once; the setting is saved at once so any scene reading
		// "MusicOn" sees it.
		audio.PlayOneShot(aud);
		musicon=false;
		musicbutton.image.overrideSprite=musiconsprite;
		PlayerPrefs.SetInt("MusicOn",1);
			PlayerPrefs.Save();
	}
	
	public virtual void  MusicOff (){
		audio.Stop();
		musicon=true;
		musicbutton.image.overrideSprite=musicoffsprite;
		PlayerPrefs.SetInt("MusicOn",0);
		PlayerPrefs.Save();
	}
	
	public virtual void  Credits (){
		MainMenuCanavas.SetActive(false);
		CreditsCanavas.SetActive(true);
	}
	public virtual void  CreditsBackbutton (){
		MainMenuCanavas.SetActive(true);
		CreditsCanavas.SetActive(false);
	}
}
