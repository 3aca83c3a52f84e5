/*
 * Runs the play screen: a start countdown, then tilt steering, with pause, exit, camera and sound
 * buttons. It shares state through PlayerPrefs by writing CanPause when the countdown ends and
 * AudioOon when sound changes. It also reads endind every frame and stops steering once that value
 * is 1. Pausing sets Time.timeScale to 0.
 */
using UnityEngine;

public class Tilting2: MonoBehaviour{
	
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public GameObject character;
	public GameObject charactergo;
	private Vector2 fp; 
	private Vector2 lp;
	
	public bool CanPause ;
	
	public int time ;
	public int ei;
	public bool audiooon;
	public GameObject ExitconformCanvas;
	public GameObject scroecanvas;
	public GameObject swappanel;
	public GameObject pausescreencanvas;
	public GameObject gameendcanvas;
	
	public AudioClip aud;
	public UnityEngine.UI.Button playpausebutton ;
	public UnityEngine.UI.Button audiobutton ;
	public int audiocheck;
	public Sprite Playprite2;	
	public Sprite Pauseprite;
	public Sprite audioon;
	public Sprite audioof;
	
	/// <summary>
	/// CanPause stays false here, so Pause does nothing and steering stays off until the countdown
	/// in Update sets it to true.
	/// </summary>
	public void Start () {
	
	
		cam1.enabled=true;
		cam2.enabled=false;
		cam3.enabled=false;
		
		firstposition=86;
		lastposition=100;
		CanPause=false;
	
	scroecanvas.SetActive(false);
	pausescreencanvas.SetActive(false);
	
	// GetInt returns 0 when the key is missing, so on a first run sound starts off.
	audiocheck = PlayerPrefs.GetInt("AudioOon"); 
	
	if (audiocheck == 1)
		AudioOn();
	else
		AudioOf();
	}
	 
	public int firstposition;
	public int lastposition;
	public UnityEngine.UI.Text startcount;
	
	public Animation anim;
	
	public void Update () 
	{
		 ei=PlayerPrefs.GetInt("endind");
		
		 Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (Input.GetKey(KeyCode.Escape))
		{ 
			scroecanvas.SetActive(false);
			ExitconformCanvas.SetActive(true);
		}
		// The time is truncated to whole seconds, for example 2.7 becomes 2. Values 0 and 1 show
		// "3", 2 shows "2", 3 shows "1", 4 shows "Go!!", and 5 opens steering.
		time = (int)Time.timeSinceLevelLoad;
		
		if (time<=5){
			if(!CanPause)
		{ 	
			if(time >=0 && time<=1)
			startcount.text="3";
			else if(time >1 && time<=2)
			startcount.text="2";
			else if(time >2 && time<=3)
			startcount.text="1";
			else if(time >3 && time<=4)
			startcount.text="Go!!";
			else if(time >4 && time<=5)
			{
				CanPause=true;
			}
		}
		else
		{
			scroecanvas.SetActive(true);
			startcount.active=false;
			// auto2 moves the character forward only while this key is 1.
			PlayerPrefs.SetInt("CanPause", 1);
			PlayerPrefs.Save();
		} 
		}
		
		
		if (CanPause && ei != 1) {
			// A tilt beyond 0.1 moves the character 0.15 units each frame, which is 9 units per
			// second at 60 fps. The position is then clamped to x between -3.8 and 3.8 and to y no
			// lower than -0.99.
			if(Input.acceleration.x > 0.1f){
				character.transform.position = character.transform.position + new Vector3(0.15f,0,0);
			}
			else if(Input.acceleration.x < -0.1f){
				character.transform.position = character.transform.position - new Vector3(0.15f,0,0);
			}
			
			if(character.transform.position.x >=3.8f)
			{
			
				character.transform.position = new Vector3(3.8f,character.transform.position.y,character.transform.position.z);
		  	} 
			else if(character.transform.position.x <=-3.8f)
			{
				character.transform.position = new Vector3(-3.8f,character.transform.position.y,character.transform.position.z);
		  	}
		  	if(character.transform.position.y <-0.99f)
		  	{
				character.transform.position = new Vector3(character.transform.position.x,-0.99f,character.transform.position.z);
		  	}
		  	// The swap panel shows only while the character's z is between -85 and -45, inclusive.
		  	if(character.transform.position.z >= -85 && character.transform.position.z<= -45 )
		  	{
		  		swappanel.active = true;
		  	}
		  	else
		  	{
		  		swappanel.active = false;
		  	}
		}		
		
		
		
		
		
	}
	
	
	/// <summary>
	/// Start enables cam1 and disables cam2, so each call swaps which of the two is on.
	/// </summary>
	public void  changecam (){
		
		cam1.enabled =!cam1.enabled;
		cam2.enabled =!cam2.enabled;
		
	}
	public void yesexit()
	{
		Application.Quit();
	}
	public void  noexit (){
		ExitconformCanvas.SetActive(false);
		scroecanvas.SetActive(true);
	}
	
	/// <summary>
	/// audiooon holds the opposite of the current state, because AudioOn sets it false and AudioOf
	/// sets it true, so each press flips the sound.
	/// </summary>
	public void  AudioOnoff (){
		
		if (audiooon)
			AudioOn ();
		else
			AudioOf ();
	}
	
	public void  AudioOn (){
		audiobutton.image.overrideSprite = audioon;
		this.audio.PlayOneShot (aud);
		audiooon=false;
		PlayerPrefs.SetInt("AudioOon",1);
		PlayerPrefs.Save();
	}
	
	public void  AudioOf (){
		audiobutton.image.overrideSprite = audioof;
		this.audio.Stop ();
		audiooon=true;
		PlayerPrefs.SetInt("AudioOon",0);
		PlayerPrefs.Save();
	}
	
	public void  mainmenu (){
	Application.LoadLevel ("MainMenu");
	}
public void  restart (){
	Application.LoadLevel ("StartScreen 2");
	}
	public void Play ()
	{
		
		
		ExitconformCanvas.SetActive(false);
		pausescreencanvas.SetActive(false);
		scroecanvas.SetActive(true);
		
		
		Time.timeScale=1;
		CanPause=true;
		playpausebutton.image.overrideSprite = Pauseprite;
	}
	public void Pause ()
	{	if (CanPause){
		
		scroecanvas.SetActive(false);
		pausescreencanvas.SetActive(true);
		
		Time.timeScale=0;
		CanPause=false;
		playpausebutton.image.overrideSprite = Playprite2;
		}
	}
}
