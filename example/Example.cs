/*
 * Builds a scene of five lanes, a clock, a player collider, a kill zone and a high-score label,
 * and Main runs it through the stub frame loop: 30 quarter-second frames, then the pickup and
 * kill-zone triggers fired with the player's collider, five more frames, and a printout of the
 * results.
 */
using System;
using System.Linq;
using UnityEngine;
using static UnityEngine.GameObject;

public static class Example
{
	static T Add<T>(string name) where T : Component, new()
	{
		// The GameObject constructor doesn't register the object, so it is appended here and
		// scene[^1] is the one just added.
		scene.Add(new GameObject(name));
		return scene[^1].AddComponent<T>();
	}

	public static void BuildScene(float badChance)
	{
		scene.Clear();
		// The pickup, effect and node prefabs stay out of the scene list, so Find sees them only
		// once something instantiates them.
		var pickup = new GameObject("MoreTime");
		pickup.AddComponent<GivesMoveTime>().effect = new GameObject("Effect").AddComponent<TimeAdd>().gameObject;
		for (int i = 0; i < 5; ++i)
		{
			var lane = Add<Lane>("Lane");
			lane.transform.Translate(0, 0, i);
			lane.nodeGoodPrefab = new GameObject("NodeGood");
			lane.nodeBadPrefab = new GameObject("NodeBad");
			lane.moreTimePrefab = new[] { pickup };
			// Even lanes (0, 2, 4) get speed 2, odd lanes -2.
			lane.speed = i % 2 == 0 ? 2 : -2;
			lane.badChance = badChance;
		}
		Add<Clock>("Clock");
		Add<Collider>(GameConst.PLAYER);
		Add<DestroyOnCollider>("KillZone");
		Add<LoadHightScore>("HighScore").lblHight = Add<UILabel>("Label");
	}

	public static void Main()
	{
		PlayerPrefs.SetInt(GameConst.HIGHTSCORE, 42);
		BuildScene(0.3f);
		for (int i = 0; i < 30; ++i) Frame(0.25f);
		Console.WriteLine($"Nodes: {scene.Count(o => o.name == "NodeGood")} good, {scene.Count(o => o.name == "NodeBad")} bad");
		var player = Find(GameConst.PLAYER).GetComponent<Collider>();
		Find("MoreTime").SendMessage("OnTriggerEnter", player);
		Find("KillZone").SendMessage("OnTriggerEnter", player);
		var effect = Find("Effect").transform;
		for (int i = 0; i < 5; ++i) Frame(0.25f);
		Console.WriteLine($"Clock: {Find("Clock").GetComponent<Clock>().seconds} s; effect rose to {effect.position.y:0.000}, gone: {Find("Effect") == null}; player removed: {Find(GameConst.PLAYER) == null}; high score: {Find("Label").GetComponent<UILabel>().text}");
	}
}
