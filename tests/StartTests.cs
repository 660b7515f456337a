/*
 * A new game opens at the car dealer with 17000 sliver, 200 coins and a fuel grid that includes
 * po9.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void ANewGameGoesOnToTheDealerWithTheStartingWallet()
	{
		using (Game game = new Game())
		{
			string screen = game.Run("wait 1\nshow");
			Assert.Contains("scene: CarDealer", screen);
			Assert.Contains("label  UI/Camera/Top/sliver: 17000", screen);
			Assert.Contains("label  UI/Camera/Top/coins: 200", screen);
			Assert.Contains("FuelBg/Grid/po9", screen);
		}
	}
}
