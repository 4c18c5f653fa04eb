/*
 * Runs the digging step over three rings. When the dragged detect object overlaps a ring,
 * TouchItem hides that ring's hint and shows a hoe. An active flag means the ring is not yet dug,
 * so it is counted, hidden, and the drag's detected state is cleared. After three rings, Update
 * raises det and the cleaning count, once, guarded by done.
 */
using UnityEngine;

public class Hoe : MonoBehaviour 
{
	public GameObject[] rings;
	public GameObject[] flags;
	public GameObject[] hints;
	public GameObject[] hoe;
	public GameObject detect;
	private int count;
	private bool done;
	// Use this for initialization
	void Start () 
	{
		// Starts this scene's cleaning count at zero; HoeIn reads it to decide which bar to show.
		AppController.cleaningCount = 0;

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(count == 3 && !done)
		{
			done = true;
			AppController.det = true;
			AppController.cleaningCount++;
		}
	}
	public void TouchItem()
	{

			if(rings[0].collider2D.bounds.Intersects(detect.collider2D.bounds))
			{
				hints[0].SetActive(false);
				hoe[0].SetActive(true);

				if(flags[0].activeInHierarchy)
				{
					detect.GetComponent<ItemDraging>().detected = false;
					
					count++;
					flags[0].SetActive(false);
				}
			}
			if(rings[1].collider2D.bounds.Intersects(detect.collider2D.bounds))
			{
				hints[1].SetActive(false);
				hoe[1].SetActive(true);
				if(flags[1].activeInHierarchy)
				{
					detect.GetComponent<ItemDraging>().detected = false;
					count++;
					flags[1].SetActive(false);
				}
			}
			if(rings[2].collider2D.bounds.Intersects(detect.collider2D.bounds))
			{
				hints[2].SetActive(false);
				hoe[2].SetActive(true);
				if(flags[2].activeInHierarchy)
				{
					detect.GetComponent<ItemDraging>().detected = false;
					
					count++;
					flags[2].SetActive(false);
					
				}
			}
	}
	public void TouchEndedItem()
	{

	}

}
