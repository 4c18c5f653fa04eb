/*
 * Lets a rope carry this item into a bucket. While the rope is dragged and touches ropeColl, the
 * item becomes the rope's child and the bucket animator gets "In". If the rope is let go away from
 * the bucket, the item unparents, plays "Out" if it was picked, and snaps back to its start. When
 * the item overlaps the bucket it is counted, detached and deactivated.
 */
using UnityEngine;

public class MakingChild : MonoBehaviour
{
    Transform parents;
    public GameObject rope;
    public GameObject ropeColl;
    public GameObject bucketColl;
    public GameObject hint;
    Vector3 initPos;
    DragingItems ropeDrag;
    Animator bucketAnim;

    /// <summary>
    /// Shared by every instance: the total number of items delivered into the bucket.
    /// </summary>
    public static int pickCount;
    /// <summary>
    /// Shared by every instance, so once one item hangs on the rope the !pick test keeps the others
    /// from attaching.
    /// </summary>
    public static bool pick;

    // Use this for initialization
    void Awake()
    {
        // Start position saved in Awake, before any parenting can move the item.
        initPos = gameObject.transform.position;
        ropeDrag = rope.GetComponent<DragingItems>();
        bucketAnim = bucketColl.GetComponent<Animator>();
        parents = rope.transform;
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (!ropeDrag.detected)
        {
            // An item released over the bucket skips this reset and is handled by the bucket check
            // below.
            if (!gameObject.collider2D.bounds.Intersects(bucketColl.collider2D.bounds))
            {
                gameObject.transform.parent = null;
                if (pick)
                {
                    bucketAnim.SetTrigger("Out");
                    pick = false;
                }
                gameObject.transform.position = initPos;
            }
        }
        if (ropeDrag.detected)
        {
            if (gameObject.collider2D.bounds.Intersects(ropeColl.collider2D.bounds) && gameObject.activeInHierarchy && !pick)
            {
                gameObject.transform.parent = parents;
                if (!pick)
                {
                    bucketAnim.SetTrigger("In");
                    pick = true;
                    hint.SetActive(false);
                }
            }
        }
        // Runs whether or not the rope is held, so an item dropped or carried onto the bucket is
        // delivered.
        if (gameObject.collider2D.bounds.Intersects(bucketColl.collider2D.bounds) && gameObject.activeInHierarchy)
        {
            gameObject.transform.parent = null;
            // The renderer is disabled and the object deactivated right after, so each item adds
            // to pickCount once. Three delivered items give pickCount 3.
            if (gameObject.renderer.enabled == true)
            {
                pickCount++;
                if (pick)
                {
                    bucketAnim.SetTrigger("Out");
                    pick = false;
                }
            }
            gameObject.renderer.enabled = false;
            gameObject.SetActive(false);
        }
    }
}
