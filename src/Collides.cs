/*
 * Each frame, when the dragged tray item with the same tag overlaps this hidden shape, the shape
 * is shown, the drag ends and the Active animation trigger fires.
 */
using UnityEngine;

public class Collides : MonoBehaviour {
 public GameObject trayItem;
 private Animator shapeAnim;
 private DragingItems itemDrag;
	// Use this for initialization

	void Start () {
	itemDrag =trayItem.GetComponent<DragingItems>();
	shapeAnim =GetComponent<Animator>();
	}
	// Update is called once per frame
	void Update () {
	
	 if(trayItem.collider2D.bounds .Intersects(gameObject.collider2D.bounds) && 
	 trayItem.tag == gameObject.tag && !gameObject.renderer.enabled && itemDrag.detected){
	gameObject.renderer.enabled =true;
	// Clearing detected lets DragingItems ease the item back home.
	itemDrag.detected =false;
	shapeAnim.SetTrigger("Active");
	 }
	 
	}
}
