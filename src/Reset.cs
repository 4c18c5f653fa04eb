using UnityEngine;

/// <summary>
/// Clears the static progress state so that a reloaded scene starts again.
/// </summary>
public class Reset : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{
        AppController.nextItem = 0;
        TapItem.spawnNext = false;
		AppController.increment = 0;
		AppController.cleaningCount = 0;
		PipeScrew.count = 0;
		Brush.count = 0;
		Towel.count = 0;
        MakingChild.pickCount = 0;
        AppController.det = false;
        RightClick.clicks = false;
        AppController.searchingCount = 0;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
