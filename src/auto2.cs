/*
 * Drives the character forward along its local z using scaled time. Speed rises from 15 to 18 past
 * z 4000 and to 23 past z 5000.
 */
using UnityEngine;

public class auto2:MonoBehaviour
{
	public GameObject character ;

 	public float speed = 15;
 	
 	public void Start () {
 		Time.timeScale = 1;
 		
 	    foreach (AnimationState anim in animation) {
    		anim.speed = 1;
    	}
    	
     }
     
	public void Update () 
	{
			if (character.transform.position.z >4000 && character.transform.position.z <5000) {
				speed=18;	
			}
			if (character.transform.position.z >5000) {
				speed=23;	
			}
		
		
		 // The character stays still until the countdown stores CanPause = 1. At speed 15 and 60
		 // fps it moves 0.25 units per frame.
		 if(PlayerPrefs.GetInt("CanPause") == 1){
		character.transform.Translate(new Vector3(0,0,speed *Time.deltaTime));
		 }
	}
}
