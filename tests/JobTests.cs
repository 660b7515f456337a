/*
 * Drives whole game journeys through the Game harness. Each test starts a Game, optionally from an
 * earlier save directory and a preset of tab-separated key, type letter and value lines. It feeds
 * newline-separated commands to Run, then checks the text that show returns or the static state in
 * Money, MyCarsManager, Global and PlayerPrefs. A second Game built from the first one's save path
 * sees what was stored, which is how persistence is checked. Play.BuyFirstCar takes a new game's
 * 17000 sliver and 200 coins down to 2000 sliver and 200 coins.
 */
using System;
using System.IO;
using Racing;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game, played from the start through its scenes.</summary>
public class JobTests
{
	/// <summary>
	/// Unix time in whole seconds: a tick is 100 ns, so after the epoch offset is removed, dividing
	/// by 10,000,000 gives seconds. Tests write it into the llt preset entry to put the last fuel
	/// time in the past or the future.
	/// </summary>
	private static long Now() { return (DateTime.UtcNow.Ticks - 621355968000000000) / 10000000; }

	[Fact]
	public void TheSaveComesBackAtTheNextStart()
	{
		// The save path outlives the first using block, so the second Game reopens the same
		// directory after the first is disposed.
		string save;
		using (Game game = new Game())
		{
			save = game.save;
			game.Run(Play.BuyFirstCar);
		}
		// The storylevel preset is laid over the reopened save, so the race menu must show 3%
		// while cash and coins come from the save.
		using (Game game = new Game(save, "storylevel\ti\t3\n"))
		{
			string garage = game.Run("wait 0.5\nshow");
			Assert.Contains("sliver: 2000", garage);
			Assert.Contains("coins: 200", garage);
			Assert.Contains("storyPercent: 3%", game.Run("click NextButton\nwait 1\nshow"));
		}
	}

	[Fact]
	public void FuelRefillsAUnitEveryFiveMinutesUpToTen()
	{
		// 650 seconds back holds two whole five-minute steps (600 s), so 3 becomes 5. A day back
		// would add far more than seven units and is capped at 10.
		using (Game game = new Game(null, "fuel\ti\t3\nllt\ts\t" + (Now() - 650) + "\n"))
			Assert.Equal(5, Money.getFuel());
		using (Game game = new Game(null, "fuel\ti\t3\nllt\ts\t" + (Now() - 86400) + "\n"))
			Assert.Equal(10, Money.getFuel());
	}

	[Fact]
	public void TheDealerAsksForMoreMoneyOpensTheShopAndTakesGold()
	{
		using (Game game = new Game())
		{
			// A new game's 200 coins are too few for this car, so the buy opens the
			// not-enough-gold dialog, whose third button leads to the shop.
			string dialog = game.Run("wait 1\nclick button3\nclick cd3\nwait 1\nclick buyButtons\nshow");
			Assert.Contains("nameLabel: Caddy Roadster", dialog);
			Assert.Contains("title: not-enough-gold-coins", dialog);
			Assert.Contains("child: SHOP", game.Run("click button3\nwait 0.2\nshow"));
			// With 400 coins the buy goes through and leaves 100, so this car costs 300 gold and
			// no cash, and sliver stays at the starting 17000.
			Money.setCoins(400);
			game.Run("key Escape\nclick buyButtons\nclick button2\nwait 1");
			Assert.Equal(100, Money.getCoins());
			Assert.Equal(17000, Money.getSliver());
			Assert.Equal(4, MyCarsManager.getMyCar().index);
			Assert.Equal("Garage", Application.loadedLevelName);
		}
	}

