/*
 * Destroys its object once more than 6 seconds of physics-step time have passed since Awake.
 */
using UnityEngine;

public class deleteShurikenScript : MonoBehaviour {

	float startTime;

	// Use this for initialization
	void Awake () {
		startTime = 0f;
	}
	
	void Start () {
		
	}

	void FixedUpdate()
	{

		startTime += Time.deltaTime;

		if (startTime > 6) {
			Destroy (gameObject);
		}
	}
}
