/*
 * Unit tests that rebuild the Example scene for each case, push it through stub frames and fired
 * triggers, and check what the scene holds afterwards. The scene list, Time.time, PlayerPrefs and
 * Lane's private counter are static and shared by every test. Start clears the scene and resets
 * the counter, but game time keeps rising across tests.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using static UnityEngine.GameObject;

public class GameTests
{
	static readonly FieldInfo clockCount = typeof(Lane).GetField("clockCount", BindingFlags.Static | BindingFlags.NonPublic);

	static Collider Player => Find(GameConst.PLAYER).GetComponent<Collider>();

	static void Start(float badChance)
	{
		// The counter is private and static, so it is reset through reflection to keep earlier
		// tests from changing what this one sees.
		clockCount.SetValue(null, 5);
		Example.BuildScene(badChance);
		// One frame runs the Start method of each object in the scene before the test acts.
		Frame(0.25f);
	}

	[Fact]
	public void LanesKeepElevenNodes()
	{
		Start(0);
		var node = Find("NodeGood").transform;
		Frame(0.25f);
		Assert.Equal(10, node.position.x);
		Find("KillZone").SendMessage("OnTriggerEnter", new Collider { gameObject = scene[^1] });
		Frame(0.25f);
		Assert.DoesNotContain(node.gameObject, scene);
		Assert.Equal(55, scene.Count(o => o.name == "NodeGood" && o.transform.position.x is >= -1 and <= 10));
		Start(1);
		// With badChance 1, all 55 nodes (five lanes of eleven) are expected to be bad.
		Assert.Equal(55, scene.Count(o => o.name == "NodeBad"));
	}

	[Fact]
	public void FifthLanePlacesAPickup()
	{
		Start(0);
		var pickup = Assert.Single(scene, o => o.name == "MoreTime").transform.position;
		Assert.Equal(4, pickup.z);
		Assert.InRange(pickup.x, 1, 9);
		Assert.Contains((int)clockCount.GetValue(null), new[] { 4, 5 });
	}

	[Fact]
	public void OnlyThePlayerTakesAPickup()
	{
		Start(0);
		var pickup = Find("MoreTime");
		var clock = Find("Clock").GetComponent<Clock>();
		pickup.SendMessage("OnTriggerEnter", new GameObject("Node").AddComponent<Collider>());
		Assert.Equal(0, clock.seconds);
		pickup.SendMessage("OnTriggerEnter", Player);
		Frame(0.25f);
		Assert.Equal(2, clock.seconds);
		Assert.DoesNotContain(pickup, scene);
		Assert.Equal(pickup.transform.position with { y = 2.005f }, Find("Effect").transform.position);
	}

	[Fact]
	public void EffectRisesThenGoes()
	{
		Start(0);
		Find("MoreTime").SendMessage("OnTriggerEnter", Player);
		for (int i = 0; i < 4; ++i) Frame(0.25f);
		var effect = Find("Effect");
		// The 2.005 seen after one frame in OnlyThePlayerTakesAPickup and the 2.02 expected after
		// four fit a rise of 0.005 per frame.
		Assert.Equal(2.02f, effect.transform.position.y, 0.0001f);
		Frame(0.25f);
		Assert.DoesNotContain(effect, scene);
	}

	[Fact]
	public void KillZoneRemovesWhatEnters()
	{
		Start(0);
		Find("KillZone").SendMessage("OnTriggerEnter", Player);
		Frame(0.25f);
		Assert.Null(Find(GameConst.PLAYER));
	}

	[Fact]
	public void LabelShowsTheHighScore()
	{
		PlayerPrefs.SetInt(GameConst.HIGHTSCORE, 7);
		Start(0);
		Assert.Equal("7", Find("Label").GetComponent<UILabel>().text);
	}
}
