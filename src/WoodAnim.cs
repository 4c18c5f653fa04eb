/*
 * Receives animation callbacks for the wood cut. Anim shows both ground wood pieces, hides the cut
 * wood and this object, and stops the sound. Sound plays the clip only when sound is enabled.
 */
using UnityEngine;
public class WoodAnim : MonoBehaviour
{

    public GameObject[] groundWood;
    public GameObject cutWood;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    void Anim()
    {
        groundWood[0].SetActive(true);
        groundWood[1].SetActive(true);
        cutWood.SetActive(false);
        gameObject.SetActive(false);
        audio.Stop();
        
    }
    void Sound()
    {
        if (AppController.isSound)
        audio.Play();
    }
}
