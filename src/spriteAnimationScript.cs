/*
 * Loads sprites from the NUMERBSGREEN resources folder in Awake. Each physics step then grows the
 * object by 0.002 from a starting scale of 0.05, and the object is destroyed after 0.7 s.
 * SetSprite takes a 1-based index into the loaded array, so s = 3 shows the third element.
 */
using UnityEngine;

public class spriteAnimationScript : MonoBehaviour {
	public Sprite s1;
	public Sprite s2;
	public Sprite s3;
	public Sprite s4;
	public Sprite s5;
	public Sprite s6;
	public Sprite s7;
	public Sprite s8;
	public Sprite s9;
	public Sprite s10;

	Vector3 oldScale;

	float initTime;

	public Sprite[] mySprites;

	// Use this for initialization
	void Awake () {
		mySprites = Resources.LoadAll<Sprite>("NUMERBSGREEN");
	}

	// Use this for initialization
	void Start () {
		initTime = 0;
		oldScale.x = 0.05f;
		oldScale.y = 0.05f;
		gameObject.transform.localScale = oldScale;
	}
	
	void FixedUpdate () {
		gameObject.transform.localScale = oldScale;

		oldScale.x += 0.002f;
		oldScale.y += 0.002f;
		gameObject.transform.localScale = oldScale;

		if (initTime > 0.7 && gameObject != null) {
			Destroy (gameObject);
		}

		initTime += Time.deltaTime;
	}
		void SetSprite(int s){
		gameObject.GetComponent<SpriteRenderer> ().sprite = mySprites [s - 1];
		}
}
