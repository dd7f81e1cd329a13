// Stand-in for Plugin.Connectivity (Xam.Plugin.Connectivity): the device's network as the plugin
// reports it on Android, and its ConnectivityChanged event, raised on the UI thread when the
// device's network changes.
using System;
using System.Collections.Generic;
using Android.Host;
using Android.Net.Wifi;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        static readonly Lazy<IConnectivity> current = new Lazy<IConnectivity>(() => new DeviceConnectivity());

        public static IConnectivity Current { get { return current.Value; } }

        class DeviceConnectivity : IConnectivity
        {
            public DeviceConnectivity()
            {
                Device.NetworkChanged += () => Device.Post(() => ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs()));
            }

            /// <summary>The Wi-Fi link speed in bit/s while on Wi-Fi; none otherwise.</summary>
            public IEnumerable<ulong> Bandwidths
            {
                get { return Device.Network == NetworkKind.Wifi ? new[] { (ulong)new WifiManager().ConnectionInfo.LinkSpeed * 1000000 } : new ulong[0]; }
            }

            public IEnumerable<ConnectionType> ConnectionTypes
            {
                get
                {
                    switch (Device.Network)
                    {
                        case NetworkKind.Wifi: return new[] { ConnectionType.WiFi };
                        case NetworkKind.Mobile: return new[] { ConnectionType.Cellular };
                        default: return new ConnectionType[0];
                    }
                }
            }

            public event ConnectivityChangedEventHandler ConnectivityChanged;
        }
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        IEnumerable<ulong> Bandwidths { get; }
        IEnumerable<ConnectionType> ConnectionTypes { get; }
        event ConnectivityChangedEventHandler ConnectivityChanged;
    }

    public enum ConnectionType { Cellular, WiFi }

    /// <summary>
    /// These event args carry no data in this stub, unlike the plugin's, which report whether the
    /// device is connected.
    /// </summary>
    public class ConnectivityChangedEventArgs : EventArgs { }

    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);
}
