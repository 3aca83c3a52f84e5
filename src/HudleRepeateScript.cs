/*
 * Turns obstacles on and removes them according to how far the character has travelled along z, in
 * bands that act as levels. Start hides the later cars and barriers; each frame the band holding
 * the character's z enables its set and destroys objects from earlier bands, and from z 3200 on
 * cars move and jump ahead once passed. Bands share edges at 800, 2200 and 4200, where two bands
 * run in the same frame.
 */
using UnityEngine;

[System.Serializable]
public class HudleRepeateScript:MonoBehaviour {
	public GameObject character;
	public float speed=10;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car5a;
	public GameObject berrier1;
	public GameObject berrier1a;
	public GameObject berrier2;
	public GameObject berrier3;
	public GameObject berrier4;

	// Use this for initialization
	public virtual void  Start (){
		car1.active=false;
		car2.active=false;
		car3.active=false;
		car4.active=false;
		car5.active=false;
		car5a.active=false;
		berrier3.active=false;
		berrier4.active=false;
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
			///level1
		if(character.transform.position.z >= -60 && character.transform.position.z <= 800)
		{
			berrier2.active=true;
			if(character.transform.position.z >= 500 )
			berrier2.active=true;
		}
		///level2
		if(character.transform.position.z >= 800 && character.transform.position.z <= 2200)
		{
			car1.active=true;
			car2.active=true;
			berrier3.active=true;
			berrier1a.active=true;
			// Destroy removes the object for the rest of the scene, so leaving this band does not
			// bring berrier1 back.
			Destroy(berrier1);
			if(character.transform.position.z >= 1800)
			car3.active=true;
		}
		///level3
		if(character.transform.position.z >= 2200 && character.transform.position.z <= 3200)
		{
			Destroy(berrier2);
			berrier1a.active=true;
			berrier3.active=true;
			car1.active=true;
			car2.active=true;
			car3.active=true;
			car4.active=true;
			car5.active=true;
			car5a.active=true;
		}
		
		if(character.transform.position.z > 3200 && character.transform.position.z <= 4200)
		{
			Destroy(berrier3);
			car1.active=true;
			if(character.transform.position.z >= 0)
			{
				
				// Translate moves along car1's own forward axis by speed units per second of
				// scaled time.
				car1.transform.Translate(new Vector3(0,0,speed*Time.deltaTime));
				
				// Example: car1 at z 3300 and character at 3316 gives 3315 < 3316, so car1 jumps
				// to 3400.
				if(car1.transform.position.z + 15 < character.transform.position.z)
				{
					Vector3 mypos=car1.transform.position;
					mypos.z+=100;
					car1.transform.position=mypos;
					
				}
	
			}
			
			car2.active=true;
			car3.active=true;
			car4.active=true;
			car5.active=true;
		}
		if(character.transform.position.z >= 4200)
		{
			Destroy(car4);
			Destroy(car5);
			Destroy(car5a);
			berrier1a.active=true;
			berrier4.active=true;
			
			car1.active=true;
			car2.active=true;
			car3.active=true;
			
			car1.transform.Translate(new Vector3(0,0,speed*Time.deltaTime));
			car2.transform.Translate(new Vector3(0,0,speed*Time.deltaTime));
			// car3 moves along its own axis in the direction opposite to car1 and car2.
			car3.transform.Translate(new Vector3(0,0,-speed*Time.deltaTime));
			
			if(car1.transform.position.z + 15 < character.transform.position.z)
			{
				// Random.Range on ints leaves out the upper end, so the gap in front of the car is
				// random from 100 to 149.
				Vector3 mypos=car1.transform.position;
				mypos.z+=Random.Range(100,150);
				car1.transform.position=mypos;
				
			}
			 
			// Integer Random.Range leaves out the upper end, so car2 jumps ahead by 70 to 149 and
			// car3 below by 100 to 179.
			if(car2.transform.position.z + 15 < character.transform.position.z)
			{
				Vector3 mypos=car2.transform.position;
				mypos.z+=Random.Range(70,150);
				car2.transform.position=mypos;
				
			}
			if(car3.transform.position.z + 15 < character.transform.position.z)
			{
				Vector3 mypos=car3.transform.position;
				mypos.z+=Random.Range(100,180);
				car3.transform.position=mypos;
				
			}
			
		}
		
	}
}
