using UnityEngine;

public class arrowWarningScript : MonoBehaviour {

	float startTime;

	public float _timeAlive;

	// Use this for initialization
	void Start () {
		startTime = 0;
		// The lifetime is read once, from the object tagged "sshooter".
		_timeAlive = GameObject.FindGameObjectWithTag("sshooter").GetComponent<shurikenShooterScript>().timeArrowWarningAlive;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate()
	{

		startTime += Time.deltaTime;

		// Counts physics time, so the arrow goes after _timeAlive seconds.
		if (startTime > _timeAlive) {

			Destroy (gameObject);
		} 

	}
}
