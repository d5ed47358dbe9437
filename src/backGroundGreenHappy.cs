/*
 * Flashes the attached Image green: ParpadeoVerde raises its green channel by 0.03 per frame until
 * it reaches 1, then lowers it until it drops past 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class backGroundGreenHappy : MonoBehaviour {
	Image im;
	// Use this for initialization
	void Start () {
		im = gameObject.GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ParpadeoVerde(){
		StartCoroutine (AVerde());
	}

	IEnumerator AVerde(){
		while (im.color.g<1f) {

			im.color = im.color + new Color (0f, 0.03f, 0f, 0f);
			yield return null;
		}
		StartCoroutine (ANegro());
	}
	IEnumerator ANegro(){
		while (im.color.g>0f) {
			
			im.color = im.color - new Color (0f, 0.03f, 0f, 0f);
			yield return null;
		}
		// Steps of 0.03 overshoot zero, so this snaps the Image to opaque black.
		im.color = new Color (0f, 0f, 0f, 1f);
	}
}
