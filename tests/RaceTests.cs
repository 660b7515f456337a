/*
 * Plays races with Play's launch and drive scripts and checks results, bonus cash, how launches
 * and shifts are rated, the sounds and the camera changes. Some checks call DaySceneVechile
 * directly (Init, rpm, UpShift, Sim) instead of giving input. Ratings listens on the Messenger to
 * collect each rating it sends.
 */
using System.Collections.Generic;
using System.Linq;
using Racing;
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void AWellDrivenStockCarBeatsTheRookiesAndEndsOnTheResultScreenWithTheBonus()
	{
		using (Game game = new Game())
		{
			game.Run(Play.Race("dragButton") + "\n" + Play.Launch);
			Play.Drive(game, true);
			int cash = Money.getSliver();
			string screen = game.Run("wait 12\nshow");
			Assert.Contains("child: Finish", screen);
			Assert.True(GameInfo.result.isWin);
			Assert.Equal(4, GameInfo.results.Count);
			// All four cars must finish, each after more than five seconds.
			Assert.All(GameInfo.results, r => Assert.True(r.finishtime > 5));
			Assert.Contains("car2NameValue: You", screen);
			Assert.True(GameInfo.results[1].shifttimes >= 3);
			Assert.Equal(GameInfo.results[1].shifttimes, GeneralStat.totalperfectshift);
			// The bonus shown on the finish screen must be exactly what was added to the cash
			// counted before.
			int bonus = int.Parse(GameObject.Find("totalSliverBonusValue").GetComponent<UILabel>().text);
			Assert.True(bonus > 0);
			Assert.Equal(cash + bonus, Money.getSliver());
			// However lucky their launches and shifts, the rookies stay behind.
			foreach (DaySceneVechile rookie in DaySceneVechile.racing.Where(c => !c.isPlayer))
				for (int i = 0; i < 100; i++)
				{
					rookie.Init();
					rookie.Sim();
					Assert.True(rookie.GetFinishTime() > Play.Car().GetFinishTime());
				}
			Assert.Contains("scene: Garage", game.Run("click nextButton\nwait 1\nshow"));
		}
	}

	[Fact]
	public void ATimedRaceIsWonInTimeAndARunThatNeverShiftsLoses()
	{
		// Each entry is the race button, a space, and the text the result screen must show. An
		// entry ending in "win" is driven with shifts; the others are not.
		foreach (string run in new[] { "timeButton winlose: game_you_win", "timeButton winlose: game_you_lose", "dragButton car2Rank: game_race4" })
			using (Game game = new Game())
			{
				bool shift = run.EndsWith("win"), timed = run.StartsWith("time");
				game.Run(Play.Race(run.Split(' ')[0]) + "\n" + Play.Launch);
				Play.Drive(game, shift);
				// Only a timed race driven without shifting runs out of time; the unshifted drag
				// race is lost on rank instead.
				Assert.Equal(timed && !shift, Play.Car().isTimeOut);
				game.Run("wait 12");
				Assert.Equal(shift, GameInfo.result.isWin);
				Assert.Contains(run.Substring(run.IndexOf(' ') + 1), game.Run("show"));
			}
	}

	/// <summary>
	/// Receives messages by method name once registered with Messenger.Listen and records each
	/// rating in order.
	/// </summary>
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
				// Launch rpm is set relative to maxTorqueRPM. Within 1000 rpm counts as a perfect
				// start, rated 2; up to 2000 rates 1; further rates 0, as the launches list below
				// shows.
				car.rpm = car.maxTorqueRPM + launch;
				car.StartRace();
				Assert.Equal(launch == 1000 || launch == -1000, car.pstart);
			}
			float lower = car.optimalShiftRPMlower[0], upper = car.optimalShiftRPMupper[0], lower2 = car.optimalShiftRPMlower2[0];
			// Shift ratings: both window edges give 2, just above the upper edge gives 3, just
			// below the lower edge gives 1, lower2 gives 1 and just below it gives 0. That makes
			// two perfect shifts.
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
			// Back in neutral the dial shows the throttle prompt again.
			car.gear = 0;
			game.Run("wait 0.02");
			Assert.True(GameObject.Find("GameUI").GetComponent<GameUI>().throttle.active);
			// Sim drives a car to the line by itself: the better driver, the sooner.
			DaySceneVechile opp = DaySceneVechile.racing.First(c => !c.isPlayer);
			float[] sum = new float[2];
			for (int i = 0; i < 20; i++)
			{
				// Even runs use skill 0 and odd runs skill 100, and dividing each time by 10 turns
				// both sums into averages over ten runs.
				opp.skill = i % 2 * 100;
				opp.Init();
				opp.Sim();
				Assert.True(opp.reachFirstLine);
				sum[i % 2] += opp.GetFinishTime() / 10;
			}
			// Skilled opponents average 12–16 s and must beat unskilled ones.
			Assert.InRange(sum[1], 12f, 16f);
			Assert.True(sum[0] > sum[1]);
		}
	}

	[Fact]
	public void TheGarageAndTheRacePlayTheirSounds()
	{
		using (Game game = new Game())
		{
			game.Run(Play.BuyFirstCar + "\nclick UpgradButton\nwait 1\nclick buyButton\nclick removeButton\nclick nitrousButton\nclick buyButton\nwait 0.2\nkey Escape\nwait 1\n"
				+ "click NextButton\nwait 1\nclick dragButton\nwait 0.2\nclick raceButton\nwait 1\n" + Play.Launch + "\nwait 3\ndrag shift 0 70\nrelease shift\nwait 0.5\nclick nirtoButton\nwait 0.5");
			string log = game.log.ToString();
			foreach (string sound in new[] { "one shot upgrade", "one shot downgrade", "one shot upshift", "play nitro", "play e" + GameObject.Find("EngineSound").GetComponent<EngineSound>().clipi })
				Assert.Contains("sound: " + sound + "\n", log);
			// The engine start sound must play exactly once in the whole run.
			Assert.Single(log.Split('\n'), l => l == "sound: one shot engine_start");
			Assert.DoesNotContain("(none)", log);
		}
	}

	[Fact]
	public void TheCamerasGoFromTheIntroToTheFollowOrFirstPersonCameraAndToTheLineCamera()
	{
		using (Game game = new Game())
		{
			game.Run(Play.Race("dragButton"));
			GameObject intro = GameObject.Find("IntroCamera");
			GameButtons buttons = GameObject.Find("GameButtons").GetComponent<GameButtons>();
			reachEndlineParent line = GameObject.Find("reachEndlineParent").GetComponent<reachEndlineParent>();
			Assert.False(buttons.followCamera.active);
			game.Run(Play.Launch);
			// Launching turns off the intro camera. The camera button toggles between first-person
			// and follow, storing 0 or 1 under cameratype.
			Assert.True(!intro.active && buttons.followCamera.active);
			game.Run("click cameraButton");
			Assert.True(buttons.firstCamera.active && !buttons.followCamera.active);
			Assert.Equal(0, PlayerPrefs.GetInt("cameratype", -1));
			game.Run("click cameraButton");
			Assert.True(buttons.followCamera.active && !buttons.firstCamera.active);
			Assert.Equal(1, PlayerPrefs.GetInt("cameratype", -1));
			Play.Drive(game, true);
			game.Run("wait 0.1");
			// At the finish line the line camera takes over from the default one and plays.
			Assert.True(line.childCamera.gameObject.active && !line.defaultCamera0.active);
			Assert.True(line.childCamera.GetComponent<reachEndlineCamera>().playing);
		}
	}
}
