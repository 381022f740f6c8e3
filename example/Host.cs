// The start: does the engine's part for the scripts (loads scenes, runs frames, delivers clicks and
// trigger contacts) and nothing more. The scenes are built in code from the real classes.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Host
{
	/// <summary>
	/// A new run: no prefs, normal time, and the Menu scene.
	/// </summary>
	public Host ()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1.0f;
		Load("Menu");
	}

	public static void Main ()
	{
		Host host = new Host();
		for (string line; (line = Console.ReadLine()) != null; ) host.Run(line);
	}

	/// <summary>
	/// Runs one command, then loads the level a script asked for, as Unity does at the end of the frame.
	/// </summary>
	public void Run (string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = (words.Length > 1) ? words[1].Trim() : "";
		try
		{
			if (words[0] == "load") Load(arg);
			else if (words[0] == "click") Find(arg).SendMessage("OnClick");
			else if (words[0] == "frame") Frame(float.Parse(arg, CultureInfo.InvariantCulture));
			else if (words[0] == "touch") Touch(arg);
			else if (words[0] == "pref") Console.WriteLine(arg + " = " + PlayerPrefs.GetInt(arg));
			else Console.WriteLine("unknown command: " + line);
		}
		catch (Exception e)
		{
			Console.WriteLine((e.InnerException ?? e).Message);
		}
		string level = Application.levelAsked;
		Application.levelAsked = null;
		// Level 0 is the Menu; "LoadingScene" and level 2 lead to the Game.
		if (level != null) Load((level == "0") ? "Menu" : "Game");
	}

	public GameObject Find (string name)
	{
		GameObject go = GameObject.scene.Find(o => o.name == name);
		if (go == null) throw new ArgumentException("no object named " + name);
		return go;
	}

	void Load (string scene)
	{
		Action build = (scene == "Menu") ? Menu : (scene == "Game") ? Game : (scene == "Inventory") ? Inventory : null;
		if (build == null) throw new ArgumentException("no scene named " + scene);
		foreach (GameObject go in GameObject.scene.ToArray()) go.Remove();
		Console.WriteLine("scene " + scene);
		build();
		foreach (GameObject go in GameObject.scene.ToArray()) if (go) go.SendMessage("Start");
	}

	void Frame (float seconds)
	{
		Time.deltaTime = seconds * Time.timeScale;
		foreach (GameObject go in GameObject.scene.ToArray()) if (go && go.activeSelf) go.SendMessage("Update");
	}

	/// <summary>
	/// A player part of that tag enters the first live zombie's trigger.
	/// </summary>
	void Touch (string tag)
	{
		GameObject[] zombies = GameObject.FindGameObjectsWithTag("Zombie");
		if (zombies.Length == 0) throw new ArgumentException("no zombie left");
		GameObject part = new GameObject(tag);
		part.tag = tag;
		zombies[0].SendMessage("OnTriggerEnter", part.AddComponent<Collider>());
	}

	/// <summary>
	/// Puts the script on the object and gives each public object field an object named after the
	/// field, as the editor's inspector would.
	/// </summary>
	static T Add<T> (GameObject go) where T : Component, new()
	{
		T script = go.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			Type type = field.FieldType;
			if (type != typeof(GameObject) && !type.IsSubclassOf(typeof(Component))) continue;
			object value = new GameObject(field.Name);
			if (type == typeof(Transform)) value = ((GameObject)value).transform;
			else if (type != typeof(GameObject)) value = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(value, null);
			field.SetValue(script, value);
		}
		return script;
	}

	static void Menu ()
	{
		MainMenuController menu = Add<MainMenuController>(new GameObject("MainMenu"));
		menu.creditsScreenPanel.SetActive(false);
		menu.audiolisten.name = "Main Camera";
		Add<resumrTime>(new GameObject("resumrTime"));
	}

	static void Game ()
	{
		playController play = Add<playController>(new GameObject("playController"));
		// playController tells its buttons apart by name.
		play.mainmenuButton1.name = play.mainmenuButton2.name = play.mainMenuButton3.name = play.MainMenuButton.name;
		play.restartButton1.name = play.restartButton.name;
		GameObject guns = Add<gpgui>(new GameObject("gpgui")).Guns;
		guns.AddComponent<Camera>();
		guns.AddComponent<Gun>();
		Add<showAtStartupScript>(new GameObject("showAtStartupScript"));
		missileBlasted launcher = Add<missileBlasted>(new GameObject("missileBlasted"));
		foreach (FieldInfo missile in typeof(missileBlasted).GetFields()) ((GameObject)missile.GetValue(launcher)).SetActive(false);
		gameOverByZombies first = null;
		for (int i = 1; i <= 2; ++i)
		{
			GameObject zombie = new GameObject("zombie" + i);
			zombie.tag = "Zombie";
			zombie.transform.position = new Vector3(0, 0, 5 * i);
			zombie.AddComponent<Collider>();
			zombie.AddComponent<Renderer>();
			gameOverByZombies caught = Add<gameOverByZombies>(zombie);
			caught.splashOfBlood.SetActive(false);
			first = first ?? caught;
			caught.HighScore = first.HighScore;
			caught.CurrentScore = first.CurrentScore;
			randomTextures skin = Add<randomTextures>(zombie);
			skin.zombieForTexture = zombie;
			skin.textures = new Texture2D[21];
			for (int t = 0; t < 21; ++t) skin.textures[t] = new Texture2D { name = "zombieSkin" + t };
		}
	}

	static void Inventory ()
	{
		InvDatabase db = new GameObject("InvDatabase").AddComponent<InvDatabase>();
		db.items.Add(new InvBaseItem { id16 = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 10 });
		db.items.Add(new InvBaseItem { id16 = 2, name = "Helmet", slot = InvBaseItem.Slot.Head, minItemLevel = 5, maxItemLevel = 15 });
		db.items.Add(new InvBaseItem { id16 = 3, name = "Armor", slot = InvBaseItem.Slot.Body, minItemLevel = 20, maxItemLevel = 30 });
		GameObject character = new GameObject("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		// Item 99 is in no database.
		character.AddComponent<EquipItems>().itemIDs = new int[] { 1, 2, 99 };
		new GameObject("RandomItemButton").AddComponent<EquipRandomItem>().equipment = equipment;
		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Head, InvBaseItem.Slot.Body })
		{
			UIEquipmentSlot ui = new GameObject(slot + "Slot").AddComponent<UIEquipmentSlot>();
			ui.equipment = equipment;
			ui.slot = slot;
			ui.label = new GameObject(slot + "Label").AddComponent<UILabel>();
		}
	}
}
