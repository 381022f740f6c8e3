using UnityEngine;
using Xunit;

public class MenuTests : Session
{
	[Fact]
	public void FirstRunSeedsThePrefsAndLaterStartsKeepThem ()
	{
		Assert.Equal(new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt("ShowAtStartUp"), PlayerPrefs.GetInt("PresentLevel"), PlayerPrefs.GetInt("SoundOn") });
		PlayerPrefs.SetInt("PresentLevel", 3);
		PlayerPrefs.SetInt("SoundOn", 0);
		Run("load Menu");
		Assert.Equal(3, PlayerPrefs.GetInt("PresentLevel"));
		// The menu opens with the button and the listener that match SoundOn.
		Assert.True(Shown("soundOffButton"));
		Assert.False(Shown("soundOnButton"));
		Assert.False(Script<AudioListener>("Main Camera").enabled);
	}

	[Fact]
	public void SoundButtonsSwitchThePrefTheListenerAndEachOther ()
	{
		Run("click soundOnButton");
		Assert.Equal(0, PlayerPrefs.GetInt("SoundOn"));
		Assert.False(Script<AudioListener>("Main Camera").enabled);
		Assert.True(Shown("soundOffButton"));
		Assert.False(Shown("soundOnButton"));
		Run("click soundOffButton");
		Assert.Equal(1, PlayerPrefs.GetInt("SoundOn"));
		Assert.True(Script<AudioListener>("Main Camera").enabled);
		Assert.True(Shown("soundOnButton"));
	}

	[Fact]
	public void StoryPlayLoadsTheGameInMissionMode ()
	{
		Assert.Contains("level LoadingScene asked for", Run("click playGameButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayMode"));
		Assert.True(Shown("briefingPanel1"));
	}

	[Fact]
	public void FreePlayLoadsTheGameInFreeMode ()
	{
		Run("click playFreeKillZombies");
		Assert.Equal(1, PlayerPrefs.GetInt("PlayMode"));
		Assert.True(Shown("gamePlayPanel"));
		Assert.True(Shown("freeModeSpawner"));
		Assert.False(Shown("MissionModeSpawner"));
		Assert.Equal(1.0f, Time.timeScale);
		Assert.Equal(host.Find("freeModePosition").transform.position, host.Find("Player").transform.position);
	}

	[Fact]
	public void CreditsOpenAndGoBack ()
	{
		Run("click creditsScreenButton");
		Assert.True(Shown("creditsScreenPanel"));
		Assert.False(Shown("mainMenuPanel"));
		Run("click BackToMainMenuFromCreditsButton");
		Assert.False(Shown("creditsScreenPanel"));
		Assert.True(Shown("mainMenuPanel"));
	}

	[Fact]
	public void LikeButtonsOpenTheirPages ()
	{
		Assert.Contains("open https://www.facebook.com", Run("click faceBookLikeButton"));
		Assert.Contains("open https://play.google.com/store", Run("click playStoreLikeButton"));
	}

	[Fact]
	public void TimeComesBackOnlyAfterTwoSeconds ()
	{
		Run("frame 1.5");
		Time.timeScale = 0.5f;
		Run("frame 1");
		Assert.Equal(0.5f, Time.timeScale);
		Run("frame 1");
		Assert.Equal(1.0f, Time.timeScale);
	}
}
