// The host: plays the Unity player's part. It builds the four scenes (the scene files, in code) and turns a player's typed commands into frames.
using System;
using System.Linq;
using UnityEngine;

public class Program {

	public static void Main(){
		Engine.scenes = Build;
		Engine.Load(0);
		Run(1);
		for (string line; (line = Console.ReadLine()) != null;) {
			var words = line.Split(' ', 2);
			var text = words.Length > 1 ? words[1] : "";
			var frames = 1;
			switch (words[0]) {
				case "click": GUI.clicked = text; break;
				case "type": GUI.typed = text; break;
				case "press": Input.pressed = KeyCode.Space; break;
				case "hold" when float.TryParse(text, out var axis): Input.horizontal = axis; break;
				case "wait" when int.TryParse(text, out frames): break;
				default: Console.WriteLine("commands: click TEXT, type TEXT, press, hold X (-1, 0 or 1), wait N"); continue;
			}
			Run(frames);
		}
	}

	static void Run(int frames){
		for (var i = 0; i < frames; i++) {
			Engine.Frame();
		}
		Console.WriteLine(string.Join(" | ", GUI.drawn.Append(RenderSettings.skybox?.name).Where(s => s != null)));
	}

	public static void Build(int scene){
		if (scene != 2) {
			var screen = new GameObject("Scene " + scene);
			if (scene == 0) {
				screen.AddComponent<Menu>();
			}
			if (scene == 1) {
				screen.AddComponent<NameInput>();
			}
			if (scene == 3) {
				screen.AddComponent<winGenerator>();
			}
			Engine.Add(screen);
			return;
		}
		var cam = Make("Main Camera", null, 0, 0, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<BordersCalculator>();
		var game = Make("GameController", "gamecontroller", 0, 0, 0);
		var controller = game.AddComponent<GameController>();
		controller.mat1 = new Material { name = "skybox 1" };
		controller.mat2 = new Material { name = "skybox 2" };
		controller.mat3 = new Material { name = "skybox 3" };
		var player = Make("Player", "Player", 0, -10, 1);
		player.AddComponent<Collider>();
		player.AddComponent<AudioSource>();
		var ship = player.AddComponent<PlayerController>();
		ship.laser = Prefab<LaserController>("laser", null, l => l.shootingup = true);
		ship.laserSound = new AudioClip { name = "laser" };
		ship.alienExplosion = new AudioClip { name = "explosion" };
		var swarm = Make("Swarm", null, 0, 9, 1);
		swarm.AddComponent<SwarmController>().alien = Prefab<AlienController>("alien", "enemy",
			a => a.alienlaser = Prefab<LaserController>("alienlaser", "alienlaser", l => l.shootingup = false));
		Engine.Add(cam, game, player, swarm);
	}

	static GameObject Make(string name, string tag, float x, float y, float z){
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static Rigidbody Prefab<T>(string name, string tag, Action<T> set) where T : MonoBehaviour, new(){
		var g = Make(name, tag, 0, 0, 0);
		set(g.AddComponent<T>());
		g.AddComponent<Collider>();
		return g.AddComponent<Rigidbody>();
	}
}
