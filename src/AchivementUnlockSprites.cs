using UnityEngine;

public class AchivementUnlockSprites : MonoBehaviour {

    public int AchievementNumber;
    public GameObject icon;
    public GameObject fb;
    public Sprite spFB;
    public Sprite spObj;

	// Use this for initialization
	void Start () {

		// Index must match the achievement's position in AchievementManager.achievementCriteria.
		// Read only at Start, so an unlock during this scene does not swap the sprites.
		if(PlayerPrefs.GetInt("Achievement"+AchievementNumber)!=0){

            fb.GetComponent<SpriteRenderer>().sprite = spFB;
            icon.GetComponent<SpriteRenderer>().sprite = spObj;
		}
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
}
