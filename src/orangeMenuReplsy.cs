using UnityEngine;
using UnityEngine.UI;

public class orangeMenuReplsy : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Hidden by transparency below a best score of 5; no stored score reads -1.
		if (PlayerPrefs.GetInt ("BestScore", -1) < 5) {
			gameObject.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
