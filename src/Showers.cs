/*
 * Listens to a dragged shower. While TouchItem keeps arriving and sound is on, the shower sound
 * plays. Each of five soap objects that overlaps detect is removed and counted. When all five are
 * gone, Update shows the wound, stops the sound and reports WorkDone(0) and WorkDone(1), once.
 * TouchEndedItem stops the sound.
 */
using UnityEngine;

public class Showers : MonoBehaviour {

    public GameObject detect;
    public GameObject wound;
    /// <summary>
    /// At least five entries are read.
    /// </summary>
    public GameObject[] soap;
    int count;
    bool check;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (count == 5 && !check)
        {
            wound.SetActive(true);
            ItemsCount.WorkDone(0);
            audio.Stop();
            ItemsCount.WorkDone(1);
            check = true;
        }
    }
    public void TouchItem()
    {
        // The isPlaying test stops the clip from restarting on each frame TouchItem is sent.
        if (AppController.isSound && !audio.isPlaying)
        {
            audio.Play();
        }
        // Each soap is deactivated as it is counted, and inactive ones are skipped, so count
        // reaches 5 only after all five are removed.
        if (soap[0].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[0].activeInHierarchy)
        {
            count++;
            soap[0].SetActive(false);
        }
        if (soap[1].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[1].activeInHierarchy)
        {
            count++;
            soap[1].SetActive(false);
        }
        if (soap[2].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[2].activeInHierarchy)
        {
            count++;
            soap[2].SetActive(false);
        }
        if (soap[3].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[3].activeInHierarchy)
        {
            count++;
            soap[3].SetActive(false);
        }
        if (soap[4].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[4].activeInHierarchy)
        {
            count++;
            soap[4].SetActive(false);
        }
    }
    /// <summary>
    /// Stops the sound on release even if a dialog blocked playback.
    /// </summary>
    public void TouchEndedItem()
    {
        audio.Stop();
    }
}
