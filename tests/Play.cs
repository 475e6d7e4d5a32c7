using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example as its command does, with every static of the game and the engine new, as
/// in a new process, and reads what it prints. The prefs file stays across launches of one test.
/// </summary>
public abstract class Play : IDisposable
{
	// Where the example's layout puts the controls on a 1280x800 screen, from the top left.
	protected const string Start = "tap 640 470", Promo = "tap 170 730", ClosePrompt = "tap 500 480", SignIn = "tap 700 480";
	protected const string Achievements = "tap 1230 48", Leaderboards = "tap 1230 140", Services = "tap 48 48";
	protected const string FirstLevel = "tap 135 234", Home = "tap 74 74", NextPage = "tap 1237 400", PreviousPage = "tap 43 400";
	protected const string Accelerate = "down 0 1144 664", Brake = "down 0 947 664", Gear = "tap 1163 333", CamSwitch = "tap 1206 73", Menu = "tap 86 86";
	protected const string PauseLevels = "tap 545 597", PauseRestart = "tap 733 597";
	protected const string EndMenu = "tap 540 400", EndTryAgain = "tap 640 400", EndNext = "tap 740 400";

	protected readonly string prefs = Path.GetTempFileName();
	StringWriter output;

	protected Play() { Launch(); }

	protected void Launch(int width = 1280, int height = 800)
	{
		foreach (var assembly in new[] { typeof(LevelCore).Assembly, typeof(Host).Assembly, typeof(Program).Assembly })
			foreach (var type in assembly.GetTypes())
			{
				if (type.IsGenericTypeDefinition) continue;
				foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
				// Invoke on a type initializer does not run it again; a call through its pointer does.
				if (type.TypeInitializer != null)
					unsafe { ((delegate*<void>)type.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
			}
		output = new StringWriter();
		Console.SetOut(output);
		Program.Launch(prefs, width, height);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var command in commands) Program.Run(command);
		return output.ToString().Substring(from);
	}

	protected string Printed { get { return output.ToString(); } }

	/// <summary>From the start screen with the sign-in prompt closed into level 1 (level id 0).</summary>
	protected string EnterFirstLevel() { return Run(ClosePrompt, Start, FirstLevel, "wait 2.5"); }

	protected static T Find<T>() where T : UnityEngine.Object { return (T)UnityEngine.Object.FindObjectsOfType(typeof(T))[0]; }

	protected static Transform PlayerCar { get { return LevelCore.getChildGameObject(LevelCore.INSTANCE.player, "PlayerCar").transform; } }

	public void Dispose() { File.Delete(prefs); }
}
