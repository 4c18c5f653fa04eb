/*
 * Listens to a dragged bar item. When TouchItem finds the bar item overlapping the ground item,
 * the ground item is activated and the bar item, tutorial and other items are hidden. It then adds
 * one to cleaningCount and reports WorkDone(0) and WorkDone(1).
 */
using UnityEngine;

public class SunnyPlast : MonoBehaviour {

    public GameObject barItem;
    public GameObject groundItem;
    public GameObject otherItems;
    public GameObject tutorial;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void TouchItem()
    {
        if (barItem.collider2D.bounds.Intersects(groundItem.collider2D.bounds))
        {
            groundItem.SetActive(true);
            barItem.renderer.enabled = false;
            tutorial.SetActive(false);
            barItem.SetActive(false);
            otherItems.SetActive(false);
            AppController.cleaningCount++;
            ItemsCount.WorkDone(0);
            ItemsCount.WorkDone(1);
        }
    }
    /// <summary>
    /// Empty receiver needed for the drag script's SendMessage.
    /// </summary>
    public void TouchEndedItem()
    {

    }
}
