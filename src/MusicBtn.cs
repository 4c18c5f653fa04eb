/*
 * Toggles background music. Awake applies the stored AppController.isMusic state. A click, ignored
 * while a dialog or ad is showing, stops or plays bgSound's AudioSource, flips isMusic and shows
 * or hides the musicOff overlay.
 */
using UnityEngine;

public class MusicBtn : MonoBehaviour {
public GameObject bgSound;
private AudioSource audioSources;
public GameObject musicOff;

void Awake () {
	audioSources =bgSound.GetComponent<AudioSource>();
	if(!AppController.isMusic){
		musicOff.SetActive(true);
		audioSources.Stop ();
	}
}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(!AppController.showChartBoost &&! AppController.isDialog && Utility.isClicked_2D(collider2D)){
	 	if(AppController.isMusic){
	 	 // The click sound plays only when switching music off.
	 	 Utility.SoundPool();
	 	 	musicOff.SetActive(true);
			audioSources.Stop ();
			AppController.isMusic=false;

	 	}
	 	else if(!AppController.isMusic){
	 		audioSources.Play ();
			AppController.isMusic=true;
				musicOff.SetActive(false);
	 	}
	 } 
	}
	
}
