using UnityEngine;

public class PipeAnim : MonoBehaviour {

    public GameObject pipeHole;
    public GameObject waterPar;

    void Start () {
    
	}
	
	// Update is called once per frame
	void Update () {
   
	}
    /// <summary>
    /// Invoked by name when the pipe animation ends: hides the hole and starts the water.
    /// </summary>
    void AnimEnd()
    {
        pipeHole.SetActive(false);
        waterPar.SetActive(true);
        
    }
}
