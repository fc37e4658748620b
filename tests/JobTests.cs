/*
 * xUnit tests drive the example host's Load, Click, Step and Frames against the stub engine, then
 * check scene names, positions, labels and the option.xml read back. Engine, Program and
 * GlobalController keep static state, so parallel runs are turned off. For the same reason, each
 * test's constructor gives a fresh temp data folder and drops the loaded environment. Reloaded
 * clears the cached environment so that the next load reads whatever a script saved last.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job through its scripts, with the scenes as the example builds them and frames as the engine runs them.
public class JobTests
{
	public JobTests ()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		GlobalController.gameEnvManager = null;
	}

	static GameEnvironment Reloaded ()
	{
		GlobalController.gameEnvManager = null;
		GlobalController.LoadGameEnvironment();
		return GlobalController.gameEnvManager;
	}

	[Fact]
	public void LoadingScreenAsksForTheMenuAfterItsFrames ()
	{
		Program.Load("loading");
		// After thirty-one frames the scene is still loading. Only the thirty-second step asks for
		// menu, which Step loads at once.
		Program.Frames(31);
		Assert.Equal("loading", Engine.scene);
		Program.Step();
		Assert.Equal("menu", Engine.scene);
	}

	[Fact]
	public void MenuLoadsTheShopOnItsButtonAndTheGameOnATapElsewhere ()
	{
		Program.Load("menu");
		Program.Click(700, 600);
		Assert.Equal("shop", Engine.scene);
		Program.Load("menu");
		Program.Click(300, 500);
		Assert.Equal("game_scene", Engine.scene);
	}

	[Fact]
	public void OptionsMusicButtonMutesAndIsSavedThenWrapsPastEleven ()
	{
		Program.Load("menu");
		Program.Click(900, 80);
		Program.Click(100, 100);
		Program.Step();
		Assert.True(GameObject.Find("GameObject").audio.mute);
		// Opening options and pressing music takes the counter from its default 1 to 2. It is
		// even, so music reads as off.
		Assert.Equal(2, Reloaded().musicon_off);
		// With the counter at 11, one more press saves 0 rather than 12.
		GlobalController.gameEnvManager.musicon_off = 11;
		Program.Click(100, 100);
		Assert.Equal(0, Reloaded().musicon_off);
		Program.Click(100, 650);
		Program.Click(700, 600);
		Assert.Equal("shop", Engine.scene);
	}

	[Fact]
	public void ResultsScreenShowsTheSavedRunAndSavesTheShareFlag ()
	{
		new GameEnvironment { score = 120, current_coins = 7, total_coin = 300 }.SaveXml(Application.persistentDataPath + "/option.xml");
		Program.Load("end");
		Program.Step();
		Assert.Equal(new[] { "120", "7", "300" }, Engine.labels);
		Assert.True(GameObject.Find("end").audio.mute);
		Assert.Equal(106, ((End_Screen)GameObject.Find("end").GetComponent(typeof(End_Screen))).number.label.fontSize);
		Program.Click(200, 250);
		Assert.Equal(1, Reloaded().scoreshare);
		Program.Click(700, 650);
		Assert.Equal("game_scene", Engine.scene);
	}

	[Fact]
	public void RunnerMovesAlongZWithTheCameraFiveUpAndFiveBehind ()
	{
		Program.Load("game_scene");
		Program.Step();
		Vector3 before = GameObject.Find("Player").transform.position;
		Program.Step();
		Vector3 player = GameObject.Find("Player").transform.position;
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		// A move of 2 along z in one step fits a z velocity of 100 under the stub's 0.02 fixed
		// step.
		Assert.Equal(new Vector3(0, 0, before.z + 2), player);
		Assert.Equal(new Vector3(0, 5, before.z - 5), camera);
		Assert.True(((Rigidbody)GameObject.Find("Player").GetComponent(typeof(Rigidbody))).freezeRotation);
	}

	[Fact]
	public void TrainStaysUntilThePlayerIsWithinEighty ()
	{
		Program.Load("game_scene");
		Transform train = GameObject.Find("train").transform;
		train.position = new Vector3(0, 0, 80);
		Program.Step();
		// The first step leaves the train at 80, and the second moves it back by 1.1 to 1.5.
		Assert.Equal(80, train.position.z);
		Program.Step();
		Assert.InRange(train.position.z, 78.5f, 78.9f);
	}

	// Both loop back to 25 past their segment at 55.6 once they pass 10 (random train) or 25 (stop train) behind it.
	[Theory]
	[InlineData(add_state.add_random_train, 45.5f)]
	[InlineData(add_state.add_stop_train01, 30.5f)]
	public void CleanerStartsWithinFiftySixAndLoopsByItsType (add_state type, float past)
	{
		// Set before Load, because Load copies Program.pretype into Add_Environment when it builds
		// the scene.
		Program.pretype = (int)type;
		Program.Load("game_scene");
		Transform cleaner = GameObject.Find("cleaner").transform;
		cleaner.position = new Vector3(0, 0, 57);
		Program.Step();
		Assert.Equal(57, cleaner.position.z);
		Program.Frames(2);
		// The first step leaves the cleaner at 57, and two more frames bring it below 56.3.
		Assert.InRange(cleaner.position.z, 55.5f, 56.3f);
		cleaner.position = new Vector3(0, 0, past);
		Program.Step();
		Assert.InRange(cleaner.position.z, 79.8f, 80.3f);
	}
}
