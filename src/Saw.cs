/*
 * Listens to the ItemDrag on itemBar. On each TouchItem, an active groundWood[0] or [1]
 * overlapping the bar has its hint and itself hidden. If its groundSaw is not active yet, the drag
 * ends, groundWood[2] or [3] is shown, count rises and the saw is activated. After both cuts,
 * Update adds one to cleaningCount and reports WorkDone(0), once.
 */
using UnityEngine;

public class Saw : MonoBehaviour
{

    /// <summary>
    /// Four entries: 0 and 1 are the targets, 2 and 3 are shown in their place.
    /// </summary>
    public GameObject[] groundWood;
    public GameObject[] hints;
    public GameObject[] groundSaw;
    public GameObject itemBar;
    ItemDrag itemDrag;
    int count;
    bool done;
    // Use this for initialization
    void Start()
    {
        itemDrag = itemBar.GetComponent<ItemDrag>();
    }

    // Update is called once per frame
    void Update()
    {
        // count reaches 2 only after both targets are cut; done keeps the increment from
        // repeating.
        if (count == 2&&!done)
        {
            done = true;
            AppController.cleaningCount++;
            ItemsCount.WorkDone(0);
        }
    }
    public void TouchItem()
    {
        if (groundWood[0].collider2D.bounds.Intersects(itemBar.collider2D.bounds) && groundWood[0].activeInHierarchy)
        {
            hints[0].SetActive(false);
            groundWood[0].SetActive(false);
            if (!groundSaw[0].activeInHierarchy)
            {
                // Clearing detected makes ItemDrag send the bar home at once, even with the finger
                // still down.
                itemDrag.detected = false;
                groundWood[2].SetActive(true);
                count++;
                groundSaw[0].SetActive(true);
            }
        }
        if (groundWood[1].collider2D.bounds.Intersects(itemBar.collider2D.bounds) && groundWood[1].activeInHierarchy)
        {
            hints[1].SetActive(false);
            groundWood[1].SetActive(false);
            if (!groundSaw[1].activeInHierarchy)
            {
                itemDrag.detected = false;
                groundWood[3].SetActive(true);
                count++;
                groundSaw[1].SetActive(true);
            }
        }
       
    }
    /// <summary>
    /// Empty, but needed because ItemDrag calls it by SendMessage.
    /// </summary>
    public void TouchEndedItem()
    {
      
    }
}
