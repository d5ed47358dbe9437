/*
 * Hides a sprite at start. ActivateRenderer shows it as opaque black, and each lessenAlpha call
 * lowers its alpha by 0.15, so seven calls take it below zero. DeactivateRenderer hides it again.
 */
using UnityEngine;

public class codOverlayScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ActivateRenderer()
	{

		gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4 (0f,0f,0f,1f);

	}

	public void DeactivateRenderer()
	{

		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}

	public void lessenAlpha(){
		gameObject.GetComponent<SpriteRenderer> ().color -= new Vector4 (0f,0f,0f, 0.15f);

	}
}
