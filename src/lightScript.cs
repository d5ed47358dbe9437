using UnityEngine;
using System.Collections;

public class lightScript : MonoBehaviour {

	Vector3 oldOldScale;

	Vector3 oldScale;
	float angleRotation;
	float speedRotation;

	// Use this for initialization
	void Start () {
		oldOldScale = gameObject.transform.localScale;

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

		float increase = GameObject.FindGameObjectWithTag ("sshooter").GetComponent<shurikenShooterScript> ().timeArrowWarningAlive;

		while(gameObject.GetComponent<SpriteRenderer>().color.a > 0f){

			timePassed += Time.deltaTime;

			gameObject.GetComponent<SpriteRenderer> ().color = new Vector4 (1f, 1f, 1f, alphaValue);
			alphaValue -= 0.01f/increase;

			oldScale = gameObject.transform.localScale;
			oldScale.x -= 0.032f/increase;
			oldScale.y -= 0.032f/increase;
			gameObject.transform.localScale = oldScale;

			angleRotation += (speedRotation/increase);
			transform.rotation = Quaternion.AngleAxis(angleRotation, Vector3.forward);

			yield return null;
		}

		gameObject.transform.localScale = oldOldScale;
	}

}
