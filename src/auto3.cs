/*
 * Moves the character forward along its local z at 15 units per second, raised to 18 between z
 * 4000 and 5000 and to 23 beyond 5000, once the "CanPause" preference is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class auto3 : MonoBehaviour
{
	public GameObject character;
	public float speed = 15f;

	public virtual void Start ()
	{
		// Time.timeScale persists across scene loads, so it is reset here in case a pause or jump
		// left it at 0 or 0.5.
		Time.timeScale = 1;
		foreach (AnimationState state in this.animation) {
			state.speed = 1f;
		}
	}

	public virtual void Update ()
	{
		if (character.transform.position.z > 4000) {
			if (character.transform.position.z < 5000)
				this.speed = 18f;
		}
		if (character.transform.position.z > 5000) {
			this.speed = 23f;
		}
		if (PlayerPrefs.GetInt ("CanPause") == 1) {
			character.transform.Translate (0f, 0f, this.speed * Time.deltaTime);
		}
	}
}
