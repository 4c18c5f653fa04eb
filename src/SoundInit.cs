/*
 * Starts looping background music at half volume on a new audio source and keeps this object
 * across scene loads.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {

	public static bool AudioBegin = false;

	public AudioClip SoundClip;

	private AudioSource SoundSource;

	void Awake()
	{
		// The static AudioBegin stops a second copy when the scene loads again. Audio resets it
		// when it destroys the GamePlayM object.
		if(!AudioBegin && AppController.isMusic)
		{
			DontDestroyOnLoad(gameObject);
			SoundSource = gameObject.AddComponent<AudioSource>();
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 0.5f;
			SoundSource.Play();
			
			AudioBegin = true;
		}
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