	[Fact]
	public void MyCarsSelectsTheRaceCarAndSellsOneForSeventyPercent()
	{
		// The 60000 sliver preset pays for three cars.
		using (Game game = new Game(null, "sliver\ti\t60000\n"))
		{
			string buy = "\nclick CarDealerButton\nwait 1\nclick cd{0}\nwait 1\nclick buyButtons\nclick button2\nwait 1";
			// string.Format fills cd{0}, so this buys the first car and then cd1 and cd2. What is
			// left of 60000 is the 4000 the later sum starts from.
			game.Run(Play.BuyFirstCar + string.Format(buy, 1) + string.Format(buy, 2));
			game.Run("click myCarsButton\nwait 2\nclick cm1\nwait 2\nclick selectCarButton\nwait 2");
			Assert.Equal(1, MyCarsManager.getMyCar().index);
			// cm2 picks the car at index 2 while index 1 is the race car, so selling it must keep
			// that selection.
			string sell = game.Run("click myCarsButton\nwait 2\nclick cm2\nwait 2\nclick sellCarButton\nshow");
			Assert.Contains("desc: Do you really want to sell Ridge Scout for 15400 cash.", sell);
			string garage = game.Run("click button2\nwait 2\nshow");
			Assert.Equal(4000 + 15400, Money.getSliver());
			Assert.Equal(2, MyCarsManager.getCarNumber());
			Assert.Equal(1, MyCarsManager.getMyCar().index);
			// The selected car's id must also be stored under mycarid so it survives a restart.
			Assert.Equal(MyCarsManager.getMyCar().id, PlayerPrefs.GetInt("mycarid", 0));
			Assert.Contains("Top/icon: cd1", garage);
		}
	}

	[Fact]
	public void TheOnlyCarIsNotOfferedForSale()
	{
		using (Game game = new Game())
		{
			game.Run(Play.BuyFirstCar + "\nclick myCarsButton\nwait 2\ntap 400 200\nwait 1\ntap 400 200\nwait 2");
			Assert.Equal(Global.ChildScene.MyCarsScene, Global.currentScene());
			// Run reports a missing target as text rather than throwing, so the absent sell button
			// shows in its output.
			Assert.Contains("nothing to click named sellCarButton", game.Run("click sellCarButton"));
			Assert.Equal(1, MyCarsManager.getCarNumber());
		}
	}

	[Fact]
	public void PaintRecoloursTheCarAndSelectSavesItsColour()
	{
		string save;
		using (Game game = new Game())
		{
			save = game.save;
			string paint = game.Run(Play.BuyFirstCar + "\nclick PaintButton\nwait 2\nshow");
			Assert.Contains("Paint/ScrollView/Grid/col5/bg: cl16", paint);
			game.Run("click col3\nwait 1");
			// Car colours hold 0–255 channels; the material must get them scaled to 0–1 with alpha
			// 0.
			DRCarColor c = MyCarsManager.getMyCar().car.colors[3];
			Assert.Equal(new Color(c.r / 255f, c.g / 255f, c.b / 255f, 0), GameObject.Find("car").renderer.material.GetColor("_MainColor"));
			game.Run("click paintSelectButton\nwait 2");
			Assert.Equal(3, MyCarsManager.getMyCar().color);
		}
		// Reopening the save and selecting again shows colour index 3 was read back, not just kept
		// in memory.
		using (Game game = new Game(save))
		{
			game.Run("wait 0.5\nclick PaintButton\nwait 2\nclick paintSelectButton\nwait 2");
			Assert.Equal(3, MyCarsManager.getMyCar().color);
		}
	}

	[Fact]
	public void TheGarageOpenedStraightIntoMyCarsGoesBackWithoutFault()
	{
		using (Game game = new Game())
		{
			// This reaches MyCars by way of the race menu instead of the garage; going back must
			// not log GarageScene.snapshot.
			game.Run(Play.BuyFirstCar + "\nclick NextButton\nwait 1\nclick myCarsButton\nwait 3");
			Assert.Equal(Global.ChildScene.MyCarsScene, Global.currentScene());
			game.Run("click selectCarButton\nwait 2");
			Assert.Equal(Global.ChildScene.GarageScene, Global.currentScene());
			Assert.DoesNotContain("GarageScene.snapshot", game.log.ToString());
		}
	}

