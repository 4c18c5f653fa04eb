/*
 * Makes an item draggable with the same touch handling as ItemDrag. The item glides home only
 * while no touch is held at all. Every touch end clears detected and sends TouchEndedItem, whether
 * or not this item was being dragged.
 */
using UnityEngine;

public class ItemDraging : MonoBehaviour {
    
    Vector2 offset;
    Vector3 initialPosition;
    /// <summary>
    /// Lerp factor for the glide home: reset to 0 when a drag begins and raised 0.01 per untouched
    /// frame, so the item arrives after about 100 frames.
    /// </summary>
    float animTime = 0;
    Vector3 initialScale;
    /// <summary>
    /// Set when a touch begins on this collider: while it is true, this item follows the touch and
    /// messages its listener. Hoe and Magnet clear it to end a drag.
    /// </summary>
    [HideInInspector]
    public bool detected = false;
    public float x=1f, y=1f;
    public GameObject listener; 
    public GameObject tutorial;

	void Awake()
    {
	}
	// Use this for initialization
	void Start () {
	initialPosition = transform.position;
     initialScale = transform.localScale;
	}
	
    void Update()
    {
        if (!Utility.isTouched())
            
        {
            if(animTime<1)
            {
               animTime += 0.01f;
               transform.position = new Vector3(Mathf.Lerp(transform.position.x,initialPosition.x,animTime),Mathf.Lerp(transform.position.y,initialPosition.y,animTime), transform.position.z);
            }
        }
        if (!AppController.isDialog && !AppController.showChartBoost && Utility.isTouched())
        {
            Vector2 position = Utility.getPositionVector2();
            // Only touch 0 is read, and the drag starts only if this item's collider is the one
            // found at the touch point.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(position))
            {
                animTime = 0;
                transform.localScale = new Vector3(x,y,1f);
                // The grip offset keeps the item at the same distance from the finger while it
                // moves.
                offset = new Vector2(transform.position.x - position.x, transform.position.y - position.y);
                detected = true;
            }
            if (detected)
            {
                transform.position = new Vector3(position.x + offset.x, position.y + offset.y, transform.position.z);
                tutorial.SetActive(true);
                // Sent every frame while dragging, so the listener can check overlaps as the item
                // moves.
                listener.SendMessage("TouchItem");
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
            {
                // Runs on any touch end, so the listener gets TouchEndedItem even when a different
                // item was touched.
                detected = false;
                listener.SendMessage("TouchEndedItem");
                transform.localScale = initialScale;
                tutorial.SetActive(false);
            }
        }
	}
}
