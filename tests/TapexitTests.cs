/// <summary>
/// A second Escape while the back notice shows quits. After 1.1 s the notice is gone, and Escape
/// only shows it again without quitting.
/// </summary>
public class TapexitTests
{
    [Fact]
    public void SecondBackPressSoonAfterQuits()
    {
        var session = Host.Start("sentences");
        session.Run("key Escape");
        Assert.True(session.Shown("back"));
        Assert.False(session.Quit);
        session.Run("key Escape");
        Assert.True(session.Quit);
    }

    [Fact]
    public void BackPressLaterStartsAgain()
    {
        var session = Host.Start("professions");
        session.Run("key Escape");
        session.Run("wait 1.1");
        Assert.False(session.Shown("back"));
        session.Run("key Escape");
        Assert.False(session.Quit);
        Assert.True(session.Shown("back"));
    }
}
