/*
 * Exercises the two-car game and the water on the stub engine. A theory pins the four
 * turn/straight payoffs, and one fact shows totals growing with each calcScore until resetScores.
 * Another fact plays a whole round through Program.Play. The rest check each car's score text and
 * the water's wave offset. Each test that asserts totals first resets them or sets them directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Water;
using Xunit;

// GameData's totals are static, so every test stays in this one class.
public class GameTests
{
	[Theory]
	[InlineData (true, true, -1, -1)]
	[InlineData (true, false, -1, 10)]
	[InlineData (false, true, 10, -1)]
	[InlineData (false, false, -10, -10)]
	public void CalcScoreFollowsThePayoffTable (bool carTurns, bool car1Turns, int carScore, int car1Score)
	{
		new GameData ().resetScores ();
		GameData.didCarTurn = carTurns;
		GameData.didCar1Turn = car1Turns;
		GameData.calcScore ();
		Assert.Equal (carScore, GameData.carScore);
		Assert.Equal (car1Score, GameData.car_1Score);
	}

	[Fact]
	public void TotalsAddUpUntilReset ()
	{
		var data = new GameData ();
		data.resetScores ();
		// The -20 totals are two -10 payoffs, the row where neither car turns.
		GameData.calcScore ();
		GameData.calcScore ();
		Assert.Equal (-20, GameData.carScore);
		Assert.Equal (-20, GameData.car_1Score);
		data.resetScores ();
		Assert.Equal (0, GameData.carScore);
		Assert.Equal (0, GameData.car_1Score);
	}

	[Fact]
	public void ARoundScoresTheCollisionOnceAndAsksForSceneZero ()
	{
		new GameData ().resetScores ();
		var scene = Program.LoadScene ();
		// These fixed draws make car turn and car1 keep straight, so the single scored collision
		// gives -1 and 10.
		scene [0].GetComponent<PayoffSelector> ().random = 0.2f;
		scene [1].GetComponent<PayoffSelector> ().random = 0.8f;
		Program.Play (scene);
		Assert.Equal (0, Application.levelToLoad);
		Assert.True (GameData.didCarTurn);
		Assert.False (GameData.didCar1Turn);
		Assert.Equal (-1, GameData.carScore);
		Assert.Equal (10, GameData.car_1Score);
	}

	[Fact]
	public void EachCarShowsItsOwnTotal ()
	{
		var scene = Program.LoadScene ();
		// Set after LoadScene, so the texts show these values whatever earlier tests left.
		GameData.carScore = 3;
		GameData.car_1Score = -7;
		scene [0].SendMessage ("Update");
		scene [1].SendMessage ("Update");
		Assert.Equal ("Car: 3", scene [0].GetComponent<Text> ().text);
		Assert.Equal ("Car 1: -7", scene [1].GetComponent<Text> ().text);
	}

	[Fact]
	public void WaterScrollsItsWavesAndSkipsAMissingRendererOrMaterial ()
	{
		var water = Program.LoadScene () [2];
		var mat = water.GetComponent<Renderer> ().sharedMaterial;
		mat.SetVector ("WaveSpeed", new Vector4 (1, 3, -1, 0));
		mat.SetFloat ("_WaveScale", 0.25f);
		Time.time = 40;
		water.SendMessage ("Update");
		Assert.Equal (new Vector4 (0.5f, 0.5f, 0.5f, 0), mat.GetVector ("_WaveOffset"));

		// This half asserts nothing: it passes when Update throws nothing, both without a Renderer
		// and with one whose sharedMaterial is still null.
		var bare = new GameObject ();
		bare.AddComponent<WaterBasic> ();
		bare.SendMessage ("Update");
		bare.AddComponent<Renderer> ();
		bare.SendMessage ("Update");
	}
}
