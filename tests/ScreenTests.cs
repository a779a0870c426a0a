/*
 * Checks the secondary screens: the encyclopedia and its details, the info screen, the shop, the
 * item screen and renaming. Each test plays a scene with scripted clicks and waits, then reads the
 * returned screen text or Game's counters. The shop and item tests also show that buttons turn off
 * or do nothing once their use is spent or not yet paid for.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Item = CommonParameter.ItemID;

public class ScreenTests : GameTest
{
	[Fact]
	public void EncyclopediaShowsReachedSharksAndHidesTheOthers()
	{
		// A fresh game has reached only shark000, so shark001 shows its _off image.
		string screen = Play("shark_zukan", "wait:0.1");
		Assert.Contains("image shark_Image: shark000", screen);
		Assert.Contains("image shark_Image: shark001_off", screen);
		screen = Program.Act("click:shark001", "wait:0.1");
		Assert.Contains("scene: shark_zukan_details", screen);
		// The details screen for a shark not yet reached shows a placeholder name and _off bait
		// images.
		Assert.Contains("text Shark_Name_Text: ？？？？？", screen);
		Assert.Contains("image Bait_Image0: esa001_off", screen);
		Assert.Contains("slider Status_Slider4: 0.10", screen);
		screen = Play("shark_zukan", "click:shark000", "wait:0.1");
		Assert.Contains("text Shark_Name_Text: Great white shark", screen);
		Assert.Contains("image Shark_Image: shark000", screen);
	}

	[Fact]
	public void InfoShowsTheSharkItsMealsPlacesAndStats()
	{
		Game.AddEsaEvoCount(CommonParameter.EsaID.esa002, 4);
		Game.AddSharkStatus(CommonParameter.SharkStatusID.Speed, 30);
		// Four esa002 meals, 30 Speed (shown as 0.30 on the slider) and eleven hours of hunger,
		// which RuleTests expects to be level 2, shown here as "Very hungry".
		Game.HungryTime = DateTime.Now + TimeSpan.FromHours(11);
		string screen = Play("shark_info", "wait:0.1");
		Assert.Contains("text joutaiText_info001: Great white shark", screen);
		Assert.Contains("text esaNameText2: Surfer", screen);
		Assert.Contains("text esaCountText2: x4", screen);
		Assert.Contains("slider parameterSlider2: 0.30", screen);
		Assert.Contains("text onaka: Stomach: Very hungry", screen);
		Assert.Contains("text jyumyou: Longevity: Young", screen);
		// dispatchPlace1 prints no colour line at all, while dispatchPlace2 is half-transparent
		// white.
		Assert.DoesNotContain("color dispatchPlace1", screen);
		Assert.Contains("color dispatchPlace2: RGBA(1.00, 1.00, 1.00, 0.50)", screen);
	}

	[Fact]
	public void ShopSellsItemsAndSlotsOnlyWhenPaidAndScrollsItsPages()
	{
		string[] buy = { "click:buy_anrakushi", "click:buy_sokujikikan", "click:buy_jyumyoureset", "click:buy_slot1" };
		// Without payment, none of the four buys changes anything: the counts stay 0 and the slot
		// stays closed.
		string screen = Play(new[] { "shark_shop" }.Concat(buy).ToArray());
		Assert.Contains("text anrakushi_count_text: 0", screen);
		Assert.Contains("text sokujikikan_count_text: 0", screen);
		Assert.Contains("button buy_slot1\n", screen);
		Assert.False(Game.GetIsSlotOpenSituation(1));
		Store.paid = true;
		screen = Program.Act(buy);
		Assert.Contains("text anrakushi_count_text: 1", screen);
		// One purchase adds five sokujikikan but only one of the other items. Opening slot 1 turns
		// its button off and shows buy_slot2.
		Assert.Contains("text sokujikikan_count_text: 5", screen);
		Assert.Contains("text jyumyoureset_count_text: 1", screen);
		Assert.Contains("button buy_slot1 (off)", screen);
		Assert.Contains("button buy_slot2\n", screen);
		Assert.True(Game.GetIsSlotOpenSituation(1));
		Assert.Contains("scroll scroll: 0.00", screen);
		// Button_L does nothing right after Button_R. One second later the scroll content rests at
		// -1440 on x.
		Assert.Contains("click:Button_L: nothing happens", Program.Act("click:Button_R", "click:Button_L"));
		Program.Act("wait:1");
		Assert.Equal(-1440, GameObject.Find("scroll").transform.localPosition.x);
	}

	[Fact]
	public void ItemsEndTheSharkEndTheOutingOrRenewItsLife()
	{
		Game.AddItemCount(Item.jyumyoureset, 1);
		// Starting from one day of life left, the item resets life to seven days and turns its
		// button grey and off.
		Game.LifeTime = DateTime.Now + TimeSpan.FromDays(1);
		string screen = Play("shark_item", "click:jyumyoureset_Button");
		Assert.InRange((Game.LifeTime - DateTime.Now).TotalDays, 6.99, 7);
		Assert.Contains("button jyumyoureset_Button (off)", screen);
		Assert.Contains("color jyumyoureset_Button: RGBA(0.50, 0.50, 0.50, 1.00)", screen);
		Assert.Contains("click:jyumyoureset_Button: nothing happens", Program.Act("click:jyumyoureset_Button"));

		Game.AddItemCount(Item.sokujikikan, 1);
		// sokujikikan jumps to shark_get with fever on and leaves dispatch slot 0 free.
		Assert.Contains("scene: shark_get", Play("shark_item", "click:sokujikikan_Button"));
		Assert.True(Game.GetIsFeverTime());
		Assert.False(Game.GetHakenBusy(0));

		Game.AddItemCount(Item.anrakushi, 1);
		// anrakushi sends the shark to shark_death and uses up the item.
		Play("shark_item", "click:anrakushi_Button", "wait:0.1");
		Assert.Equal("shark_death", Host.sceneName);
		Assert.Equal(0, Game.GetItemCount(Item.anrakushi));
	}

	[Fact]
	public void RenamedSharkKeepsItsName()
	{
		// A non-ASCII name typed into nameField must show at once and again after a restart.
		string screen = Play("shark_main", "click:rename", "type:nameField:ジョーズ");
		Assert.Contains("text shark_name_text: ジョーズ", screen);
		Restart();
		Assert.Contains("text shark_name_text: ジョーズ", Play("shark_main"));
	}
}
