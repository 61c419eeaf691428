using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time, each from a fresh start.
public class GameTests
{
	public GameTests()
	{
		Host.Reset();
		AdmobBanner.instance = null;
		AdmobInterstitial.instance = null;
		Constants.PlayerHealth = Constants.playerTotalHealth;
		Constants.isGameOver = false;
		Game.Register();
	}

	static void Play(params string[] lines)
	{
		foreach (string line in lines)
			Game.Command(line);
	}

	static CivilFighterEnemyScript CivilFighter()
	{
		return GameObject.Find("CivilFighter").GetComponent<CivilFighterEnemyScript>();
	}

	[Fact]
	public void LoadingOpensTheMenuAfterTwoSeconds()
	{
		Time.timeScale = 0.3f;
		Play("load Loading", "wait 1.9");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.NotNull(AdmobInterstitial.instance);
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 0.2");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingTwiceMakesNoSecondAdObject()
	{
		Play("load Loading", "wait 2.1", "load Loading", "wait 0.1");
		Assert.Single(Host.Live().FindAll(go => go.name == "AdmobBanner"));
	}

	[Fact]
	public void MenuCameraFacesItsTargetAndOrbitsTenDegreesASecond()
	{
		Play("load MainMenuScene", "wait 1");
		Transform camera = Camera.main.transform;
		Vector3 forward = camera.rotation * new Vector3(0, 0, 1);
		Vector3 toTarget = (Vector3.zero - camera.position).normalized;
		Assert.Equal(10, System.MathF.Atan2(-camera.position.x, -camera.position.z) * 180 / System.MathF.PI, 0);
		Assert.Equal(0, (forward - toTarget).magnitude, 3);
	}

	[Fact]
	public void LevelSelectPlaysMusicAndOpensAnUnlockedLevel()
	{
		Play("pref GameMusic 1", "pref LevelsUnlocked 2", "load SelectLevel", "wait 0.1");
		Assert.True(GameObject.Find("ChangeMission").GetComponent<AudioSource>().isPlaying);
		Play("click 440 360", "wait 0.1");
		Assert.Equal("Level2-1", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectStartsWithOneLevelAndHandlesLockedBackEscapeAndPlay()
	{
		Play("load SelectLevel", "wait 0.1", "click 440 360", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED));
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		Play("escape");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Play("load SelectLevel", "wait 0.1", "click 100 650");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Play("load SelectLevel", "wait 0.1", "click 1180 70");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void TwoHeadShotsKillWithSlowMotionThatEndsAfterOneSecond()
	{
		Play("load Level1", "wait 1.1", "look -4 1.7 20", "fire");
		Assert.Equal(50, CivilFighter().SoldierHealth);
		Assert.True(GameObject.Find("SoundManager").GetComponent<SoundManager>().SniperGunSound.isPlaying);
		Assert.True(GameObject.Find("TowerSoldier").GetComponent<EnemySoldierTowers>().isStartFiring);
		Play("wait 1.1", "fire");
		Assert.True(GameObject.Find("SoundManager").GetComponent<SoundManager>().ReloadSound.isPlaying);
		Assert.True(CivilFighter().animation.IsPlaying("Death"));
		Assert.Equal(0.3f, Time.timeScale);
		Assert.NotNull(GameObject.Find("KillCamera"));
		Assert.Null(GameObject.Find("ZoomView"));
		Play("wait 3.2");
		Assert.Equal(0.3f, Time.timeScale);
		Play("wait 0.2");
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(GameObject.Find("ZoomView"));
		Assert.Null(GameObject.Find("CivilFighter"));
	}

	[Fact]
	public void TheTimerLetsOneShotThroughASecond()
	{
		Play("load Level1", "wait 1.1", "look 4 5.75 30", "fire", "wait 0.9", "fire");
		Assert.Equal(50, GameObject.Find("TowerSoldier").GetComponent<EnemySoldierTowers>().SoldierHealth);
		Play("wait 0.2", "fire");
		Assert.Equal(0, GameObject.Find("TowerSoldier").GetComponent<EnemySoldierTowers>().SoldierHealth);
	}

	[Fact]
	public void ABodyKillRunsOnceWithNoSlowMotionAndStaysFiveSeconds()
	{
		Play("load Level1", "wait 1.1", "look -4 0.75 20", "fire", "wait 1.1", "fire");
		Assert.True(CivilFighter().isDestroyed);
		Assert.Equal(1, Time.timeScale);
		Play("wait 1.1", "look -4 1.7 20", "fire");
		Assert.Equal(1, Time.timeScale);
		Play("wait 3.7");
		Assert.NotNull(GameObject.Find("CivilFighter"));
		Play("wait 0.3");
		Assert.Null(GameObject.Find("CivilFighter"));
	}

	[Fact]
	public void SoldierBulletsShrinkTheHealthBarUntilGameOverHidesIt()
	{
		Play("load Level1", "wait 0.1", "fire", "wait 2.1");
		Assert.Equal(0.8f, GameObject.Find("HealthBar").transform.localScale.x, 3);
		Play("wait 8.5");
		Assert.True(Constants.isGameOver);
		Assert.Null(GameObject.Find("HealthBar"));
	}

	[Fact]
	public void TheHealthBarIsFullWidthAtFullHealth()
	{
		Play("load Level1", "wait 0.1");
		GameObject.Find("HealthBar").transform.localScale = new Vector3(0.5f, 1, 1);
		Play("wait 0.1");
		Assert.Equal(1, GameObject.Find("HealthBar").transform.localScale.x);
	}

	[Fact]
	public void LevelCompleteNextAndHome()
	{
		Play("load LevelComplete", "wait 0.1", "click 840 360", "wait 0.1");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		Play("load LevelComplete", "wait 0.1", "click 440 360", "wait 0.1");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}
}
