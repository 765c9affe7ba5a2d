/*
 * Each test rebuilds the level with Load, drives it through Input, Time and Frame, and checks UI
 * text, window flags and scene contents; at 0.02 s a frame, 50 frames make a second.
 */
using UnityEngine;
using Xunit;
using static Program;
using static Xunit.Assert;
using System.Numerics;

public class LevelTests {

	/// <summary>
	/// With the camera at the origin the ray starts at (x, 0, 0) and looks along +Z, so x = -2
	/// passes over the economy field at z = 5 and x = 2 over the attack field.
	/// </summary>
	static void Click(float x){
		Input.mousePosition = new Vector3(x, 0, 0);
		Input.click = true;
		Frame();
	}

	[Fact]
	public void CountdownShowsTimeLeftAtLevelSpeed(){
		Load();
		timer.levelSpeed = 2;
		// 261 frames advance Time.time by 5.22 s.
		Frame(261);
		Equal("1 : 19", timer.timeUI.text);
	}

	[Fact]
	public void LevelClearsWhenTimeRunsOut(){
		Load();
		// 4600 frames are 92 s, past the 90 s win time.
		Frame(4600);
		Equal("0 : 0", timer.timeUI.text);
		True(clearWindow.activeSelf);
		Equal(0, Time.timeScale);
		// Frame still sends Update at timeScale 0, so the click is handled while paused.
		Click(0);
		Equal("00_01_city_new", Application.loadedLevel);
	}

	[Fact]
	public void ColliderEnteringTheGranaryTakesOneLife(){
		Load();
		granary.SendMessage("OnTriggerEnter", new Collider());
		Equal(2, granary.GetComponent<granaryTrigger>().grLife);
	}

	[Fact]
	public void SegmentsGoOffAt66And33And1PercentOfFullLife(){
		Load();
		// Against full life 3, these are 66.7%, 63%, 30% and under 1%.
		foreach(var (life, shown) in new[]{ (2f, "1 2 3"), (1.9f, "1 2"), (0.9f, "1"), (0.02f, "") }){
			granary.GetComponent<granaryTrigger>().grLife = life;
			Frame();
			Equal(shown, Segments());
		}
	}

	[Fact]
	public void GameOverStopsTimeAndKeepsTheClearWindowAway(){
		Load();
		granary.GetComponent<granaryTrigger>().grLife = 0;
		Frame();
		True(gameOverWindow.activeSelf);
		Equal(0, Time.timeScale);
		Time.time = 100;
		// Sent directly because Frame skips FixedUpdate at timeScale 0.
		timer.gameObject.SendMessage("FixedUpdate");
		False(clearWindow.activeSelf);
		Click(0);
		Equal("00_01_city_new", Application.loadedLevel);
	}

	[Fact]
	public void LifeBarFollowsTheGranaryWhileInView(){
		Load();
		Frame();
		var bar = granary.GetComponent<granaryLife>().BarInstance;
		Equal(new Vector3(0, 0, 10), bar.transform.position);
		Equal(Vector3.one * 0.4f, bar.transform.localScale);
		Equal(-10, bar.GetComponent<UIPanel>().depth);
		Camera.main.transform.position = new Vector3(0, 0, 20);
		Frame();
		False(bar.activeSelf);
	}

	[Fact]
	public void SeedIsPlantedOnlyOnAFieldOfItsKind(){
		Load();
		farm.changPlant2();
		Click(-2);
		Click(2);
		farm.changPlant1();
		Click(2);
		Click(-2);
		Click(-2);
		Equal(2, Planted());
		var seed = GameObject.scene[^2];
		Equal("economySeed", seed.name);
		Equal(new Vector3(-2, 0.5f, 5), seed.transform.position);
		Same(seed.transform, GameObject.scene[^1].transform.parent);
		Null(farm.AttachedPlant.transform.parent);
	}

	[Fact]
	public void PortalLoadsALevelInItsRange(){
		Load();
		portal.GetComponent<levelChoose>().sceneInBuild_End = 2;
		portal.SendMessage("OnTriggerEnter", new Collider());
		Equal(1, Application.loadedLevel);
	}
}
