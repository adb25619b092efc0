/*
 * Each test drives the room scene through Play by tapping named buttons, pressing keys and
 * waiting, then checks static game flags, PlayerPrefs, found scene objects and the music object's
 * audio sources. Several tests load another scene partway through, to confirm that the music and
 * language singletons keep the same instance and that a setting survives the load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests
{
	/// <summary>
	/// Collects the audio sources under the current music instance; callers apply Single, so a test
	/// fails if the object holds more or fewer than one track.
	/// </summary>
	static AudioSource[] Tracks()
	{
		return ChainMusic.instance.GetComponentsInChildren<AudioSource>();
	}

	[Fact]
	public void TheMusicButtonTurnsMusicOffAndOnAndItStaysAcrossLoads()
	{
		Play.Start();
		ChainMusic music = ChainMusic.instance;
		// A single tap sets the flag to 1, which is saved to PlayerPrefs and drops the track's
		// volume to 0, so 1 means muted.
		Play.Do("tap Music", "wait 0.1");
		Assert.Equal(1, GameController.musicOnOff);
		Assert.Equal(1, PlayerPrefs.GetInt("musicOnOff"));
		Assert.Equal(0f, Tracks().Single().volume);

		// Going to the level list and back with Escape must keep both the same music instance and
		// its muted volume.
		Play.Do("tap Level list", "press Escape", "wait 0.1");
		Assert.Same(music, ChainMusic.instance);
		Assert.Equal(1, GameController.musicOnOff);
		Assert.Equal(0f, Tracks().Single().volume);

		// A second tap flips the saved flag back to 0 and restores the volume to 0.7.
		Play.Do("tap Music", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("musicOnOff"));
		Assert.Equal(0.7f, Tracks().Single().volume);
	}

	// The first music object lasts; a later scene's copy hands its track over and goes.
	[Fact]
	public void TheMusicCrossesSceneLoadsAndTakesTheNewScenesTrack()
	{
		Play.Start();
		ChainMusic music = ChainMusic.instance;
		Play.Do("tap Level list");
		// Five frames after the load, only one ChainMusic may exist, it must be the original, and
		// it must hold and log the level's clip.
		LoadingController.LoadLevel("runner");
		Play.Frames(5);

		Assert.Same(music, ChainMusic.instance);
		Assert.Single(Object.FindObjectsOfType(typeof(ChainMusic)));
		Assert.Equal("level music", Tracks().Single().clip.name);
		Assert.Contains("sound: level music", Play.Output);
	}

	[Fact]
	public void TheLanguageListSwitchesTheLanguageAndTheSheetsFollow()
	{
		Play.Start();
		LanguageManager manager = LanguageManager.instance;
		// The sheet check reads the name of Title's first shared material, which carries the
		// language name.
		Play.Do("tap Language", "tap Deutsch");

		Assert.Same(manager, LanguageManager.instance);
		Assert.Equal(SystemLanguage.German, manager.currentLanguage);
		Assert.Equal("title German", Play.Find("Title").renderer.sharedMaterials[0].name);
		// Setting currentLanguage directly, without the list, must still swap Title's material by
		// the next frame.
		manager.currentLanguage = SystemLanguage.Polish;
		Play.Frames(1);
		Assert.Equal("title Polish", Play.Find("Title").renderer.sharedMaterials[0].name);
	}

	// Google Play on Android, iTunes on the iPhone, and the Amazon build also hides the leaderboards.
	[Fact]
	public void TheRateButtonOpensTheStoreOfThePlatform()
	{
		Play.Start();
		Play.Do("tap Rate");
		Assert.Contains("open: market://details?id=com.example.runner", Play.Output);

		// Play.Start takes a build name, so the same tap is checked once per build against an open
		// line in the output.
		Play.Start("iPhone");
		Play.Do("tap Rate");
		Assert.Contains("open: itms-apps://itunes.apple.com/app/id000000000", Play.Output);

		Play.Start("Amazon");
		Play.Do("tap Rate");
		Assert.Contains("open: amzn://apps/android?p=com.example.runner", Play.Output);
		Assert.Null(Play.Find("Swarm"));
	}

	[Fact]
	public void TheGamepadOverlayOpensAndClosesOnSelectOrATap()
	{
		Play.Start();
		Play.Do("tap Gamepad");
		Assert.NotNull(Play.Find("Gamepad pro"));
		// JoystickButton6 closes the overlay; the second part checks that a plain tap anywhere
		// also removes its background.
		Play.Do("press JoystickButton6", "wait 0.1");
		Assert.Null(Play.Find("Gamepad pro"));

		Play.Do("tap Gamepad", "tap");
		Assert.Null(Play.Find("Gamepad background"));
	}

	[Fact]
	public void TheGamepadHintShowsOnlyWithAGamepad()
	{
		Play.Start();
		Assert.Null(Play.Find("Gamepad connected"));

		// Faking one connected controller and reloading the room makes the hint appear where it
		// was absent before.
		Moga_Input.controllersConnected = 1;
		LoadingController.LoadLevel("room");
		Play.Frames(2);
		Assert.NotNull(Play.Find("Gamepad connected"));
	}

	// Shown by itself once per run; the leaderboards icon reopens it only while swarm is off.
	[Fact]
	public void TheSwarmPromptShowsOncePerRunAndTurnsSwarmOn()
	{
		Play.Start();
		Assert.NotNull(Play.Find("Swarm prompt"));
		Play.Do("tap Swarm no");
		LoadingController.LoadLevel("room");
		Play.Frames(2);
		Assert.Null(Play.Find("Swarm prompt"));

		Play.Do("tap Leaderboards", "tap Swarm yes");
		Assert.True(AndroidScores.swarmEnabled);
		Assert.Null(Play.Find("Swarm prompt"));
		// Once swarm is on, tapping Leaderboards no longer brings the prompt up.
		Play.Do("tap Leaderboards");
		Assert.Null(Play.Find("Swarm prompt"));
	}
}
