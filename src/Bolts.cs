using UnityEngine;

public class Bolts : MonoBehaviour
{
	public AudioClip sounds;
	// Use this for initialization
	void Start() {
	}
	
	// Update is called once per frame
	void Update() {
	}

	void OnEnable() {
			// Every enable, including a re-enable, adds one to PipeScrew.count. Nothing here
			// subtracts it.
			PipeScrew.count++;
	}

	void Sound() {
	// Needs an AudioSource on this object.
	if(AppController.isSound)
	audio.PlayOneShot(sounds);
	}
}
