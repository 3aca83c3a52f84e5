/*
 * Leapfrogs this terrain piece 390 units ahead once the runner is 220 past it; for example, a
 * piece at 0 moves to 390 when the runner reaches 220.
 */
using System;
using UnityEngine;

[Serializable]
public class terrianRepeat3 : MonoBehaviour
{
	public GameObject character;

	public virtual void Update ()
	{
		if (character.transform.position.z >= this.transform.position.z + 220) {
			this.transform.position = new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z + 390);
		}
	}
}
