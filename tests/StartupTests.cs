/*
 * Exercises the app's start-up path on a simulated device. Each test sets device state (stored
 * key, location, network, server address), calls Launch, then waits through Until helpers for an
 * activity or dialog and asserts on what appears. The cases cover a missing key, known keys routed
 * to different screens, a relaunch over the running app, no network, an unreachable server, an
 * unknown key and an excluded employee.
 */
using System.Collections.Generic;
using Android.Host;
using Xunit;

namespace RALNONO.Tests
{
    // The start-up job: MainActivity.OnCreate and connect().
    public class StartupTests : DeviceTest
    {
        [Fact]
        public void NoKeyOpensSignIn()
        {
            Launch();
            UntilActivity<SignIn>();
        }

        /// <summary>
        /// Each row pairs a stored key with the screen it should open, plus one intent extra and
        /// the value expected in it.
        /// </summary>
        [Theory]
        [InlineData("K3F9C2A7E1B04D6", typeof(MenuActivity), "institutionName", "First Community Bank")]
        [InlineData("K7A1D4E9B2C6F03", typeof(commercialApplication), "institutionName", "Harbor Logistics")]
        [InlineData("K2B8E5F1A9D7C04", typeof(RealEstate), "name", "Gina Hale")]
        [InlineData("K14A2B3C4D5E6F7", typeof(SignInShort), "institutionName", "Harbor Savings")]
        public void KnownKeyOpensTheInstitutionsScreen(string key, System.Type screen, string extra, string value)
        {
            Registered(key);
            Launch();
            // Waits, with 30 as the limit, until the current activity is an instance of the
            // expected type; the screen's name labels the wait.
            Until(() => screen.IsInstanceOfType(Device.CurrentActivity), 30, screen.Name);
            Assert.Equal(value, Extra(extra));
            // A successful start must also leave myfile.txt in the Personal folder.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "myfile.txt")));
        }

        // Android's launcher can start MainActivity on top of the running app (after the app was first opened from
        // its installer): it only brings the app forward, and what was on top stays as it was.
        [Fact]
        public void MainActivityStartedOverTheRunningAppStartsNoSecondMenu()
        {
            Device.SetLocation(40.7395, -74.0, 10);   // between the two branches of Twin Rivers Bank
            Registered("K7C1B2D3E4F5A60");
            Launch();
            UntilActivity<MenuActivity>();
            // Tapping before any dialog is gone and the button is clickable could miss the button.
            Until(() => Device.TopDialog == null && Device.FindView("checkStatusBtn").Clickable, 30, "the menu");
            Assert.True(Device.Tap("checkStatusBtn"));
            UntilActivity<BranchListActivity>();
            var branchList = Device.CurrentActivity;

            Device.Start("MainActivity");
            Device.Settle();
            // MainActivity must finish on its own; settling again lets the activity stack reach
            // its final state before comparing.
            Until(() => !(Device.CurrentActivity is MainActivity), 10, "MainActivity to go");
            Device.Settle();
            // The branch list must still be the very same instance on top, with only the menu
            // below it.
            Assert.Same(branchList, Device.CurrentActivity);
            Assert.Equal(2, Device.Activities.Count);
        }

        [Fact]
        public void NoNetworkShowsCannotConnectAndConnectTriesAgain()
        {
            Device.SetNetwork(NetworkKind.None);
            Launch();
            UntilDialog("Cannot connect to the Internet");
            Device.Press("Ok");
            Device.Settle();
            // Restoring Wi-Fi before tapping connectButton shows that a retry reaches the sign-in
            // screen.
            Device.SetNetwork(NetworkKind.Wifi, "BranchWiFi");
            Assert.True(Device.Tap("connectButton"));
            UntilActivity<SignIn>();
        }

        [Fact]
        public void UnreachableServerShowsCannotConnect()
        {
            // Nothing answers at this loopback port, so the connection fails even though the key
            // is registered.
            System.Environment.SetEnvironmentVariable("RALNONO_SERVER", "http://127.0.0.1:9");
            Registered("K3F9C2A7E1B04D6");
            Launch();
            UntilDialog("Cannot connect to the Internet");
            Assert.Contains("BranchWiFi", Device.TopDialog.Message);
        }

        [Fact]
        public void UnknownKeyShowsRegistrationErrorWhoseOkClosesTheApp()
        {
            Registered("KUNKNOWN0000000");
            Launch();
            UntilDialog("Registration Error");
            Device.Press("OK");
            // A null current activity means the app has closed.
            Until(() => Device.CurrentActivity == null, 10, "the app to close");
        }

        [Fact]
        public void ExcludedEmployeeIsNotAuthorized()
        {
            Registered("K0C3A7E1B04D6E9");
            Launch();
            UntilDialog("Institution Status Error");
            Assert.Equal("Employee Not Authorized.", Device.TopDialog.Message);
        }
    }
}
