/*
 * Drives the gameplay scene's UI. Start picks mission or free mode from the PlayMode pref, MyClick
 * handles every button, DisplayPanel shows one panel at a time, and Update watches the Win and
 * lose prefs that other scripts set in order to show the end screens. Time.timeScale doubles as
 * the pause state, and the briefing and mission panels keep it at 0.001 so the scene barely moves
 * rather than stopping outright. Start must clear Win and lose before Update reads them.
 */
using UnityEngine;

public class playController : MonoBehaviour 
{
 
 public GameObject freeModeSpawner;
 	public GameObject MissionModeSpawner;
	public GameObject freeModePosition;
	public GameObject Player;
	public GameObject missionPanel;
 	public GameObject pausePanel;
 	public GameObject gamePlayPanel;
	public GameObject StartGameButton;
	public GameObject pauseButton;
	public GameObject resumeButton;
	public GameObject MainMenuButton;
	
	public GameObject WinPanel;
	public GameObject losePanel;
	
	public GameObject mainmenuButton1;
	public GameObject mainmenuButton2;
	public GameObject restartButton;
	public GameObject nextMissionButton;
	public GameObject missionStatsPanel;
	public GameObject nextButton;
	public GameObject losePanelFreeMode;
	
	public GameObject briefingPanel1;
	public GameObject briefingPanel2;
	public GameObject briefingPanel3;
	public GameObject restartButton1;
	public GameObject mainMenuButton3;
	
	
	public GameObject MissionPanel1Skip;
	public GameObject MissionPanel1next;
	
	public GameObject MissionPanel2Skip;
	public GameObject MissionPanel2next;
	
	public GameObject MissionPanel3Ok;
	
	/// <summary>
	/// Latched by Update after the first end screen, so that screen is shown once per scene.
	/// </summary>
	bool gameEnd;
	// Use this for initialization
	
	void Start () 
	{
		AdsManager.ShowBanner();
		
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		// PlayMode 0 is mission mode: briefing panel BP1 is shown only when the ShowAtStartUp
		// pref, toggled by showAtStartupScript, is 1; otherwise play goes straight to the mission
		// panel.
		if(PlayerPrefs.GetInt("PlayMode")==0)
		{
			if(PlayerPrefs.GetInt("ShowAtStartUp")==1)
			{
				DisplayPanel("BP1");
				Time.timeScale=0.001f;
				
				freeModeSpawner.SetActive(false);
				MissionModeSpawner.SetActive(true);
			}
			else
			{
				// Skipping the briefing still keeps time near zero until StartGameButton sets it
				// to 1.
				DisplayPanel("MP");
				Time.timeScale=0.001f;
				
				freeModeSpawner.SetActive(false);
				MissionModeSpawner.SetActive(true);
				
			}
		
		}
		else
		{
			DisplayPanel("GPP");
				Time.timeScale=1.0f;
				freeModeSpawner.SetActive(true);
				MissionModeSpawner.SetActive(false);
				// Free mode starts at once at full speed, with the free spawner on and the player
				// moved to its start point.
				Player.transform.position=freeModePosition.transform.position;
			
		}
		// Clears results left from the previous run; without this, Update would show an end screen
		// on the first frame.
		PlayerPrefs.SetInt("Win",0);
		PlayerPrefs.SetInt("lose",0);
		
	    gameEnd=false;
		
		// Assigning with = replaces any handler already registered on these buttons.
		UIEventListener.Get(StartGameButton).onClick=MyClick;
		
		UIEventListener.Get(pauseButton).onClick=MyClick;
        UIEventListener.Get(resumeButton).onClick=MyClick;	
		UIEventListener.Get(MainMenuButton).onClick=MyClick;	
		
		UIEventListener.Get(mainmenuButton1).onClick=MyClick;	
		UIEventListener.Get(mainmenuButton2).onClick=MyClick;	
		UIEventListener.Get(restartButton).onClick=MyClick;	
		
		UIEventListener.Get(nextMissionButton).onClick=MyClick;
		UIEventListener.Get(nextButton).onClick=MyClick;		
	
		UIEventListener.Get(restartButton1).onClick=MyClick;	
		UIEventListener.Get(mainMenuButton3).onClick=MyClick;	
		
		UIEventListener.Get(MissionPanel1Skip).onClick=MyClick;
		UIEventListener.Get(MissionPanel1next).onClick=MyClick;
		
		UIEventListener.Get(MissionPanel2Skip).onClick=MyClick;	
		UIEventListener.Get(MissionPanel2next).onClick=MyClick;
		
		UIEventListener.Get(MissionPanel3Ok).onClick=MyClick;
	}
	
