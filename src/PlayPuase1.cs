/*
 * Makes a single button toggle the game between paused (time scale 0) and running, swapping the
 * button's sprite to match.
 */
using UnityEngine;

public class PlayPuase1:MonoBehaviour {
	public bool CanPause;
	public UnityEngine.UI.Button button ;
	public Sprite Playprite2;	
	public Sprite Pauseprite;
	/// <summary>
	/// Starts true, so the first press pauses.
	/// </summary>
	public void Start () {
		CanPause = true;
	}
	
	public void Play (){
		
		if(CanPause)
		{
			
			Time.timeScale = 0;
			CanPause = false;
			button.image.overrideSprite = Playprite2;
		}
		else
		{
			

			Time.timeScale = 1;
			CanPause = true;
			button.image.overrideSprite = Pauseprite;
			
		}
		
	}
}
