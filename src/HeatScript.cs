/*
 * Swaps a UI image between full and broken sprites. While broken, Update moves t back and forth
 * between 0 and 1 at twice the frame time, so the scale pulses between grande (0.6) and peque
 * (0.15) about every half second. ChangeToFull ends the pulse and runs a single shrink.
 */
using UnityEngine;
using System.Collections;

public class HeatScript : MonoBehaviour {

	float t;
	bool isBroken;
	bool down;

	Vector3 grande;
	Vector3 peque;

	public Sprite full;
	public Sprite broken;

	// Use this for initialization
	void Start () {
		grande = new Vector3(0.6f, 0.6f, 0.6f);
		peque = new Vector3 (0.15f, 0.15f, 0.15f);
		isBroken = false;
		t = 0;
		down = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (isBroken) {
			gameObject.transform.localScale = Vector3.Lerp (grande, peque, t);
			if (down) {
				t += Time.deltaTime * 2;
			} else {
				t -= Time.deltaTime * 2;
			}

			if (t > 1f) {
				down = false;
			} else if (t < 0f) {
				down = true;
			}

		}
	}

	public void ChangeToBroken()
	{
		gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = broken;	
		isBroken = true;
		t = 0;
	}

	public void ChangeToFull()
	{
		down = true;
		isBroken = false;
		gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = full;
		StartCoroutine (animation());
	}

	IEnumerator animation()
	{
		gameObject.transform.localScale = grande;
		// At 0.005 per frame, the shrink from 0.6 to 0.15 takes about 90 frames; the last line
		// snaps away accumulated float drift.
		while (gameObject.transform.localScale.x > 0.15) {
			gameObject.transform.localScale -= new Vector3(0.005f,0.005f,0.005f);
			yield return null;
		}
		gameObject.transform.localScale = peque;
	}

	}
