/*
 * Keeps ten coins and three diamonds cycling in front of the runner by moving each one forward
 * once it falls behind. A pickup qualifies when the character's z exceeds its own z by more than
 * 10, and the checks are independent, so any number can move in one frame. Right-lane coins 1–5
 * land 100 units ahead at x 3.7, left-lane coins 6–10 land 200 ahead at x -3.7, and the diamonds
 * land in the centre, left and right lanes at 100, 150 and 200 ahead.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinGenerator2 : MonoBehaviour
{
	public GameObject character;
	public GameObject DiamondCenter;
	public GameObject Diamondleft;
	public GameObject Diamondright;
	public GameObject coin1;
	public GameObject coin2;
	public GameObject coin3;
	public GameObject coin4;
	public GameObject coin5;
	public GameObject coin6;
	public GameObject coin7;
	public GameObject coin8;
	public GameObject coin9;
	public GameObject coin10;

	public virtual void Update ()
	{
		// Example: coin1 at z 90 with the runner at z 101 gives 101 > 100, so coin1 is reactivated
		// and set to (3.7, 1, 201).
		if (character.transform.position.z > coin1.transform.position.z + 10) {
			// Reactivating before moving returns a hidden coin to play; an active coin is just
			// repositioned.
			coin1.SetActive (true);
			coin1.transform.position = new Vector3 (3.7f, 1, character.transform.position.z + 100);
		}
		if (character.transform.position.z > coin2.transform.position.z + 10) {
			coin2.SetActive (true);
			coin2.transform.position = new Vector3 (3.7f, 1, character.transform.position.z + 100);
		}
		if (character.transform.position.z > coin3.transform.position.z + 10) {
			coin3.SetActive (true);
			coin3.transform.position = new Vector3 (3.7f, 1, character.transform.position.z + 100);
		}
		if (character.transform.position.z > coin4.transform.position.z + 10) {
			coin4.SetActive (true);
			coin4.transform.position = new Vector3 (3.7f, 1, character.transform.position.z + 100);
		}
		if (character.transform.position.z > coin5.transform.position.z + 10) {
			coin5.SetActive (true);
			coin5.transform.position = new Vector3 (3.7f, 1, character.transform.position.z + 100);
		}
		if (character.transform.position.z > coin6.transform.position.z + 10) {
			coin6.SetActive (true);
			coin6.transform.position = new Vector3 (-3.7f, 1, character.transform.position.z + 200);
		}
		if (character.transform.position.z > coin7.transform.position.z + 10) {
			coin7.SetActive (true);
			coin7.transform.position = new Vector3 (-3.7f, 1, character.transform.position.z + 200);
		}
		if (character.transform.position.z > coin8.transform.position.z + 10) {
			coin8.SetActive (true);
			coin8.transform.position = new Vector3 (-3.7f, 1, character.transform.position.z + 200);
		}
		if (character.transform.position.z > coin9.transform.position.z + 10) {
			coin9.SetActive (true);
			coin9.transform.position = new Vector3 (-3.7f, 1, character.transform.position.z + 200);
		}
		if (character.transform.position.z > coin10.transform.position.z + 10) {
			coin10.SetActive (true);
			coin10.transform.position = new Vector3 (-3.7f, 1, character.transform.position.z + 200);
		}
		if (character.transform.position.z > DiamondCenter.transform.position.z + 10) {
			DiamondCenter.SetActive (true);
			DiamondCenter.transform.position = new Vector3 (0, 1, character.transform.position.z + 100);
		}
		// The left diamond uses 150 units, placing it between the two coin distances.
		if (character.transform.position.z > Diamondleft.transform.position.z + 10) {
			Diamondleft.SetActive (true);
			Diamondleft.transform.position = new Vector3 (-3.7f, 1, character.transform.position.z + 150);
		}
		if (character.transform.position.z > Diamondright.transform.position.z + 10) {
			Diamondright.SetActive (true);
			Diamondright.transform.position = new Vector3 (3.7f, 1, character.transform.position.z + 200);
		}
	}
}
