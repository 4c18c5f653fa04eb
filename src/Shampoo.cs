using UnityEngine;

public class Shampoo : MonoBehaviour {

    public GameObject[] soap;
 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Each AppearN shows soap[N], so soap needs at least three entries.
    /// </summary>
    void Appear0()
    {
        soap[0].SetActive(true);
    }
    void Appear1()
    {
        soap[1].SetActive(true);
    }
    void Appear2()
    {
        soap[2].SetActive(true);
    }
}
