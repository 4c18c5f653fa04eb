/*
 * Shows bar1 when AppController.cleaningCount is 1 and swaps it for bar2 at 2. The In trigger is
 * set again on every frame the count stays at that value.
 */
using UnityEngine;

public class HoeIn : MonoBehaviour {
	public GameObject bar1;
	public GameObject bar2;
	private Animator bar1Anim;
	private Animator bar2Anim;
	// Use this for initialization
	void Start ()
	{
		bar1Anim = bar1.GetComponent<Animator>();
		bar2Anim = bar2.GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(AppController.cleaningCount == 1)
		{
			bar1.SetActive(true);
			bar1Anim.SetTrigger("In");
		}
		if(AppController.cleaningCount == 2)
		{
			bar2.SetActive(true);
			bar1.SetActive(false);
			bar2Anim.SetTrigger("In");
		}
	}
}
