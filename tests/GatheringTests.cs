/*
 * Exercises bait gathering on the shark_get scene. Each test sets counters on Game, drives the
 * scene with scripted steps such as tap, click and wait, then checks the returned screen text and
 * Game's state. Stock totals the bait stock over every bait ID, so a check on it covers whichever
 * bait a tap gathers. Fever time, bait unlocks, the 50-bait clear movie and the rewarded ad each
 * get their own test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Id = CommonParameter.EsaID;

public class GatheringTests : GameTest
{
	static int Stock()
	{
		// Sums GetEsaCount over IDs 0 up to Id.max minus one, reading through
		// CommonParameter.Instance rather than Game.
		return Enumerable.Range(0, (int)Id.max).Sum(i => CommonParameter.Instance.GetEsaCount((Id)i));
	}

	[Fact]
	public void TappingASpawnedBaitGathersIt()
	{
		string screen = Play("shark_get", "wait:0.1");
		// Six spawn points each start with one bait clone. After one tap, five points stay active
		// and the total stock must read 11.
		Assert.Equal(6, screen.Split('\n').Count(l => l.StartsWith("sprite bait(Clone) on spawnPoint")));
		Play("shark_get", "tap:bait(Clone)", "wait:1");
		Assert.Equal(11, Stock());
		Assert.Equal(1, Game.BaitGetCount);
		Assert.Equal(1, Game.SharkGetBaitCount);
		Assert.Equal(5, Enumerable.Range(0, 6).Count(i => Game.GetEsaActive((CommonParameter.EsaSpawnPointID)i)));
		// Only requires the Truck's world x to end below 15 after the tap and the one-second wait.
		Assert.True(GameObject.Find("Truck").transform.position.x < 15);
	}

	[Fact]
	public void FeverTimePlaysItsMusicAndRespawnsSooner()
	{
		// Fever starts before the scene loads. One second after a tap, the emptied point is still
		// gone, yet all six are back 3.2 seconds later, far sooner than the roughly 30-second gap
		// RuleTests expects outside fever.
		Game.StartFeverTime();
		string screen = Play("shark_get", "tap:bait(Clone)");
		Assert.Contains("played play fevertime", screen);
		Assert.Contains("FeverImage", string.Join(",", Host.SceneObjects().Where(g => g.activeInHierarchy).Select(g => g.name)));
		Program.Act("wait:1");
		Assert.False(Enumerable.Range(0, 6).All(i => Game.GetEsaActive((CommonParameter.EsaSpawnPointID)i)));
		Program.paced = true;
		Program.Act("wait:3.2");
		Assert.True(Enumerable.Range(0, 6).All(i => Game.GetEsaActive((CommonParameter.EsaSpawnPointID)i)));
	}

	[Fact]
	public void EveryTwoHundredBaitsUnlockTheNextBait()
	{
		// 199 plus the tapped bait makes 200, which releases esa010 but not esa011. The release
		// screen shows that bait, then returns to shark_get within five more seconds.
		Game.BaitGetCount = 199;
		Play("shark_get", "tap:bait(Clone)", "wait:4");
		Assert.True(Game.GetIsBaitRelease(Id.esa010));
		Assert.False(Game.GetIsBaitRelease(Id.esa011));
		string screen = Program.Screen();
		Assert.Contains("scene: shark_baitRelease", screen);
		Assert.Contains("image baitImage: esa010", screen);
		Assert.Contains("scene: shark_get", Program.Act("wait:5"));
	}

	[Fact]
	public void FiftyBaitsPlayTheClearMovieOnce()
	{
		// 49 plus one tap reaches 50 and shows the clear dialog. The later tap makes 51 and must
		// not show the dialog again.
		Game.SharkGetBaitCount = 49;
		string screen = Play("shark_get", "tap:bait(Clone)", "wait:4");
		Assert.Contains("text text: Shark / came over to the go.", screen);
		screen = Program.Act("click:clearMovieTap", "wait:4");
		Assert.Contains("played movie clear_001.mp4", screen);
		Assert.Contains("played ad interstitial", screen);
		Assert.Contains("scene: shark_get", screen);
		Assert.DoesNotContain("ClearMovieDialog", string.Join(",", Program.Act("tap:bait(Clone)", "wait:4")));
		Assert.Contains("scene: shark_get", Program.Screen());
	}

	[Fact]
	public void RewardedAdGivesBaitsAndStartsFeverTime()
	{
		Play("shark_get", "click:playAds", "wait:1.2", "click:adsYes", "wait:5");
		// The reward is random, so only a range is checked.
		Assert.InRange(Stock(), 11, 35);
		string screen = Program.Act("click:baitPanelOk", "wait:2");
		Assert.Contains("played ad rewardedVideo", screen);
		Assert.Contains("played play fevertime", screen);
		Assert.True(Game.GetIsFeverTime());
		// Matches only the start of the AdTime text. The playAds button must be gone while the ad
		// waits again.
		Assert.Contains("text AdTime: 29:5", screen);
		Assert.DoesNotContain("button playAds", screen);
	}
}
