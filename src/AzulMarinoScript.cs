/*
 * While activated, pulses the sprite's alpha by 0.015 per physics step. It turns downward once
 * alpha is above 0.8 and upward once it is below 0.031. Deactivate stops the pulse and hides the
 * sprite.
 */
using UnityEngine;

public class AzulMarinoScript : MonoBehaviour {
	
	bool sePuedeVer;
	bool arriba;

	// Use this for initialization
	void Start () {
		sePuedeVer = false;
		arriba = true;
	}
	
	void FixedUpdate () {
		if (sePuedeVer) {
			if (!arriba) {
				gameObject.GetComponent<SpriteRenderer> ().color -= new Vector4 (1f, 1f, 1f, 0.015f);
			} else {
				gameObject.GetComponent<SpriteRenderer> ().color += new Vector4 (1f, 1f, 1f, 0.015f);
			}

			if (gameObject.GetComponent<SpriteRenderer> ().color.a > 0.8) {
				arriba = false;
			} else if (gameObject.GetComponent<SpriteRenderer> ().color.a < 0.031) {
				arriba = true;
			}
		}
	
	}

	public void activate(){

		sePuedeVer = true;

	}

	public void deactivate(){

		sePuedeVer = false;

		// arriba keeps its value here, so a later activate resumes the pulse in its last
		// direction.
		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4 (1f, 1f, 1f, 0f);
	}
}
