using UnityEngine;

/// <summary>
/// Shows the unlock badge for TimeDelay seconds. It uses static state, so one instance is assumed.
/// </summary>
public class Achivement : MonoBehaviour {
	
	private float TimeDelay = 1.5f;
	
	static float timeCount = 0;

    static SpriteRenderer spriteRenderer;
    static AudioSource _audio;
	void Start () {

        // A copy that comes with the scene loaded again gives way to the one already kept.
        if (spriteRenderer) { Destroy(gameObject); return; }
        _audio = GetComponent<AudioSource>();

		// Kept across scene loads so unlocks in any scene can still show the badge.
		DontDestroyOnLoad(gameObject);

		spriteRenderer= this.GetComponent<SpriteRenderer>();
	}
	
	void Update () {

		timeCount += Time.deltaTime;
		
		if(timeCount >= TimeDelay)
		{
			spriteRenderer.enabled = false;
		}
		
	}

	void OnEnable()
	{

	}

	public static void ActivateImage()
	{
		_audio.Play();
		// Restarting the timer gives a full 1.5 s even if a badge is already showing.
		timeCount=0;
		spriteRenderer.enabled = true;
	}
}
