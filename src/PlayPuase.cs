/*
 * Toggles pausing from one button: CanPause true means running, so a press sets time scale to 0
 * and shows the play sprite, and the next press restores 1 and the pause sprite.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PlayPuase:MonoBehaviour {
	public bool CanPause;
	public Button button ;
	
	public Sprite Playprite2;
	public Sprite Pauseprite;

	// Use this for initialization
	public virtual void  Start (){
		CanPause=true;
	}
	

	//For Paused the Game
	public virtual void  Play (){
		
		

	if(CanPause==true)
		{
			Time.timeScale=0;
			CanPause=false;
			button.image.overrideSprite=Playprite2;
		}else
		{
			CanPause=true;
			Time.timeScale=1;
			
			button.image.overrideSprite=Pauseprite;
		}
	}
}
