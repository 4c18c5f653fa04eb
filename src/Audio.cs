using UnityEngine;

public class Audio : MonoBehaviour {

void Awake(){
	// Entering this scene stops gameplay music. "GamePlayM" is destroyed and AudioBegin is cleared
	// so SoundInit may start music again.
	GameObject music = GameObject.Find("GamePlayM");
	if(music){
		SoundInit.AudioBegin = false;
		Destroy(music);
	}
}
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
