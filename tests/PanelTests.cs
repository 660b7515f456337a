/*
 * Checks the garage's upgrade panel: buying, removing and keeping parts across a restart, refusing
 * a buy without enough cash, and stopping at level five.
 */
using Racing;
using UnityEngine;
using Xunit;

public class PanelTests
{
	/// <summary>
	/// Buys the first car, opens the upgrade panel and returns the screen text.
	/// </summary>
	private static string OpenUpgrades(Game game)
	{
		return game.Run(Play.BuyFirstCar + "\nclick UpgradButton\nwait 1\nshow");
	}

	[Fact]
	public void AnUpgradeBoughtInThePanelIsPaidInstalledAndSaved()
	{
		string save;
		using (Game game = new Game())
		{
			save = game.save;
			string before = OpenUpgrades(game);
			Assert.Contains("partLabel: ENGINE 0/5", before);
			Assert.Contains("priceLabel: 15000", before);
			float power = MyCarsManager.getMyCar().power;
			string after = game.Run("click buyButton\nwait 0.2\nshow");
			// The first engine level costs 250 and raises the car's price by the same amount, from
			// 15000 to 15250.
			Assert.Equal(2000 - 250, Money.getSliver());
			Assert.Contains("sliver: 1750", after);
			Assert.Contains("partLabel: ENGINE 1/5", after);
			Assert.Contains("priceLabel: 15250", after);
			Assert.True(MyCarsManager.getMyCar().power > power);
			Assert.Equal(1, GeneralStat.upgradeinstalled);
			// Removing gives no cash back. Buy, remove, buy, remove and buy cost three times 250,
			// so the restart finds 1250 left and the engine at level 1.
			Assert.Contains("partLabel: ENGINE 0/5", game.Run("click removeButton\nclick buyButton\nclick removeButton\nwait 0.2\nshow"));
			game.Run("click buyButton");
		}
		using (Game game = new Game(save))
		{
			game.Run("wait 0.5");
			Assert.Equal(1, MyCarsManager.getMyCar().i0);
			Assert.Equal(15250, MyCarsManager.getMyCar().price);
			Assert.Equal(2000 - 750, Money.getSliver());
		}
	}

	[Fact]
	public void ABuyWithTooLittleMoneyChangesNothingAndAsksForTheDialog()
	{
		using (Game game = new Game())
		{
			OpenUpgrades(game);
			Money.setSliver(100);
			string screen = game.Run("click buyButton\nwait 0.2\nshow");
			Assert.Contains("title: not-enough-silver-coins", screen);
			Assert.Contains("desc: You don't have enough cash to upgrade.", screen);
			Assert.Equal(100, Money.getSliver());
			Assert.Equal(0, MyCarsManager.getMyCar().i0);
			Assert.Contains("child: SHOP", game.Run("click button3\nwait 0.2\nshow"));
		}
	}

	[Fact]
	public void APartAtLevelFiveCannotBeBoughtFurther()
	{
		using (Game game = new Game())
		{
			OpenUpgrades(game);
			Money.setSliver(100000);
			Money.setCoins(1000);
			// Five buys take a part to its top level. totalCoins must equal the gold of the
			// intake's fifth level.
			string five = "\nclick buyButton\nclick buyButton\nclick buyButton\nclick buyButton\nclick buyButton";
			game.Run("click intakeButton" + five + "\nclick tiresButton" + five);
			Assert.Equal(5, MyCarsManager.getMyCar().i4);
			Assert.Equal(MyCarsManager.getCarUpdateItem(UpgradType.INTAKE, 4).gold, MyCarsManager.getMyCar().totalCoins);
			int cash = Money.getSliver();
			string screen = game.Run("click buyButton\nshow");
			Assert.Contains("nothing to click named buyButton", screen);
			Assert.Contains("partLabel: TIRES 5/5", screen);
			Assert.Contains("cashLabel: MAX", screen);
			// At the top the buy button is gone and cash is untouched.
			Assert.Equal(cash, Money.getSliver());
			Assert.Equal(5, MyCarsManager.getMyCar().i4);
		}
	}
}
