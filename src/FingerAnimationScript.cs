using UnityEngine;

public class FingerAnimationScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts transparent and is made fully visible 2 seconds later by appear.
		gameObject.GetComponent<UnityEngine.UI.Image> ().color = new Vector4 (1f, 1f, 1f, 0f);
		Invoke ("appear", 2f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void appear()
	{

		gameObject.GetComponent<UnityEngine.UI.Image> ().color = new Vector4 (1f, 1f, 1f, 1f);

	}
}
