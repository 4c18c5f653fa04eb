/*
 * Toggles sound effects through AppController.isSound, which Bolts checks before playing. The
 * soundOff overlay marks the off state. Clicks are ignored while a dialog or ad is showing.
 */
using UnityEngine;

public class soundBtn : MonoBehaviour {

public GameObject soundOff;
	// Use this for initialization
	void Awake (){
	}

	void Start () {
	if(!AppController.isSound){
	soundOff.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	if(!AppController.showChartBoost &&! AppController.isDialog && Utility.isClicked_2D(collider2D))	{
	 if(AppController.isSound){
	 // The click sound plays just before effects are switched off.
	 Utility.SoundPool();
	 	AppController.isSound=false;
	 	soundOff.SetActive(true);

	 }else if(!AppController.isSound){
	  AppController.isSound=true;
	  soundOff.SetActive(false);
	 }
	 }
	
	}
}
