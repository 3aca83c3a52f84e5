/*
 * Runs one game session: a five-second countdown, then lane and jump control by touch swipes, plus
 * the pause, exit, camera and audio buttons. The countdown ends by setting CanPause and saving it,
 * which lets the character's mover start. Once endind is saved as 1 at the run's end, input stops
 * and a pending jump no longer restores normal speed. The AudioOon preference is read at start and
 * rewritten by each audio toggle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class Tilting : MonoBehaviour {
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public GameObject character;
	public GameObject charactergo;
	public bool CanPause;
	public int time;
	public int ei;
	public bool audiooon;

	public GameObject ExitconformCanvas;
	public GameObject scroecanvas;
	public GameObject swappanel;
	public GameObject pausescreencanvas;
	public GameObject gameendcanvas;
	public AudioClip aud;
	public Button playpausebutton;
	public Button audiobutton;
	public int audiocheck;
	public Sprite Playprite2;
	public Sprite Pauseprite;
	public Sprite audioon;
	public Sprite audioof;
	
	public int firstposition;
	public int lastposition;
	private Vector2 fp;
	private Vector2 lp;
	public Text startcount;
	public Animation anim;

	// Use this for initialization
	void Start () 
	{	charactergo.animation.Stop ("EndGameanimation");
		// Starts with only the main camera on. Cam3 is the jump view, and cam2 is reached only
		// through changecam.
		cam1.enabled = true;
		cam2.enabled = false;
		cam3.enabled = false;
		firstposition = 86;
		lastposition = 100;
		CanPause = false;

		scroecanvas.SetActive (false);

		pausescreencanvas.SetActive (false);

		// AudioOn plays its clip while applying the saved setting, so a level started with sound
		// on plays it once here.
		audiocheck = PlayerPrefs.GetInt ("AudioOon");
		
		if (audiocheck == 1)
			AudioOn ();
		
		else
			AudioOf ();
		
		
	
	
	}
	/// <summary>
	/// Runs after an up swipe. The 0.7 s wait is in scaled time, so at timeScale 0.3 it lasts about
	/// 2.3 real seconds before the run pose, height, speed and main camera return, unless the run has
	/// ended by then.
	/// </summary>
	public IEnumerator jump(){
		yield return new WaitForSeconds (0.7f);
		// Without this check, the restore below would put timeScale back to 1 after the end screen
		// has slowed or frozen time.
		if (PlayerPrefs.GetInt ("endind") == 1)
			yield break;
		character.animation.Stop ("jump_pose");
		Time.timeScale = 1;
		character.animation.Play ("run");
		character.transform.position = new Vector3 (character.transform.position.x, 1.06f, character.transform.position.z);
		cam1.enabled = true;
		cam2.enabled = false;
		cam3.enabled = false;
	}
	// Update is called once per frame
	void Update () 
	{	ei = PlayerPrefs.GetInt ("endind");
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if (Input.GetKey (KeyCode.Escape)) 
		{
			
			scroecanvas.SetActive (false);
			ExitconformCanvas.SetActive (true);
			
			
		}
		// Whole seconds since load drive the countdown: 0 and 1 show 3, 2 shows 2, 3 shows 1, 4
		// shows Go!!, and at 5 CanPause turns true.
		time = (int)Time.timeSinceLevelLoad;
		
		if (time <= 5) {
			if (CanPause == false) {
				if (time <= 1)
					startcount.text = "3";
				else if (time > 1 && time <= 2)
					startcount.text = "2";
				else if (time > 2 && time <= 3)
					startcount.text = "1";
				else if (time > 3 && time <= 4)
					startcount.text = "Go!!";
				else if (time > 4 && time <= 5)
					CanPause = true;
			}
				
			else {
				// While the clock still reads 5 after CanPause is set, these start-of-run steps
				// repeat each frame. Saving CanPause as 1 starts the character's forward movement.
				character.animation.Play ("run");
				scroecanvas.SetActive (true);
				startcount.active = false;
				PlayerPrefs.SetInt ("CanPause", 1);
				PlayerPrefs.Save ();

			}

		}
	
		if (CanPause == true && ei != 1)
		{
			
			
			if (character.transform.position.x > 3.8f) {
				
				character.transform.position = new Vector3 (3.8f, character.transform.position.y, character.transform.position.z);
			}
			else if (character.transform.position.x < -3.8f){
				character.transform.position = new Vector3 (-3.8f, character.transform.position.y, character.transform.position.z);
			}
			
			// The swipe hint panel is shown only while z is between -85 and -45.
			if (character.transform.position.z >= -85 && character.transform.position.z <= -45)
			{
				swappanel.active = true;
				
			}
			else
			{
				swappanel.active=false;
			}
			
			
			// fp keeps where a touch began and lp its latest position. The swipe is judged when
			// the touch ends, against an 80 pixel threshold on each axis.
			for (var i = 0; i < Input.touchCount; ++i) 
			{
				
				
				if (Input.GetTouch (i).phase == TouchPhase.Began) 
				{
					fp = Input.GetTouch (i).position;
					lp = Input.GetTouch (i).position;
				}
				//Update drag
				if (Input.GetTouch (i).phase == TouchPhase.Moved) 
				{	lp = Input.GetTouch (i).position;
				}
				//release
				if (Input.GetTouch (i).phase == TouchPhase.Ended) 
				{
					
					// Example: fp.x 400 and lp.x 250 give 150 > 80. This moves the character from
					// x 0 to -3.8, unless it is already in the left lane.
					if (fp.x - lp.x > 80) 
					{
						if (character.transform.position.x != -3.8f)
						{
							character.transform.position = new Vector3 (character.transform.position.x - 3.8f, character.transform.position.y, character.transform.position.z);
						}
						// Sequence Left
					}
					else if (fp.x - lp.x < -80) 
					{
						if (character.transform.position.x != 3.8f)
						{
							character.transform.position = new Vector3 (character.transform.position.x + 3.8f, character.transform.position.y, character.transform.position.z);
						}// Sequence Right
						
					}
					// Screen y grows upward, so lp.y more than 80 above fp.y is an up swipe. It
					// raises the character, slows time to 0.3 and uses the jump camera. Stopping
					// earlier coroutines first means only the newest jump's timer brings the run
					// back.
					if (fp.y - lp.y < -80) 
					{
						character.animation.Play ("jump_pose");
						Time.timeScale = 0.3f;
						cam1.enabled = false;
						cam2.enabled = false;
						cam3.enabled = true;
						character.transform.position = new Vector3 (character.transform.position.x, 3.5f, character.transform.position.z);
						StopAllCoroutines ();
						StartCoroutine (jump ());
						
						// Sequence up
						
					}
					// A down swipe ends a jump at once, restoring the run pose, height, speed and
					// main camera.
					if (fp.y - lp.y > 80) 
					{
						// Sequence down
						character.animation.Stop ("jump_pose");
						character.animation.Play ("run");
						character.transform.position = new Vector3 (character.transform.position.x, 1.06f, character.transform.position.z);
						Time.timeScale = 1;
						cam1.enabled = true;
						cam2.enabled = false;
						cam3.enabled = false;
					}
				}	
			}
		
		}
		
	}
	public void changecam()
	{
		cam1.enabled = !cam1.enabled;
		cam2.enabled = !cam2.enabled;
		
	}
	public void yesexit()
	{
		Application.Quit ();
		
	}
	
	public void noexit()
	{
		ExitconformCanvas.SetActive (false);
		scroecanvas.SetActive (true);
		
	}
	/// <summary>
	/// audiooon holds the opposite of the current state, since AudioOn sets it false and AudioOf
	/// sets it true. So each press flips the sound.
	/// </summary>
	public void AudioOnoff() {
		
		if (audiooon == true)
			AudioOn ();
		
		
		else
			AudioOf ();
	}
		
		public void AudioOn() {
			
			audiobutton.image.overrideSprite = audioon;
			audio.PlayOneShot (aud);
			audiooon = false;
			
			PlayerPrefs.SetInt ("AudioOon", 1);
			PlayerPrefs.Save ();
			
		}
	public void AudioOf()
		{
			audiobutton.image.overrideSprite = audioof;
			audio.Stop ();
			audiooon = true;

			PlayerPrefs.SetInt ("AudioOon", 0);
			PlayerPrefs.Save ();

		}	
	public void mainmenu(){
		
		Application.LoadLevel ("MainMenu"); 
	}
						
	public void restart(){   //single player restart
		
		Application.LoadLevel ("StartScreen"); 
	}
	/// <summary>
	/// Resumes from the pause screen or exit prompt and re-enables pausing.
	/// </summary>
	public void Play()
	{
		ExitconformCanvas.SetActive (false);
		pausescreencanvas.SetActive (false);
		scroecanvas.SetActive (true);
		
		Time.timeScale = 1;
		CanPause = true;
		playpausebutton.image.overrideSprite = Pauseprite;
		
		
	}
	/// <summary>
	/// Pausing is refused while CanPause is false, which covers the countdown and an already paused
	/// game.
	/// </summary>
	public void Pause()
	{
		
		if (CanPause == true) 
		{
			
			scroecanvas.SetActive (false);
			pausescreencanvas.SetActive (true);
			Time.timeScale = 0;
			CanPause = false;
			playpausebutton.image.overrideSprite = Playprite2;
		} 
		
			
	}
	
}
