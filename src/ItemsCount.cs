/*
 * Steps through a sequence of task objects and shows one at a time. Start publishes the inspector
 * arrays through static fields, zeroes the counters and activates only the first item. Other
 * scripts call WorkDone with a task index. Once every flag is set, the flags are cleared, the
 * current item is hidden and the next one is shown.
 */
using UnityEngine;

public class ItemsCount : MonoBehaviour {

    private static GameObject[] _nextItems= null;
    public GameObject[] nextItem;
    public bool[] _IsWorkDone;
    public static bool[] IsWorkDone;
    public static int count;

    // Use this for initialization
    void Start ()
    {
        // Arrays are reference types, so the static field and the inspector field share one array.
        IsWorkDone = _IsWorkDone;
        AppController.cleaningCount = 0;
        count = 0;
        _nextItems = nextItem;

        // setting array
        foreach(GameObject item in _nextItems)
        {
            item.SetActive(false);
        }     
        _nextItems[count].SetActive(true);
    }
	
	// Update is called once per frame
	void Update ()
    {
       
    }
    public static void WorkDone(int index)
    {
        Debug.Log("Neww");
        bool allDone = true;
        IsWorkDone[index] = true;
         foreach(bool isDone in IsWorkDone)
         {
             if (!isDone)
                 allDone = false;
         }
        
            // Example with two flags: WorkDone(0) leaves one flag false, so nothing moves.
            // WorkDone(1) then completes the set and advances.
            if (allDone)
            {
                for (int i = 0; i < IsWorkDone.Length; i++)
                    IsWorkDone[i] = false;

                 _nextItems[count].SetActive(false);

                    count++;
                
                // With three items, the third completion leaves count at 3 and every item hidden.
                if (count >= _nextItems.Length)
                 {
                    
                 Debug.Log("workDone");
                }
                 else
                {
                    _nextItems[count].SetActive(true);
                    
                  }
            }
        }
    }
