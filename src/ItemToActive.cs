using UnityEngine;

public class ItemToActive : MonoBehaviour {
public int totalItems;
	
	// Use this for initialization
	void Start () {
	// Sets the shared MagnetDrop.items at start. If several instances exist, the last one to start
	// decides the value.
	MagnetDrop.items =totalItems ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
