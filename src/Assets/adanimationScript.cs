using UnityEngine;

public class adanimationScript : MonoBehaviour {

    

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Turns off the whole GameObject, so its rendering and updates stop.
    /// </summary>
    public void deActivate() {
        this.gameObject.SetActive(false); 
    }
}
