/*
 * Receives animation callbacks for the hoe. Hand shows the hint and basket and hides the hoe.
 * DeactiveGameObj hides the hoe and turns the hint, basket and dig renderers back on.
 */
using UnityEngine;

public class HoeAnim : MonoBehaviour {

    public GameObject hint;
    public GameObject basket;
    public GameObject dig;
   
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
    void Hand()
    {
        hint.SetActive(true);
        basket.SetActive(true);
        gameObject.SetActive(false);
    }
    void DeactiveGameObj()
    {
        gameObject.SetActive(false);
        hint.renderer.enabled = true;
        basket.renderer.enabled = true;
        // A dig tagged "1" stays hidden.
        if (dig.tag != "1")
        {
            dig.renderer.enabled = true;
        }
    }
}
