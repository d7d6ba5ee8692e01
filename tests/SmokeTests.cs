using Xunit;

public class SmokeTests {
	[Fact]
	public void LoginReachesCity() {
		TestGame.Reset();
		TestGame.LogInToCity();
		Assert.Equal("Villain", TestGame.Text("TopMenu/lordName"));
	}
}
