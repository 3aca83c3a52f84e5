using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScoreScript:MonoBehaviour {
	public GameObject character;
	public Text scoretext;
	public float startposition;
	public int score;

	// Use this for initialization
	public virtual void  Start (){
		startposition=character.transform.position.z;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// The crash sets "endind" to 1, and the score stays as it was then.
		if(PlayerPrefs.GetInt("endind")==1)
			return;
		score=(int)(character.transform.position.z-startposition);
		scoretext.text=""+score;
		PlayerPrefs.SetInt("score",score);
		if(score>PlayerPrefs.GetInt("Heighscore"))
			PlayerPrefs.SetInt("Heighscore",score);
	}
}
