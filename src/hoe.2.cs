/*
 * Steps the touched clay through claySprite on each AnimClayChange call while isCollided is on. A
 * clay showing its last sprite is marked done, and the third one done hides parent and shows
 * seeds.
 */
using UnityEngine;

public class hoe : MonoBehaviour {

    private Animator anim;
    public Sprite[] claySprite;
    private GameObject otherClay;
    public GameObject parent;
    public GameObject seeds;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator> ();
    }

    // Update is called once per frame
    void Update () {
        
    }


    void AnimClayChange () {
        if(otherClay.GetComponent<clayScrip>().isDone == false) {
            // Post-increment means i is the old spriteNumber, so with four sprites indices 0 to 3
            // are shown and i = 3 finishes the clay.
            int i = otherClay.GetComponent<clayScrip> ().spriteNumber++;
            otherClay.GetComponent<SpriteRenderer> ().sprite = claySprite [i];
        if(i + 1 == claySprite.Length) {
                otherClay.GetComponent<clayScrip>().isDone = true;
                    anim.SetBool ("isCollided", false);
                    // ClayDone is static, so it counts finished clay across every clayScrip.
                    clayScrip.ClayDone++;
                    if(clayScrip.ClayDone == 3) {
                parent.SetActive (false);
                    seeds.SetActive (true);
                }
            }
        }

    }

    void OnTriggerEnter2D(Collider2D other){
        if (other.gameObject.tag == "clay") {
            otherClay = other.gameObject;
            if(otherClay.GetComponent<clayScrip>().isDone == false) {
            anim.SetBool ("isCollided", true);
            }
        }

    }

    void OnTriggerExit2D(Collider2D other){
        // Any collider leaving stops the animation, whether it is clay or not.
        anim.SetBool ("isCollided", false);
    }
}
