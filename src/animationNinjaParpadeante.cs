/*
 * After StartNinjaParpadeo, blinks the sprite on and off in 0.2 s steps. Desaparecer schedules
 * another appearance only while under 2 s have passed, so about six blinks occur.
 */
using UnityEngine;

public class animationNinjaParpadeante : MonoBehaviour {

	float timeSinceStart;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4(1f,1f,1f, 0f);
		timeSinceStart = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timeSinceStart += Time.deltaTime;
	}

	public void StartNinjaParpadeo()
	{
		timeSinceStart = 0;
		Aparecer ();
	}

	void Aparecer()
	{

		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4(1f,1f,1f, 1f);
		Invoke ("Desaparecer", 0.2f);

	}

	void Desaparecer()
	{
		gameObject.GetComponent<SpriteRenderer> ().color = new Vector4(1f,1f,1f, 0f);
		if (timeSinceStart < 2f) {
			Invoke ("Aparecer", 0.2f);
		}
	}
}
