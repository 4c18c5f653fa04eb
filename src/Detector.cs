/*
 * Runs the detecting step, in which the player drags a detector over three rings. Each first hit
 * on a ring shows its flag and switches on the next progress bar. TouchItem tests the child named
 * detect under detects[AppController.childNo] against every ring. After three rings, Update sets
 * AppController.det, raises the cleaning count and hides both bar groups.
 */
using UnityEngine;

public class Detector : MonoBehaviour 
{
	public GameObject[] rings;
	public GameObject[] flags;
	public GameObject[] bars;
	public GameObject[] detects;
	public GameObject animBarGM;
	private Transform detect;
	private int count = 0;
	private Animator barAnim;
	

	// Use this for initialization
	void Start () 
	{
		barAnim = animBarGM.GetComponent<Animator>();
		AppController.cleaningCount = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(count == 3 && !AppController.det)
		{
			AppController.det = true;
			AppController.cleaningCount++;
			bars[0].transform.parent.gameObject.SetActive(false);
			animBarGM.transform.parent.gameObject.SetActive(false);
		}
	}

	public void TouchItem()
	{
		// The detector is looked up again on every call, so it follows the character picked by
		// childNo.
		detect = detects[AppController.childNo].transform.FindChild("detect");
			if(rings[0].collider2D.bounds.Intersects(detect.collider2D.bounds))
			{
				flags[0].SetActive(true);
				// The ring's renderer also marks it as found. Disabling it below stops count from
				// rising twice for the same ring, although the flag is shown again on every
				// overlap.
				if(rings[0].renderer.enabled)
				{
					barAnim.SetTrigger("Start");
					bars[count].SetActive(true);
					rings[0].renderer.enabled = false;
					count++;
				}
			}
			if(rings[1].collider2D.bounds.Intersects(detect.collider2D.bounds))
			{
				flags[1].SetActive(true);
				if(rings[1].renderer.enabled)
				{
				 	barAnim.SetTrigger("Start");
					bars[count].SetActive(true);
					rings[1].renderer.enabled = false;
					count++;
				}
			}
			if(rings[2].collider2D.bounds.Intersects(detect.collider2D.bounds))
			{
				flags[2].SetActive(true);
				if(rings[2].renderer.enabled)
				{
				 	barAnim.SetTrigger("Start");
					bars[count].SetActive(true);
					rings[2].renderer.enabled = false;
					count++;
				}
			}
	}
	public void TouchEndedItem()
	{
	}

}
