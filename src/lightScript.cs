/*
 * Keeps a sprite hidden until EnableRender shows it opaque and starts DecreaseAlpha, which
 * shrinks, spins and fades it together each frame. Each step is divided by timeArrowWarningAlive,
 * read from the sshooter object, so a longer warning time gives a slower effect. When alpha runs
 * out, the starting scale is restored for the next use.
 */
using UnityEngine;
using System.Collections;

public class lightScript : MonoBehaviour {

	Vector3 startScale;

	Vector3 oldScale;
	float angleRotation;
	float speedRotation;

	// Use this for initialization
	void Start () {
		startScale = gameObject.transform.localScale;

		angleRotation = 0f;
		speedRotation = -1.8f;
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void EnableRender(){
		gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4 (1f,1f,1f,1f);

		StartCoroutine (DecreaseAlpha ());
	}

	public void DeactivateRenderer(){
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}

	IEnumerator DecreaseAlpha(){

		float alphaValue = 1f;
		float timePassed = 0f;

		float timeAlive = GameObject.FindGameObjectWithTag ("sshooter").GetComponent<shurikenShooterScript> ().timeArrowWarningAlive;

		while(gameObject.GetComponent<SpriteRenderer>().color.a > 0f){

			timePassed += Time.deltaTime;

			gameObject.GetComponent<SpriteRenderer> ().color = new Vector4 (1f, 1f, 1f, alphaValue);
			// For example, with timeAlive 2, alpha falls 0.005 per frame and the fade lasts about
			// 200 frames; scale and angle use the same divisor.
			alphaValue -= 0.01f/timeAlive;

			oldScale = gameObject.transform.localScale;
			oldScale.x -= 0.032f/timeAlive;
			oldScale.y -= 0.032f/timeAlive;
			gameObject.transform.localScale = oldScale;

			angleRotation += (speedRotation/timeAlive);
			transform.rotation = Quaternion.AngleAxis(angleRotation, Vector3.forward);

			yield return null;
		}

		gameObject.transform.localScale = startScale;
	}

}
