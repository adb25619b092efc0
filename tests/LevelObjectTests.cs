using UnityEngine;
using Xunit;

public class LevelObjectTests
{
	static RunnerController RunTo(RunnerController runner, float x)
	{
		Play.Until(() => runner.transform.position.x > x);
		return runner;
	}

	// Mission 3: spring, ladder, pipe, belt, wind and wall-walk area act on the runner as it passes; a tap bounces it off a slider wall.
	[Fact]
	public void MovementAreasCarryTheRunner()
	{
		RunnerController runner = Play.Running("runner3");
		Play.Until(() => runner.rigidbody.velocity.y > 0f);
		Assert.Equal(30f, runner.rigidbody.velocity.y);
		RunTo(runner, 18f);
		Assert.Equal(13.5f - 1.7f, runner.transform.position.y, 3);
		Assert.False(runner.rigidbody.useGravity);
		Assert.Equal(new Vector3(10f, 0f, 0f), runner.rigidbody.velocity);
		Play.Until(() => RunnerController.isOnSlidingCounter > 0);
		Assert.Equal(32f, runner.transform.position.x, 3);
		RunTo(runner, 35f);
		Assert.Equal(14f, runner.rigidbody.velocity.x);
		RunTo(runner, 37f);
		Assert.True(runner.isFloatingTime > Time.time);
		RunTo(runner, 42f);
		Assert.True(runner.isWallWalkingTime > Time.time);

		Play.At(38f, 3f);
		Play.Frames(10);
		Assert.True(runner.transform.position.y > 3.1f);

		GameObject wall = Play.Block(34.5f, 5f, 1f, 10f);
		Play.At(32.5f, 12f);
		Play.Until(() => RunnerController.isOnSlidingCounter > 0);
		Play.Frames(3);
		Assert.InRange(runner.rigidbody.velocity.y, -10.7f, -10f);

		wall.tag = "Slider";
		Input.SetMouseButton(true);
		Play.Until(() => runner.direction == RunnerController.Directions.Left);
		Assert.Equal(-15f, runner.rigidbody.velocity.x);
		Input.SetMouseButton(false);
	}

	// Mission 5: jumping into the grip grabs it and holds the runner above it at the worked-out radius; a swipe lets go along the swipe at 17 x 1.25.
	[Fact]
	public void TheGripHoldsTheRunnerUntilASwipe()
	{
		RunnerController runner = RunTo(Play.Running("runner5"), 11f);
		Play.Do("swipe up");
		Play.Until(() => runner.isRotating);
		Assert.Equal(Play.Find("Grip"), runner.rotatorObject);
		Play.Frames(60);
		Assert.Equal(18f, runner.transform.position.x, 1);
		Assert.InRange(runner.transform.position.y, 6.3f, 6.45f);
		Play.Do("swipe right");
		Assert.False(runner.isRotating);
		Assert.Equal(17f * 1.25f, runner.rigidbody.velocity.x, 3);
	}

	// Mission 4: door button and door, weak door, drop block, crumbling block and electric ball.
	[Fact]
	public void DoorsAndBlocksGiveWay()
	{
		RunnerController runner = Play.Running("runner4");
		Transform ball = Play.Find("Spark").transform;
		Assert.InRange(ball.position.x, 41.7f, 41.8f);
		RunTo(runner, 9f);
		Assert.False(Play.Find("Door leaf").collider.enabled);
		Rigidbody drop = Play.Find("Drop block").rigidbody;
		RunTo(runner, 21f);
		Assert.Null(Play.Find("Weak door"));
		Assert.Equal(2, System.Array.FindAll((Rigidbody[])Object.FindObjectsOfType(typeof(Rigidbody)), b => b.name == "Door part(Clone)").Length);
		Assert.True(drop.isKinematic);
		RunTo(runner, 27f);
		Assert.False(drop.isKinematic);
		GameObject crumble = Play.Find("Falling block");
		Play.Until(() => drop.isKinematic);
		Assert.InRange(drop.transform.position.y, 1f, 2f);
		RunTo(runner, 32f);
		Assert.True(crumble.rigidbody.useGravity);
		Assert.True(crumble.transform.position.y < -0.3f);
		Play.Until(() => ball.position.x == 42f);
		Assert.InRange(Time.time, 5f, 5.2f);
		Play.Frames(80);
		Assert.True(crumble == null);
	}

	// The steam vent kills only in its deadly phase, spikes kill, mines home in and blow the runner up.
	[Fact]
	public void HazardsKillTheRunner()
	{
		RunnerController runner = Play.Running("runner4");
		Collider vent = Play.Find("Steam vent").collider;
		Play.Until(() => Play.At(36f, 1f) && vent.enabled);
		Assert.False(runner.isDead);
		Play.At(36f, 1f);
		Play.Frames(2);
		Assert.True(runner.isDead);
		Assert.Equal(1, GameController.gameState);

		runner = Play.Running("runner4");
		Play.At(48f, 8f);
		Play.Frames(1);
		Assert.True(runner.isDead);
		Assert.Contains("sound: zap", Play.Output);

		runner = RunTo(Play.Running("runner5"), 25f);
		Vector3 homing = Play.Find("Homing mine").transform.position;
		Assert.True(homing.x < 30f && homing.y < 6f);
		Play.Until(() => runner.isDead);
		Assert.Null(Play.Find("Mine"));
		Assert.Contains("sound: explosion", Play.Output);
	}

	// Mission 2: the tutorial freezes the run until a tap and not again after a restart; the kill floor ends a fall.
	[Fact]
	public void TheTutorialFreezesTheRunOnce()
	{
		RunnerController runner = Play.Running("runner2");
		Play.Until(() => GameController.isTutorialVisible);
		Play.Frames(1);
		Vector3 at = runner.transform.position;
		Play.Do("wait 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(at, runner.transform.position);
		Assert.NotNull(Play.Find("Tutorial"));
		Play.Do("tap");
		Assert.False(GameController.isTutorialVisible);
		Assert.Null(Play.Find("Tutorial"));
		Play.Do("wait 3");
		Assert.Null(Play.Get<RunnerController>());
		Assert.Null(Play.Find("Ragdoll(Clone)"));
		Assert.Equal(1, GameController.gameState);

		Play.Do("tap Fast restart", "wait 2.5");
		runner = Play.At(3f, 0.9f);
		Play.Do("wait 0.5");
		Assert.False(GameController.isTutorialVisible);
		Assert.True(runner.transform.position.x > 6f);
	}

	// Mission 1: the balloon rises once the countdown ends and is gone 50 steps later.
	[Fact]
	public void TheBalloonRisesAfterTheCountdown()
	{
		Play.Load("runner");
		Animation balloon = Play.Find("Balloon").animation;
		Play.Until(() => !GameController.preStart);
		Assert.True(balloon.IsPlaying("Balloon up"));
		Play.Frames(48);
		Assert.NotNull(Play.Find("Balloon"));
		Play.Frames(1);
		Assert.Null(Play.Find("Balloon"));
	}
}
