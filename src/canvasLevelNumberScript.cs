using UnityEngine;

public class canvasLevelNumberScript : MonoBehaviour {


	public Sprite[] myLevelNumbers;
	// Use this for initialization
	void Awake () {
		myLevelNumbers = Resources.LoadAll<Sprite>("2LEVELSSSS");
	}

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// s is 1-based: 1 selects the first loaded sprite. 0 or a value past the count throws.
	/// </summary>
	void SetSprite(int s){
		GetComponent<UnityEngine.UI.Image> ().sprite = myLevelNumbers [s - 1];
	}
}
