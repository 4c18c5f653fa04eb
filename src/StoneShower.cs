/*
 * Listens to a dragged stone shower. While it is dragged, hints is shown and, if sound is on, the
 * clip plays. Each of five soap objects that overlaps detect is removed along with its paired
 * hint, and counted. After all five, Update shows the wound, stops the sound and reports
 * WorkDone(1), once. Release hides hints and stops the sound.
 */
using UnityEngine;

public class StoneShower : MonoBehaviour
{

    public GameObject detect;
    public GameObject wound;
    public GameObject[] soap;
    /// <summary>
    /// hint[i] belongs to soap[i]; both arrays need at least five entries.
    /// </summary>
    public GameObject[] hint;
    public GameObject hints;
    int count;
    bool check;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // check keeps this from firing again, since count stays at 5.
        if (count == 5&&!check)
        {
            wound.SetActive(true);
            audio.Stop();
            ItemsCount.WorkDone(1);
            check = true;
        }
    }
    public void TouchItem()
    {
        // Shown on each TouchItem and hidden in TouchEndedItem, so hints appears only while
        // dragging.
        hints.SetActive(true);
        if (AppController.isSound && !audio.isPlaying)
        {
            audio.Play();
        }
        // Inactive soaps are skipped and each one is deactivated when counted, so it counts once.
        if (soap[0].collider2D.bounds.Intersects(detect.collider2D.bounds)&&soap[0].activeInHierarchy)
        {
            count++;
            soap[0].SetActive(false);
            hint[0].SetActive(false);
        }
        if (soap[1].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[1].activeInHierarchy)
        {
            count++;
            soap[1].SetActive(false);
            hint[1].SetActive(false);
        }
        if (soap[2].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[2].activeInHierarchy)
        {
            count++;
            soap[2].SetActive(false);
            hint[2].SetActive(false);
        }
        if (soap[3].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[3].activeInHierarchy)
        {
            count++;
            soap[3].SetActive(false);
            hint[3].SetActive(false);
        }
        if (soap[4].collider2D.bounds.Intersects(detect.collider2D.bounds) && soap[4].activeInHierarchy)
        {
            count++;
            soap[4].SetActive(false);
            hint[4].SetActive(false);
        }
    }
    public void TouchEndedItem()
    {
        hints.SetActive(false);
        audio.Stop();
    }
}
