/*
 * Every frame, grows the sprite by 0.03 in x and y, turns it by -0.8 degrees, and keeps it on the
 * Player's position. After 0.7 s, it lowers alpha by 0.05 per frame and destroys itself once alpha
 * is no longer above zero, about 20 frames from full alpha.
 */
using UnityEngine;
using System.Collections;

public class circleAnimation2 : MonoBehaviour {

	Vector3 oldScale;
	float angleRotation;
	float speedRotation;

	GameObject player;

	// Use this for initialization
	void Start () {
		angleRotation = 0f;
		speedRotation = -0.8f;
		Invoke ("startToFade", 0.7f);
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		oldScale = gameObject.transform.localScale;
		oldScale.x += 0.03f;
		oldScale.y += 0.03f;
		gameObject.transform.localScale = oldScale;

		angleRotation += speedRotation;
		transform.rotation = Quaternion.AngleAxis(angleRotation, Vector3.forward);

		gameObject.transform.position = player.transform.position;
	}

	void startToFade()
	{
		StartCoroutine ("fade");
	}

	IEnumerator fade()
	{
		
		while(gameObject.GetComponent<SpriteRenderer>().color.a > 0){
			
			gameObject.GetComponent<SpriteRenderer> ().color -= new Vector4 (0f,0f,0f, 0.05f);
			yield return null;
		}
		Destroy (gameObject);
	}
}
