/*
 * Leapfrogs this terrain piece 370 units forward once the character is 150 units past its z
 * position.
 */
using UnityEngine;

[System.Serializable]
public class terrianRepeatformenu:MonoBehaviour {
	
	public GameObject character;
	
	// Update is called once per frame
	public virtual void  Update (){
		if(character.transform.position.z >= transform.position.z+150)
		{
			
			Vector3 mypos=transform.position;
			mypos.z+=370;
			transform.position=mypos;
		}
	}
}
