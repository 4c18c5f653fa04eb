/*
 * Animation event handlers for the saw. AnimEnd hides the wood and reports task 1. AnimEnds starts
 * the wood's animation, reports task 0, stops the sound and hides the saw. Sound plays audio only
 * when sound is enabled.
 */
using UnityEngine;


public class SawAnim : MonoBehaviour {


	// Use this for initialization
	public GameObject wood;
	private Animator itemAnim;
	void Start ()
	{
		if(wood.GetComponent<Animator>())
			itemAnim = wood.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void AnimEnd()
	{
		wood.SetActive(false);
        ItemsCount.WorkDone(1);
    }

	void AnimEnds()
	{
		itemAnim.SetTrigger("Start");
        ItemsCount.WorkDone(0);
        audio.Stop();
		gameObject.SetActive(false);
	}

	void Sound()
	{
		if(AppController.isSound)
			audio.Play();
	}
	
}
