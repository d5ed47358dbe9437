/*
 * Drives a boss health bar UI image. SetHealthPosition places it at the fish's screen position
 * plus Offset, MakeHealthVisible resets it to full and opaque, and MakeHealthInvisible hides it.
 * ReceiveDamage drains one life's share of the fill over about 50 frames.
 */
using UnityEngine;
using System.Collections;

public class movePanelHealthBarScript : MonoBehaviour {

	public GameObject fish;
	public Vector3 Offset;

	float numeroARestar;
	int livesThatBossHas;

	public GameObject player;
	// Use this for initialization
	void Start () {
		gameObject.GetComponent<UnityEngine.UI.Image> ().color = new Vector4 (1f, 1f, 1f, 0f);
		numeroARestar = 0;
		livesThatBossHas = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetHealthPosition()
	{
		gameObject.transform.position = Camera.main.WorldToScreenPoint (fish.transform.position) + Offset;
	}

	public void MakeHealthVisible()
	{
		gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount = 1f;
		gameObject.GetComponent<UnityEngine.UI.Image> ().color = new Vector4 (1f, 1f, 1f, 1f);
	}

	public void MakeHealthInvisible()
	{
		gameObject.GetComponent<UnityEngine.UI.Image> ().color = new Vector4 (1f, 1f, 1f, 0f);
	}

	public void ReceiveDamage(){
		livesThatBossHas = player.GetComponent<SpeedVariablesControl> ().vidasBoss;
		// One hit removes 1/vidasBoss of the bar; for example, vidasBoss 4 gives 0.25, drained at
		// 0.005 per frame.
		numeroARestar = 1f / livesThatBossHas;

		StartCoroutine (restarProgresivamente (numeroARestar));

	}

	IEnumerator restarProgresivamente(float cuanto)
	{
		float loQueLlevoRestado = 0f;
		float loQueResto = cuanto / 50f;

		while (loQueLlevoRestado < cuanto) {
			gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount -= loQueResto;
			loQueLlevoRestado += loQueResto;
			yield return null;
		}
	}
}
