/*
 * Runs a character selection screen that shows one of five character objects at a time, stepped by
 * next(), and loads the run scene from Play() when the shown one passes its unlock check. Update
 * re-reads the stored coin total and the "charcterlock" flag every frame, so next() and Play()
 * always see current values. Escape opens an exit confirmation answered by YesExit or NoExit.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CharacterScreenManager:MonoBehaviour {
	public Text mytext;
	public GameObject sorrypanel;
	public Text coinuhave;
	public GameObject lockpanel;
	/// <summary>
	/// Index that the next call to next() will show, cycling 0 to 4, so it stays one ahead of the
	/// character on screen.
	/// </summary>
	public int i;
	public Button playbuybutton;
	public Sprite playsprite;
	public Sprite Buysprit;
	
	
	public int checkcharcterlock=0;
	public int getcoinscore;
	public GameObject ExitconformCanvas;
	public GameObject character1;
	public GameObject character2;
	public GameObject character3;
	public GameObject character4;
	public GameObject character5;

	// Use this for initialization
	public virtual void  Start (){
		i=1;
		lockpanel.active=false;
	playbuybutton.image.overrideSprite=playsprite;
		character1.active=true;
		character2.active=false;
		character3.active=false;
		character4.active=false;
		character5.active=false;
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// GetInt returns 0 for a missing key, so a fresh install shows 0 coins and no unlocks.
		getcoinscore=PlayerPrefs.GetInt("coinscore");
		checkcharcterlock=PlayerPrefs.GetInt("charcterlock");
		coinuhave.text=""+getcoinscore;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if(Input.GetKey(KeyCode.Escape))
			ExitconformCanvas.SetActive(true);
	}
	
	public virtual void  YesExit (){
		Application.Quit();
	}
	public virtual void  NoExit (){
		ExitconformCanvas.SetActive(false);
	}
	
	public virtual void  Home (){
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Start and next() keep one character active, so one branch applies. Character1 always loads
	/// and writes 1 to "charcterlock", the value character2 requires; the rest compare coins with
	/// their own thresholds, and a failed check shows sorrypanel instead.
	/// </summary>
	public virtual void  Play (){
		if(character1.active==true)
		{
			PlayerPrefs.SetInt("charcterlock",1);
			PlayerPrefs.SetInt("selectedcharacter",0);
			Application.LoadLevel("StartScreen");
		}
		if(character2.active==true)
		{
			
			if(checkcharcterlock==1)
			{
				PlayerPrefs.SetInt("selectedcharacter",1);
				Application.LoadLevel("StartScreen");
			}else{
				sorrypanel.active=true;
			}
		}
		if(character3.active==true)
		{
			
			if(getcoinscore>=4000)
			{
	
				PlayerPrefs.SetInt("selectedcharacter",2);
				Application.LoadLevel("StartScreen");
			}else{
				sorrypanel.active=true;
			}
		}
		if(character4.active==true)
		{
			
			if(getcoinscore>=7180)
			{
		
				PlayerPrefs.SetInt("selectedcharacter",3);
				Application.LoadLevel("StartScreen");
			}else{
				sorrypanel.active=true;
			}
		}
		if(character5.active==true)
		{
			
			if(getcoinscore>=10000)
			{
		
				PlayerPrefs.SetInt("selectedcharacter",4);
				Application.LoadLevel("StartScreen");
			}else{
				sorrypanel.active=true;
			}
		}
	}
	/// <summary>
	/// Example: from Start (i = 1) successive calls show character2, 3, 4 and 5; the i == 4 branch
	/// sets i to -1 so the shared increment gives 0, and the following call shows character1 again.
	/// </summary>
	public virtual void  next (){
		if(i==0)
		{
	playbuybutton.image.overrideSprite=playsprite;
		character1.active=true;
		character2.active=false;
		character3.active=false;
		character4.active=false;
		character5.active=false;
			lockpanel.active=false;
			mytext.text="";
			sorrypanel.active=false;
		}
		if(i==1)
		{
			character2.active=true;
			character1.active=false;
			character3.active=false;
			character4.active=false;
			character5.active=false;
			mytext.text="Price : 4050";
			sorrypanel.active=false;
			// The lock panel and Buy sprite stay up only while coins are below the listed price:
			// 4050 coins clears it, 4049 does not.
			if(getcoinscore>=4050)
			{
				lockpanel.active=false;
	playbuybutton.image.overrideSprite=playsprite;
			}else
			{
				lockpanel.active=true;
	playbuybutton.image.overrideSprite=Buysprit;
			}
			
		}
		if(i==2)
		{
			character3.active=true;
			character1.active=false;
			character2.active=false;
			character4.active=false;
			character5.active=false;
			mytext.text="Price : 7000";
			sorrypanel.active=false;
			// Locked defaults are set first, then overwritten by the coin check below.
			lockpanel.active=true;
	playbuybutton.image.overrideSprite=Buysprit;
			
			if(getcoinscore>=7000)
			{
				lockpanel.active=false;
	playbuybutton.image.overrideSprite=playsprite;
			}else
			{
				lockpanel.active=true;
	playbuybutton.image.overrideSprite=Buysprit;
			}
		}
		if(i==3)
		{
			character4.active=true;
			character1.active=false;
			character2.active=false;
			character3.active=false;
			character5.active=false;
			mytext.text="Price : 10000";
			sorrypanel.active=false;
			lockpanel.active=true;
	playbuybutton.image.overrideSprite=Buysprit;
			
			
			if(getcoinscore>=10000)
			{
				lockpanel.active=false;
	playbuybutton.image.overrideSprite=playsprite;
				// Passing this check also stores 3 under "charcterlock".
				PlayerPrefs.SetInt("charcterlock",3);
			}else
			{
				lockpanel.active=true;
	playbuybutton.image.overrideSprite=Buysprit;
			}
		}
		if(i==4)
		{
			character1.active=false;
			character2.active=false;
			character3.active=false;
			character4.active=false;
			character5.active=true;
			mytext.text="\tPrice : 20000";
			sorrypanel.active=false;
			lockpanel.active=true;
	playbuybutton.image.overrideSprite=Buysprit;
			
			if(getcoinscore>=20000)
			{
				lockpanel.active=false;
	playbuybutton.image.overrideSprite=playsprite;
			}else
			{
				lockpanel.active=true;
	playbuybutton.image.overrideSprite=Buysprit;
			}
			i=-1;
		}
		
		i++;
	}
}
