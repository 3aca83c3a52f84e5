/*
 * Runs the tilt-and-swipe run scene: a start countdown, then steering, jumping, pause, audio and
 * exit-confirm controls. Update derives the countdown from whole seconds since load, and once
 * CanPause turns true it writes the "CanPause" preference that auto3 waits on before moving the
 * runner. While CanPause holds and "endind" is not 1, device tilt shifts the character sideways
 * within ±3.8 and an upward swipe starts a jump, which halves Time.timeScale until the jump
 * coroutine restores it. Pause and Play flip CanPause and set timeScale to 0 or 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[Serializable]
public class Tilting3 : MonoBehaviour
{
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
	public Text startcount;
	private Vector2 fp;
	private Vector2 lp;
	public Animation anim;


	public virtual void Start ()
	{
		cam1.enabled = true;
		cam2.enabled = false;
		cam3.enabled = false;
		firstposition= 86; 
		lastposition = 100;
		CanPause = false;
		scroecanvas.SetActive (false);
		this.pausescreencanvas.SetActive (false);
		// A missing key reads as 0, so audio starts off until AudioOn has stored 1.
		this.audiocheck = PlayerPrefs.GetInt ("AudioOon");
		if(this.audiocheck==1)
		{
			this.AudioOn();
		}
		else
		{
			this.AudioOf();
		}
	}


	public virtual void Update ()
	{
		// Re-read each frame; a value of 1 shuts off tilt and swipe handling below.
		this.ei = PlayerPrefs.GetInt ("endind");
		// A tilt-only game never lets the screen dim.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (Input.GetKey (KeyCode.Escape)) {
			scroecanvas.SetActive (false);
			ExitconformCanvas.SetActive (true);
		}	
		// Truncated to whole seconds: 0–1.99 s shows "3", second 2 shows "2", second 3 "1", second
		// 4 "Go!!", and second 5 sets CanPause.
		this.time = ((int)Time.timeSinceLevelLoad);
		if (this.time <= 5) {	
			if (!this.CanPause) {					
				if (this.time <= 1) 
					this.startcount.text = "3"; 
				else if (this.time > 1 && this.time <= 2)
					this.startcount.text = "2";
				else if (this.time > 2 && this.time <= 3)
					this.startcount.text = "1";
				else if(this.time > 3 && this.time <= 4)
					this.startcount.text = "Go!!";
				else if(this.time > 4 && this.time <= 5)
					CanPause = true;
			} else {
				// Runs on the frames after CanPause is set while still inside second 5, showing
				// the score canvas, hiding the countdown and storing the flag auto3 reads.
				this.scroecanvas.SetActive (true);
				this.startcount.active = false;
				PlayerPrefs.SetInt("CanPause",1);
				PlayerPrefs.Save();
			}
		}
		if (CanPause && this.ei != 1) {
			// Tilt beyond ±0.1 on the x axis moves the character 0.15 units per frame; inside that
			// band it stays put.
			if (Input.acceleration.x > 0.1f) {
				character.transform.position = character.transform.position+new Vector3(+0.15f, 0f, 0f);
			} else if (Input.acceleration.x < -0.1f) {
				character.transform.position = character.transform.position+new Vector3(-0.15f, 0f, 0f);
			}
			// Keeps x within [-3.8, 3.8]; for example 3.85 after a step snaps back to 3.8.
			if (character.transform.position.x >= 3.8f) {
				character.transform.position = new Vector3(3.8f, character.transform.position.y,character.transform.position.z);
			} else if (character.transform.position.x <= -3.8f) {
				character.transform.position = new Vector3(-3.8f, character.transform.position.y,character.transform.position.z);
			}
			if(character.transform.position.y<-0.99f)
			{
				character.transform.position = new Vector3(character.transform.position.x, -0.99f,character.transform.position.z);
			}
			// swappanel is shown only while z lies between -85 and -45 inclusive.
			if (character.transform.position.z < -85) {
				swappanel.active = false;
			} else if (character.transform.position.z > -45) {
				swappanel.active = false;
			}
			else 
			{
				swappanel.active=true;
			}
			// A swipe counts once, at its release.
			lp = fp;
			for (var i = 0; i < Input.touchCount; ++i) {
				if (Input.GetTouch (i).phase == TouchPhase.Began)
					fp = lp = Input.GetTouch (i).position;
				if (Input.GetTouch (i).phase == TouchPhase.Ended)
					lp = Input.GetTouch (i).position;
			}
			// Example: a touch begins at y 200 and ends at y 320 in the same frame, giving -120 <
			// -80, an upward swipe of over 80 pixels, so the jump starts.
			if (fp.y - lp.y < -80) {
				character.animation.Stop ("run");
				character.animation.Play ("jump_pose");
				Time.timeScale = 0.5f;
				character.transform.position = new Vector3(character.transform.position.x, 3.5f,character.transform.position.z);
				// Stopping earlier coroutines means a new swipe mid-jump restarts the 0.3 s timer
				// instead of letting an older restore fire early.
				StopAllCoroutines ();
				StartCoroutine (jump ());
			}
		}
	}

	/// <summary>
	/// Waits 0.3 s of scaled time, about 0.6 s real at timeScale 0.5, then restores speed and puts
	/// the runner back at y 0, unless the run has ended by then.
	/// </summary>
	public virtual IEnumerator jump ()
	{
		yield return new WaitForSeconds (0.3f);
		if (PlayerPrefs.GetInt ("endind") == 1)
			yield break;
		character.animation.Stop ("jump_pose");
		Time.timeScale = 1;
		character.transform.position = new Vector3 (character.transform.position.x, 0,character.transform.position.z);
		cam2.enabled = false;
		cam3.enabled = false;
	}

	public virtual void changecam ()
	{
		// Flips cam1 and cam2 together; from the Start state this alternates which of the two
		// renders.
		cam1.enabled = (!cam1.enabled);
		cam2.enabled = (!cam2.enabled);
	}

	public virtual void yesexit ()
	{
		Application.Quit ();
	}

	public virtual void noexit ()
	{
		this.ExitconformCanvas.SetActive (false);
		this.scroecanvas.SetActive (true);
	}

	public virtual void AudioOnoff ()
	{
		// audiooon holds the opposite of the current state: AudioOn clears it and AudioOf sets it,
		// so each call toggles.
		if(audiooon)
		{
			this.AudioOn();
		}
		else
		{
			this.AudioOf();
		}
	}

	public virtual void AudioOn ()
	{
		audiobutton.image.overrideSprite = audioon;
		this.audio.PlayOneShot (this.aud);
		this.audiooon = false;
		PlayerPrefs.SetInt ("AudioOon", 1);
		PlayerPrefs.Save ();
	}

	public virtual void AudioOf ()
	{
		audiobutton.image.overrideSprite = audioof;
		this.audio.Stop ();
		this.audiooon = true;
		PlayerPrefs.SetInt ("AudioOon", 0);
		PlayerPrefs.Save ();
	}

	public virtual void mainmenu ()
	{
		Application.LoadLevel ("MainMenu");
	}

	public virtual void restart ()
	{
		Application.LoadLevel ("StartScreen 3");
	}

	public virtual void Play ()
	{
		this.ExitconformCanvas.SetActive (false);
		this.pausescreencanvas.SetActive (false);
		this.scroecanvas.SetActive (true);
		Time.timeScale = 1f;
		this.CanPause = true;
		playpausebutton.image.overrideSprite = Pauseprite;
	}

	public virtual void Pause ()
	{
		// Ignored during the countdown and while already paused, since both leave CanPause false.
		if (this.CanPause) {
			this.scroecanvas.SetActive (false);
			this.pausescreencanvas.SetActive (true);
			Time.timeScale = 0f;
			this.CanPause = false;
			playpausebutton.image.overrideSprite = Playprite2;
		}
	}
}