	[Fact]
	public void TheRaceMenuShowsEachModesRewardAndTargetAndRaceSpendsFuel()
	{
		using (Game game = new Game())
		{
			Assert.Contains("sliver: 285", game.Run(Play.BuyFirstCar + "\nclick NextButton\nwait 1\nshow"));
			string time = game.Run("click timeButton\nwait 0.2\nshow");
			Assert.Contains("timeLabelTime: 38.00", time);
			Assert.Contains("Main/sliver: 492", time);
			time = game.Run("click amateurButtonTime\nshow");
			Assert.Contains("timeLabelTime: 35.00", time);
			Assert.Contains("Main/sliver: 768", time);
			Assert.Contains("Main/sliver: 384", game.Run("click dragButton\nwait 0.2\nshow"));
			Assert.Contains("Main/sliver: 576", game.Run("click mile12Drag\nshow"));
			Assert.Contains("Main/sliver: 500", game.Run("click onlineButton\nwait 0.2\nclick proButtonOnline\nclick mile14Online\nshow"));
			// A race takes one fuel unit from the full ten and builds a grid of four cars.
			game.Run("click raceButton\nwait 1");
			Assert.Equal(9, Money.getFuel());
			Assert.Equal(4, GameInfo.cars.Count);
			Assert.Equal("GameScene", Application.loadedLevelName);
		}
		// A second game races online without picking a difficulty or distance, so the defaults
		// must still give four cars, with the player's own car object at mycarindex.
		using (Game game = new Game())
		{
			game.Run(Play.BuyFirstCar + "\nclick NextButton\nwait 1\nclick onlineButton\nwait 0.2\nclick raceButton\nwait 1");
			Assert.Equal(4, GameInfo.cars.Count);
			Assert.Same(MyCarsManager.getMyCar(), GameInfo.cars[GameInfo.mycarindex].car);
		}
	}

	[Fact]
	public void ShopPacksAreUnpaidUnlessBillingPays()
	{
		using (Game game = new Game())
		{
			// While billing does not pay, clicking a cash pack leaves sliver at 2000.
			game.Run(Play.BuyFirstCar + "\nclick shopButton\nwait 0.2\nclick sliver1\nwait 0.2");
			Assert.Equal(2000, Money.getSliver());
			// GoogleIAB.paid is static and outlives this Game, so finally resets it for the other
			// tests.
			GoogleIAB.paid = true;
			try
			{
				string thanks = game.Run("click coinButton\nclick coins2\nwait 0.2\nshow");
				Assert.Equal(200 + 3200, Money.getCoins());
				Assert.Contains("desc: You have successfully purchased 3200 coins.", thanks);
			}
			finally
			{
				GoogleIAB.paid = false;
			}
		}
	}

	[Fact]
	public void WithNoFuelRaceOffersToFillTheTankForCoins()
	{
		// An llt in the future means no refill time has passed, so the tank stays at 0 unless it
		// is bought.
		string empty = "fuel\ti\t0\nllt\ts\t" + (Now() + 100000) + "\n";
		using (Game game = new Game(null, empty))
		{
			Assert.Contains("title: get-more-gas", game.Run(Play.BuyFirstCar + "\nclick NextButton\nwait 1\nclick raceButton\nshow"));
			// Filling the tank takes all 200 coins BuyFirstCar leaves. With only 100 coins the
			// same button opens the shop and the tank stays empty.
			game.Run("click button4\nwait 0.2");
			Assert.Equal(10, Money.getFuel());
			Assert.Equal(0, Money.getCoins());
		}
		using (Game game = new Game(null, empty + "coins\ti\t100\n"))
		{
			string shop = game.Run(Play.BuyFirstCar + "\nclick NextButton\nwait 1\nclick raceButton\nclick button4\nwait 0.2\nshow");
			Assert.Contains("child: SHOP", shop);
			Assert.Equal(0, Money.getFuel());
		}
	}

	[Fact]
	public void SettingsAreSavedAndTheProfileShowsTheFigures()
	{
		// These preset stats are what the profile labels below must show.
		using (Game game = new Game(null, "gs_win\ti\t3\ngs_totalgames\ti\t5\ngs_best4time\tf\t13.5\ngs_totalmiles\tf\t4\ngs_upgradeinstalled\ti\t2\n"))
		{
			game.Run(Play.BuyFirstCar + "\nclick settingsButton\nwait 0.5\nclick MusicToggle\nclick lowButton\nwait 3");
			Assert.False(SoundManager.instance.bgmSource.isPlaying);
			// The low button stores visual 0; 2 is only the fallback GetInt returns when the key
			// is unset.
			Assert.Equal(0, PlayerPrefs.GetInt("visual", 2));
			game.Run("click MusicToggle\nwait 0.5");
			Assert.True(SoundManager.instance.bgmSource.isPlaying);
			game.Run("click backButton\nwait 0.5");
			Assert.Equal(Global.ChildScene.GarageScene, Global.currentScene());
			string profile = game.Run("click profileButton\nwait 0.5\nshow");
			Assert.Contains("racewinLabel: 3/5", profile);
			Assert.Contains("best4miletimeLabel: 13.500s", profile);
			// No best half-mile time is preset, so that label falls back to N/A.
			Assert.Contains("best2miletimeLabel: N/A", profile);
			Assert.Contains("totalMileageLabel: 0.5 mi", profile);
			Assert.Contains("upgradesInstalledLabel: 2", profile);
		}
	}

