using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void ADragRaceEndsOnTheResultScreenWithFourResultsAndTheBonus()
	{
		using (Game game = new Game())
		{
			game.Run(Play.Race("dragButton") + "\n" + Play.Launch);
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
			game.Run(Play.Race("timeButton") + "\n" + Play.Launch);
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

	[Fact]
	public void LaunchAndShiftsAreRatedAtTheEdgesOfTheirWindows()
	{
		using (Game game = new Game())
		{
			game.Run(Play.Race("dragButton"));
			Ratings r = new GameObject("ratings").AddComponent<Ratings>();
			Messenger.instance.Listen("StartStates", r);
			Messenger.instance.Listen("GearShifted", r);
			DaySceneVechile car = Play.Car();
			foreach (float launch in new float[] { 1000, 1001, 2000, 2001, -1000, -2001 })
			{
				car.Init();
				car.rpm = car.maxTorqueRPM + launch;
				car.StartRace();
				Assert.Equal(launch == 1000 || launch == -1000, car.pstart);
			}
			float lower = car.optimalShiftRPMlower[0], upper = car.optimalShiftRPMupper[0], lower2 = car.optimalShiftRPMlower2[0];
			foreach (float rpm in new float[] { lower, upper, upper + 1, lower - 1, lower2, lower2 - 1 })
			{
				car.gear = 1;
				car.rpm = rpm;
				car.UpShift();
			}
			game.Run("wait 0.02");
			Assert.Equal(new List<int> { 2, 1, 1, 0, 2, 0 }, r.launches);
			Assert.Equal(new List<int> { 2, 2, 3, 1, 1, 0 }, r.shifts);
			Assert.Equal(2, car.GetPerfectShiftNumber());
			// Sim drives a car to the line by itself: the better driver, the sooner.
			DaySceneVechile opp = DaySceneVechile.racing.First(c => !c.isPlayer);
			float[] sum = new float[2];
			for (int i = 0; i < 20; i++)
			{
				opp.skill = i % 2 * 100;
				opp.Init();
				opp.Sim();
				Assert.True(opp.reachFirstLine);
				sum[i % 2] += opp.GetFinishTime() / 10;
			}
			Assert.InRange(sum[1], 12f, 16f);
			Assert.True(sum[0] > sum[1]);
		}
	}
}