	void  MyClick(GameObject other)
	{
		
		// Buttons are matched by name and the first match wins, so every listed button needs a
		// distinct name.
		if(other.gameObject.name == StartGameButton.name)
		{
			PlayerPrefs.SetInt("GameStarted",1);
			DisplayPanel("GPP");
			Time.timeScale=1.0f;
		}	
		else if(other.gameObject.name == pauseButton.name)
		{
			DisplayPanel("PP");
Time.timeScale=0.00f;
		}
		else if(other.gameObject.name == resumeButton.name)
		{
			DisplayPanel("GPP");
			Time.timeScale=1.0f;
		}
		else if(other.gameObject.name == MainMenuButton.name)
		{
			
// timeScale is global and persists across scene loads, so it is reset to 1 here to keep the loaded
// scene from starting paused.
Resources.UnloadUnusedAssets();
             Application.LoadLevel(0);
Time.timeScale=1.0f;
				}
		else if(other.gameObject.name == restartButton.name)
		{
			
  
        Resources.UnloadUnusedAssets();
		// Restart and next mission both reload build index 2.
		Application.LoadLevel(2);
		Time.timeScale=1.0f;
		}
		else if(other.gameObject.name == nextMissionButton.name)
		{
			
         Resources.UnloadUnusedAssets();
	Application.LoadLevel(2);
		Time.timeScale=1.0f;
		}
		else if(other.gameObject.name == nextButton.name)
		{
			
         // Advances the stored level by one before the win panel is shown, so level 3 becomes 4.
         PlayerPrefs.SetInt("PresentLevel",PlayerPrefs.GetInt("PresentLevel")+1);
	DisplayPanel("WP");
Time.timeScale=0.00f;
		}
		else if(other.gameObject.name == MissionPanel1Skip.name)
		{
			
	DisplayPanel("MP");
			Time.timeScale=0.001f;
		}
		
		else if(other.gameObject.name == MissionPanel1next.name)
		{
			
			DisplayPanel("BP2");
			Time.timeScale=0.001f;
		}
		else if(other.gameObject.name == MissionPanel2Skip.name)
		{
			
			DisplayPanel("MP");
			Time.timeScale=0.001f;
		}
		else if(other.gameObject.name == MissionPanel2next.name)
		{
			
		DisplayPanel("BP3");
			Time.timeScale=0.001f;
		} 
		  else if(other.gameObject.name == MissionPanel3Ok.name)
		{
			
		DisplayPanel("MP");
			Time.timeScale=0.001f;
		}
		
	}
	
	
	/// <summary>
	/// Shows the panel named by code s and hides all the others, so an unknown code hides every
	/// panel. The codes GPP, PP, WP and LP also show an interstitial ad.
	/// </summary>
	void DisplayPanel(string s)
	{  
		if(s=="GPP")
		{
			AdsManager.ShowAdmobInterstitial();
			NGUITools.SetActive(gamePlayPanel,true);
		}
		else
		{
			NGUITools.SetActive(gamePlayPanel,false);
		}
		if(s=="PP")
		{
			AdsManager.ShowAdmobInterstitial();
			NGUITools.SetActive(pausePanel,true);
		}
		else
		{
			NGUITools.SetActive(pausePanel,false);
		}
		if(s=="MP")
		{
			NGUITools.SetActive(missionPanel,true);
		}
		else
		{
			NGUITools.SetActive(missionPanel,false);
		}
		if(s=="WP")
		{
			AdsManager.ShowAdmobInterstitial();
			NGUITools.SetActive(WinPanel,true);
		}
		else
		{
			NGUITools.SetActive(WinPanel,false);
		}
		
		if(s=="LP")
		{
			AdsManager.ShowAdmobInterstitial();
			NGUITools.SetActive(losePanel,true);
		}
		else
		{
			NGUITools.SetActive(losePanel,false);
		}
		
		
		if(s=="MSP")
		{
			NGUITools.SetActive(missionStatsPanel,true);
		}
		else
		{
			NGUITools.SetActive(missionStatsPanel,false);
		}
		if(s=="LP1")
		{
			NGUITools.SetActive(losePanelFreeMode,true);
		}
		else
		{
			NGUITools.SetActive(losePanelFreeMode,false);
		}
		
		if(s=="BP1")
		{
			NGUITools.SetActive(briefingPanel1,true);
		}
		else
		{
			NGUITools.SetActive(briefingPanel1,false);
		}
		if(s=="BP2")
		{
			NGUITools.SetActive(briefingPanel2,true);
		}
		else
		{
			NGUITools.SetActive(briefingPanel2,false);
		}
		if(s=="BP3")
		{
			NGUITools.SetActive(briefingPanel3,true);
		}
		else
		{
			NGUITools.SetActive(briefingPanel3,false);
		}
		
	
	}
    void Update () 
	{
		if(!gameEnd)
		{
		  // Checked in this order, so lose 1 takes precedence over Win 1 if both are set by the
		  // same frame; lose 2 comes from free mode.
		  if(PlayerPrefs.GetInt("lose")==1)
			{
				AdsManager.ShowAdmobInterstitial();
				DisplayPanel("LP");
				Time.timeScale=0.0f;	
				gameEnd=true;
			}	
			else if(PlayerPrefs.GetInt("Win")==1)
			{
				AdsManager.ShowAdmobInterstitial();
	DisplayPanel("MSP");
	Time.timeScale=0.0f;	
		gameEnd=true;		
			}
			else if(PlayerPrefs.GetInt("lose")==2)	
			{
				AdsManager.ShowAdmobInterstitial();
				DisplayPanel("LP1");
				Time.timeScale=0.0f;
				gameEnd=true;		
			}
		}
		
	
	}
}
