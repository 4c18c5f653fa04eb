using UnityEngine;

public class MoveCameraVerticle : MonoBehaviour
{
	private Vector3 mouseOrigin;	// Position of cursor when mouse dragging starts
	private bool isPanning;		// Is the camera being panned?

	public float panSpeed = 4.0f;

	public float yAxixMin = -5f;
	public float yAxixMax = 5f;













	void Update()
	{
		// Get the touch or mouse press
		if (Utility.isTouchedDown())
		{
			// Get mouse origin
			mouseOrigin = Utility.getPositionVector3 (0);	
			isPanning = true;
		}
		
		// Disable movements on button release
		if (!Utility.isTouched()) isPanning=false;
		
		// Move the camera along its Y axis
		if (isPanning)
		{
			// Offset is from the drag start, not the last frame, so speed grows with drag
			// distance. For example, 100 px on a 1000 px tall view gives 0.1, then a move of 0.4
			// units per frame.
			Vector3 pos =Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin);
			
			// If the camera already sits outside the range, panning does nothing.
			if(transform.position.y >= yAxixMin)
			{
				if(transform.position.y <= yAxixMax)
				{
					// Negated so the view follows the finger direction.
					Vector3 move = -new Vector3(0, pos.y * panSpeed, 0);
					
					// Clamps the step to land exactly on a limit rather than overshoot.
					if (transform.position.y + move.y > yAxixMax) {
						move.y= yAxixMax - transform.position.y;	
					}
					
					if (transform.position.y + move.y < yAxixMin) {
						move.y= yAxixMin - transform.position.y;	
					}

					transform.Translate(move, Space.World);					
				}
			}
		}
	}
}
