/*
 * Handles a screwing step with four bolts. TouchItem replaces each loose bolt i (0 to 3) with its
 * fitted version at bolts[i + 4] when the screw overlaps it, so bolts needs eight entries and
 * hints needs four. Update acts once the static count reaches 4.
 */
using UnityEngine;
public class PipeScrew : MonoBehaviour {
	public GameObject[] bolts;
	public GameObject[] hints;
	public GameObject screw;
	public GameObject tutorial;
	public static int count = 0;
	private bool check;
	// Use this for initialization
	void Start ()
	{
		count = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(count == 4)
		{
			StartCoroutine(Utility.Waiting(2));
			screw.transform.parent.gameObject.renderer.enabled = false;
			screw.SetActive(false);
			tutorial.SetActive(false);

			// The hiding above repeats on every frame while count is 4. check keeps the cleaning
			// count increment and the task report to one run.
			if(!check)
			{
				check = true;
				AppController.cleaningCount ++;
                ItemsCount.WorkDone(1);
		}
	}
}
	public void TouchItem()
	{
			if(bolts[0].collider2D.bounds.Intersects(screw.collider2D.bounds))
			{
				bolts[4].SetActive(true);
				hints[0].SetActive(false);
				bolts[0].SetActive(false);
			}
			if(bolts[1].collider2D.bounds.Intersects(screw.collider2D.bounds))
			{
				bolts[5].SetActive(true);
				hints[1].SetActive(false);
				bolts[1].SetActive(false);
			}
			if(bolts[2].collider2D.bounds.Intersects(screw.collider2D.bounds))
			{
				bolts[6].SetActive(true);
				hints[2].SetActive(false);
				bolts[2].SetActive(false);
			}
			if(bolts[3].collider2D.bounds.Intersects(screw.collider2D.bounds))
			{
				bolts[7].SetActive(true);
				hints[3].SetActive(false);
				bolts[3].SetActive(false);
			}
					
	}
	public void TouchEndedItem()
	{
	} 	
}
