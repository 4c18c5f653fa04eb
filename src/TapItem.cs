/*
 * Handles taps on the search scene's objects. While no dialog or answer animation is active, a
 * tapped collider is compared by tag with the four prefabs of the current batch. A match counts
 * toward AppController.searchingCount, opens the dialog, plays the effect at the tapped spot and
 * hides both objects. When RightClick requests a new batch, Update spawns prefabs 4 to 7.
 */
using UnityEngine;

public class TapItem : MonoBehaviour {

	public GameObject dialog;
	public GameObject spawner;
    public GameObject home;
    [HideInInspector]
    public static bool spawnNext = false;
	private bool isMatch;
	Spawner spawning;
	private int starting;
	private int ending;
    public GameObject Anim;
    public AudioClip sounds;

	// Use this for initialization
	void Start ()
    {
		starting = 0;
		ending = 4;
		spawning = spawner.GetComponent<Spawner>();
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(AppController.nextItem % 4 == 0 && spawnNext)
		{
            spawnNext = false;
			AppController.increment = 4;
			spawning.Spawn(AppController.increment,ending);
		}

		if(Utility.isClicked_2D(collider2D) && !AppController.isDialog && !RightClick.clicks)
		{
			Collider2D click = Utility.isClicked_2D();
			
			if(click !=null)
			{
				isMatch = false;
				// The window is 0 to 3 until increment becomes 4, then 4 to 7. The loop continues
				// after a match, so prefabs sharing a tag would all count.
				for(int i = starting + AppController.increment ; i < ending + AppController.increment;i++)
				{

					if(click.CompareTag(AppController.prefabs[i].tag))
					{
                        if (AppController.isSound)
                        {
                            audio.PlayOneShot(sounds);
                        }
						
						isMatch = true;
						
						AppController.searchingCount++;
						
						dialog.SetActive(true);
						UnityEngine.Debug.Log(AppController.searchingCount);
						// Eight finds, two batches of four, show home and stop the spawner.
						if(AppController.searchingCount == 8)
						{
							home.SetActive(true);
							spawner.SetActive(false);
						}
						AppController.isDialog = true;
						Anim.SetActive(true);
						Anim.transform.position = click.transform.position;
						click.transform.gameObject.SetActive(false);
                        AppController.prefabs[i].gameObject.SetActive(false);
					}
					
				}
				if(!isMatch)
				{
					UnityEngine.Debug.Log("213435465");
				}
			}
		}
	}
	
}
