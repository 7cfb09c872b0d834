using Xunit;

namespace FI.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void UnknownOrMissingCodeExitsNonZero()
		{
			Assert.Equal(1, Program.Main(new string[0]));
			Assert.Equal(1, Program.Main(new[] { "FISS99" }));
			Assert.Null(Program.Open("FIAAT3"));
		}
	}
}
