/*
 * Checks each script against the stub engine: the rider's clips and lean times across game states,
 * the car index mapping, one ad copy over two loads, particles restarting with their child a frame
 * late, and the share output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests that share the scripts' statics run one at a time.
public class JobTests : IDisposable
{
	/// <summary>
	/// xUnit disposes the instance after each test, so the next test finds gameState at -1 and the
	/// ad flag false, whatever the last test set.
	/// </summary>
	public void Dispose()
	{
		Constant_Init.gameState = -1;
		InstantiateAd.Ad_exist_flag = false;
	}

	[Fact]
	public void RiderStandsUntilTheRaceStartsRidesThenStandsWhenDoneWhileTheLeansFollowTheSteer()
	{
		var rider = new GameObject("Rider");
		var anim = rider.AddComponent<Animation>();
		foreach (var clip in new[] { "LEFT", "RIGHT", "Take 001", "STANDING" }) anim.AddClip(clip);
		var riding = rider.AddComponent<AnimationPlaying>();
		rider.SendMessage("Start");
		rider.SendMessage("Update");
		Assert.True(anim["STANDING"].enabled);
		Assert.False(anim["Take 001"].enabled);

		Constant_Init.gameState = 0;
		riding.inputSteer = 0.5f;
		rider.SendMessage("Update");
		Assert.True(anim["Take 001"].enabled);
		Assert.False(anim["STANDING"].enabled);
		// LEFT takes the negated steer and RIGHT the steer itself, so 0.5 gives -0.5 and 0.5.
		Assert.Equal((-0.5f, 0.5f), (anim["LEFT"].normalizedTime, anim["RIGHT"].normalizedTime));

		riding.playerDone = true;
		rider.SendMessage("Update");
		riding.inputSteer = -0.25f;
		rider.SendMessage("Update");
		// Once playerDone is set the rider stands again, yet -0.25 still gives LEFT 0.25 and RIGHT
		// -0.25, and both lean clips stay enabled.
		Assert.True(anim["STANDING"].enabled);
		Assert.False(anim["Take 001"].enabled);
		Assert.Equal((0.25f, -0.25f), (anim["LEFT"].normalizedTime, anim["RIGHT"].normalizedTime));
		Assert.True(anim["LEFT"].enabled && anim["RIGHT"].enabled);
	}

	[Fact]
	public void CarSlotsMapEachComputerCarToItsIndexThePlayerToMinusOneAndAnUnknownNameToZero()
	{
		Assert.Equal(-1, UtilsClass.GetCarIndex("PlayerCar"));
		// ComputerCar-n maps to n - 1, so ComputerCar-8 gives 7.
		for (int n = 1; n <= 8; n++) Assert.Equal(n - 1, UtilsClass.GetCarIndex("ComputerCar-" + n));
		Assert.Equal(0, UtilsClass.GetCarIndex("Truck"));
		Assert.Throws<NullReferenceException>(() => UtilsClass.GetCarIndex(null));
	}

	[Fact]
	public void TheAdObjectIsMadeOnceOverTwoSceneLoads()
	{
		var prefab = new GameObject("TestAd").transform;
		for (int load = 0; load < 2; load++)
		{
			var loader = new GameObject("Loader");
			loader.AddComponent<InstantiateAd>().Ad_Mob = prefab;
			loader.SendMessage("Start");
		}
		// scene is static and holds objects from every test, so only clones of this test's own
		// prefab name are counted.
		Assert.Single(GameObject.scene.FindAll(g => g.name == "TestAd(Clone)"));
	}

	[Fact]
	public void ParticlesStayOffOnEnableAndRestartWithTheirChildrenOneFrameLater()
	{
		var effect = new GameObject("Effect");
		var sparks = new GameObject("Sparks");
		sparks.transform.SetParent(effect.transform);
		var systems = new[] { effect.AddComponent<ParticleSystem>(), sparks.AddComponent<ParticleSystem>() };
		effect.AddComponent<CFX_ShurikenThreadFix>();
		effect.SendMessage("OnEnable");
		// The stub starts with emission on and playing off, so this asserts OnEnable turned
		// emission off on parent and child alike.
		Assert.All(systems, s => Assert.False(s.enableEmission || s.isPlaying));
		MonoBehaviour.Frame();
		Assert.All(systems, s => Assert.True(s.enableEmission && s.isPlaying));
	}

	[Fact]
	public void PressingShareSharesTheMessageAndEachPostOutcomeShowsItsPopupOnce()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		var button = new GameObject("ShareButton");
		button.AddComponent<NativeSharing>().message = "I won the race!";
		button.SendMessage("Awake");
		button.SendMessage("OnMouseUp");
		var shared = "Sharing it...\nShare sheet: I won the race!\n";
		Assert.Equal(shared, output.ToString());

		// Each dispatch calls every handler kept under its name; the expected text allows exactly
		// one popup per outcome, in dispatch order.
		IOSSocialManager.instance.dispatch("twitter_post_success");
		IOSSocialManager.instance.dispatch("facebook_post_failed");
		Assert.Equal(shared + "Popup Positng example: Zensalio Post Success!\nPopup Positng example: Zensalio Post Failed :(\n", output.ToString());
	}
}
