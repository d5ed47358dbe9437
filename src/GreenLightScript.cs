/*
 * Once activated, plays the audio and fades the sprite in by 0.03 alpha per physics step until
 * alpha is above 0.95. It then fades the sprite out until alpha drops below zero, and deactivate
 * hides it and rearms the fade-in.
 */
using UnityEngine;

public class GreenLightScript : MonoBehaviour {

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
				gameObject.GetComponent<SpriteRenderer> ().color -= new Vector4 (1f, 1f, 1f, 0.03f);
			} else {
				gameObject.GetComponent<SpriteRenderer> ().color += new Vector4 (1f, 1f, 1f, 0.03f);
			}

			if (gameObject.GetComponent<SpriteRenderer> ().color.a > 0.95) {
				arriba = false;
			} else if (gameObject.GetComponent<SpriteRenderer> ().color.a < 0f) {
				deactivate ();
			}
		}
	}

	public void activate(){

		sePuedeVer = true;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void deactivate(){
		sePuedeVer = false;

		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4 (1f, 1f, 1f, 0f);
		arriba = true;
	}

}
