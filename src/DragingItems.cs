/*
 * Drag-and-drop for a tray item. A touch that begins on its collider records the grab offset,
 * scales it to x,y, sets detected and shows tutorials. The item follows the touch until the touch
 * ends or is cancelled. While it is not held, non-Rope items ease back to their start position.
 * Dragging is ignored while a dialog or an ad is showing.
 */
using UnityEngine;

public class DragingItems : MonoBehaviour {
 [HideInInspector]
 public bool detected ;
 private Vector2 offset ;
 public GameObject tutorials ;
 private Vector3 initialPosition ;
 private float animTime ;
 private Vector3 initialScale ;
 public float x =1.0f;
 public float y =1.0f;
 // Use this for initialization
 void Awake(){

 }
	void Start () {
	  initialPosition =transform.position ;
	  initialScale =transform.localScale ;
	}
	
	// Update is called once per frame
	void Update () {
	if(gameObject.tag !="Rope"){
	    if(!Utility.isTouched() || !detected){
	      // animTime grows by 0.005 per frame and the easing stops at 1, about 200 frames. Each
	      // step lerps a growing fraction of the remaining distance.
	      if(animTime <1)
	      {
		  animTime +=0.005f ;
		  transform.position =new Vector3(Mathf.Lerp(transform.position.x,initialPosition.x,animTime),
		  Mathf.Lerp(transform.position.y,initialPosition.y,animTime),transform.position.z);
		  transform.localScale =initialScale ;

		  }
		}
		}

  // Draging

        if(!AppController.isDialog && !AppController.showChartBoost){
		if(Utility.isTouched() ){

		Vector2 touchpos = Utility.getPositionVector2();

		if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && 
		collider2D == Physics2D.OverlapPoint(touchpos) ){
		// Restarts the return easing for the next release.
		animTime =0;
		 transform.localScale = new Vector3(x,y,1);
		// Keeps the grab point fixed under the finger instead of snapping the item's centre to it.
		offset = new Vector2(transform.position.x - touchpos.x,
		transform.position.y - touchpos.y);
		detected=true;
		tutorials.SetActive(true);

		}
		if(detected == true){

		  transform.position = new Vector3(touchpos.x+offset.x,
		                               touchpos.y+offset.y,transform.position.z);

		}
		if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled){
			if(detected){
			detected = false;
			tutorials.SetActive(false);
			transform.localScale =initialScale ;
			}
		}
		}
		}
		}
}
