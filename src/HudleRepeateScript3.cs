/*
 * Shows, hides or destroys obstacles in stages as the character's z advances. In the later stages
 * it also drives some cars and moves them ahead again once passed. Start hides the cars and two
 * barriers so each stage reveals them. The stage checks all run in one frame and their bounds
 * touch, so at z of exactly 800, 2200 or 4200 two stages act together.
 */
using UnityEngine;

[System.Serializable]
public class HudleRepeateScript3 : MonoBehaviour {
	public GameObject character;
	public float speed = 10;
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
	void Start () 
	{
		
		car1.active = false;
		car2.active = false;
		car3.active = false;
		car4.active = false;
		car5.active = false;
		car5a.active = false;
		
		berrier3.active = false;
		berrier4.active = false;
	}
	
	// Update is called once per frame
	void Update () 
	{	

		// Stage one, z from -60 to 800: keeps berrier2 shown.
		if (character.transform.position.z >= -60)
		{
			if (character.transform.position.z <= 800) 
			{
				berrier2.active = true;

				if (character.transform.position.z >= 500)
					berrier2.active = true;
			}
		}

		// Stage two, z from 800 to 2200: shows the first two cars and berrier1a and berrier3, and
		// removes berrier1. Car3 joins from z 1800.
		if (character.transform.position.z >= 800) 
		{
			if (character.transform.position.z <= 2200) 
			{
				car1.active=true;
				car2.active=true;


				berrier3.active = true;
				berrier1a.active = true;
				Destroy (berrier1);
			
			if (character.transform.position.z >= 1800) 
				{car3.active=true;}
			}
		}

		


			// Stage three, z from 2200 to 3200: removes berrier2 and shows all six cars.
			if (character.transform.position.z >= 2200) 
			{
				if (character.transform.position.z <= 3200) 
			{
				Destroy (berrier2);

				berrier1a.active = true;
				berrier3.active = true;



				car1.active=true;
				car2.active=true;
				car3.active=true;


				car4.active=true;
				car5.active=true;
					car5a.active=true;
			}
		}



		
		// Stage four: only car1 moves, at speed units per second. When it falls more than 15 units
		// behind the character, it is pushed 100 units ahead.
		if (character.transform.position.z > 3200) 
		{
			if (character.transform.position.z <= 4200) 
			{
				Destroy (berrier3);
				
				
				car1.active = true;
				
				if(character.transform.position.z >= 0)
				{
					{
						car1.transform.Translate (0, 0, speed*Time.deltaTime);
						if (car1.transform.position.z + 15 < character.transform.position.z) 
						{
							car1.transform.position = new Vector3 (car1.transform.position.x, car1.transform.position.y, car1.transform.position.z + 100);
						}	
					}
						
				}
				
				
				car2.active = true;
				car3.active = true;
				
				
				car4.active = true;
				car5.active = true;
			}
			
		}
		
		// Final stage from z 4200: the last three cars are removed and cars 1 to 3 move every
		// frame, car3 in the opposite direction to the other two.
		if (character.transform.position.z >= 4200) 
		{
			Destroy (car4);
			Destroy (car5);
			Destroy (car5a);
			
			berrier1a.active = true;
			berrier4.active = true;
			
			
			car1.active = true;
			car2.active = true;
			car3.active = true;
			
			car1.transform.Translate (0, 0, speed * Time.deltaTime);
			car2.transform.Translate (0, 0, speed * Time.deltaTime);
			car3.transform.Translate (0, 0, -(speed * Time.deltaTime));
			
			// Random.Range with ints excludes its maximum, so car1 is moved ahead by 100 to 149
			// units. The other cars use their own ranges.
			if (car1.transform.position.z + 15 < character.transform.position.z) 
			{
				car1.transform.position = new Vector3 (car1.transform.position.x, car1.transform.position.y, car1.transform.position.z + UnityEngine.Random.Range (100, 150));
			}
			if (car2.transform.position.z + 15 < character.transform.position.z) 
			{
				car2.transform.position = new Vector3 (car2.transform.position.x, car2.transform.position.y, car2.transform.position.z + UnityEngine.Random.Range (70, 150));
			}
			if (car3.transform.position.z + 15 < character.transform.position.z) 
			{
				car3.transform.position = new Vector3 (car3.transform.position.x, car3.transform.position.y, car3.transform.position.z + UnityEngine.Random.Range (100, 180));
			}
			
			
		}
		
	}
}
