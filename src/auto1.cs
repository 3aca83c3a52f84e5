using UnityEngine;

[System.Serializable]
public class auto1:MonoBehaviour {
	public GameObject character;
	public float speed=3.5f;

	// Use this for initialization
	public virtual void  Start (){
		// Resets the time scale because the crash sequence and the pause button leave it at 0 when
		// a new scene loads.
		Time.timeScale=1;
		
		foreach(AnimationState state in animation){
			state.speed=1;
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		character.transform.Translate(new Vector3(0,0,speed*Time.deltaTime));
	}
}
