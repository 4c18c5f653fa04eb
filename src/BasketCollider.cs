/*
 * Lets this basket be dropped onto three dig spots, filling each at most once. Every frame it
 * tests the three digs in order. A dig counts when it overlaps this object, has its renderer
 * hidden, and its paired basket is still inactive. Each fill hides this renderer, clears the drag
 * flag on the DragingItems component, increments count and activates the paired basket. After
 * three fills the hoe is shown and this object turns itself off.
 */
using UnityEngine;
public class BasketCollider : MonoBehaviour {

    /// <summary>
    /// Parallel arrays of at least three entries, where baskets[i] is the basket shown for digs[i].
    /// </summary>
    public GameObject[] digs;
    public GameObject[] baskets;
    
    int count;
    bool done;
    public GameObject hoe;
    public GameObject hint;
    Animator basketAnim;
    Animator hintAnim;
    DragingItems item;

    // Use this for initialization
    void Start()
    {
        item = GetComponent<DragingItems>();
        basketAnim = GetComponent<Animator>();
        hintAnim = hint.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update () {
        
        if (count == 3 && !done)
        {
            done = true;
            this.hoe.SetActive(true);
            gameObject.renderer.enabled = false;
            gameObject.SetActive(false);
        }
        // The hint stays up until the first fill and is hidden on any later frame with no touch
        // held.
        if (!Utility.isTouched()&&count!=0)
        {
            hint.SetActive(false);
        }
        // Activating baskets[0] in the same step makes the last condition false from then on, so
        // this dig adds to count only once. The three fills bring count to exactly 3.
        if(digs[0].collider2D.bounds.Intersects(gameObject.collider2D.bounds)&&!digs[0].renderer.enabled&&!baskets[0].activeInHierarchy)
        {
            item.detected = false;
            gameObject.renderer.enabled = false;
            count++;
            baskets[0].SetActive(true);
        }
        if (digs[1].collider2D.bounds.Intersects(gameObject.collider2D.bounds) && !digs[1].renderer.enabled && !baskets[1].activeInHierarchy)
        {
            gameObject.renderer.enabled = false;
            item.detected = false;
            count++;
            baskets[1].SetActive(true);
        }
        if (digs[2].collider2D.bounds.Intersects(gameObject.collider2D.bounds) && !digs[2].renderer.enabled && !baskets[2].activeInHierarchy)
        {
            gameObject.renderer.enabled = false;
            count++;
            item.detected = false;
            baskets[2].SetActive(true);
        }
	}
}
