/*
 * Checks whether the server host and port from new JalreZa.Service().Url can be reached: with no
 * connected active network it fails at once, otherwise it tries a TCP connection on a background
 * thread for at most 5 seconds. The outcome is returned as a bool and described through showInfo,
 * and the activities' canConnectToServer wrappers either keep that text in canConnectCurrentInfo
 * or drop it.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Net;

namespace RALNONO
{
    // canConnectToServer(): whether the app's server, at the address the proxies use, can be reached now.
    static class ServerConnection
    {
        public static bool CanConnect(Action<string> showInfo)
        {
            // The Url is parsed before the try, so a malformed or null Url throws to the caller
            // instead of being reported through showInfo.
            System.Uri server = new System.Uri(new JalreZa.Service().Url);
            ConnectivityManager cm = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            if (cm.ActiveNetworkInfo == null || !cm.ActiveNetworkInfo.IsConnected)
            {
                showInfo("No network connection");
                return false;
            }
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // A thread of its own, so that the check waits for no thread-pool thread.
                    Exception refused = null;
                    Thread connecting = new Thread(() =>
                    {
                        try { client.Connect(server.Host, server.Port); }
                        catch (Exception ex) { refused = ex; }
                    }) { IsBackground = true };
                    connecting.Start();
                    // Join returns false if Connect is still running after 5000 ms, and && then
                    // skips client.Connected, so a host that never answers gives false and a
                    // "Cannot connect to" message after 5 seconds.
                    bool connected = connecting.Join(5000) && client.Connected;
                    // A Connect failure, such as a refused port, is rethrown so that the catch
                    // below reports its reason.
                    if (refused != null) throw refused;
                    showInfo((connected ? "Connected to " : "Cannot connect to ") + server.Host + ":" + server.Port);
                    return connected;
                }
            }
            catch (Exception ex)
            {
                showInfo("Cannot connect to " + server.Host + ":" + server.Port + ": " + ex.GetBaseException().Message);
                return false;
            }
        }
    }

    public partial class MainActivity
    {
        private bool canConnectToServer() => ServerConnection.CanConnect(info => canConnectCurrentInfo = info);
    }

    public partial class MenuActivity
    {
        private bool canConnectToServer() => ServerConnection.CanConnect(info => canConnectCurrentInfo = info);
    }

    public partial class DiagInfo
    {
        private bool canConnectToServer() => ServerConnection.CanConnect(info => canConnectCurrentInfo = info);
    }

    public partial class commercialApplication
    {
        private bool canConnectToServer() => ServerConnection.CanConnect(info => { });
    }

    public partial class RealEstate
    {
        private bool canConnectToServer() => ServerConnection.CanConnect(info => { });
    }
}
