using UnityEngine;

/// <summary>
/// Draws the "found/8" progress counter.
/// </summary>
public class ItemNoss : MonoBehaviour {
	public GUIStyle bubbleStyle; // bubbleStyle Variable For fontstyle
	public int fontSize; // font size Variable for normal value
	public Color fontColor; //fontColor Variable to set font colour
	private static string _bubbleTxt;
	public Vector2 rectPosition;
	

	// Use this for initialization
	void Awake ()
	{
		bubbleStyle.normal.textColor = fontColor;
	}
	void Start () 
	{

		

	
	}
	
	// Update is called once per frame
	void Update ()
	{
			// Rebuilt every frame from AppController.nextItem, for example 3 gives "3/8".
			_bubbleTxt = AppController.nextItem + "/8";
	}

	void OnGUI()
	{
		
		// Font size and position are scaled through AppController so that they follow the screen
		// size.
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
		// Draws the counter text at the scaled position.
		GUI.Label( new Rect(AppController.getMWidth(rectPosition.x), AppController.getMHeight(rectPosition.y), 0, 0), _bubbleTxt, bubbleStyle );
		
	}
}
