using UnityEngine;

/// <summary>
/// Shows only the selected child; childNo must be a valid index into character.
/// </summary>
public class SelectCharacter : MonoBehaviour
{
	public GameObject[] character;
	// Use this for initialization
	void Start ()
	{
		for(int i = 0 ; i < character.Length;i++)
		{
			character[i].SetActive(false);
		}
		character[AppController.childNo].SetActive(true);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
}
