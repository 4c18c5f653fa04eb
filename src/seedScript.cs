/*
 * Lets a seed be tapped once to start its animation. The animation callback OnAnimator counts
 * finished seeds in a shared counter. At the third, the seed parent is hidden and the watering can
 * is shown.
 */
using UnityEngine;

public class seedScript : MonoBehaviour {

    public static int SeedsDone=0;
    bool isdone;
    public GameObject parent;
    public GameObject waterCane;

	// Use this for initialization
	void Start () {
        // Every seed's Start resets the shared count, so all of them must start before any
        // animation finishes.
        SeedsDone = 0;
        isdone = false;
	}
	
	// Update is called once per frame
	void Update () {

        // isdone limits each seed to one trigger.
        if ((Utility.isClicked_2D(collider2D))&&!isdone)
        {
            isdone = true;
            gameObject.GetComponent<Animator>().SetTrigger("start");
        }

    }

    void OnAnimator()
    {
        SeedsDone++;
        // The exact match fires once, when the third seed finishes.
        if (SeedsDone == 3)
        {
            parent.SetActive(false);
            waterCane.SetActive(true);
        }
    }
}
