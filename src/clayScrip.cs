using UnityEngine;

public class clayScrip : MonoBehaviour {

    public static int ClayDone = 0;
    public bool isDone;
    public int spriteNumber;
	// Use this for initialization
	void Start () {
        isDone = false;
        // Static, so every instance's Start resets the shared total when a scene loads.
        ClayDone = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    
}
