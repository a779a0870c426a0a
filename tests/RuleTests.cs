/*
 * Checks Game's rules, mostly by calling Game directly and playing a scene only where a rule runs
 * there. Covered are evolution thresholds, the reset after death, hunger and life levels, bait
 * unlocks, spawn point respawns, random bait picks, save round trips and the ad service chosen for
 * Japanese. Restart is used to prove a value was saved rather than only held in memory.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Id = CommonParameter.EsaID;
using Point = CommonParameter.EsaSpawnPointID;
using Stat = CommonParameter.SharkStatusID;
using View = CommonParameter.SharkViewID;

public class RuleTests : GameTest
{
	[Fact]
	public void EvolutionNeedsEveryThresholdAndMealAndTakesTheFirstTypeThatFits()
	{
		// Four esa010 meals, seven esa015 meals and 20 Toughness are not enough. One more of each
		// meal, making 5 and 8, gives shark002 and not shark007. A second call then returns false.
		Game.AddEsaEvoCount(Id.esa010, 4);
		Game.AddEsaEvoCount(Id.esa015, 7);
		Game.AddSharkStatus(Stat.Toughness, 20);
		Assert.False(Game.Evolution());
		Game.AddEsaEvoCount(Id.esa010, 1);
		Game.AddEsaEvoCount(Id.esa015, 1);
		Assert.True(Game.Evolution());
		Assert.Equal(View.shark002, Game.SharkView);
		Assert.True(Game.GetSharkEvoCheck(View.shark002));
		Assert.False(Game.GetSharkEvoCheck(View.shark007));
		Assert.False(Game.Evolution());
		Restart();
		Assert.Equal(View.shark002, Game.SharkView);
	}

	[Fact]
	public void NewSharkAfterDeathStartsFullWithNoMealsButKeepsTheStock()
	{
		Game.AddEsaEvoCount(Id.esa001, 3);
		Game.SharkGetBaitCount = 60;
		Game.SharkClearMovie = true;
		// A life time of now means death when shark_main loads. The new shark loses its meals,
		// bait count and clear-movie flag, but the stock of 10 esa000 stays.
		Game.LifeTime = DateTime.Now;
		Play("shark_main");
		Assert.Equal(0, Game.GetEsaEvoCount(Id.esa001));
		Assert.Equal(0, Game.SharkGetBaitCount);
		Assert.False(Game.SharkClearMovie);
		Assert.Equal(10, Game.GetEsaCount(Id.esa000));
		Assert.Equal(0, Game.HungryLevel);
		Assert.Equal(0, Game.LifeLevel);
	}

	[Fact]
	public void HungerAndLifeLevelsFollowTheShareOfTimeLeft()
	{
		foreach (var (hours, level) in new[] { (30.0, 0), (19.0, 0), (17.0, 1), (11.0, 2), (5.0, 3), (-1.0, 4) }) {
			Game.HungryTime = DateTime.Now + TimeSpan.FromHours(hours);
			// Each life time is seven times its hunger time, so both are the same share of their
			// span and must give the same level. For example, 17 and 119 hours both give level 1,
			// and -1 and -7 hours both give level 4.
			Game.LifeTime = DateTime.Now + TimeSpan.FromHours(hours * 7);
			Assert.Equal(level, Game.HungryLevel);
			Assert.Equal(level, Game.LifeLevel);
		}
	}

	[Fact]
	public void BaitsUnlockInTableOrderOneAtATime()
	{
		// 449 plus one tap is 450, which is past both 200 and 400. esa010 and esa011 are shown one
		// after the other, five seconds apart, and esa012 is not released.
		Game.BaitGetCount = 449;
		Play("shark_get", "tap:bait(Clone)", "wait:4");
		Assert.Contains("image baitImage: esa010", Program.Screen());
		Assert.False(Game.GetIsBaitRelease(Id.esa011));
		Assert.Contains("image baitImage: esa011", Program.Act("wait:5"));
		Assert.False(Game.GetIsBaitRelease(Id.esa012));
		Assert.Contains("scene: shark_get", Program.Act("wait:5"));

		// With fever running, 599 plus one tap must release nothing and leave the scene on
		// shark_get.
		Game.BaitGetCount = 599;
		Game.StartFeverTime();
		Play("shark_get", "tap:bait(Clone)", "wait:4");
		Assert.False(Game.GetIsBaitRelease(Id.esa012));
		Assert.Equal("shark_get", Host.sceneName);
	}

	[Fact]
	public void SpentSpawnPointsComeBackOneIntervalApart()
	{
		Game.SetEsaActive(Point.point001, false);
		Game.SetEsaActive(Point.point002, false);
		Game.SetEsaActive(Point.point003, false);
		// With the due time 31 seconds past, point001 and point002 return and point003 does not.
		// The next due time falls 28 to 29 seconds ahead, which leaves five spawn objects out of
		// six.
		Game.SetRespawnTime(DateTime.Now - TimeSpan.FromSeconds(31));
		Play("shark_get", "wait:0.1");
		Assert.True(Game.GetEsaActive(Point.point002));
		Assert.False(Game.GetEsaActive(Point.point003));
		Assert.InRange((Game.GetRespawnTime() - DateTime.Now).TotalSeconds, 28, 29);
		Assert.Equal(5, Host.FindAll<spawnobj>().Count());
	}

	[Fact]
	public void RandomBaitsAreDistinctAndReleased()
	{
		// Asking for 20 gives only the ten baits below esa010, each once. After esa041 is
		// released, asking for 11 must include it.
		var baits = Game.GetBaitRandom(20);
		Assert.Equal(10, baits.Distinct().Count());
		Assert.All(baits, id => Assert.True(id < Id.esa010));
		Game.SetIsBaitRelease(Id.esa041);
		Assert.Contains(Id.esa041, Game.GetBaitRandom(11));
	}

	[Fact]
	public void SavedGameRoundTripsAnyText()
	{
		// This name mixes separators, a percent sign, a newline and non-ASCII text. Saving,
		// importing and saving again must give the same string, and the name must also survive a
		// restart.
		Game.SharkName = "鮫&=%+ \n名";
		Game.AddSharkStatus(Stat.Charm, 2.5f);
		var saved = SaveData.GetSaveString();
		Game.Import(SaveData.GetSaveDic(saved));
		Assert.Equal(saved, SaveData.GetSaveString());
		Restart();
		Assert.Equal("鮫&=%+ \n名", Game.SharkName);
		Assert.Equal(2.5f, Game.GetSharkStatus(Stat.Charm));
		// After AllDelete and a restart, the name is back to the default "Shark".
		Game.AllDelete();
		Restart();
		Assert.Equal("Shark", Game.SharkName);
	}

	[Fact]
	public void AdsInJapaneseUseMaio()
	{
		// Sets the language through GameTest's lang field before the ad flow runs.
		lang = "ja";
		Play("shark_get", "click:playAds", "wait:1.2", "click:adsYes", "wait:5", "click:baitPanelOk", "wait:2");
		Assert.Contains("ad maio", Host.played);
		Assert.True(Game.GetIsFeverTime());
	}
}
