using UnityEngine;
using UnityEngine.SceneManagement;

public class playAgainScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Exactly one touch or a left click reloads "mainGame".
		if (Input.touchCount == 1) {
			SceneManager.LoadScene("mainGame");
		} else if (Input.GetMouseButtonDown(0)) {
			SceneManager.LoadScene("mainGame");
		}
	}
}
