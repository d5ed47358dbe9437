using UnityEngine.SceneManagement;
using UnityEngine;

public class MenuScriptgoPlay : MonoBehaviour {

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Button handler; the name must match a scene included in the build.
    /// </summary>
    public void goPlay() {
        SceneManager.LoadScene("mainGame");

    }

}
