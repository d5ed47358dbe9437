using UnityEngine;
using UnityEngine.UI;

public class FlashyNEWscore : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// visible and invisible schedule each other, so one call keeps the text blinking every 0.5 s.
	/// </summary>
	public void visible()
	{

		GetComponent<Text> ().color = new Vector4 (1f, 1f, 1f, 1f);

		Invoke ("invisible", 0.5f);
	}

	public void invisible()
	{

		GetComponent<Text> ().color = new Vector4 (1f, 1f, 1f, 0f);

		Invoke ("visible", 0.5f);
	}
}
