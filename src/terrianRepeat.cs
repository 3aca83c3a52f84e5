/*
 * Moves this piece of terrain 390 units ahead once the character is 220 units past it.
 */
using UnityEngine;

[System.Serializable]
public class terrianRepeat : MonoBehaviour {
	public GameObject character;

	void Update () {
		
		if (character.transform.position.z >= transform.position.z + 220)
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + 390);
		}
	}
}
