/*
 * Previous/next buttons (nextPrevious 0 or 1) that step through childs, showing only one child at
 * a time. They share AppController.childNo, which Start resets to 0.
 */
using UnityEngine;

public class SelectChild : MonoBehaviour
{
	public GameObject[] childs;
	public int nextPrevious;
	public  GameObject hint;

	// Use this for initialization
	void Start()
	{
		AppController.childNo = 0;	
	}

	// Update is called once per frame
	void Update()
	{
		if(Utility.isClicked_2D(collider2D))
		{
		Utility.SoundPool();
	
			// Index 0 is the lower bound; Back does nothing there.
			if(nextPrevious == 0 && AppController.childNo > 0) {
				for(int i=0;i<childs.Length;i++){
					childs[i].SetActive(false);
					}
					AppController.childNo--;
					childs[AppController.childNo].SetActive(true);
			}

			// The cap of 5 lets childNo reach index 5, so childs needs at least six entries.
			if(nextPrevious == 1 && AppController.childNo < 5) {
				for(int i=0;i<childs.Length;i++){
					childs[i].SetActive(false);
					}
					AppController.childNo++;
					childs[AppController.childNo].SetActive(true);
					// The hint appears after every forward step.
					hint.SetActive(true);
			}
		}
	}
}
