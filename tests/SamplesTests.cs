// The sample scene "Main (JS)". Play.Start runs the first frame (t = 0.02 s), and a
// frame is 0.02 s, so "wait 1" ends 51 frames in.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SamplesTests
{
	static GameObject[] Bullets() { return Engine.Objects().Where(g => g.name == "Bullet(Clone)").ToArray(); }

	static float Yaw(float dx, float dz) { return ((float)(Math.Atan2(dx, dz) * 180 / Math.PI) + 360) % 360; }

	[Fact]
	public void BossMovesAndFiresVolleysWhileVisible()
	{
		Play.Start("Main (JS)");
		Play.Do("wait 1.6");
		// 5 units/s forward: 81 frames = 8.1. The first volley fired at t = 1.52, with the boss at z 7.6,
		// aimed at the player (0, 0, 30) and 10 to either side of it.
		Assert.Equal(8.1f, Play.Get<Transform>("Boss").position.z, 3);
		GameObject[] volley = Bullets();
		Assert.Equal(3, volley.Length);
		Assert.All(volley, b => Assert.Equal(7.6f, b.transform.position.z, 3));
		Assert.All(volley, b => Assert.Equal("Enemy", b.tag));
		float[] yaws = volley.Select(b => b.transform.eulerAngles.y).ToArray();
		Assert.Equal(0, yaws[0], 2);
		Assert.Equal(Yaw(-10, 22.4f), yaws[1], 2);
		Assert.Equal(Yaw(10, 22.4f), yaws[2], 2);
		Play.Do("wait 1.5");
		Assert.Equal(6, Bullets().Length);
		Play.Get<Renderer>("Boss").enabled = false;
		Play.Do("wait 3");
		Assert.Equal(6, Bullets().Length);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void RestartReloadsTheScene()
	{
		Play.Start("Main (JS)");
		Play.Do("wait 1");
		GameObject boss = GameObject.Find("Boss");
		Assert.Null(GameObject.Find("Explosion"));
		Play.Do("click Restart");
		Assert.Equal("Main (JS)", Application.loadedLevelName);
		Assert.NotSame(boss, GameObject.Find("Boss"));
		Assert.Equal(0.1f, Play.Get<Transform>("Boss").position.z, 3);
		Assert.NotNull(GameObject.Find("Explosion"));
	}

	[Fact]
	public void CameraTrailsTheBoss()
	{
		Play.Start("Main (JS)");
		Play.Do("wait 1");
		// 51 frames: the boss is at z 5.1; the camera stays 10 behind it, its height closing 2 × 0.02
		// of the gap to 0 + 5 each frame.
		Vector3 camera = Play.Get<Transform>("Main Camera").position;
		Assert.Equal(5.1f - 10, camera.z, 3);
		Assert.Equal(5 * (1 - Math.Pow(0.96, 51)), camera.y, 3);
	}

	[Fact]
	public void RotatorsTurnAtTheirRates()
	{
		Play.Start("Main (JS)");
		Play.Do("wait 1");
		// 1.02 s of turning: RotateY 1°/s, orbitScript 10 rpm = 60°/s about z, PlanetRotateScript speed 1°/s.
		Assert.Equal(1.02f, Play.Get<Transform>("RotateY").eulerAngles.y, 2);
		Assert.Equal(61.2f, Play.Get<Transform>("Orbit").eulerAngles.z, 2);
		Assert.Equal(1.02f, Play.Get<Transform>("Planet").eulerAngles.y, 2);
	}

	[Fact]
	public void LensFlareRampsThenPulses()
	{
		Play.Start("Main (JS)");
		// Untouched for 2 s, then 0.01 a step; a 0.15 s wait ends on the 8th frame.
		Play.Do("wait 1.9");
		Assert.Equal(1f, Play.Get<LensFlare>("Flare").brightness);
		Play.Do("wait 0.1");
		Assert.Equal(0.5f, Play.Get<LensFlare>("Flare").brightness);
		Play.Do("wait 1");
		Assert.Equal(0.56f, Play.Get<LensFlare>("Flare").brightness);
		// Frame 501 reaches 1, then the pulse steps down from frame 517: 0.95 at frame 549.
		Play.Do("wait 8");
		Assert.Equal(0.95f, Play.Get<LensFlare>("Flare").brightness);
	}

	[Fact]
	public void EffectSpawnsOnTheCardAndTheFlaggedCardGoesAfterTwoSeconds()
	{
		Play.Start("Main (JS)");
		Assert.Equal(new Vector3(5, 0, 0), Play.Get<Transform>("Card/Sparkle(Clone)").position);
		Play.Do("wait 1.9");
		Assert.NotNull(GameObject.Find("Card"));
		Play.Do("wait 0.1");
		Assert.Null(GameObject.Find("Card"));
		Assert.Null(GameObject.Find("Sparkle(Clone)"));
	}

	[Fact]
	public void TimerRemovesItsObjectAfterSeconds()
	{
		Play.Start("Main (JS)");
		Play.Do("wait 4.9");
		Assert.NotNull(GameObject.Find("Timer"));
		Play.Do("wait 0.1");
		Assert.Null(GameObject.Find("Timer"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ExplosionPlaysItsFramesThenGoes()
	{
		Play.Start("Main (JS)");
		// 12 units a second: a new frame every 1/12 s, gone once past 3 (frame 13).
		Assert.Equal(new[] { "explosionSound" }, Play.Get<AudioSource>("Explosion").played);
		Assert.Equal("explosion1", Play.Get<Renderer>("Explosion").material.mainTexture.name);
		Play.Do("wait 0.1");
		Assert.Equal("explosion2", Play.Get<Renderer>("Explosion").material.mainTexture.name);
		Play.Do("wait 0.1");
		Assert.Equal("explosion3", Play.Get<Renderer>("Explosion").material.mainTexture.name);
		Play.Do("wait 0.04");
		Assert.Null(GameObject.Find("Explosion"));
	}
}
