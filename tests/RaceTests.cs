using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void ADragRaceEndsOnTheResultScreenWithFourResultsAndTheBonus()
	{
		using (Game game = new Game())
		{
			game.Run(Play.BuyFirstCar + "\nclick NextButton\nwait 1\nclick dragButton\nwait 0.2\nclick raceButton\nwait 1");
			Assert.Equal(9, Money.getFuel());
			game.Run(Play.Launch);
			Play.Drive(game, true);
			int cash = Money.getSliver();
			string screen = game.Run("wait 12\nshow");
			Assert.Contains("child: Finish", screen);
			Assert.Equal(4, GameInfo.results.Count);
			Assert.All(GameInfo.results, r => Assert.True(r.finishtime > 5));
			Assert.Contains("car2NameValue: You", screen);
			Assert.True(GameInfo.results[1].shifttimes >= 3);
			Assert.Equal(GameInfo.results[1].shifttimes, GeneralStat.totalperfectshift);
			int bonus = int.Parse(GameObject.Find("totalSliverBonusValue").GetComponent<UILabel>().text);
			Assert.True(bonus > 0);
			Assert.Equal(cash + bonus, Money.getSliver());
			Assert.Contains("scene: Garage", game.Run("click nextButton\nwait 1\nshow"));
		}
	}

	[Fact]
	public void ATimedRaceRunOutOfTimeIsLost()
	{
		using (Game game = new Game())
		{
			game.Run(Play.BuyFirstCar + "\nclick NextButton\nwait 1\nclick timeButton\nwait 0.2\nclick raceButton\nwait 1\n" + Play.Launch);
			Play.Drive(game, false);
			Assert.True(Play.Car().isTimeOut);
			string screen = game.Run("wait 0.5\nshow");
			Assert.Contains("winlose: i_you_lose", screen);
			game.Run("wait 12");
			Assert.False(GameInfo.result.isWin);
			Assert.Contains("winlose: game_you_lose", game.Run("show"));
		}
	}

	private class Ratings : MonoBehaviour
	{
		public List<int> launches = new List<int>(), shifts = new List<int>();
		void _StartStates(MessageStartStates m) { launches.Add(m.state); }
		void _GearShifted(MessageGearShifted m) { shifts.Add(m.state); }
	}

	private static DaySceneVechile PlayerCar()
	{
		GameObject go = new GameObject("playerCar");
		go.tag = "PlayerModel";
		DaySceneVechile car = go.AddComponent<DaySceneVechile>();
		car.SetCar(new RealCar(0));
		car.Init();
		return car;
	}

	[Fact]
	public void LaunchAndShiftsAreRatedAtTheEdgesOfTheirWindows()
	{
		Headless.Reset();
		LevelManager.init();
		DRCarInit.init();
		Ratings r = new GameObject("ratings").AddComponent<Ratings>();
		Messenger.instance.Listen("StartStates", r);
		Messenger.instance.Listen("GearShifted", r);
		foreach (float launch in new float[] { 1000, 1001, 2000, 2001, -1000, -2001 })
		{
			DaySceneVechile car = PlayerCar();
			car.rpm = car.maxTorqueRPM + launch;
			car.StartRace();
			Assert.Equal(launch == 1000 || launch == -1000, car.pstart);
		}
		DaySceneVechile c = PlayerCar();
		c.StartRace();
		float lower = c.optimalShiftRPMlower[0], upper = c.optimalShiftRPMupper[0], lower2 = c.optimalShiftRPMlower2[0];
		foreach (float rpm in new float[] { lower, upper, upper + 1, lower - 1, lower2, lower2 - 1 })
		{
			c.gear = 1;
			c.rpm = rpm;
			c.UpShift();
		}
		Headless.Frame();
		Assert.Equal(new List<int> { 2, 1, 1, 0, 2, 0, 0 }, r.launches);
		Assert.Equal(new List<int> { 2, 2, 3, 1, 1, 0 }, r.shifts);
		Assert.Equal(2, c.GetPerfectShiftNumber());
		Headless.Reset();
	}

	[Fact]
	public void SimGivesEveryCarAFinishTimeAndTheBetterDriverWins()
	{
		Headless.Reset();
		LevelManager.init();
		DRCarInit.init();
		GameInfo.miles = MILETYPE.MILE_QUARTER;
		List<float> times = new List<float>();
		foreach (int skill in new int[] { 0, 200 })
		{
			RealCar rc = new RealCar(-1, 10, 0, skill, 0, 0, 0, 0, 0, 0);
			DaySceneVechile car = new GameObject("oppCar").AddComponent<DaySceneVechile>();
			car.hasYoumen = true;
			car.SetCar(rc);
			car.Init();
			car.Sim();
			Assert.True(car.reachFirstLine);
			times.Add(car.GetFinishTime());
		}
		Assert.InRange(times[1], 12f, 15f);
		Assert.True(times[0] > times[1]);
		Headless.Reset();
	}
}
