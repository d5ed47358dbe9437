/*
 * Drives a pop-up of a panel, text and two buttons that starts fully transparent. Its show methods
 * make it visible and clickable under a lives or best-score check, DisppearPopUp undoes that, and
 * ShowAd plays an ad and then reloads mainGame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class popUpOrange : MonoBehaviour {


	public Image panel, text;
	public Button no, ok;
	// Use this for initialization
	void Start () {
		panel.color = new Color (1f, 1f, 1f, 0f);
		text.color = new Color (1f, 1f, 1f, 0f);
		no.image.color = new Color (1f, 1f, 1f, 0f);
		ok.image.color = new Color (1f, 1f, 1f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void AppearPopUp(){
		if (movePlayer.playerLives < 1) {
			panel.color = new Color (1f, 1f, 1f, 0.8f);	
			text.color = new Color (1f, 1f, 1f, 1f);	
			no.image.color = new Color (1f, 1f, 1f, 1f);	
			ok.image.color = new Color (1f, 1f, 1f, 1f);	
			ok.interactable = true;
			no.interactable = true;
			panel.raycastTarget = true;
		}
	}
	public void AppearPopUpMenu(){
		// A missing BestScore reads as -1 and keeps the pop-up hidden; a score of 5 or more shows
		// it.
		if (PlayerPrefs.GetInt ("BestScore", -1) > 4) {
			panel.color = new Color (1f, 1f, 1f, 0.7f);	
			text.color = new Color (1f, 1f, 1f, 1f);	
			no.image.color = new Color (1f, 1f, 1f, 1f);	
			ok.image.color = new Color (1f, 1f, 1f, 1f);	
			ok.interactable = true;
			no.interactable = true;
			panel.raycastTarget = true;
		}
	}
	public void DisppearPopUp(){
		panel.color = new Color (1f, 1f, 1f, 0f);	
		text.color = new Color (1f, 1f, 1f, 0f);	
		no.image.color = new Color (1f, 1f, 1f, 0f);	
		ok.image.color = new Color (1f, 1f, 1f, 0f);	
		ok.interactable = false;
		no.interactable = false;
		panel.raycastTarget = false;

	}
	//Anuncios
	public void ShowAd() {
		// Requiring ok to be interactable ties the ad to the pop-up having been shown by the
		// methods above.
		if (Advertisement.IsReady () && ok.IsInteractable ()) {
			var options = new ShowOptions { resultCallback = HandleAdResult };
			Advertisement.Show (string.Empty, options);
		}
	}
	private void HandleAdResult(ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			// A finished ad sets canGoFast to 0; failed or skipped results leave it unchanged and
			// still reload mainGame below.
			PlayerPrefs.SetInt ("canGoFast", 0);
			break;
		case ShowResult.Failed:
			break;
		}
		SceneManager.LoadScene ("mainGame");
	}


}
