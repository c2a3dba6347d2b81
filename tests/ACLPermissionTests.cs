/*
 * Checks the seven-character text form of ACLPermission, in which each character sets one level in
 * a fixed order: '1' for Allow, '0' for Deny, anything else for NotSpecified.
 */
using ACLConfig;
using Xunit;

public class ACLPermissionTests
{
    [Fact]
    public void FromStringSetsLevelsInTypeOrderAndToStringWritesThemBack()
    {
        ACLPermission perm = new ACLPermission();
        // The leading space does not shift the levels. "10X10" then sets Browse, Add, DARead,
        // DAWrite and HDARead in that order, and ToString writes X for each of the last two
        // levels.
        perm.FromString(" 10X10 ");

        Assert.Equal(ACLPermissionLevel.Allow, perm.Browse);
        Assert.Equal(ACLPermissionLevel.Deny, perm.Add);
        Assert.Equal(ACLPermissionLevel.NotSpecified, perm.DARead);
        Assert.Equal(ACLPermissionLevel.Allow, perm.DAWrite);
        Assert.Equal(ACLPermissionLevel.Deny, perm.HDARead);
        Assert.Equal(ACLPermissionLevel.NotSpecified, perm.HDAWrite);
        Assert.Equal("10X10XX", perm.ToString());
    }

    [Fact]
    public void ShorterStringLeavesTheRestAndOtherCharactersGiveNotSpecified()
    {
        ACLPermission perm = new ACLPermission();
        perm.FromString("1111111");
        // Only the first two levels change: '0' gives Deny and '?' gives NotSpecified, while the
        // five Allow levels from the earlier call stay.
        perm.FromString("0?");

        Assert.Equal("0X11111", perm.ToString());
        Assert.Equal(ACLPermissionLevel.Allow, perm.HDADelete);
    }

    [Fact]
    public void CopyChangesApartFromItsSource()
    {
        ACLPermission source = new ACLPermission();
        source.FromString("1");
        ACLPermission copy = new ACLPermission(source);
        // Changing the copy must leave the source as it was.
        copy.Browse = ACLPermissionLevel.Deny;

        Assert.Equal("1XXXXXX", source.ToString());
        Assert.Equal("0XXXXXX", copy.ToString());
    }
}
