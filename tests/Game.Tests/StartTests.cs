using Xunit;

public class StartTests
{
	[Fact]
	public void HostStartsAndExitsCleanly()
	{
		Assert.Equal(0, Program.Main(new string[0]));
	}
}
