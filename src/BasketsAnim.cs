/*
 * Receives the basket animation's callbacks. Hand shows the hint and basket and hides this object.
 * DeactiveGameObj hides it and turns the hint, basket and dig renderers back on. FullSoil shows
 * the full-soil object.
 */
using UnityEngine;

public class BasketsAnim : MonoBehaviour {

    public GameObject hint;
    public GameObject basket;
    public GameObject dig;
    public GameObject fullSoil;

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
        // A dig tagged "1" keeps its renderer hidden.
        if (dig.tag != "1")
        {
            dig.renderer.enabled = true;
        }
    }
    void FullSoil()
    {
        fullSoil.SetActive(true);
    }
}
