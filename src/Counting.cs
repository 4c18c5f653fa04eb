using UnityEngine;

public class Counting : MonoBehaviour {
   
	// Use this for initialization
	void Start () {
        // Statics survive scene loads, so the shared cleaning total restarts at zero here.
        AppController.cleaningCount = 0;
   }
	
	// Update is called once per frame
	void Update () {
   	}
}
