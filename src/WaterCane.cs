/*
 * Drives a watering can. While any touch is held, the water shows and its sound plays. Each clay
 * patch that overlaps coll while its flower is hidden gets claySprite, shows its flower and is
 * counted. After three patches, Home is activated and the can turns itself off.
 */
using UnityEngine;
public class WaterCane : MonoBehaviour {

    public GameObject[] clayColl;
    public GameObject[] flowers;
    public GameObject water;
    public GameObject Home;
    public GameObject coll;
    public Sprite claySprite;
    int count;
    bool check;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Three watered patches give count 3; check keeps this from running again.
        if (count == 3 && !check)
        {
            check = true;
            this.Home.SetActive(true);
            gameObject.SetActive(false);
        }
        // Water and, while sound is on, its sound follow the touch; Play runs only when silent, so it
        // isn't restarted every frame.
        if (Utility.isTouched())
        {
            if (AppController.isSound && !audio.isPlaying)
            {
                audio.Play();
            }
            water.SetActive(true);
        }
        // Runs on every frame without a touch, so water and sound stop as soon as the finger
        // lifts.
        if (!Utility.isTouched())
        {
            audio.Stop();
            water.SetActive(false);
        }
        // Overlap is checked whether or not a touch is held. Showing the flower makes the last
        // condition false, so each patch counts once.
        if(clayColl[0].collider2D.bounds.Intersects(coll.collider2D.bounds)&&!flowers[0].activeInHierarchy)
        {
            count++;
            clayColl[0].GetComponent<SpriteRenderer>().sprite = claySprite;
            flowers[0].SetActive(true);
        }
        if(clayColl[1].collider2D.bounds.Intersects(coll.collider2D.bounds)&&!flowers[1].activeInHierarchy)
        {
            count++;
            clayColl[1].GetComponent<SpriteRenderer>().sprite = claySprite;
            flowers[1].SetActive(true);
        }
        if(clayColl[2].collider2D.bounds.Intersects(coll.collider2D.bounds)&&!flowers[2].activeInHierarchy)
        {
            count++;
            clayColl[2].GetComponent<SpriteRenderer>().sprite = claySprite;
            flowers[2].SetActive(true);
        }
	}
}
