/*
 * Awake fills AppController.randomNos with 0 to objSize-1, shuffles it, and sizes
 * AppController.prefabs to match.
 */
using UnityEngine;

public class RandomNumber : MonoBehaviour
{
	public int objSize;
	void Awake()
	{
		AppController.randomNos = new int[objSize];
		
		for (int I = 0; I < AppController.randomNos.Length; I++)
		{
			AppController.randomNos[I] = I;
		}
		
		ReshuffleArray ();
	    AppController.prefabs = new GameObject[objSize]; 
	
	}

	// Use this for initialization
	void Start () {
	
	}
	
	void ReshuffleArray()
	{
		
		for (int i = 0; i < AppController.randomNos.Length; i++)
		{
			int temp = AppController.randomNos[i];
			// The integer Range excludes its maximum, so each slot swaps with itself or a later
			// slot. With objSize 3, slot 0 draws from 0 to 2, then slot 1 draws from 1 to 2.
			int randomIndex = UnityEngine.Random.Range(i, AppController.randomNos.Length);
			AppController.randomNos[i] = AppController.randomNos[randomIndex];
			AppController.randomNos[randomIndex] = temp;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
