/*
 * Tests the room scene, each from a fresh game via Play.Start. Each test sends taps and waits
 * through Play.Do, then reads back scene objects, GUIText, renderers, PlayerPrefs and the
 * achievements recorded by GameCenterSingleton. They cover dialog, camera areas, egg trophies,
 * scene-loading buttons and the trophy shelf's batched mesh.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests
{
	static bool Shows(string name)
	{
		// If the object is absent, Play.Find gives null, and this throws rather than returning
		// false.
		return Play.Find(name).GetComponent<GUIText>().enabled;
	}

	[Fact]
	public void TappingTheMechanicWalksTheHeroThereAndShowsItsLineUntilATapElsewhere()
	{
		Play.Start();
		// In these tests a bare tap always comes before the first prop tap; wait 3 gives the hero
		// time to reach the Mechanic.
		Play.Do("tap", "tap Mechanic", "wait 3");

		Assert.True((Play.Find("Hero").transform.position - Play.Find("Mechanic").transform.position).magnitude < 2f);
		Assert.True(Shows("Dialog text") && Shows("Dialog name"));
		Assert.Equal("Mechanic", Play.Find("Dialog name").GetComponent<GUIText>().text);
		Assert.Equal("Run, jump and bring back the aluminium.", Play.Find("Dialog text").GetComponent<GUIText>().text);

		Play.Do("tap Floor");
		Assert.False(Shows("Dialog text") || Shows("Dialog name"));
	}

	// Each line covers five finished levels; past the end the last line repeats.
	[Fact]
	public void TheDialogLineFollowsTheFinishedLevels()
	{
		Play.Start();
		Play.Do("tap", "tap Mechanic", "wait 3");
		GUIText text = Play.Find("Dialog text").GetComponent<GUIText>();

		// At five levels per line, 9 falls in the second block (5 to 9) and gives the second line,
		// while 40 is past the last line, so the last line repeats. One frame is enough for the
		// dialog to pick up each new count.
		LevelsList.finishedLevels = 9;
		Play.Frames(1);
		Assert.Equal("Five missions done already? Keep going.", text.text);
		LevelsList.finishedLevels = 40;
		Play.Frames(1);
		Assert.Equal("You are the best runner in town.", text.text);
	}

	[Fact]
	public void AreasMoveTheCameraAndShowTheirObjectsOnlyAfterTheTitleIntro()
	{
		Play.Start();
		Transform hero = Play.Find("Hero").transform;
		hero.position = new Vector3(-12f, 1f, 0f);
		Play.Frames(2);
		// Before the first bare tap, the camera already follows the hero's area, here to (0, 4,
		// -14), but the Workshop lamp stays hidden.
		hero.position = new Vector3(0f, 1f, 0f);
		Play.Frames(2);
		Assert.Equal(new Vector3(0f, 4f, -14f), Camera.main.transform.position);
		Assert.Null(Play.Find("Workshop lamp"));

		Play.Do("tap", "tap Workbench", "wait 4");
		Assert.Equal(Play.Find("Workshop view").transform.position, Camera.main.transform.position);
		Assert.NotNull(Play.Find("Workshop lamp"));

		Play.Do("tap Floor", "wait 4");
		Assert.Equal(Play.Find("Hall view").transform.position, Camera.main.transform.position);
		Assert.Null(Play.Find("Workshop lamp"));
	}

	// Only a pref of exactly 1 shows a trophy; the Hat trophy stands for the Pig egg.
	[Fact]
	public void FoundEggTrophiesShowAndReportTheirAchievements()
	{
		Play.Start();
		PlayerPrefs.SetInt("egg hat", 1);
		PlayerPrefs.SetInt("egg clock", 2);
		// The room is reloaded after the prefs are set, so its trophies read them as it is built.
		LoadingController.LoadLevel("room");
		Play.Frames(1);

		Assert.True(Play.Find("Hat trophy").GetComponent<Renderer>().enabled);
		Assert.False(Play.Find("Clock trophy").GetComponent<Renderer>().enabled);
		Assert.Equal(100f, GameCenterSingleton.Instance.achievements["ACHIEVEMENT_ID_PIG"]);
		Assert.False(GameCenterSingleton.Instance.achievements.ContainsKey("ACHIEVEMENT_ID_CLOCK"));
	}

	[Fact]
	public void TheLevelListButtonAndTheSurvivalDoorLoadTheirScenes()
	{
		Play.Start();
		Play.Do("tap Level list");
		Assert.Equal("levels", Application.loadedLevelName);

		Play.Start();
		Play.Do("tap", "tap Survival sign", "wait 5");
		Assert.Equal("survival", Application.loadedLevelName);
	}

	// The shelf is batched as the room is built and keeps its batch in play; in edit mode a moved board lets it go.
	[Fact]
	public void TheTrophyShelfIsDrawnAsOneBatchUntilABoardMovesInEditMode()
	{
		Play.Start();
		GameObject shelf = Play.Find("Trophy shelf");
		Mesh batch = shelf.GetComponent<MeshFilter>().sharedMesh;
		MeshRenderer[] boards = shelf.transform.GetComponentsInChildren<MeshRenderer>().Where(r => r.gameObject != shelf).ToArray();

		Assert.False(shelf.GetComponent<DevtimeBatcher>().enabled);
		Assert.True(shelf.renderer.enabled);
		Assert.All(boards, board => Assert.False(board.enabled));
		Assert.Equal(new[] { "shelf wood", "shelf brass" }, shelf.renderer.sharedMaterials.Select(m => m.name));
		Assert.Equal(12, batch.vertices.Length);
		// Every board vertex is mapped to world space and back into shelf space, and it must be
		// among the batch vertices by exact equality. So the batch holds board geometry in
		// shelf-local coordinates.
		Assert.All(boards, board => Assert.All(board.GetComponent<MeshFilter>().sharedMesh.vertices, v => Assert.Contains(shelf.transform.InverseTransformPoint(board.transform.TransformPoint(v)), batch.vertices)));
		Assert.True((batch.vertices[0] - new Vector3(-1.5f, -0.2f, 0.2f)).magnitude < 1e-4f);
		Assert.Equal(2, batch.subMeshCount);
		Assert.Equal(12, batch.GetTriangles(0).Length);
		// Submesh 1 is two triangles over vertices 8 to 11, one quad for the brass material, and
		// submesh 0 has four triangles.
		Assert.Equal(new[] { 8, 10, 9, 8, 11, 10 }, batch.GetTriangles(1));

		// Clearing isPlaying before the reload builds the room in edit mode, where the batcher
		// stays enabled.
		Application.isPlaying = false;
		LoadingController.LoadLevel("room");
		Play.Frames(3);
		shelf = Play.Find("Trophy shelf");
		Assert.True(shelf.GetComponent<DevtimeBatcher>().enabled);
		Assert.True(shelf.renderer.enabled);
		Play.Find("Shelf plate").transform.position += new Vector3(0f, 0.1f, 0f);
		// The move is seen only on the next frame; then the shelf renderer turns off and the
		// boards draw themselves.
		Assert.True(shelf.renderer.enabled);
		Play.Frames(1);
		Assert.False(shelf.renderer.enabled);
		Assert.True(Play.Find("Shelf plate").renderer.enabled && Play.Find("Shelf board").renderer.enabled);
	}
}
