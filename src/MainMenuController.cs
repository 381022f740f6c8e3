/*
 * Runs the main menu. Start seeds first-run PlayerPrefs defaults, routes every button's click to
 * MyClick, and shows the sound button that matches the saved setting. MyClick tells buttons apart
 * by name. Depending on the button, it stores a PlayMode and loads LoadingScene, swaps the menu
 * and credits panels, toggles sound, or opens a web page. The handlers exist only after Start has
 * run.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

public GameObject mainMenuPanel;
public GameObject creditsScreenPanel;
public GameObject playGameButton;
public GameObject creditsScreenButton;
public GameObject soundOnButton;
public GameObject soundOffButton;
public GameObject faceBookLikeButton;
public GameObject playStoreLikeButton;
public GameObject BackToMainMenuFromCreditsButton;
public GameObject playFreeKillZombies;
public AudioListener audiolisten;
// Use this for initialization
void Start () {
		
		Resources.UnloadUnusedAssets();
		
		// A missing key reads as 0, so a first run falls in here and sound starts on.
		if(PlayerPrefs.GetInt("PresentLevel")< 1){
			
			PlayerPrefs.SetInt("ShowAtStartUp",1);
			PlayerPrefs.SetInt("PresentLevel",1);
			PlayerPrefs.SetInt("SoundOn",1);
			}

		// Each += adds another subscription, so running this again would make MyClick fire twice
		// per click.
		UIEventListener.Get (playGameButton).onClick += MyClick;
		UIEventListener.Get (creditsScreenButton).onClick += MyClick;
		UIEventListener.Get (soundOnButton).onClick += MyClick;
		UIEventListener.Get (soundOffButton).onClick += MyClick;
		
		UIEventListener.Get (faceBookLikeButton).onClick += MyClick;
		
		UIEventListener.Get (playStoreLikeButton).onClick += MyClick;
		UIEventListener.Get (BackToMainMenuFromCreditsButton).onClick += MyClick;
		UIEventListener.Get (playFreeKillZombies).onClick += MyClick;
		
		// The visible button and the listener follow the saved state: soundOnButton appears while
		// sound is on, and clicking it turns sound off.
		if(PlayerPrefs.GetInt("SoundOn") ==1){
			
			NGUITools.SetActive(soundOnButton, true);
			NGUITools.SetActive(soundOffButton, false);
		
		}else{
			
			NGUITools.SetActive(soundOnButton, false);
			NGUITools.SetActive(soundOffButton, true);
			// Only the off case touches the listener here; when sound is on, the listener keeps
			// its scene state.
			audiolisten.enabled =false;
	
		}
	}
	void MyClick (GameObject other) {
	
	// Matching is by name, so two buttons with the same name both take the first branch that
	// matches.
	if (other.gameObject.name == playGameButton.name) {
			
			// PlayMode is saved to PlayerPrefs so it outlives the scene change; the other play
			// button writes 1.
			PlayerPrefs.SetInt("PlayMode",0);
			Application.LoadLevel("LoadingScene");
					
		}
	else if (other.gameObject.name == creditsScreenButton.name) {
		
		NGUITools.SetActive(creditsScreenPanel, true);
		NGUITools.SetActive(mainMenuPanel, false);
	
		}
		
	else if (other.gameObject.name == soundOnButton.name) {
		
		// The saved value lets the next Start restore the same button and listener state.
		PlayerPrefs.SetInt("SoundOn",0);
		audiolisten.enabled =false;
		
		NGUITools.SetActive(soundOnButton, false);
		NGUITools.SetActive(soundOffButton, true);
	
		}
		
		else if (other.gameObject.name == soundOffButton.name) {
		
		PlayerPrefs.SetInt("SoundOn",1);
		audiolisten.enabled =true;
		
		NGUITools.SetActive(soundOnButton, true);
		NGUITools.SetActive(soundOffButton, false);
	
		}
		
		else if (other.gameObject.name == faceBookLikeButton.name) {
		
		Application.OpenURL("https://www.facebook.com");
		
		}
		
		else if (other.gameObject.name == playStoreLikeButton.name) {
		
		Application.OpenURL("https://play.google.com/store");
		
		}
		
		else if (other.gameObject.name == BackToMainMenuFromCreditsButton.name) {
		
		NGUITools.SetActive(creditsScreenPanel, false);
		NGUITools.SetActive(mainMenuPanel, true);
		
		}
		
		else if (other.gameObject.name == playFreeKillZombies.name) {
		
		PlayerPrefs.SetInt("PlayMode",1);
		Application.LoadLevel("LoadingScene");
		
		}
		
		
	
		}
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
