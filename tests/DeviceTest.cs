// The tests' phone and server. Each test gets the backend stand-in (stubs/server, built with the solution)
// started on a free loopback port with a fresh copy of tests/data.json, RALNONO_SERVER pointing at it, and a
// fresh device: its data folder (HOME, set by test.runsettings) emptied and nothing running on it.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.Host;
using Android.Views;
using Android.Widget;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RALNONO.Tests
{
    /// <summary>
    /// xUnit makes one instance per test, so each test gets its own fresh device and server, and
    /// Dispose stops them.
    /// </summary>
    public abstract class DeviceTest : IDisposable
    {
        /// <summary>
        /// The solution root is looked up once per test run.
        /// </summary>
        static readonly string root = FindRoot();
        Process server;
        string data;
        protected int Port { get; private set; }

        protected DeviceTest()
        {
            // The device is reset before its data folder is deleted, so nothing running still uses
            // the files.
            Device.Reset();
            string home = Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            if (Directory.Exists(home)) Directory.Delete(home, true);
            Directory.CreateDirectory(home);
            // Defaults each test may change before it starts the app.
            Device.SetNetwork(NetworkKind.Wifi, "BranchWiFi");
            Device.WifiEnabled = true;
            Device.GpsOn = true;
            Device.PermissionsGranted = true;
            Device.SetLocation(40.7128, -74.006, 10);
            // The server starts last, so RALNONO_SERVER points at it before any launch.
            StartServer();
        }

        public void Dispose()
        {
            Device.Reset();
            if (!server.HasExited) server.Kill();
            // Waits for the exit, so the data file is no longer in use when it is deleted.
            server.WaitForExit();
            server.Dispose();
            File.Delete(data);
        }

        static string FindRoot()
        {
            string dir = Path.GetDirectoryName(typeof(DeviceTest).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "RALNONO.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        void StartServer()
        {
            // Port 0 lets the OS pick a free port. The listener is stopped so the server can bind
            // that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            data = Path.Combine(Path.GetTempPath(), "ralnono-tests-" + Port + ".json");
            // Each test gets a fresh copy of data.json, so what one test's server writes never
            // reaches the next.
            File.WriteAllBytes(data, File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(DeviceTest).Assembly.Location), "data.json")));
            string dll = Path.Combine(root, "stubs", "server", "bin", "Debug", "net10.0", "Server.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls http://127.0.0.1:" + Port + " --data \"" + data + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Redirected output must be read, or the server blocks once the pipe fills. The
            // handler throws the lines away.
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            // A process-wide variable, so the app in this process calls this test's server.
            Environment.SetEnvironmentVariable("RALNONO_SERVER", "http://127.0.0.1:" + Port);
            // Waits until the port accepts connections.
            Until(() =>
            {
                try { using (var client = new TcpClient("127.0.0.1", Port)) return true; }
                catch (SocketException) { return false; }
            }, 30, "the server to start");
        }

        /// <summary>The device as already registered: the Registration preferences hold this key.</summary>
        protected static void Registered(string key)
        {
            string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "shared_prefs");
            Directory.CreateDirectory(prefs);
            // The layout Android uses for a SharedPreferences file.
            File.WriteAllText(Path.Combine(prefs, "Registration.xml"),
                "<?xml version='1.0' encoding='utf-8' standalone='yes' ?>\n<map>\n    <string name=\"RegistrationKey\">" + key + "</string>\n</map>\n");
        }

        /// <summary>Starts the app from its launcher.</summary>
        protected static void Launch()
        {
            Device.Launch(typeof(MainActivity).Assembly);
            Device.Settle();
        }

        /// <summary>Waits until the condition holds, letting the UI thread work.</summary>
        protected static void Until(Func<bool> condition, double seconds = 30, string what = "the screen")
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // The condition is checked before any wait, so one that already holds returns at once.
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("waited " + seconds + " s for " + what + "\n" + Device.ScreenText());
                Thread.Sleep(100);
                // Each round lets the UI thread run, since the screens make progress only while
                // the device settles.
                Device.Settle(TimeSpan.FromSeconds(1));
            }
        }

        /// <summary>Waits until T is on top and the UI thread has finished creating it.</summary>
        protected static void UntilActivity<T>(double seconds = 30)
        {
            Until(() => Device.CurrentActivity is T, seconds, typeof(T).Name);
            using (var created = new ManualResetEventSlim())
            {
                // A post queued after T is on top runs only after its creation messages, so the
                // set marks onCreate as finished. If it does not arrive in time, the wait ends
                // without an error.
                Device.Post(created.Set);
                created.Wait(TimeSpan.FromSeconds(seconds));
            }
        }

        protected static void UntilDialog(string title, double seconds = 30) =>
            Until(() => Device.TopDialog?.Title == title, seconds, "dialog " + title);

        /// <summary>
        /// Throws when the view is missing or is not a TextView.
        /// </summary>
        protected static string Text(string id) => ((TextView)Device.FindView(id)).Text;

        /// <summary>Waits, and asserts the test process (app and phone) stayed mostly idle meanwhile.</summary>
        protected static void AssertIdleFor(double seconds)
        {
            var before = Process.GetCurrentProcess().TotalProcessorTime;
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            // Counts the CPU of the whole process, app and phone included. For 6 s, the limit is
            // under 3 CPU seconds.
            var used = Process.GetCurrentProcess().TotalProcessorTime - before;
            Assert.True(used.TotalSeconds < seconds / 2, "used " + used.TotalSeconds + " CPU seconds in " + seconds + " s");
        }

        // Calls on the server as the app's own proxies make them: a step begun before this start, another phone.
        // (By reflection: the proxies' base class is in System.Web.Services, which the tests do not reference.)
        protected static string Soap(string op, params object[] args) => Soap("JalreZa.Service", op, args);

        protected static string Soap(string proxy, string op, object[] args)
        {
            var type = typeof(MainActivity).Assembly.GetType("RALNONO." + proxy);
            // Invoke does not convert numbers, so each argument must already have the parameter's
            // exact type; hence the m suffix on coordinates. GetMethod looks up op by name, and an
            // overloaded name throws.
            return (string)type.GetMethod(op).Invoke(Activator.CreateInstance(type), args);
        }

        protected static string Extra(string name) => Device.CurrentActivity.Intent.GetStringExtra(name);
    }
}
