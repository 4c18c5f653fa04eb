/*
 * Fades four dirt sprites as the player scrubs them with the brush, then reports task 1 to
 * ItemsCount. Awake copies each dirt's color into a private array. TouchItem lowers the alpha of
 * every dirt the brush overlaps during a moving touch. Update deactivates each dirt and its
 * tutorial once its alpha reaches zero. The static count is shared by all instances and zeroed by
 * Reset, and check limits the completion step to one run.
 */
using UnityEngine;
using SPack;
public class Brush : MonoBehaviour {
	public GameObject[] dirts;
	public GameObject[] tutorial;
	/// <summary>
	/// These arrays hold exactly four slots, and Update and TouchItem use indices 0 to 3 directly,
	/// so dirts and tutorial each need four objects.
	/// </summary>
	private SpriteRenderer[] dirtRenderer = new SpriteRenderer[4];
	private Color[] dirtColor = new Color[4];
	public GameObject brushes;
	public static int count=0;
	private bool check;
	void Awake () {
		for (int i = 0; i < dirts.Length; i++) 
		{
			dirtRenderer[i] = dirts[i].GetComponent<SpriteRenderer>();
			dirtColor[i] = new Color(dirtRenderer[i].color.r,
									 dirtRenderer[i].color.g,
									 dirtRenderer[i].color.b,
									 dirtRenderer[i].color.a);
		}
	}
	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(dirtColor[0].a <= 0.0f)
		{
			// A dirt adds to count only while it is still active, and it is deactivated straight
			// after, so each dirt counts once.
			if(dirts[0].activeInHierarchy)
				count++;
			dirts[0].SetActive(false);
			tutorial[0].SetActive(false);
		}
		if(dirtColor[1].a <= 0.0f)
		{
			if(dirts[1].activeInHierarchy)
				count++;
			dirts[1].SetActive(false);
			tutorial[1].SetActive(false);
		}
		if(dirtColor[2].a <= 0.0f)
		{
			if(dirts[2].activeInHierarchy)
				count++;
			dirts[2].SetActive(false);
			tutorial[2].SetActive(false);
		}
		if(dirtColor[3].a <= 0.0f)
		{
			if(dirts[3].activeInHierarchy)
				count++;
			dirts[3].SetActive(false);
			tutorial[3].SetActive(false);
		}
		if(count == 4 && !check)
		{
			check = true;
			AppController.cleaningCount++;
            ItemsCount.WorkDone(1);
		}
		
	}

	public void TouchItem()
	{
		// A dirt only fades during a Moved touch over it. Starting from alpha 1.0, it takes about
		// 100 such calls at 0.01 each to clear, and the alpha can end just below zero.
		if( brushes.collider2D.bounds.Intersects(dirts[0].collider2D.bounds) && Utility.isTouched() && Utility.getTouched_Phase2D(0)==TouchPhase.Moved)
		{
			if(AppController.isSound &&  !audio.isPlaying)
				audio.Play();
			if(dirtColor[0].a > 0.0f)
				dirtColor[0].a -= 0.01f;
			dirtRenderer[0].color =  dirtColor[0];
		}
		if( brushes.collider2D.bounds.Intersects(dirts[1].collider2D.bounds) && Utility.isTouched() && Utility.getTouched_Phase2D(0)==TouchPhase.Moved)
		{
			if(AppController.isSound &&  !audio.isPlaying)
				audio.Play();
			if(dirtColor[1].a > 0.0f)
				dirtColor[1].a -= 0.01f;
			dirtRenderer[1].color =  dirtColor[1];
		}
		if( brushes.collider2D.bounds.Intersects(dirts[2].collider2D.bounds) && Utility.isTouched() && Utility.getTouched_Phase2D(0)==TouchPhase.Moved)
		{
			if(AppController.isSound &&  !audio.isPlaying)
				audio.Play();
			if(dirtColor[2].a > 0.0f)
				dirtColor[2].a -= 0.01f;
			dirtRenderer[2].color =  dirtColor[2];
		}
		if( brushes.collider2D.bounds.Intersects(dirts[3].collider2D.bounds) && Utility.isTouched() && Utility.getTouched_Phase2D(0)==TouchPhase.Moved)
		{
			if(AppController.isSound &&  !audio.isPlaying)
				audio.Play();
			if(dirtColor[3].a > 0.0f)
				dirtColor[3].a -= 0.01f;
			dirtRenderer[3].color =  dirtColor[3];
		}
	}
	public void TouchEndedItem()
	{
		audio.Stop();
	}
}
