/*
 * Shakes the camera by adding a random offset within a 0.05 radius each frame. StartShakingCamera
 * runs for 2 s and also shrinks orthographicSize by 0.002 per frame, and it restores neither
 * position nor zoom. ShakeWithoutZoom runs for 0.5 s and then recenters the camera at x = 0, y =
 * 0.
 */
using UnityEngine;
using System.Collections;

public class shakeCamera : MonoBehaviour {

	float shakeAmount;
	float shakeDur;
	float shakeDurNoZoom;

	// Use this for initialization
	void Start () {
		shakeDur = 2f;
		shakeAmount = 0.05f;
		shakeDurNoZoom = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void StartShakingCamera()
	{
		StartCoroutine (ShakeCamera ());
	}

	public void ShakeWithoutZoom()
	{
		StartCoroutine (ShakeNoZoom ());
	}

	IEnumerator ShakeCamera()
	{

		float timePassed = 0f;

		while (timePassed < shakeDur) {

			Vector2 ShakePos = Random.insideUnitCircle*shakeAmount;
			// Offsets add onto the current position, so the camera wanders rather than jittering
			// around a fixed point.
			transform.position = new Vector3(transform.position.x + ShakePos.x, transform.position.y + ShakePos.y, transform.position.z);

			timePassed += Time.deltaTime;
			GetComponent<Camera> ().orthographicSize -= 0.002f;
			yield return null;
		}
	}

	IEnumerator ShakeNoZoom()
	{

		float timePassed = 0f;

		while (timePassed < shakeDurNoZoom) {

			Vector2 ShakePos = Random.insideUnitCircle*shakeAmount;
			transform.position = new Vector3(transform.position.x + ShakePos.x, transform.position.y + ShakePos.y, transform.position.z);

			timePassed += Time.deltaTime;

			yield return null;
		}

		transform.position = new Vector3 (0f,0f,transform.position.z);
	}
}
