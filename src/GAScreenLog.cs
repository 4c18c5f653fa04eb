using UnityEngine;
public class GAScreenLog : MonoBehaviour {
public string screenName;
	// Use this for initialization
	void Start () {
	// Reports screenName once, when this object starts in a loaded scene.
	Utility.GAScreenLogs(screenName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
