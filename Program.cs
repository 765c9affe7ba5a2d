// The start: the host's part of the engine for this level.
using System;
using System.Linq;
using UnityEngine;

public static class Program {

	public static GameObject granary, portal, clearWindow, gameOverWindow;
	public static GameTimer timer;
	public static PlantFarm farm;

	/// <summary>
	/// Places a tagged object at (x, 0, z) with a Collider, since Physics.Raycast only reports
	/// objects that carry one.
	/// </summary>
	static GameObject Solid(string tag, float x, float z){
		var o = new GameObject(tag){ tag = tag };
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<Collider>();
		return o;
	}

	/// <summary>
	/// Builds the level afresh, also after a level load; all objects exist before Awake is sent,
	/// and all get Awake before any gets Start.
	/// </summary>
	public static void Load(){
		GameObject.scene.Clear();
		Time.time = 0;
		Time.timeScale = 1;
		Application.loadedLevel = null;
		Camera.main = UICamera.currentCamera = new GameObject("camera").AddComponent<Camera>();
		(clearWindow = new GameObject("07_clearWindow")).SetActive(false);
		(gameOverWindow = new GameObject("06_gameOverWindow")).SetActive(false);
		var lifeBar = new GameObject("granaryLifeBar");
		lifeBar.AddComponent<UIPanel>();
		var bar = lifeBar.AddComponent<lifeBar_s>();
		bar.LifeBar_1 = new GameObject("LifeBar_1");
		bar.LifeBar_2 = new GameObject("LifeBar_2");
		bar.LifeBar_3 = new GameObject("LifeBar_3");
		granary = Solid("granary", 0, 10);
		granary.AddComponent<granaryTrigger>().grLife = 3;
		var life = granary.AddComponent<granaryLife>();
		life.granaryLifeBar = lifeBar;
		life.BarScale = 1;
		timer = new GameObject("GameTimer").AddComponent<GameTimer>();
		timer.granary = granary;
		timer.gameForWinTime = 90;
		timer.timeUI = new UILabel();
		farm = new GameObject("PlantFarm").AddComponent<PlantFarm>();
		// The three odd seed slots share one object and the two even slots another; their tags
		// equal those of the two fields made below.
		farm.seed01 = farm.seed03 = farm.seed05 = new GameObject("economySeed"){ tag = "economyPlant" };
		farm.seed02 = farm.seed04 = new GameObject("attackSeed"){ tag = "attackPlant" };
		farm.AttachedPlant = new GameObject("AttachedPlant");
		Solid("economyPlant", -2, 5);
		Solid("attackPlant", 2, 5);
		var choose = (portal = new GameObject("portal")).AddComponent<levelChoose>();
		choose.sceneInBuild_Start = 1;
		choose.sceneInBuild_End = 4;
		Send("Awake");
		Send("Start");
	}

	/// <summary>
	/// Iterates a snapshot because handlers may create objects, which adds to the live list that a
	/// foreach may not change.
	/// </summary>
	static void Send(string message){
		foreach(var o in GameObject.scene.ToArray())
			o.SendMessage(message);
	}

	/// <summary>
	/// A frame is 0.02 s at timeScale 1, so 50 make a second; at timeScale 0 Update still runs but
	/// FixedUpdate and the clock stop, and a click lasts one frame.
	/// </summary>
	public static void Frame(int count = 1){
		for(int i = 0; i < count; i++){
			Send("Update");
			if(Time.timeScale > 0)
				Send("FixedUpdate");
			Input.click = false;
			Time.time += 0.02f * Time.timeScale;
		}
	}

	public static int Planted() => GameObject.scene.Count(o => o.transform.parent != null);

	/// <summary>
	/// Lists the numbers of the active segments, e.g. "1 2" when only LifeBar_3 is off and "" when
	/// all are.
	/// </summary>
	public static string Segments() => string.Join(" ", "123".Where(n => GameObject.Find("LifeBar_" + n).activeSelf));

	public static void Main(){
		Load();
		Console.WriteLine("commands: seed N | click X Y | hit | portal | wait S");
		string line;
		while((line = Console.ReadLine()) != null){
			var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = 1;
			switch(word.FirstOrDefault()){
			case "seed": farm.gameObject.SendMessage("changPlant" + word[1]); break;
			case "click": Input.mousePosition = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0); Input.click = true; break;
			case "hit": granary.SendMessage("OnTriggerEnter", new Collider()); break;
			case "portal": portal.SendMessage("OnTriggerEnter", new Collider()); break;
			// Seconds become frames at 50 a second: wait 0.5 runs 25 frames, and wait 0 still runs
			// one.
			case "wait": frames = Math.Max(1, (int)(float.Parse(word[1]) * 50)); break;
			}
			Frame(frames);
			Console.WriteLine($"time {timer.timeUI.text} | life {granary.GetComponent<granaryTrigger>().grLife} | segments {Segments()} | planted {Planted()} | window {(clearWindow.activeSelf ? "clear" : gameOverWindow.activeSelf ? "game over" : "none")}");
			// LoadLevel only records the level, so the loop reports it and builds the level again.
			if(Application.loadedLevel != null){
				Console.WriteLine($"loaded level {Application.loadedLevel}");
				Load();
			}
		}
	}
}
