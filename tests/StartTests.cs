/*
 * Starts the game offline and online and checks the login screen and the net mode; the online case
 * launches a local server on a port it gets back and kills it in finally.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void OfflineStartShowsLoginWindowWithItsButtons()
    {
        Game.Start();
        Assert.False(ServerManager.isNet);
        Assert.Contains("guestLoginBtn_1", Player.Screen());
    }

    [Fact]
    public void OnlineStartTakesTheServerListFromTheStandIn()
    {
        int port;
        using (System.Diagnostics.Process server = Game.StartServer(out port))
        {
            try
            {
                Game.Start(port);
                Assert.True(ServerManager.isNet);
                // The server list sends the socket to the loopback address.
                Assert.Equal("127.0.0.1", ServerSocket.IP);
            }
            finally { server.Kill(); }
        }
    }
}
