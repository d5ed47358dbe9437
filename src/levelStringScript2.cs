/*
 * Each physics step enlarges the object by 0.05 from a starting scale of 0.08 and lowers its
 * sprite alpha by 0.01. The object is destroyed once more than 1.3 s have passed.
 */
using UnityEngine;

public class levelStringScript2 : MonoBehaviour {


	Vector3 oldScale;
	float initTime;
	// Use this for initialization
	void Start () {
		initTime = 0;
		oldScale.x = 0.08f;
		oldScale.y = 0.08f;
		gameObject.transform.localScale = oldScale;
	}

	void FixedUpdate () {

		gameObject.transform.localScale = oldScale;

		oldScale.x += 0.05f;
		oldScale.y += 0.05f;
		gameObject.transform.localScale = oldScale;

		gameObject.GetComponent<SpriteRenderer>().color -= new Vector4 (0f,0f,0f, 0.01f);

		if (initTime > 1.3 && gameObject != null) {
			Destroy (gameObject);
		}

		initTime += Time.deltaTime;
	}
}
