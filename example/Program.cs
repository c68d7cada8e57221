// Plays the engine's part: makes the objects, sets what the inspector would, sends the engine's messages
// and prints what each script did.
using System;
using UnityEngine;

// Sends each script the engine's messages in turn and prints what it left: the rider's clips and
// lean times per Update, the car index of four names, the ad count over two loads, particle state
// before and after a frame, and the share output.
var rider = new GameObject("Rider");
var anim = rider.AddComponent<Animation>();
foreach (var clip in new[] { "LEFT", "RIGHT", "Take 001", "STANDING" }) anim.AddClip(clip);
var riding = rider.AddComponent<AnimationPlaying>();
void Ride(string message)
{
	rider.SendMessage(message);
	// Take 001 is checked before STANDING, so if both were enabled only Take 001 shows; with
	// neither enabled it prints none.
	var clip = anim["Take 001"].enabled ? "Take 001" : anim["STANDING"].enabled ? "STANDING" : "none";
	Console.WriteLine($"{message} (gameState {Constant_Init.gameState}, steer {riding.inputSteer}, playerDone {riding.playerDone}): {clip}, LEFT {anim["LEFT"].normalizedTime}, RIGHT {anim["RIGHT"].normalizedTime}");
}
Ride("Start");
Ride("Update");
Constant_Init.gameState = 0;
riding.inputSteer = 0.5f;
Ride("Update");
riding.playerDone = true;
Ride("Update");
riding.inputSteer = -0.25f;
Ride("Update");

foreach (var car in new[] { "PlayerCar", "ComputerCar-1", "ComputerCar-8", "Truck" })
	Console.WriteLine($"GetCarIndex({car}) = {UtilsClass.GetCarIndex(car)}");

var adPrefab = new GameObject("Ad_Mob").transform;
for (int load = 1; load <= 2; load++)
{
	var loader = new GameObject("Loader");
	loader.AddComponent<InstantiateAd>().Ad_Mob = adPrefab;
	loader.SendMessage("Start");
	// scene keeps every object ever made, so clones are counted by name; the test expects one
	// after both loads.
	Console.WriteLine($"scene load {load}: ad objects {GameObject.scene.FindAll(g => g.name == "Ad_Mob(Clone)").Count}");
}

var effect = new GameObject("Effect");
var sparks = new GameObject("Sparks");
// SetParent lists Sparks among Effect's children, which GetComponentsInChildren follows to reach
// the child's system.
sparks.transform.SetParent(effect.transform);
var systems = new[] { effect.AddComponent<ParticleSystem>(), sparks.AddComponent<ParticleSystem>() };
effect.AddComponent<CFX_ShurikenThreadFix>();
void Show(string when)
{
	foreach (var system in systems)
		Console.WriteLine($"{when}: {system.gameObject.name} emission {system.enableEmission}, playing {system.isPlaying}");
}
effect.SendMessage("OnEnable");
Show("OnEnable");
MonoBehaviour.Frame();
Show("next frame");

var button = new GameObject("ShareButton");
button.AddComponent<NativeSharing>().message = "I won the race!";
button.SendMessage("Awake");
button.SendMessage("OnMouseUp");
IOSSocialManager.instance.dispatch("facebook_post_success");
IOSSocialManager.instance.dispatch("twitter_post_failed");
