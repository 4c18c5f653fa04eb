using UnityEngine;

public class Selected : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	if(Utility.isClicked_2D(collider2D))
		{
		Debug.Log("Selected");
		 Utility.SoundPool();
		// Loads the scene at build index 3.
		Application.LoadLevel(3);
		}
	}
}
