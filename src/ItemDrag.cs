/*
 * Makes a bar item draggable by touch, with touches ignored while a dialog or Chartboost ad is
 * shown. A touch that begins on its collider starts a drag: the item scales to (x, y) and keeps
 * its grip offset. It then follows the finger, showing the tutorial and sending TouchItem to
 * listener every frame. On release it restores its scale and sends TouchEndedItem, then glides
 * back home.
 */
using UnityEngine;

public class ItemDrag : MonoBehaviour {
 
  
    /// <summary>
    /// Public so a listener such as Saw can clear it to end a drag early. Once cleared, the return
    /// block below moves the item home even while the finger is down.
    /// </summary>
    [HideInInspector]
    public bool detected;
    Vector2 offset;
    Vector3 initialPosition;
    /// <summary>
    /// Starts at 0, but the item already sits at initialPosition, so the first frames move nothing.
    /// </summary>
    float animTime = 0;
    Vector3 initialScale;
    /// <summary>
    /// Scale applied while dragging; 1 keeps normal size.
    /// </summary>
    public float x=1f, y=1f;
    /// <summary>
    /// Receives TouchItem and TouchEndedItem by SendMessage, so it needs methods with those names.
    /// </summary>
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
        // Returns home at its start scale on release or when detected is cleared. animTime rises 0.01
        // per frame and is the lerp factor toward the start, so it snaps home after about 100 frames.
        if (!Utility.isTouched() || !detected)
            
        {
             if (animTime < 1f)
             {
                 animTime += 0.01f;
                 // Each frame moves a growing share of the remaining gap. Frame 1 covers 1%, frame
                 // 50 covers 50%, and the last frame lands exactly home.
                 transform.position = new Vector3(Mathf.Lerp(transform.position.x,initialPosition.x,animTime),Mathf.Lerp(transform.position.y,initialPosition.y,animTime), transform.position.z);
                 tutorial.SetActive(false);
                 transform.localScale = initialScale;
             }
        }
        if (!AppController.isDialog && !AppController.showChartBoost && Utility.isTouched())
        {
            Vector2 position = Utility.getPositionVector2();

            // OverlapPoint returns a single collider, so a drag begins only when this item's
            // collider is the one at the touch point.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(position))
            {
                animTime = 0;
                transform.localScale = new Vector3(x, y, 1f);
                // For example, item at (2,1) and touch at (1.5,1) give offset (0.5,0). When the
                // touch moves to (3,2) the item goes to (3.5,2), so it does not jump under the
                // finger.
                offset = new Vector2(transform.position.x - position.x, transform.position.y - position.y);
                detected = true;
            }
            if (detected)
            {
                transform.position = new Vector3(position.x + offset.x, position.y + offset.y, transform.position.z);
                tutorial.SetActive(true);
                // Sent every frame of the drag, so listeners test their overlaps continuously.
                listener.SendMessage("TouchItem");
            }
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
            {
                // Only a release that ends this item's own drag notifies the listener.
                if (detected)
                {
                    detected = false;
                    listener.SendMessage("TouchEndedItem");
                    transform.localScale = initialScale;
                    tutorial.SetActive(false);
                }
            }
        }
    }
}
