using UnityEngine;

public class MagnetDrop : MonoBehaviour {
public GameObject magItems;
public GameObject trayItems;
public GameObject[] shapes ;
public static int items;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	

	}
	private void Droped(){
	magItems.SetActive(false);
	trayItems.SetActive(true);
	}
	private void ShapeActive(){
 	// Integer Random.Range excludes 8, so indices run 0..7 and shapes needs at least eight
 	// entries.
 	shapes[Random.Range(0,8)].SetActive(true);
	}
}
