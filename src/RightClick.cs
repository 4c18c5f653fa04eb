/*
 * Handles a tap on the correct answer and the animation that follows. A tap, when no animation is
 * running, plays a sound, advances AppController.nextItem and sets clicks. While clicks is set,
 * Update moves image toward this object, shows anim just above it, and finally hides the parent
 * dialog.
 */
using UnityEngine;

public class RightClick : MonoBehaviour {

    public GameObject image;
    public static bool clicks=false;
	private float animTime;
	public GameObject anim;

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(clicks)
		{
			if(animTime < 1.0f)
			{
				// Each frame lerps from the current position with a growing fraction, so the gap
				// closes faster over time. animTime reaches 1 after about 100 frames.
				animTime += 0.01f;
				image.transform.position = new Vector3( Mathf.Lerp(image.transform.position.x,
				                                                   gameObject.transform.position.x,
				                                                   animTime),
				                                       Mathf.Lerp(image.transform.position.y,
				                                                  gameObject.transform.position.y,
				                                                  animTime),
				                                       image.transform.position.z);


				// Unity compares Vector3 values approximately, so this passes once the image is
				// close enough.
				if(gameObject.transform.position == image.transform.position)
				{
					anim.transform.position = new Vector3(gameObject.transform.position.x,
					                                           gameObject.transform.position.y + 0.2f,
					                                           gameObject.transform.position.z);
					anim.SetActive(true);

					if(animTime>= 1.0f)
					{
						AppController.isDialog = false;
						gameObject.transform.parent.gameObject.SetActive(false);
						clicks = false;
					}
				}
			}
		}
        if (Utility.isClicked_2D(collider2D) && !clicks)
        {
			Utility.SoundPool();
            AppController.nextItem++;
			clicks = true;
			animTime = 0;
			AppController.isDialog = false;
			// Every fourth answer asks TapItem for the next batch; for example, nextItem going
			// from 3 to 4 triggers a spawn.
			if(AppController.nextItem % 4 == 0)
				TapItem.spawnNext = true;
        }

	}
}
