/*
 * After HealthUp, fills a UI image from 0 to 1 over timeToGetBetter (10) seconds while the
 * HeatScript shows its broken sprite. When the fill finishes, it empties the bar, restores the
 * full heart, calls ParpadeoVerde and plays recoveredMeow. stopHealthBarIncreasing ends the fill
 * loop early and skips the bar reset.
 */
using UnityEngine;
using System.Collections;

public class CttHealthBarScript : MonoBehaviour {

	public AudioClip recoveredMeow;

	public HeatScript heatScript;

	public backGroundGreenHappy _backGroundGreenHappy;

	float timeToGetBetter;

	// Use this for initialization
	void Start () {
		timeToGetBetter = 10f;
		timePassed = 0;
		gameHasEnded = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	float timePassed;
	bool gameHasEnded;
	void FixedUpdate()
	{
		timePassed += Time.deltaTime;
	}

	public void HealthUp(){
		heatScript.ChangeToBroken ();

		StartCoroutine (HealthUpEnum ());
	}

	IEnumerator HealthUpEnum()
	{
		// timePassed is advanced only by FixedUpdate, so the fill tracks physics time; for
		// example, after 5 s the fill is 5 / 10 = 0.5.
		timePassed = 0;

		while (timePassed < timeToGetBetter && !gameHasEnded) {
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount = timePassed / timeToGetBetter;
			yield return null;
		}

		timePassed = 0;
		disappear ();
		_backGroundGreenHappy.ParpadeoVerde ();

		gameObject.GetComponent<AudioSource> ().PlayOneShot (recoveredMeow);
	}

	void disappear()
	{
		if (!gameHasEnded) {
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0f;
			heatScript.ChangeToFull ();
		}
	}

	public void stopHealthBarIncreasing()
	{
		gameHasEnded = true;
	}

}
