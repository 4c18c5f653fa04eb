/*
 * Places a pipe piece. When the dragged bar item overlaps its ground spot, the ground and related
 * items appear, the bar and the tutorial are hidden and the cleaning count rises.
 */
using UnityEngine;

public class Pipe : MonoBehaviour
{
	public GameObject barItem;
	public GameObject groundItem;

	public GameObject otherItems;
	public GameObject tutorial;
	public int itemNo;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}

	public void TouchItem()
	{

		if(barItem.collider2D.bounds.Intersects(groundItem.collider2D.bounds))
		{

			groundItem.SetActive(true);
			otherItems.SetActive(true);
			barItem.renderer.enabled = false;
			tutorial.SetActive(false);
            barItem.SetActive(false);
			AppController.cleaningCount++;

			// Objects tagged "1" skip the task report.
			if(gameObject.tag != "1")
			{Debug.Log("Pipe");
				ItemsCount.WorkDone(itemNo);
			}
		}
	}
	public void TouchEndedItem()
	{

	}
}
