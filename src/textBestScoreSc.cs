using UnityEngine;
using UnityEngine.UI;

public class textBestScoreSc : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Appends to the label's existing text; with no stored score this shows 0.
		gameObject.GetComponent<Text> ().text += " " + PlayerPrefs.GetInt ("BestScore", 0).ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
