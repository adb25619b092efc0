using UnityEngine;
using Xunit;

public class RunnerTests
{
	// Job 4: held at the spawn point through the countdown, then running right at 13 x 1.1.
	[Fact]
	public void TheRunnerStartsAfterTheCountdownAndRuns()
	{
		Play.Load("runner");
		Play.Frames(110);
		RunnerController runner = Play.Get<RunnerController>();
		Assert.True(GameController.preStart);
		Assert.Equal(new Vector3(0f, 0.9f, 0f), runner.transform.position);
		Play.Do("wait 0.5");
		Assert.False(GameController.preStart);
		Assert.Equal(14.3f, runner.rigidbody.velocity.x, 3);
		Assert.True(runner.transform.position.x > 5f);
		Assert.Contains("sound: fly", Play.Output);
	}

	// Swipe up jumps; a second one doubles only once the rise is below 7; swipe down dives.
	[Fact]
	public void SwipesJumpDoubleJumpAndDive()
	{
		RunnerController runner = Play.Running("runner");
		Play.Do("swipe up");
		Assert.True(runner.rigidbody.velocity.y > 7f);
		Play.Do("swipe up");
		Assert.False(runner.doubleJumped);
		Play.Until(() => runner.rigidbody.velocity.y < 7f);
		Play.Do("swipe up");
		Assert.True(runner.doubleJumped);
		Play.Do("swipe down");
		Assert.True(runner.animatedObject.animation.IsPlaying("jumpDown"));
		Assert.InRange(runner.rigidbody.velocity.y, -17f, -15f);
	}

	// On the ground swipe down rolls and swipe right boosts; in the air swipe left turns back.
	[Fact]
	public void SwipesRollBoostAndTurnInTheAir()
	{
		RunnerController runner = Play.Running("runner");
		Play.Do("swipe down");
		Assert.True(runner.animatedObject.animation.IsPlaying("land"));
		Assert.Equal(1f, runner.GetComponent<CapsuleCollider>().height);
		Play.Do("swipe right");
		Assert.Equal(13f * 1.9f, runner.rigidbody.velocity.x, 3);
		Play.Do("swipe up", "swipe left");
		Assert.Equal(RunnerController.Directions.Left, runner.direction);
		Assert.Equal(-17f, runner.rigidbody.velocity.x);
	}

	// A Block wall turns the runner on the ground; in the air a ledge lifts it and a tall wall kills it.
	[Fact]
	public void WallsTurnLiftOrKill()
	{
		RunnerController runner = Play.Running("runner");
		Play.Block(6f, 5f, 1f, 10f);
		Play.Until(() => runner.direction == RunnerController.Directions.Left);
		Assert.True(runner.transform.position.x > 4f);

		runner = Play.Running("runner");
		Play.Block(6f, 2f, 1f, 4f);
		Play.At(5.02f, 3.6f);
		Play.Frames(1);
		Assert.Equal(3f, runner.rigidbody.velocity.x);
		Assert.InRange(runner.rigidbody.velocity.y, 14f, 15f);
		Assert.True(runner.animatedObject.animation.IsPlaying("climbEdge"));

		Play.Running("runner");
		Play.Block(9f, 5f, 1f, 10f);
		Play.Do("swipe up", "wait 1");
		Assert.Null(Play.Get<RunnerController>());
		Assert.NotNull(Play.Find("Ragdoll(Clone)"));
		Assert.Equal(1, GameController.gameState);
	}

	// In the slow motion before a wall a tap or the gamepad's A bounces the runner back, whatever frame it comes on.
	[Fact]
	public void ATapOrTheGamepadInSlowMotionBouncesOffTheWall()
	{
		string missed = string.Empty;
		foreach (string press in new[] { "tap", "press JoystickButton0" })
		{
			for (int frame = 0; frame < 6; frame++)
			{
				RunnerController runner = Play.Running("runner");
				Play.Block(9f, 5f, 1f, 10f);
				Play.Do("swipe up");
				Play.Until(() => GameController.isSlowMode);
				Play.Frames(frame);
				Play.Do(press);
				Play.Until(() => runner.direction == RunnerController.Directions.Left || runner.isDead);
				if (runner.isDead || runner.rigidbody.velocity.x != -15f)
				{
					missed += press + " on slow frame " + frame + "; ";
				}
			}
		}
		Assert.True(missed.Length == 0, "bounce missed: " + missed);
	}
}
