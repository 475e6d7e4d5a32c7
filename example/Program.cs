// The host: it does the part that Unity plays for the built game on an Android device. It
// registers the game's scenes, loads scene 0 and runs frames at 60 a second from the commands typed
// on standard input; what a player would see, hear or send is printed as it happens.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	const string Glyphs = "0123456789+*:@.,s";
	static float[] sheetX = Sheet("px"), sheetY = Sheet("py");

	public static void Main(string[] args)
	{
		string prefs = "game.prefs";
		int width = 1280, height = 800;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--prefs") prefs = args[i + 1];
			if (args[i] == "--screen")
			{
				string[] size = args[i + 1].Split('x');
				width = int.Parse(size[0]);
				height = int.Parse(size[1]);
			}
		}
		Launch(prefs, width, height);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected) Console.WriteLine("> " + line);
			try { Run(line); }
			catch (Exception e) { Console.WriteLine("[error] " + e.Message); }
		}
	}

	public static void Launch(string prefs, int width, int height)
	{
		PlayerPrefs.Load(prefs);
		Screen.width = width;
		Screen.height = height;
		Application.platform = RuntimePlatform.Android;
		Host.sceneLoader = Scenes.Build;
		Host.LoadLevel(0);
		Host.Frame();
	}

	/// <summary>Runs one command; pixel positions count from the top left, as GUI rects do.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		Func<int, float> number = i => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words[0])
		{
			case "tap":
				int finger = Enumerable.Range(0, 10).First(i => !Host.FingerHeld(i));
				Host.Finger(finger, TouchPhase.Began, number(1), Screen.height - number(2));
				Host.Frame();
				Host.Lift(finger);
				Host.Frame();
				break;
			case "down":
			case "move":
				Host.Finger((int)number(1), words[0] == "down" ? TouchPhase.Began : TouchPhase.Moved, number(2), Screen.height - number(3));
				Host.Frame();
				break;
			case "up":
				Host.Lift((int)number(1));
				Host.Frame();
				break;
			case "wait":
				for (int i = (int)Math.Round(number(1) * 60); i > 0; i--) Host.Frame();
				break;
			case "screen":
				Host.Frame();
				PrintScreen();
				break;
			case "hit":
			case "enter":
				Touch(words[0] == "hit", line.Substring(words[0].Length).Trim());
				Host.Frame();
				break;
			default:
				Console.WriteLine("commands: tap X Y, down N X Y, move N X Y, up N, wait S, screen, hit NAME, enter NAME");
				break;
		}
	}

	/// <summary>
	/// The player's objects collide with, or enter the trigger of, the scene object of that name,
	/// touching at the player's wagon.
	/// </summary>
	static void Touch(bool collide, string name)
	{
		GameObject other = GameObject.Find(name) ?? new GameObject(name);
		Collider collider = other.collider ?? other.AddComponent<Collider>();
		GameObject player = LevelCore.INSTANCE.player;
		GameObject wagon = LevelCore.getChildGameObject(player, "Wagon") ?? player;
		object message = collider;
		if (collide)
			message = new Collision { gameObject = other, collider = collider, contacts = new[] { new ContactPoint { point = wagon.transform.position } } };
		foreach (Transform part in player.GetComponentsInChildren(typeof(Transform)))
			if (part) part.gameObject.SendMessage(collide ? "OnCollisionEnter" : "OnTriggerEnter", message);
	}

	/// <summary>
	/// Lists what was drawn in the frame just run, the digits of the label sheet as text, then where the
	/// camera is and what it looks at, and the lights of the renderers.
	/// </summary>
	static void PrintScreen()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		string label = null;
		Rect labelRect = new Rect();
		foreach (var drawing in Host.drawn)
		{
			Rect rect = drawing.rect;
			if (drawing.texCoords != null)
			{
				char glyph = Glyph(drawing.texCoords.Value);
				if (label != null && Math.Abs(rect.y - labelRect.y) < 1 && Math.Abs(rect.x - labelRect.x - labelRect.width) < 1.5f)
				{
					label += glyph;
					labelRect.width = rect.x + rect.width - labelRect.x;
					continue;
				}
				if (label != null) Console.WriteLine("  text \"" + label + "\" " + labelRect);
				label = glyph.ToString();
				labelRect = rect;
				continue;
			}
			if (label != null) Console.WriteLine("  text \"" + label + "\" " + labelRect);
			label = null;
			Console.WriteLine("  " + drawing.texture + " " + rect + (drawing.angle != 0 ? " rotated " + drawing.angle.ToString("0", CultureInfo.InvariantCulture) : ""));
		}
		if (label != null) Console.WriteLine("  text \"" + label + "\" " + labelRect);

		foreach (Camera camera in UnityEngine.Object.FindObjectsOfType(typeof(Camera)))
		{
			string view = "";
			foreach (MonoBehaviour script in camera.GetComponentsInChildren(typeof(MonoBehaviour)))
			{
				FieldInfo field = script.GetType().GetField("target");
				Transform target = field == null ? null : field.GetValue(script) as Transform;
				if (script.enabled && target)
					view = ", view " + script.GetType().Name + " on " + target.name + " at " + target.position;
			}
			Console.WriteLine("camera at " + camera.transform.position + " facing " + camera.transform.forward + view);
		}
		Console.WriteLine("objects: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>()
			.Where(t => t.parent == null).Select(t => t.name + " " + t.position)));
		foreach (Renderer renderer in UnityEngine.Object.FindObjectsOfType(typeof(Renderer)))
			foreach (var value in renderer.material.floats)
				Console.WriteLine(renderer.name + " " + value.Key + " " + value.Value.ToString("0.00", CultureInfo.InvariantCulture));
	}

	/// <summary>The character of the label sheet (HUD_Label's px and py) that the coordinates cut out.</summary>
	static char Glyph(Rect texCoords)
	{
		for (int i = 0; i < sheetX.Length; i++)
			if (Math.Abs(sheetX[i] - texCoords.x * 256) < 0.5f && Math.Abs(sheetY[i] - (1 - texCoords.y - texCoords.height) * 256) < 0.5f)
				return Glyphs[i];
		return '?';
	}

	static float[] Sheet(string field)
	{
		return (float[])typeof(HUD_Label).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new HUD_Label());
	}
}
