using UnityEngine;
using Xunit;

public class GameTests : Session
{
	[Fact]
	public void ShowAtStartupTickFollowsAndFlipsThePref ()
	{
		Run("click playGameButton");
		Assert.True(Shown("checkButtonBackground"));
		Run("click checkButton");
		Assert.Equal(0, PlayerPrefs.GetInt("ShowAtStartUp"));
		Assert.False(Shown("checkButtonBackground"));
		Run("load Game");
		Assert.False(Shown("checkButtonBackground"));
		Run("click checkButton");
		Assert.Equal(1, PlayerPrefs.GetInt("ShowAtStartUp"));
		Assert.True(Shown("checkButtonBackground"));
	}

	[Fact]
	public void MissionWithoutBriefingOpensTheMissionPanelWithLastRoundCleared ()
	{
		PlayerPrefs.SetInt("ShowAtStartUp", 0);
		PlayerPrefs.SetInt("lose", 1);
		PlayerPrefs.SetInt("Win", 1);
		Assert.Contains("ad: banner would show", Run("click playGameButton"));
		Assert.True(Shown("missionPanel"));
		Assert.False(Shown("briefingPanel1"));
		Assert.True(Shown("MissionModeSpawner"));
		Assert.False(Shown("freeModeSpawner"));
		Assert.Equal(0.001f, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("lose") + PlayerPrefs.GetInt("Win"));
	}

	[Fact]
	public void BriefingsLeadToTheMissionPanel ()
	{
		Run("click playGameButton", "click MissionPanel1next");
		Assert.True(Shown("briefingPanel2"));
		Run("click MissionPanel2next");
		Assert.True(Shown("briefingPanel3"));
		Assert.False(Shown("briefingPanel2"));
		Run("click MissionPanel3Ok");
		Assert.True(Shown("missionPanel"));
		foreach (string skip in new[] { "MissionPanel1Skip", "MissionPanel2Skip" })
		{
			Run("load Game", "click " + skip);
			Assert.True(Shown("missionPanel"));
			Assert.False(Shown("briefingPanel1"));
		}
	}

