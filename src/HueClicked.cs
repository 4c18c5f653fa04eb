using UnityEngine;
public class HueClicked : MonoBehaviour {

	public GameObject hue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
		if(Utility.isClicked_2D(collider2D))
		{
			hue.SetActive(true);
		}
		// At six picks it completes both sub-tasks, and the increment to 7 stops this from
		// repeating.
		if(MakingChild.pickCount == 6)
		{
            ItemsCount.WorkDone(0);
            ItemsCount.WorkDone(1);
            MakingChild.pickCount++;
            hue.SetActive(false);
		}
	}
}
