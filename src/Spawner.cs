using UnityEngine;

/// <summary>
/// Places items at the stacked offsets, using the shuffled indices.
/// </summary>
public class Spawner : MonoBehaviour 
{
	Vector3 spawnPosition;

	public GameObject[] obj;
	public Vector2[] spawplace;

	// Use this for initialization
	void Start () 
	{
		Spawn(0,4);
	}

	void Update () 
	{
	}
	
	// Function to spawn the object and setting the random place for them to spawn 
	public void Spawn(int starting,int ending)
	{
		int j = 0;
		// The second argument is a count, not an end index: Spawn(4,4) fills slots 4 to 7, and
		// spawplace needs as many entries.
		for(int i=starting;i< ending+starting;i++)
		{
			spawnPosition = transform.position + new Vector3(0,spawplace[j].y,0);
			j++;
			AppController.prefabs[i] = Instantiate(obj[AppController.randomNos[i]],
			          			spawnPosition,
			          			obj[AppController.randomNos[i]].transform.rotation) as GameObject;
		}
		
	}
}
