using UnityEngine;
/// <summary>
/// Animation events for the dig: the hoe sprite is hidden while the animation plays and mud and a
/// hole are shown when it ends.
/// </summary>
public class HoeDet : MonoBehaviour {

	public GameObject mud;
	public GameObject hole;
	public GameObject	hoe;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
    void AnimStart()
    {
        hoe.renderer.enabled = false;
    }
	void AnimEnd()
	{
		mud.SetActive(true);
		hole.SetActive(true);
        hoe.renderer.enabled = true;
        renderer.enabled = false;
    }
}
