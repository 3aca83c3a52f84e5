/*
 * Turns obstacles on and off in bands of the character's z: up to 800, 800–2200, 2200–3200,
 * 3200–4200 and 4200 onward. Start switches off every car plus berrier3 and berrier4, and Update
 * then enables or destroys objects as the runner enters each band. Each band is its own if-block
 * evaluated every frame, so a z of exactly 2200 or 4200 runs two bands in a row. In the last two
 * bands, cars are translated each frame and pushed forward once they drop more than 15 units
 * behind the runner.
 */
using System;
using UnityEngine;

[Serializable]
public class HudleRepeateScript2 : MonoBehaviour
{
	public GameObject character;
	public float speed = 10f;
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

	public virtual void Start ()
	{
		this.car1.active = false;
		this.car2.active = false;
		this.car3.active = false;
		this.car4.active = false;
		this.car5.active = false;
		this.car5a.active = false;
		this.berrier3.active = false;
		this.berrier4.active = false;
	}

	public virtual void Update ()
	{
		if (this.character.transform.position.z >= -60) {
			if (this.character.transform.position.z <= 800) {
				this.berrier2.active = true;
				if (this.character.transform.position.z >= 500)
					this.berrier2.active = true;
			}
		}
		if (this.character.transform.position.z >= 800) {
			if (this.character.transform.position.z <= 2200) {
				this.car1.active = true;
				this.car2.active = true;
				this.berrier3.active = true;
				this.berrier1a.active = true;
				UnityEngine.Object.Destroy (this.berrier1);
				if (this.character.transform.position.z >= 1800)
					this.car3.active = true;
			}
		}
		// 2200–3200: berrier2 is removed and all six cars, including car4, car5 and car5a, are
		// active.
		if (this.character.transform.position.z >= 2200) {
			if (this.character.transform.position.z <= 3200) {
				UnityEngine.Object.Destroy (this.berrier2);
				this.berrier1a.active = true;
				this.berrier3.active = true;
				this.car1.active = true;
				this.car2.active = true;
				this.car3.active = true;
				this.car4.active = true;
				this.car5.active = true;
				this.car5a.active = true;
			}
		}
		// Strictly above 3200, so z 3200 itself is still handled only by the previous band.
		if (this.character.transform.position.z > 3200) {
			if (this.character.transform.position.z <= 4200) {
				UnityEngine.Object.Destroy (this.berrier3);
				this.car1.active = true;
				if (this.character.transform.position.z >= 0) {
					this.car1.transform.Translate (0f, 0f, this.speed * Time.deltaTime);
					if (this.car1.transform.position.z + 15f < this.character.transform.position.z) {
						this.car1.transform.position = new Vector3(this.car1.transform.position.x,this.car1.transform.position.y,this.car1.transform.position.z + 100);
					}
				}
				this.car2.active = true;
				this.car3.active = true;
				this.car4.active = true;
				this.car5.active = true;
			}
		}
		// car4, car5 and car5a are destroyed here; car3 is translated by a negative step, so it
		// moves backward along its own z axis.
		if (this.character.transform.position.z >= 4200) {
			UnityEngine.Object.Destroy (this.car4);
			UnityEngine.Object.Destroy (this.car5);
			UnityEngine.Object.Destroy (this.car5a);
			this.berrier1a.active = true;
			this.berrier4.active = true;
			this.car1.active = true;
			this.car2.active = true;
			this.car3.active = true;
			this.car1.transform.Translate (0f, 0f, this.speed * Time.deltaTime);
			this.car2.transform.Translate (0f, 0f, this.speed * Time.deltaTime);
			this.car3.transform.Translate (0f, 0f, -(this.speed * Time.deltaTime));
			if (this.car1.transform.position.z + 15f < this.character.transform.position.z) {
				this.car1.transform.position = new Vector3(this.car1.transform.position.x,this.car1.transform.position.y,this.car1.transform.position.z + UnityEngine.Random.Range (100, 150));
			}
			if (this.car2.transform.position.z + 15f < this.character.transform.position.z) {
				// Example: car2 at z 5000 with the runner at 5020 gives 5015 < 5020, so car2 jumps
				// to z 5070–5149, the int maximum being excluded.
				this.car2.transform.position = new Vector3(this.car2.transform.position.x,this.car2.transform.position.y,this.car2.transform.position.z + UnityEngine.Random.Range (70, 150));
			}
			if (this.car3.transform.position.z + 15f < this.character.transform.position.z) {
				this.car3.transform.position = new Vector3(this.car3.transform.position.x,this.car3.transform.position.y,this.car3.transform.position.z + UnityEngine.Random.Range (100, 180));
			}
		}
	}
}
