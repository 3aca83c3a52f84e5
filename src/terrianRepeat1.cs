/*
 * Leapfrogs this terrain piece ahead of the character. Once the character is 220 units past the
 * piece's z, the piece moves 390 units further, for example from z 0 to 390.
 */
using UnityEngine;

public class terrianRepeat1 : MonoBehaviour {
	
	public GameObject character;
	
	public void Update () {
		if(character.transform.position.z >= this.transform.position.z+220)
		{
			this.transform.position = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z+390);
		}
		
	}
}
