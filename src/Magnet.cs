/*
 * Runs the magnet step over three rings. When the dragged detect object overlaps a ring, the
 * ring's hint is hidden. On first contact, the ring's item is also revealed, the drag's detected
 * flag is cleared and count rises. The item's active state marks a ring as done, so each ring
 * counts once. After three rings, Update sets det, raises the cleaning count and loads scene index
 * 4, guarded by done.
 */
using UnityEngine;

public class Magnet : MonoBehaviour 
{
	public GameObject[] rings;
	public GameObject[] hints;
	public GameObject[] items;
	public GameObject detect;
	private int count;
	private bool done;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		if(count == 3 && !done)
		{
			done = true;
			AppController.det = true;
			AppController.cleaningCount++;
			UnityEngine.Application.LoadLevel(4);
		}
	}
	public void TouchItem()
	{
				if(rings[0].collider2D.bounds.Intersects(detect.collider2D.bounds))
				{
					hints[0].SetActive(false);
					
				if(!items[0].activeInHierarchy)
				{
					detect.GetComponent<ItemDraging>().detected = false;
					count++;
					items[0].SetActive(true);
				}
				}
				if(rings[1].collider2D.bounds.Intersects(detect.collider2D.bounds))
				{
						hints[1].SetActive(false);
				if(!items[1].activeInHierarchy)
				{
					detect.GetComponent<ItemDraging>().detected = false;
					count++;
					items[1].SetActive(true);
				}
					
				}
				if(rings[2].collider2D.bounds.Intersects(detect.collider2D.bounds))
				{
						hints[2].SetActive(false);
				if(!items[2].activeInHierarchy)
				{
					detect.GetComponent<ItemDraging>().detected = false;
					count++;
					items[2].SetActive(true);
				}
				}
	}
	public void TouchEndedItem()
	{

	}
}
