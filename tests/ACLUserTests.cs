/*
 * Checks that ACLUser.FindPath finds a path only by an exact, case-sensitive name, and that
 * copying a user copies its fields and gives it its own paths and permissions.
 */
using ACLConfig;
using Xunit;

public class ACLUserTests
{
    /// <summary>
    /// Builds a path with only its name set, so its permission keeps the default levels.
    /// </summary>
    private static ACLPath Path(string name)
    {
        ACLPath path = new ACLPath();
        path.PathName = name;
        return path;
    }

    [Fact]
    public void FindPathMatchesExactlyAndReturnsTheFirstMatch()
    {
        ACLUser user = new ACLUser();
        // With AccessPaths still null, FindPath returns null rather than throwing.
        Assert.Null(user.FindPath("/Plant"));

        // The list holds a duplicate and a case variant, so the lookup must return the first exact
        // match and must not fold case.
        user.AccessPaths = new[] { Path("/Plant"), Path("/plant"), Path("/Plant") };

        Assert.Same(user.AccessPaths[0], user.FindPath("/Plant"));
        Assert.Same(user.AccessPaths[1], user.FindPath("/plant"));
        // A trailing slash stops the match.
        Assert.Null(user.FindPath("/Plant/"));
    }

    [Fact]
    public void CopyHasItsOwnPathsAndPermissions()
    {
        ACLUser user = new ACLUser();
        user.Name = "operator";
        user.Password = "secret";
        user.ObjectLocation = "HOST";
        user.AccessPaths = new[] { Path("/Plant") };
        user.AccessPaths[0].Permission.FromString("1");

        // The asserts below show that the copy's path and permission are separate objects, since
        // editing them leaves the source unchanged.
        ACLUser copy = new ACLUser(user);
        copy.AccessPaths[0].PathName = "/Other";
        copy.AccessPaths[0].Permission.FromString("0");

        Assert.Equal("operator", copy.Name);
        Assert.Equal("secret", copy.Password);
        Assert.Equal("HOST", copy.ObjectLocation);
        Assert.Equal(ACLObjType.User, copy.ObjectType);
        Assert.Equal("/Plant", user.AccessPaths[0].PathName);
        Assert.Equal("1XXXXXX", user.AccessPaths[0].Permission.ToString());
        // A user with no paths still has null paths when copied, not an empty array.
        Assert.Null(new ACLUser(new ACLUser()).AccessPaths);
    }
}
