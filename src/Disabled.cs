using UnityEngine;

public class Disabled : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Counts one cleaning step every time this object is disabled, including when its scene
    /// unloads.
    /// </summary>
    void OnDisable()
    {
        AppController.cleaningCount++;
    }

    /// <summary>
    /// Lets an animation event hide the object.
    /// </summary>
    void ActiveFalse()
    {
        gameObject.SetActive(false);
    }
}
