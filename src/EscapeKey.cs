/*
 * Handles the Escape/back key for each scene. escapebtn 0 quits, 100 opens the quit dialog, 2
 * flags the main-menu ad and loads scene 1, and any other value loads the scene one lower.
 * Pressing again while the dialog is open closes it.
 */
using UnityEngine;

public class EscapeKey : MonoBehaviour
{
	public int escapebtn;
	public GameObject quit;

	// Use this for initialization
	void Start() {
	// Keeps the screen on while playing.
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	// Update is called once per frame
	void Update() {
	if(!AppController.showChartBoost && !AppController.isDialog) {
	if(Input.GetKeyDown(KeyCode.Escape)) {
			if(escapebtn==0) {
			Application.Quit();
			}
			else if(escapebtn==100) {
		quit.SetActive(true);	
		AppController.isDialog=true;
			}
			else if(escapebtn==2) {
			AppController.chartBoostMainMenu = true;
			// escapebtn-=1 also lowers the field, so 2 loads scene 1 and leaves escapebtn at 1.
			Application.LoadLevel(escapebtn-=1);
			}
			else {
			Application.LoadLevel(escapebtn-=1);
			}

			}
		
		} else if(Input.GetKeyDown(KeyCode.Escape) && !AppController.showChartBoost && AppController.isDialog) {
		quit.SetActive(false);
		AppController.isDialog=false;
		}

	}
}
