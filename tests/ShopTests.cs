/*
 * Scripts the game through the Play harness with wait, tap, swipe and send commands, then checks
 * what the shop shows and the balances stored in PlayerPrefs. Each test builds its own Play and
 * disposes it through using. The first test opens the shop and pages to gems. It then confirms a
 * pack purchase, first unpaid and then paid, tries to buy it again, and trades gems for coins. The
 * second test makes the same trade with too few gems.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	const string Gems2 = "In_appPrompt/Panel/GemsInApp/Gems2/buy_btn";
	const string Confirm = "In_appConfirmationPrompt/Panel/Coin/buy_btn";

	[Fact]
	public void Shop_pages_prices_and_purchases()
	{
		using Play p = new Play();
		p.Run("wait 0.6", "tap buy_coin");
		Assert.True(p.Shown("In_appPrompt/Panel/CoinInApp"));
		Assert.Equal("$0.99", p.Label("In_appPrompt/Panel/CoinInApp/Coin1/buy_btn/amount"));
		p.Run("swipe right");
		Assert.True(p.Shown("In_appPrompt/Panel/GemsInApp"));
		Assert.Equal("$1.99", p.Label(Gems2 + "/amount"));

		p.Run("tap " + Gems2, "send StoreManagerScript purchase_succeeded crazygames.games.crm.pack2");
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("25", p.Label("In_appConfirmationPrompt/Panel/Coin/coin_amount"));
		// Run returns text from the commands. Before paidByTest is set, confirming reports not
		// paid and leaves the 10 gems untouched.
		Assert.Contains("not paid", p.Run("tap " + Confirm, "wait 2"));
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		Assert.False(p.Shown("In_congrate_prompt"));

		Prime31.GoogleIAB.paidByTest = true;
		p.Run("tap " + Confirm);
		Assert.True(p.Shown("In_congrate_prompt"));
		Assert.Equal("25", p.Label("In_congrate_prompt/Panel/Coin/coin_amount"));
		Assert.Equal(35, PlayerPrefs.GetInt("Total_gem"));
		p.Run("wait 1");
		// The label counts up rather than jumping. One second in, it sits strictly between 10 and
		// 35.
		Assert.InRange(int.Parse(p.Label("gem_label")), 11, 34);
		p.Run("wait 2");
		Assert.Equal("35", p.Label("gem_label"));

		// Buying the same pack again opens the owned prompt and adds no gems.
		p.Run("tap In_congrate_prompt/Panel/ok", "tap " + Gems2, "tap " + Confirm);
		Assert.True(p.Shown("item_ownedPrompt"));
		Assert.Equal("Item Already Owned!", p.Label("item_ownedPrompt/Panel/Label"));
		Assert.Equal(35, PlayerPrefs.GetInt("Total_gem"));

		p.Run("tap In_appPrompt/Panel/coins_tab", "tap In_appPrompt/Panel/CoinInApp/CoinForGems/buy_btn");
		// The trade takes 20 gems (35 to 15) and adds 2000 coins, from the 1300 start seen below
		// to 3300.
		Assert.Equal(3300, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(15, PlayerPrefs.GetInt("Total_gem"));
		Assert.Equal("3300", p.Label("coin_label"));
	}

	[Fact]
	public void Coins_for_gems_with_too_few_gems_shows_the_message_then_the_gems_page()
	{
		using Play p = new Play();
		p.Run("wait 0.6", "tap buy_coin", "tap In_appPrompt/Panel/CoinInApp/CoinForGems/buy_btn");
		// With 10 gems the trade is refused: both balances keep their start values and the warning
		// shows, then hides after 0.6 s as the gems page opens.
		Assert.True(p.Find("In_appConfirmationPrompt/Panel/notGemsLbl").activeSelf);
		Assert.Equal(1300, PlayerPrefs.GetInt("Total_money"));
		Assert.Equal(10, PlayerPrefs.GetInt("Total_gem"));
		p.Run("wait 0.6");
		Assert.False(p.Find("In_appConfirmationPrompt/Panel/notGemsLbl").activeSelf);
		Assert.True(p.Shown("In_appPrompt/Panel/GemsInApp"));
	}
}
