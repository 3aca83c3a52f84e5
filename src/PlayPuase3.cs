/*
 * Toggles the game between paused and running from one button. CanPause true means running, so a
 * press stops time and shows the play sprite, and the next press resumes.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PlayPuase3 : MonoBehaviour {
	
	public bool CanPause;
	
	public Button button;
	public Sprite Playprite2;
	public Sprite Pauseprite;
	
	
	
	// Use this for initialization
	void Start () 
	{
		CanPause = true;
	}
	
	public void Play()
	{
		if (CanPause == true) 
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
