/*
 * Runs the usage-report save against the UploadServer stub on a port picked at start, counting
 * requests with middleware. It checks when the upload and the quit happen and the CSV's header,
 * data and footer lines, and the cases where nothing listens or the file is gone before the
 * upload.
 */
using System.Net;
using Microsoft.AspNetCore.Builder;
using System.Net.Sockets;

public class SaveDataTests
{
    /// <summary>
    /// Binding port 0 lets the OS pick a free port. The listener is then stopped, so the returned
    /// URL points at a port nobody listens on.
    /// </summary>
    static string FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return "http://localhost:" + port + "/upload";
    }

    [Fact]
    public async Task SaveAppendsTheCountsUploadsTheFileOnceAndQuits()
    {
        var folder = Host.NewDataPath();
        var server = UploadServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--folder", folder, "--Logging:LogLevel:Default=Warning" });
        int uploads = 0;
        // This middleware runs for every request before the upload endpoint, so uploads counts all
        // requests.
        server.Use((context, next) => { uploads++; return next(); });
        await server.StartAsync();
        try
        {
            // After StartAsync, Urls holds the address actually bound, since the server was asked
            // for port 0.
            var session = Host.Start("bodyparts", server.Urls.First() + "/upload");
            session.Run("see thighs");
            session.Run("tap 1700 650");
            session.Run("see nose");
            session.Run("click Save");
            // Save is clicked twice, yet exactly one upload is expected below.
            session.Run("click Save");
            // No upload within 1.9 s. By 5.9 s the upload is done and the app has quit.
            session.Run("wait 1.9");
            Assert.Equal(0, uploads);
            session.Run("wait 4");

            Assert.True(session.Quit);
            Assert.Equal(1, uploads);
            var lines = File.ReadAllLines(Path.Combine(folder, SystemInfo.deviceUniqueIdentifier + ".csv"));
            Assert.StartsWith("H,ABCBodyParts Date:", lines[0]);
            Assert.Equal("H,Card Name ,Card Count,LocalLang Count,Capital Count", lines[1]);
            Assert.Equal(60, lines.Count(l => l.StartsWith("D,")));
            // Thigh was seen once and its local button tapped once, giving 1,1. Nose was only
            // seen, giving 1,0.
            Assert.Contains("D,Thigh,1,1", lines);
            Assert.Contains("D,Nose,1,0", lines);
            Assert.StartsWith("F,ABCBodyParts Date:", lines.Last());
        }
        finally
        {
            await server.StopAsync();
        }
    }

    [Fact]
    public void FailedUploadStillQuits()
    {
        var session = Host.Start("bodyparts", FreePort());
        session.Run("click Save");
        // Even with the upload failing, the quit comes after 3.5 s and by 4.5 s.
        session.Run("wait 3.5");
        Assert.False(session.Quit);
        session.Run("wait 1");
        Assert.True(session.Quit);
    }

    [Fact]
    public void FileThatCannotBeReadLeavesTheAppOpen()
    {
        var session = Host.Start("bodyparts", FreePort());
        session.Run("click Save");
        // Removing the saved CSV right after Save keeps the app from quitting.
        File.Delete(Path.Combine(Application.persistentDataPath, SystemInfo.deviceUniqueIdentifier + ".csv"));
        session.Run("wait 5");
        Assert.False(session.Quit);
    }
}
