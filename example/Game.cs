using System;
using UnityEngine;

/// <summary>
/// Does the host's part: builds each scene the game loads, starts in Loading, runs frames and
/// takes typed commands.
/// </summary>
public static class Game
{
	const float Frame = 1 / 30f;

	public static void Main()
	{
		Register();
		Command("load Loading");
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Register()
	{
		Host.Scene("Loading", Loading);
		Host.Scene("MainMenuScene", MainMenu);
		Host.Scene("SelectLevel", SelectLevel);
		Host.Scene("LevelComplete", LevelComplete);
		foreach (string name in new[] { "Level1", "Level2-1", "Level3-1", "Level4-1", "Level5-2", "Level2", "Level3", "Level4", "Level5" })
			Host.Scene(name, Level);
	}

	public static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = w.Length == 0 ? "" : w[0] + " " + w.Length;
		try
		{
			if (command == "wait 2")
				for (int i = 0; i < Math.Round(float.Parse(w[1]) / Frame); i++)
					Host.Step(Frame);
			else if (command == "click 3")
			{
				Host.Click(float.Parse(w[1]), float.Parse(w[2]));
				Host.Step(Frame);
			}
			else if (command == "escape 1")
			{
				Host.Press(KeyCode.Escape);
				Host.Step(Frame);
			}
			else if (command == "look 4")
				Camera.main.transform.LookAt(new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3])));
			else if (command == "fire 1")
				GameObject.Find("Sniper").GetComponent<GunFireScriptSniper>().Fire();
			else if (command == "pref 3")
				PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
			else if (command == "load 2")
			{
				Application.LoadLevel(w[1]);
				Host.Step(Frame);
			}
			else if (command == "show 1")
			{
				Console.WriteLine("timeScale " + Time.timeScale);
				foreach (GameObject go in Host.Live())
					Console.WriteLine(go.name + " " + go.tag + " " + go.transform.position + " " + go.transform.localScale);
			}
			else
				Console.WriteLine("usage: wait S | click X Y | escape | look X Y Z | fire | pref KEY N | load NAME | show");
		}
		catch (Exception e)
		{
			Console.WriteLine(e.Message);
		}
	}

	static void Loading()
	{
		Loading_ loading = new GameObject("Loading").AddComponent<Loading_>();
		loading.AdmobBanner_ = Prefab<AdmobBanner>("AdmobBanner");
		loading.AdmobInterstitial_ = Prefab<AdmobInterstitial>("AdmobInterstitial");
	}

	static void MainMenu()
	{
		GameObject camera = Make("MenuCamera", "MainCamera", new Vector3(0, 5, -20), null);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraRotationScript>().target = new GameObject("MenuTarget").transform;
	}

	static void SelectLevel()
	{
		Camera hud = new GameObject("HUDCamera").AddComponent<Camera>();
		ChangeMissionScript select = new GameObject("ChangeMission").AddComponent<ChangeMissionScript>();
		select.gameObject.AddComponent<AudioSource>();
		select.HUDCamera = hud;
		select.levels = new GameObject("levels");
		for (int i = 1; i <= 5; i++)
		{
			GameObject level = Button(hud, "Level" + i, 40 + 200 * i, 360, select.levels);
			Make("Lock", "Untagged", level.transform.position, level);
		}
		select.LoadingView = new GameObject("LoadingView");
		select.LoadingView.SetActive(false);
		GameObject load = new GameObject("Load");
		load.AddComponent<Renderer>();
		select.Load = load.AddComponent<TextMesh>();
		Button(hud, "BackToMainMenu", 100, 650, null).AddComponent<BoxCollider>();
		Button(hud, "PlayIcon", 1180, 70, null).AddComponent<BoxCollider>();
	}

	static void Level()
	{
		Make("MainCamera", "MainCamera", new Vector3(0, 1.5f, 0), null).AddComponent<Camera>();
		GameObject sniper = new GameObject("Sniper");
		sniper.AddComponent<Animation>();
		GunFireScriptSniper gun = sniper.AddComponent<GunFireScriptSniper>();
		gun.Anim = new GunFireScriptSniper.SniperGunAnimations { Bolt = Clip("Bolt"), Idle = Clip("Idle"), Shoot = Clip("Shoot") };
		gun.prefab_timer = Prefab<Timer>("Timer");
		gun.BloodSplatter = Host.Prefab(new GameObject("BloodSplatter"));
		gun.HolesPrefab = Host.Prefab(new GameObject("Hole"));
		gun.HolesPrefab1 = Host.Prefab(new GameObject("Hole1"));
		gun.ZoomView = new GameObject("ZoomView");
		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.SniperGunSound = sound.gameObject.AddComponent<AudioSource>();
		sound.ReloadSound = sound.gameObject.AddComponent<AudioSource>();
		new GameObject("GameController").AddComponent<GameController>();
		GameObject bar = new GameObject("HealthBar");
		bar.AddComponent<Renderer>();
		bar.AddComponent<HealthBarManager>();
		Enemy<CivilFighterEnemyScript>("CivilFighter", "EnemySoldier1", "EnemySoldierHead", "EnemySoldierBody", new Vector3(-4, 0, 20));
		Enemy<EnemySoldierTowers>("TowerSoldier", "EnemySoldier", "EnemySoldierTowersHead", "EnemySoldierTowers", new Vector3(4, 5, 30));
		Box(Make("Wall", "Untagged", new Vector3(0, 0, 50), null), new Vector3(200, 200, 1));
	}

	static void LevelComplete()
	{
		Camera hud = new GameObject("HUDCamera").AddComponent<Camera>();
		new GameObject("LevelComplete").AddComponent<LevelCompleteLayerScript>().HUDCamera = hud;
		Button(hud, "NextButton", 840, 360, null).AddComponent<BoxCollider>();
		Button(hud, "HomeButton", 440, 360, null).AddComponent<BoxCollider>();
		new GameObject("GameController").AddComponent<GameController>();
	}

	// An enemy standing at its position: head and body colliders, three hidden kill cameras.
	static void Enemy<T>(string name, string tag, string headTag, string bodyTag, Vector3 position) where T : CivilFighterEnemyScript, new()
	{
		GameObject enemy = Make(name, tag, position, null);
		enemy.AddComponent<Animation>();
		T soldier = enemy.AddComponent<T>();
		soldier.Death = Clip("Death");
		Box(Make(name + "Head", headTag, position + new Vector3(0, 1.7f, 0), enemy), new Vector3(0.4f, 0.4f, 0.4f));
		Box(Make(name + "Body", bodyTag, position + new Vector3(0, 0.75f, 0), enemy), new Vector3(0.8f, 1.5f, 0.5f));
		soldier.CivilFighterCamera = KillCamera(enemy);
		soldier.CivilFighterCamera1 = KillCamera(enemy);
		soldier.CivilFighterCamera2 = KillCamera(enemy);
	}

	static Camera KillCamera(GameObject enemy)
	{
		GameObject camera = Make("KillCamera", "Untagged", enemy.transform.position + new Vector3(0, 2, -3), enemy);
		camera.SetActive(false);
		return camera.AddComponent<Camera>();
	}

	// A button 10 units in front of the HUD camera, under the given screen point.
	static GameObject Button(Camera hud, string tag, float x, float y, GameObject parent)
	{
		Ray ray = hud.ScreenPointToRay(new Vector3(x, y, 0));
		GameObject button = Make(tag, tag, ray.origin + ray.direction * 10, parent);
		button.transform.localScale = new Vector3(2, 2, 0.2f);
		return button;
	}

	static GameObject Make(string name, string tag, Vector3 position, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = position;
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static void Box(GameObject go, Vector3 size)
	{
		go.transform.localScale = size;
		go.AddComponent<BoxCollider>();
	}

	static GameObject Prefab<T>(string name) where T : Component, new()
	{
		GameObject prefab = Host.Prefab(new GameObject(name));
		prefab.AddComponent<T>();
		return prefab;
	}

	static AnimationClip Clip(string name)
	{
		return new AnimationClip { name = name };
	}
}
