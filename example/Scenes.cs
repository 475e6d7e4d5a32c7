// The scenes of the game's build, made of the game's own components with their inspector fields
// set: 0 the start screen, 1 the level menu, 2 to 37 the levels 0 to 35. Art and level layouts are
// not in the project: each texture field gets a blank texture named after it, and every level is
// the same plain layout.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	static Dictionary<string, int[]> sizes = new Dictionary<string, int[]>
	{
		{ "leftArrowTexture", new[] { 60, 120 } },
		{ "rightArrowTexture", new[] { 60, 120 } },
		{ "promoTexture", new[] { 300, 100 } },
	};

	public static void Build(int scene)
	{
		if (scene == 0)
		{
			var start = Add<HUD_StartScreen>(new GameObject("StartScreen"));
			start.corePrefab = Host.Asset(Core);
			start.depth = 1;
		}
		else if (scene == 1)
			Add<HUD_LevelMenu>(new GameObject("LevelMenu"));
		else
			Level();
	}

	/// <summary>Adds the component and gives each of its empty texture fields a blank texture.</summary>
	static T Add<T>(GameObject go) where T : Component
	{
		T component = go.AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (field.FieldType == typeof(Texture2D) && field.GetValue(component) == null)
				field.SetValue(component, Blank(field.Name));
		return component;
	}

	static Texture2D Blank(string name)
	{
		int[] size;
		if (!sizes.TryGetValue(name, out size)) size = new[] { 256, 256 };
		return new Texture2D(size[0], size[1]) { name = name };
	}

	static GameObject Core()
	{
		var core = new GameObject("GameCore");
		core.AddComponent<GameCore>();
		core.AddComponent<SoundClass>();
		return core;
	}

	/// <summary>
	/// The player starts at the StartPoint facing the MetaPoint 30 units ahead, with a ghost
	/// tractor half way. The menu button and the screens over the HUD take taps first.
	/// </summary>
	static void Level()
	{
		var hud = new GameObject("HUD");
		Add<HUD_SteerWheel>(hud);
		Add<HUD_Accelerate>(hud);
		Add<HUD_Brake>(hud).rightMargin = 371;
		Add<HUD_Gearbox>(hud);
		var camSwitch = Add<HUD_CamSwitch>(hud);
		Add<HUD_Clock>(hud);
		var menu = Add<HUD_SettingsMenu>(hud);
		menu.visible = true;
		menu.depth = -1;
		Add<HUD_Pause>(hud).depth = -2;
		var endLevel = Add<HUD_EndLevel>(hud);
		endLevel.threeStarsTime = 6;
		endLevel.twoStarsTime = 10;
		var failed = Add<HUD_Failed>(hud);
		failed.captionPauseTexture = Blank("captionFailedTexture");
		failed.depth = -2;

		var player = Player();
		Transform car = LevelCore.getChildGameObject(player, "PlayerCar").transform;
		var cameraObject = new GameObject("Main Camera");
		cameraObject.transform.position = new Vector3(10, 5, -10);
		var camera = cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<SmoothFollow>().target = car;
		cameraObject.AddComponent<ZoomCam>().target = car;
		cameraObject.AddComponent<TopCamera>().target = car;
		camSwitch.camera = camera;

		var start = new GameObject("StartPoint");
		start.transform.position = new Vector3(10, 0, 0);
		start.AddComponent<StartPoint>().car = player;
		var meta = new GameObject("MetaPoint");
		meta.transform.position = new Vector3(10, 0, 30);
		meta.AddComponent<MetaPoint>().car = car.gameObject;
		var ghost = new GameObject("GhostTractor+Wagon");
		ghost.transform.position = new Vector3(10, 0, 15);
		ghost.AddComponent<Collider>().isTrigger = true;
		new GameObject("Floor").AddComponent<Collider>();

		var level = new GameObject("LevelCore").AddComponent<LevelCore>();
		level.HUD = hud;
		level.player = player;
		level.playerPrefab = Host.Asset(Player);
		level.camera = camera;
		level.metaObject = meta;
	}

	/// <summary>The tractor with its wagon and the wagon's load, which travel with it.</summary>
	static GameObject Player()
	{
		var player = new GameObject("Tractor+Wagon");
		var car = Part("PlayerCar", player, new Vector3(0, 0.5f, 0));
		car.AddComponent<Car>();
		car.AddComponent<TractorLights>();
		car.AddComponent<Renderer>();
		var wagon = Part("Wagon", car, new Vector3(0, 0, -4));
		wagon.AddComponent<Wagon>();
		Part("Barrel", wagon, new Vector3(0, 1, 0)).AddComponent<Cargo>();
		return player;
	}

	static GameObject Part(string name, GameObject parent, Vector3 localPosition)
	{
		var part = new GameObject(name);
		part.transform.parent = parent.transform;
		part.transform.localPosition = localPosition;
		part.AddComponent<Rigidbody>();
		return part;
	}
}
