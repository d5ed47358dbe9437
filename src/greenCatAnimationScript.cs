/*
 * Starts invisible. LlamarAdesvanecer makes the sprite opaque white, then Desvanecer lowers alpha
 * by 0.01 per frame until it is no longer above zero, about 100 frames.
 */
using UnityEngine;
using System.Collections;

public class greenCatAnimationScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<SpriteRenderer>().color = new Vector4(0,0,0,0);
	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator Desvanecer()
	{

		while(gameObject.GetComponent<SpriteRenderer>().color.a > 0){

			gameObject.GetComponent<SpriteRenderer> ().color -= new Vector4 (0f,0f,0f, 0.01f);
			yield return null;
		}
	}

	public void LlamarAdesvanecer()
	{

		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4 (1f,1f,1f, 1f);
		StartCoroutine (Desvanecer ());
	}
}
