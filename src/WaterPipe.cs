/*
 * Listens to a dragged bar item. When TouchItem finds the bar item overlapping collideItem, it
 * shows the ground and other items, hides the bar item and tutorial, and adds one to
 * cleaningCount. It also reports WorkDone(itemNo), except on objects tagged "1".
 */
using UnityEngine;

public class WaterPipe : MonoBehaviour
{
    public GameObject barItem;
    public GameObject groundItem;
    public GameObject otherItems;
    public GameObject tutorial;
    public GameObject collideItem;
    public int itemNo;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void TouchItem()
    {
        if (barItem.collider2D.bounds.Intersects(collideItem.collider2D.bounds))
        {
            groundItem.SetActive(true);
            otherItems.SetActive(true);
            barItem.renderer.enabled = false;
            tutorial.SetActive(false);
            barItem.SetActive(false);
            AppController.cleaningCount++;
            // A pipe tagged "1" adds to cleaningCount but reports no WorkDone.
            if (gameObject.tag != "1")
            {
                ItemsCount.WorkDone(itemNo);
            }
        }
    }
    public void TouchEndedItem()
    {

    }
}
