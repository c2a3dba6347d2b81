/*
 * Checks how CommandlineArgumentParser builds the ProgId and reads the upgrade flag.
 */
using ACLConfig;
using Xunit;

public class CommandlineArgumentParserTests
{
	/// <summary>
	/// "A.B" gains ".1"; "A.B.2" already ends in a number; "A" and "A." are left unchanged.
	/// </summary>
	[Theory]
	[InlineData("A.B", "A.B.1")]
	[InlineData("A.B.2", "A.B.2")]
	[InlineData("A", "A")]
	[InlineData("A.", "A.")]
	public void ProgIdGetsVersionOneOnlyWhenItsLastSegmentIsNotANumber(string argument, string progId)
	{
		Assert.Equal(progId, new CommandlineArgumentParser(new[] { argument }).ProgId);
	}

	[Fact]
	public void ExecutableIsSkippedAndALaterProgIdReplacesAnEarlierOne()
	{
		// The executable path is not taken as a ProgId, and of two ProgIds the last one wins.
		CommandlineArgumentParser parser = new CommandlineArgumentParser(new[] { "First.Server", "C:\\Tools\\ACLCONFIG.Exe", "Second.Server.3" });

		Assert.Equal("Second.Server.3", parser.ProgId);
	}

	[Fact]
	public void UpgradeFlagInAnyCaseMakesAConsoleRun()
	{
		// The flag is matched regardless of case, and it also makes the run a console run.
		CommandlineArgumentParser parser = new CommandlineArgumentParser(new[] { "--UpGrade", "Acme.Sim" });

		Assert.True(parser.IsUpgrade);
		Assert.True(parser.IsConsoleApplication);
		Assert.Equal("Acme.Sim.1", parser.ProgId);
	}

	[Fact]
	public void OtherFlagsChangeNothing()
	{
		// An unknown flag sets nothing and leaves ProgId as "".
		CommandlineArgumentParser parser = new CommandlineArgumentParser(new[] { "--verbose" });

		Assert.False(parser.IsUpgrade);
		Assert.False(parser.IsConsoleApplication);
		Assert.Equal("", parser.ProgId);
	}
}
