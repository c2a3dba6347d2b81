/*
 * When no server can be reached, QueryAttribute returns an empty string instead of throwing.
 */
using ACLConfig;
using Xunit;

public class PSTConfigTests
{
	[Fact]
	public void QueryAttributeIsEmptyWhenTheServerCannotBeReached()
	{
		Assert.Equal("", new PSTConfig("Acme.Opc.Sim.1").QueryAttribute("Version"));
	}
}
