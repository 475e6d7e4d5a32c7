/*
 * Checks play inside level 1: the engine sounds and HUD on entry, driving with pedals, wheel and
 * gearbox, cycling the camera views and pausing. Each test enters through the start screen and
 * menu, sends touch commands, then reads the log, the "screen" dump and the player's transform or
 * rigidbody.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelStartsTheEngineAndShowsTheHudWithTheClockAtZero()
	{
		string start = Run(ClosePrompt, Start, FirstLevel, "wait 1");
		Assert.Contains("[sound] engine_start plays", start);
		Assert.DoesNotContain("engine_idle", start);
		// The idle loop is absent in the first second after the level's tap and starts within the
		// next 1.1 s.
		Assert.Contains("[sound] engine_idle plays (loop)", Run("wait 1.1"));
		string screen = Run("wait 2", "screen");
		foreach (var texture in new[] { "wheelTexture", "pedalTexture (1059", "pedalTexture (862", "forwardTexture", "camTexture", "menu", "text \"00:00.00\"" })
			Assert.Contains(texture, screen);
		Assert.Equal(0, LevelClock.GetTime());
	}

	[Fact]
	public void PedalsWheelAndGearboxDriveTheTractor()
	{
		EnterFirstLevel();
		Run(Accelerate, "wait 1");
		Assert.InRange(PlayerCar.position.z, 1.5f, 2.5f);
		Assert.Contains("text \"00:01", Run("screen"));

		// Finger 1 drags around the wheel's center, which lies near 145 664 for the drawn
		// rectangle, while finger 0 keeps accelerating; the tractor turns 2 to 90 degrees, and
		// lifting finger 1 lets the wheel come back.
		Run("down 1 200 600", "move 1 230 664", "move 1 200 730", "wait 0.5");
		Assert.Contains("wheelTexture (60, 579, 171, 171) rotated", Run("screen"));
		Assert.InRange(PlayerCar.eulerAngles.y, 2, 90);
		Run("up 1", "wait 1");
		Assert.DoesNotContain("rotated", Run("screen"));

		// Finger 0 moves from accelerator to brake and the car stops; the first renderer's _Blend
		// is near 1 while braking and near 0 once lifted.
		Run("up 0", Brake, "wait 1");
		Assert.Equal(Vector3.zero, PlayerCar.rigidbody.velocity);
		Assert.InRange(Find<Renderer>().material.floats["_Blend"], 0.9f, 1.05f);
		Run("up 0", "wait 1");
		Assert.InRange(Find<Renderer>().material.floats["_Blend"], -0.05f, 0.05f);

		Vector3 stopped = PlayerCar.position;
		// The gear switch shows the reverse icon, so the same accelerator then moves the car over
		// 1 unit backwards.
		Assert.Contains("[sound] gear plays", Run(Gear));
		Assert.Contains("reverseTexture", Run("screen"));
		Run(Accelerate, "wait 1");
		Assert.True(Vector3.Dot(PlayerCar.position - stopped, PlayerCar.forward) < -1);
	}

	[Fact]
	public void CameraSwitchStepsThroughTheViewsAndTheNextLevelKeepsIt()
	{
		EnterFirstLevel();
		Assert.Contains("view SmoothFollow on PlayerCar", Run("screen"));
		Assert.Contains("view ZoomCam on PlayerCar", Run(CamSwitch, "screen"));
		Assert.Contains("facing (0.0, -1.0, 0.0), view TopCamera on PlayerCar", Run(CamSwitch, "screen"));
		Run(Menu, PauseRestart, "wait 0.1");
		// Restarting keeps the top view, and the next switch wraps back to SmoothFollow.
		Assert.Contains("view TopCamera on PlayerCar", Run("screen"));
		Assert.Contains("view SmoothFollow on PlayerCar", Run(CamSwitch, "screen"));
	}

	[Fact]
	public void PauseStopsEverythingAndResumesAtTheSameSpeed()
	{
		EnterFirstLevel();
		Run(Accelerate, "wait 1");
		Vector3 velocity = PlayerCar.rigidbody.velocity;
		Find<Cargo>().rigidbody.velocity = new Vector3(0, 0, 3);
		// While paused the car and clock stay frozen; on resume the player keeps its speed to
		// within 0.2, and the cargo's set speed of 3 comes back exactly.
		string pause = Run("up 0", Menu);
		Assert.Contains("[ads] banner shown", pause);
		Assert.Contains("[sound] engine_idle pauses", pause);
		float time = LevelClock.GetTime();
		Vector3 position = PlayerCar.position;
		string screen = Run("wait 1", "screen");
		Assert.Contains("captionPauseTexture", screen);
		Assert.DoesNotContain("pedalTexture", screen);
		Assert.Equal(position, PlayerCar.position);
		Assert.Equal(time, LevelClock.GetTime());

		string resume = Run(Menu);
		Assert.Contains("[ads] banner hidden", resume);
		Assert.Contains("[sound] engine_idle resumes", resume);
		Assert.DoesNotContain("captionPauseTexture", Run("screen"));
		Assert.InRange(PlayerCar.rigidbody.velocity.z, velocity.z - 0.2f, velocity.z);
		Assert.Equal(3, Find<Cargo>().rigidbody.velocity.z);
		Assert.True(LevelClock.GetTime() > time);

		Run(Menu);
		Assert.Contains("[scene] 2 loaded", Run(PauseRestart));
		Run(Menu);
		// Leaving for the menu from pause shows a full-screen ad first.
		Assert.Contains("[ads] full-screen ad\n[scene] 1 loaded", Run(PauseLevels));
	}

	[Fact]
	public void PausingBeforeTheFirstMoveKeepsTheClockStopped()
	{
		EnterFirstLevel();
		Run(Menu, "wait 0.5", Menu, "wait 1");
		Assert.Equal(0, LevelClock.GetTime());
	}
}
