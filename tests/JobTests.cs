/*
 * Covers the shark's daily life on shark_main and shark_esa: petting, the tutorial, death, slots,
 * feeding and evolution. Tests set Game's hunger time, stats, view and slots first, then play a
 * scene with scripted steps and check the returned screen and Game's counters. Several tests
 * replay a scene or call Restart to show that state survives between plays.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Id = CommonParameter.EsaID;

public class JobTests : GameTest
{
	[Fact]
	public void MainScreenShowsTheSharkAndItsGaugesAndTakesPetting()
	{
		// With six hours of hunger left, the gauge must read 0.250.
		Game.HungryTime = DateTime.Now + TimeSpan.FromHours(6);
		string screen = Play("shark_main", "tap:shark");
		Assert.Contains("image shark: shark000", screen);
		Assert.Contains("gauge hungryTimeImage: 0.250", screen);
		Assert.Contains("text stateText: Shark is pleased to be stroked.", screen);
		// Together with the tap inside Play, this makes ten taps, and the shark's text changes to
		// the "had enough" line.
		for (int i = 0; i < 9; i++) Host.Tap(GameObject.Find("shark"));
		Assert.Contains("text stateText: Shark thinks he has had enough.", Program.Screen());
	}

	[Fact]
	public void TutorialShowsFivePagesOnceAfterTheShutterOpens()
	{
		// The tutorial is absent 0.5 seconds in and present by 1.1 seconds. Four clicks move from
		// page 1 to page 5, and a fifth closes it for good.
		Assert.DoesNotContain("Tutorial", Play("shark_main", "wait:0.5"));
		string screen = Program.Act("wait:0.6");
		Assert.Contains("image Tutorial_Image: tutorial1", screen);
		screen = Program.Act("click:Tutorial(Clone)", "click:Tutorial(Clone)", "click:Tutorial(Clone)", "click:Tutorial(Clone)");
		Assert.Contains("image Tutorial_Image: tutorial5", screen);
		Assert.DoesNotContain("Tutorial", Program.Act("click:Tutorial(Clone)"));
		Assert.True(Game.IsTutorial);
		Assert.DoesNotContain("Tutorial", Play("shark_main", "wait:2"));
	}

	[Fact]
	public void DeathPassesScaledStatsToTheNextSharkAndPlaysTheMovie()
	{
		Game.SharkView = CommonParameter.SharkViewID.shark003;
		Game.AddSharkStatus(CommonParameter.SharkStatusID.Fierce, 10);
		// A hunger time of now kills the shark as soon as shark_main loads.
		Game.HungryTime = DateTime.Now;
		Assert.Contains("scene: shark_death", Play("shark_main"));
		// Fierce drops from 10 to 7 within three decimal places, so the new shark gets 70 percent
		// of it.
		Assert.Equal(7, Game.GetSharkStatus(CommonParameter.SharkStatusID.Fierce), 3);
		Assert.Equal(CommonParameter.SharkViewID.shark000, Game.SharkView);
		Host.Run(4);
		string screen = Program.Screen();
		Assert.Contains("scene: shark_main", screen);
		// The death movie's number follows the dead shark's view, shark003, even though SharkView
		// has already gone back to shark000.
		Assert.Contains("played movie shark_death_03.mp4", screen);
		Assert.Contains("gauge hungryTimeImage: 1.000", screen);
	}

	[Fact]
	public void SlotsSwitchTheSharkAndAClosedSlotLeadsToTheShop()
	{
		// Slot index 1 is opened and selected so its view and hunger can be set, then index 0 is
		// selected again. Slot2 on screen is index 1, and Slot3 is still closed.
		Game.SetIsSlotOpenSituation(1, true);
		Game.SelectShark = 1;
		Game.SharkView = CommonParameter.SharkViewID.shark006;
		Game.HungryTime = DateTime.Now + TimeSpan.FromHours(24);
		Game.SelectShark = 0;
		Assert.Contains("gauge m_hungryTime_Image: 0.500", Play("shark_main"));
		string screen = Program.Act("click:Slot2");
		Assert.Equal(1, Game.SelectShark);
		Assert.Contains("image shark: shark006", screen);
		screen = Play("shark_main", "click:Slot3", "wait:1.5");
		Assert.Contains("scene: shark_shop", screen);
		Assert.Contains("scroll scroll: 1.00", screen);
	}

	[Fact]
	public void RestoredSlotSwitchesTheSharkWithoutLeavingTheScreen()
	{
		// The open slot is saved, then closed in memory after the restart. The restore button,
		// with the store reporting paid, must open it again.
		Game.SetIsSlotOpenSituation(1, true);
		Game.Save();
		Restart();
		Game.SetIsSlotOpenSituation(1, false);
		Store.paid = true;
		string screen = Play("shark_main", "click:restore", "click:Slot2", "wait:1.5");
		Assert.Contains("scene: shark_main", screen);
		Assert.Equal(1, Game.SelectShark);
	}

	[Fact]
	public void TappingABaitFeedsTheShark()
	{
		DateTime before = Game.HungryTime;
		string screen = Play("shark_esa", "click:esa000", "wait:1.5");
		// One tap takes esa000 from 10 to 9 and adds three hours of hunger time. The 2.99 to 3.01
		// range allows for the clock moving during the test.
		Assert.Equal(9, Game.GetEsaCount(Id.esa000));
		Assert.InRange((Game.HungryTime - before).TotalHours, 2.99, 3.01);
		Assert.Equal(new float[] { 1, 1, 0, 1, 0, 0 }, Game.GetSharkStatus());
		Assert.Contains("text StatusValueText0: 1", screen);
		// A stat value of 1 shows as 0.010 on its slider, and the red panel's alpha is also 0.01.
		Assert.Contains("gauge StatusSlider0: 0.010", screen);
		Assert.Contains("text stateTextBait: Shark looks deliciously eating .Office worker.", screen);
		Assert.Contains("color redPanel: RGBA(1.00, 0.00, 0.00, 0.01)", screen);
	}

	[Fact]
	public void HoldingABaitButtonDropsBaitsThatTheSharkEats()
	{
		Play("shark_esa", "call:esa000.OnClickDown", "wait:0.5", "call:esa000.OnClickUp", "wait:20");
		// Holding for half a second drops three baits, which are all eaten: the meal count becomes
		// 3 and the stock falls from 10 to 7.
		Assert.Equal(3, Game.GetEsaEvoCount(Id.esa000));
		Assert.Equal(7, Game.GetEsaCount(Id.esa000));
		// After a tap, holding drops only what the tap left.
		Game.AddEsaCount(Id.esa000, -6);
		Play("shark_esa", "click:esa000", "call:esa000.OnClickDown", "wait:0.5", "call:esa000.OnClickUp", "wait:20");
		Assert.Equal(4, Game.GetEsaEvoCount(Id.esa000));
		Assert.Equal(0, Game.GetEsaCount(Id.esa000));
	}

	[Fact]
	public void EvolutionShowsTheNewTypeAndSharingGivesAnItem()
	{
		Game.AddEsaCount(Id.esa001, 5);
		// Five feeds of esa001 trigger the evolution text. A sixth click during the evolution does
		// nothing.
		string screen = Play("shark_esa", "click:esa001", "click:esa001", "click:esa001", "click:esa001", "click:esa001", "wait:2");
		Assert.Contains("text stateTextBait: Oh? It's like Shark...", screen);
		Assert.Contains("click:esa001: nothing happens", Program.Act("click:esa001"));
		screen = Program.Act("wait:3");
		Assert.Contains("Congrats! Shark has evolved to Party people shark!", screen);
		Assert.Contains("sprite shark: shark001", screen);
		screen = Program.Act("wait:2", "click:shareOk");
		Assert.Contains("played share My precious shark has evolved! Please look!", screen);
		// Confirming the share gives one sokujikikan item and marks shark001 as reached.
		Assert.Equal(1, Game.GetItemCount(CommonParameter.ItemID.sokujikikan));
		Assert.True(Game.GetSharkEvoCheck(CommonParameter.SharkViewID.shark001));
	}
}
