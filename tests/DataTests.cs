/*
 * Checks the game's data tables and one shop purchase. It tests each dealer car's level, colours,
 * price and upgrade ladders. It also checks that each level's stages draw opponents of that level
 * on at least three cars. Finally, it buys a car in the dealer through Game's commands and checks
 * that it is listed, charged and stored.
 */
using System.Collections.Generic;
using Racing;
using UnityEngine;
using Xunit;

public class DataTests
{
	[Fact]
	public void EveryDealerCarHasTheLevelOfItsPriceColoursAndFiveItemsAPart()
	{
		LevelManager.init();
		DRCarInit.init();
		bool affordable = false;
		foreach (int index in DRCarInit.dealercars)
		{
			DRCar car = DRCarManager.getCar(index);
			Assert.Equal(LevelManager.get_level_from_xp(car.realcash), car.lvl);
			Assert.True(car.canChangeColor());
			// The XOR makes each car priced in exactly one currency: cash or gold, never both and
			// never neither.
			Assert.True(car.cash > 0 ^ car.gold > 0);
			foreach (UpgradType type in new UpgradType[] { UpgradType.ENGINE, UpgradType.TURBO, UpgradType.INTAKE, UpgradType.BODY, UpgradType.TIRES, UpgradType.NITOUS })
			{
				Assert.Equal(5, car.upgrads[type].Count);
				Assert.True(((UpgradeItem)car.getUpdateItem(type, 4)).cash > ((UpgradeItem)car.getUpdateItem(type, 0)).cash);
			}
			affordable |= car.lvl == 1 && car.cash > 0 && car.cash <= 17000;
		}
		Assert.True(affordable);
		for (int level = 1; level <= 7; level++)
			Assert.NotEmpty(Global.getLevelCar(level));
	}

	[Fact]
	public void EveryStageHasThreeOpponentsOfItsLevelOnDifferentCars()
	{
		LevelManager.init();
		DRCarInit.init();
		QuickRaceOppoentInit.init();
		for (int level = 1; level <= 7; level++)
			for (int stage = 0; stage < 3; stage++)
			{
				HashSet<int> cars = new HashSet<int>();
				for (int i = 0; i < 60; i++)
				{
					RealCar opp = QuickRaceOppoent.getOppoent(level, stage);
					Assert.Equal(level, opp.car.lvl);
					cars.Add(opp.index);
				}
				Assert.True(cars.Count >= 3);
			}
	}

	[Fact]
	public void BuyingACarAtTheDealerAddsItAndTakesItsPrice()
	{
		using (Game game = new Game())
		{
			string dealer = game.Run("wait 1\nclick button3\nclick l3\nwait 1\nshow\nclick l1\nwait 1\nclick cd1\nwait 1\nshow");
			Assert.Contains("nameLabel: " + DRCarManager.getCar(Global.getLevelCar(3)[0]).name, dealer);
			Assert.Contains("nameLabel: Caddy Sedan", dealer);
			// Full segments are drawn full, whatever the cars before filled.
			string roadster = game.Run("click cd3\nwait 1\nshow");
			Assert.Contains("weight/Grid/po10: up_yellow\n", roadster);
			Assert.Contains("grip/Grid/po13: up_yellow\n", roadster);
			Assert.Contains("desc: You are about to buy Caddy Coupe", game.Run("click cd0\nwait 1\nclick buyButtons\nshow"));
			Assert.Contains("scene: Garage", game.Run("click button2\nwait 1\nshow"));
			// The new game's 17000 silver less the Caddy Coupe's 15000 price leaves 2000.
			Assert.Equal(17000 - 15000, Money.getSliver());
			Assert.Equal(1, MyCarsManager.getCarNumber());
			Assert.Equal(0, MyCarsManager.getMyCar().index);
		}
	}
}
