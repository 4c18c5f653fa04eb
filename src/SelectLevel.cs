/*
 * Level picker. The static currentLevel starts at the unlocked level and is read by LoadLevel to
 * pick the scene. Next and Back step it within 0–6 and update the count and view sprites. The lock
 * sprite is hidden only for levels at or below the unlocked level.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour
{
	public  Sprite[] counting;
	public  Sprite[] srnView;
	public string next_Previous;
	public GameObject count;
	public GameObject view;
	public static int currentLevel;
	public GameObject loock;
	void Start() {
		currentLevel=PlayerPrefs.GetInt(Home.unlockedLevel);
			if(currentLevel > 6) {
		   	// Random.Range with ints excludes the upper bound, so this picks 1 to 4.
		   	currentLevel= Random.Range(1,5);
		    		}
		// Always true here, because currentLevel is either the unlocked level or a value from 1 to
		// 4 below it.
		if(currentLevel<=PlayerPrefs.GetInt(Home.unlockedLevel)){
			loock.renderer.enabled=false;
			}
		// Only the object tagged 1 sets the sprites at start; the buttons share the static level.
		if(gameObject.tag=="1")		{
		count.GetComponent<SpriteRenderer> ().sprite=counting[currentLevel];
		view.GetComponent<SpriteRenderer> ().sprite=srnView[currentLevel];
		
			}
	}
	void Update() {
	if(Utility.isClicked_2D(collider2D))		{
		Utility.SoundPool();
			// The guard stops at 5 before incrementing, so the highest index is 6 and counting and
			// srnView need seven entries.
			if(next_Previous=="Next"&&currentLevel<=5) {
			count.GetComponent<SpriteRenderer> ().sprite=counting[++currentLevel];
			view.GetComponent<SpriteRenderer> ().sprite=srnView[currentLevel];

			}
			if(next_Previous =="Back"&&currentLevel>0) {
			count.GetComponent<SpriteRenderer> ().sprite=counting[--currentLevel];
			view.GetComponent<SpriteRenderer> ().sprite=srnView[currentLevel];

			}
		
			// The lock's visibility is rechecked after every step.
			if(currentLevel<=PlayerPrefs.GetInt(Home.unlockedLevel)){
			loock.renderer.enabled=false;
			} else {
			loock.renderer.enabled=true;
			}
		}
	}
}
