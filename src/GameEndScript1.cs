/*
 * Shows the saved score and coin count on two text fields every frame, and its Home and Replay
 * buttons load the main menu or the first start screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GameEndScript1 : MonoBehaviour
{
	public Text mytext;
	public Text cointext;
	public float sc;
	public float cs;

	public virtual void Update ()
	{
		// GetInt gives 0 for a missing key, so the field then shows 0.
		this.sc = PlayerPrefs.GetInt ("score");
		this.mytext.text = string.Empty + sc;
		this.cs = PlayerPrefs.GetInt ("coinscore");
		this.cointext.text = string.Empty + cs;
	}

	public virtual void Home ()
	{
		Application.LoadLevel ("MainMenu");
	}

	public virtual void Replay ()
	{
		Application.LoadLevel ("StartScreen 1");
	}
}
