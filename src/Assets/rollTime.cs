/*
 * Starts its audio, then resets the time scale to 1 every frame.
 */
using UnityEngine;

public class rollTime : MonoBehaviour {

	// Use this for initialization
	void Start () {

        this.GetComponent<AudioSource>().Play();

    }

    void Update()
    {

        Time.timeScale = 1; 
    }
}