	[Fact]
	public void PauseInARaceAndQuitToTheGarage()
	{
		using (Game game = new Game())
		{
			game.Run(Play.Race("dragButton") + "\n" + Play.Launch + "\nwait 3\nclick puaseButton");
			GameObject dialog = GameObject.Find("GameButtons").GetComponent<GameButtons>().dialog;
			Assert.True(dialog.active);
			game.Run("click button1");
			Assert.False(dialog.active);
			// Sending pause straight to GameUI reopens the dialog; the scene stays GameScene until
			// button2 quits to the garage.
			game.Run("send GameUI pause\nwait 0.2");
			Assert.Equal("GameScene", Application.loadedLevelName);
			Assert.Contains("scene: Garage", game.Run("click button2\nwait 1\nshow"));
		}
	}

	[Fact]
	public void TheFirstCarsRaceButtonRunsTheTutorialRace()
	{
		using (Game game = new Game(null, "sliver\ti\t20000\n"))
		{
			// With 20000 sliver, cd1 is bought and the garage offers the tutorial race.
			string garage = game.Run("wait 1\nclick button3\nclick cd1\nwait 1\nclick buyButtons\nclick button2\nwait 1\nshow");
			Assert.Contains("title: take-it-to-the-track", garage);
			Assert.Contains("This Sedan is now yours", garage);
			game.Run("click button3\nwait 1");
			Assert.Equal(RACETYPE.TUTORIAL, GameInfo.racetype);
			Assert.Equal(60, GameInfo.targetTime);
			game.Run(Play.Launch);
			Play.Drive(game, true);
			// A run driven with shifts finishes the tutorial. Afterwards the garage no longer
			// offers it, and the profile counts one mile.
			Assert.True(Money.hasFinishTutroial());
			game.Run("wait 12\nclick nextButton\nwait 1");
			Assert.DoesNotContain("take-it-to-the-track", game.Run("show"));
			Assert.Contains("totalMileageLabel: 1 mi", game.Run("click profileButton\nwait 0.5\nshow"));
		}
	}

	[Fact]
	public void BackAndEscapeLeaveEachScreenAndQuitEndsTheGame()
	{
		using (Game game = new Game())
		{
			game.Run(Play.BuyFirstCar + "\nclick CarDealerButton\nwait 1\nkey Escape\nwait 1");
			Assert.Equal("Garage", Application.loadedLevelName);
			game.Run("click NextButton\nwait 1\nkey Escape\nwait 1");
			Assert.Equal("Garage", Application.loadedLevelName);
			Assert.Contains("title: are-you-sure", game.Run("key Escape\nwait 0.1\nshow"));
			// Execute returns false once the confirm button quits, which is how the end of the
			// game is seen.
			Assert.False(Headless.Execute("click button2", new StringWriter()));
		}
	}

	[Fact]
	public void TheColourAndIconScenesRunTheirScripts()
	{
		using (Game game = new Game())
		{
			game.Run("load ColorScene\nwait 0.5");
			ColorScene paint = GameObject.Find("ColorScene").GetComponent<ColorScene>();
			Quaternion before = paint.carCamera.rotation;
			// A touch drag across the screen must turn the car camera.
			game.Run("touch 400 200\ntouch 500 230\ntouch 600 260\nuntouch\nwait 0.5");
			Assert.NotEqual(before.eulerAngles, paint.carCamera.rotation.eulerAngles);
			game.Run("load IconScene\nwait 0.2");
			Assert.Equal("9", GameObject.Find("ReadCarData").GetComponent<ReadCarData>().carFileName0);
			GameObject.Find("IconCamera").GetComponent<IconSnapshotCameraScript>().TakeSnapshot("icon", true);
			// TakeSnapshot writes the PNG into the save directory.
			Assert.True(File.Exists(Path.Combine(game.save, "icon.png")));
		}
	}
}
