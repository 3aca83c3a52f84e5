/*
 * Moves the character forward each frame once the saved CanPause flag is 1. Speed is 15 units per
 * second, raised to 18 between z 4000 and 5000 and to 23 past 5000.
 */
using UnityEngine;


[System.Serializable]
public class auto : MonoBehaviour {
	public GameObject character;
	public float speed = 15;
	
	// Use this for initialization
	void Start () 
	{
		// Time scale persists across level loads, so this undoes a freeze left by the end screen
		// or a pause.
		Time.timeScale = 1;
		
		foreach (AnimationState state in animation) 
		{
			state.speed = 1;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{	if (character.transform.position.z > 4000)
		{if (character.transform.position.z < 5000)
			
			speed = 18;
		}
		
		if (character.transform.position.z > 5000)
			speed = 23;
	
		if (PlayerPrefs.GetInt ("CanPause") == 1) 
		{
			character.transform.Translate (0, 0, speed*Time.deltaTime);
		}
	}
	
}