	[Fact]
	public void StartMissionShowsTheGameplayAtFullSpeed ()
	{
		Run("click playGameButton", "click StartGameButton");
		Assert.Equal(1, PlayerPrefs.GetInt("GameStarted"));
		Assert.True(Shown("gamePlayPanel"));
		Assert.Equal(1.0f, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeGoesOn ()
	{
		Assert.Contains("ad: interstitial would show", Run("click playFreeKillZombies", "click pauseButton"));
		Assert.True(Shown("pausePanel"));
		Assert.Equal(0.0f, Time.timeScale);
		Run("click resumeButton");
		Assert.True(Shown("gamePlayPanel"));
		Assert.False(Shown("pausePanel"));
		Assert.Equal(1.0f, Time.timeScale);
	}

	[Fact]
	public void EndButtonsLeaveOrReplayAtFullSpeed ()
	{
		Run("click playFreeKillZombies", "click pauseButton");
		Script<playController>("playController").mainMenuButton3.SendMessage("OnClick");
		Run("frame 0");
		Assert.NotNull(Script<MainMenuController>("MainMenu"));
		Assert.Equal(1.0f, Time.timeScale);
		Run("click playFreeKillZombies");
		foreach (string button in new[] { "restartButton", "nextMissionButton" })
		{
			GameObject old = host.Find("playController");
			Run("click pauseButton", "click " + button);
			Assert.NotSame(old, host.Find("playController"));
			Assert.Equal(1.0f, Time.timeScale);
		}
	}

	[Fact]
	public void NextRaisesTheLevelAndShowsTheWinPanel ()
	{
		Run("click playGameButton", "click nextButton");
		Assert.Equal(2, PlayerPrefs.GetInt("PresentLevel"));
		Assert.True(Shown("WinPanel"));
		Assert.Equal(0.0f, Time.timeScale);
	}

	[Fact]
	public void LossWinsOverWinAndEndsTheRoundOnce ()
	{
		Run("click playFreeKillZombies");
		PlayerPrefs.SetInt("lose", 1);
		PlayerPrefs.SetInt("Win", 1);
		Assert.Contains("ad: interstitial would show", Run("frame 0.1"));
		Assert.True(Shown("losePanel"));
		Assert.False(Shown("missionStatsPanel"));
		Assert.Equal(0.0f, Time.timeScale);
		Time.timeScale = 1.0f;
		Run("frame 0.1");
		Assert.Equal(1.0f, Time.timeScale);
	}

	[Fact]
	public void FreeModeLossShowsItsOwnPanel ()
	{
		Run("click playFreeKillZombies");
		PlayerPrefs.SetInt("lose", 2);
		Run("frame 0.1");
		Assert.True(Shown("losePanelFreeMode"));
		Assert.False(Shown("losePanel"));
	}

	[Fact]
	public void CaughtInMissionFreezesSplashesAndLoses ()
	{
		Run("click playGameButton", "click StartGameButton");
		host.Find("positionPlace").transform.position = new Vector3(1, 2, 3);
		Assert.Contains("created splashOfBlood(Clone) at (1, 2, 3)", Run("touch PlayerHead"));
		Assert.Equal(0.0f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("lose"));
	}

	[Fact]
	public void CaughtInFreeModeKeepsTheBestScore ()
	{
		Run("click playFreeKillZombies", "click btnShoot");
		PlayerPrefs.SetInt("HighestScore", 3);
		Run("touch PlayerLeg");
		Assert.Equal("   15", Script<UILabel>("CurrentScore").text);
		Assert.Equal("   45", Script<UILabel>("HighScore").text);
		Assert.Equal(2, PlayerPrefs.GetInt("lose"));
		PlayerPrefs.SetInt("KilledZombies", 5);
		Run("touch PlayerChest");
		Assert.Equal(5, PlayerPrefs.GetInt("HighestScore"));
		Assert.Equal("75", Script<UILabel>("HighScore").text);
	}

	[Fact]
	public void AnotherTagChangesNothing ()
	{
		Run("click playFreeKillZombies");
		Assert.DoesNotContain("created", Run("touch Wall"));
		Assert.Equal(1.0f, Time.timeScale);
		Assert.Equal(0, PlayerPrefs.GetInt("lose"));
	}

	[Fact]
	public void AimZoomsAndAimsBack ()
	{
		Run("click playFreeKillZombies", "click btnAim");
		Assert.Equal(20.0f, Script<Camera>("Guns").fieldOfView);
		Run("click btnAim");
		Assert.Equal(60.0f, Script<Camera>("Guns").fieldOfView);
	}

	[Fact]
	public void FreeModeShotKillsTheNearerZombieAndScores ()
	{
		Assert.Contains("destroyed zombie1", Run("click playFreeKillZombies", "click btnShoot"));
		Assert.Equal(1, PlayerPrefs.GetInt("KilledZombies"));
		Assert.Equal(0, PlayerPrefs.GetInt("Win"));
		Run("touch PlayerHead");
		Assert.Equal("   15", Script<UILabel>("CurrentScore").text);
	}

	[Fact]
	public void MissionWonByKillingTheLastZombie ()
	{
		Run("click playGameButton", "click StartGameButton", "click btnShoot");
		Assert.Equal(0, PlayerPrefs.GetInt("Win"));
		Assert.Contains("destroyed zombie2", Run("click btnShoot"));
		Assert.Equal(1, PlayerPrefs.GetInt("Win"));
		Run("frame 0.1");
		Assert.True(Shown("missionStatsPanel"));
		Assert.Equal("", Run("click btnShoot"));
		Assert.Equal(2, PlayerPrefs.GetInt("KilledZombies"));
	}

	[Fact]
	public void MissilesFollowEachOtherAndTheLauncherGoesWhenAllAreGone ()
	{
		Run("click playFreeKillZombies", "frame 0.1");
		Assert.True(Shown("misile1"));
		Run("frame 0.5");
		Assert.False(Shown("misile2"));
		Run("frame 0.3", "frame 0.8", "frame 0.8", "frame 0.8");
		Assert.True(Shown("misile5"));
		Assert.DoesNotContain("destroyed missileBlasted", Run("frame 3"));
		for (int i = 1; i <= 5; ++i) Object.Destroy(host.Find("misile" + i));
		Assert.Contains("destroyed missileBlasted", Run("frame 3"));
	}

	[Fact]
	public void ZombieWearsOneOfItsTextures ()
	{
		Run("click playFreeKillZombies");
		randomTextures skin = Script<randomTextures>("zombie1");
		Assert.Contains(host.Find("zombie1").renderer.material.mainTexture, skin.textures);
		Assert.Same(skin.thiszombieColor, host.Find("zombie1").renderer.material.mainTexture);
	}
}
