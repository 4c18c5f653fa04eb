using UnityEngine;

public class LoadLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		  if(Utility.isClicked_2D(collider2D))
		   {
			 Utility.SoundPool();
			 // Level N is scene N+5; for example, level 2 loads scene 7. It loads only if the
			 // stored unlocked level is at least N.
			 if(PlayerPrefs.GetInt(Home.unlockedLevel)>=SelectLevel.currentLevel)
			 Application.LoadLevel(SelectLevel.currentLevel+5);

		   }
	}
}
