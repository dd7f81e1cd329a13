/*
 * Runs the bank menu app on the simulated device from DeviceTest. Each test sets a location,
 * writes a registration key, launches the app, then taps buttons, answers dialogs and types clear
 * codes, waiting for the expected screen text each time. Server state is arranged before launch,
 * or checked afterwards, by calling the app's own proxies through Soap, Status and Report. The
 * lastPress field ties the tap helpers together so that menu taps are spaced past the app's 5 s
 * guard. ConfirmClearFromNoon and TapClose branch on the clock because the app asks a different
 * confirmation before and after noon.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Host;
using Android.Views;
using Xunit;

namespace RALNONO.Tests
{
    // The bank menu, part 1 (MenuActivity with BranchListActivity and clearCode): its start, opening, clearing and
    // closing a branch, a wrong clear code, Back on the branch list; then the branches those jobs rest on.
    public class MenuOpenCloseTests : DeviceTest
    {
        const string Ann = "K3F9C2A7E1B04D6";     // First Community Bank, clear code 2468
        const string Ivy = "K7C1B2D3E4F5A60";     // Twin Rivers Bank (OpenPrompt 1), two branches 111 m apart
        const string Jon = "K7C1B2D3E4F5A61";     // Twin Rivers Bank, another phone
        /// <summary>
        /// Each pair is latitude then longitude, the order Device.SetLocation takes; Status and the
        /// direct Soap calls pass them swapped, longitude first.
        /// </summary>
        static readonly double[] MainStreet = { 40.7128, -74.006 }, Broadway = { 40.7163, -74.0021 }, BatteryPark = { 40.7033, -74.017 },
            BetweenGates = { 40.7395, -74.0 }, Nowhere = { 40.73, -73.99 };

        /// <summary>
        /// Starts as DateTime.MinValue in each test's fresh instance, so the first WaitSincePress
        /// computes a negative wait and does not sleep.
        /// </summary>
        DateTime lastPress;

        // ---- the jobs ----

        [Fact]
        public void StartShowsInstitutionLocationAndNetworkAndFollowsUpdates()
        {
            StartMenu(Ann);
            Assert.Equal("  First Community Bank", Text("institutionName"));
            Assert.Equal("  Lt: 40.7128 Lg: -74.006   fused", Text("gpscoords"));
            Assert.Equal("  Acc: 10", Text("gpsaccuracy"));
            Assert.Equal("BranchWiFi", Text("maSSID"));
            // The start caches the institution's branches in myfile.txt, so a branch not near the
            // phone still appears there.
            Assert.Contains("Battery Park", File.ReadAllText(Home("myfile.txt")));
            Assert.Contains("2024-01-15 08:00:00", File.ReadAllText(Home("shared_prefs", "LastDate.xml")));

            // The location changes after launch; the menu must follow updates without a restart,
            // and both fields must change before the wait ends.
            Device.SetLocation(40.7163, -74.0021, 25);
            Until(() => Text("gpscoords") == "  Lt: 40.7163 Lg: -74.0021   fused" && Text("gpsaccuracy") == "  Acc: 25", 15, "the new location");
            // Moving to the mobile network replaces the SSID field's Wi-Fi name with "internet".
            Device.SetNetwork(NetworkKind.Mobile);
            Until(() => Text("maSSID") == "internet", 15, "the mobile network");
        }

        [Fact]
        public void EnterFacilityOpensTheBranchAndItsClearCodeClearsIt()
        {
            StartMenu(Ann);
            // Enter Facility at Main Street: a Confirm Clear after noon, then the vault prompt,
            // and Yes leaves the branch opening with the button turned to Safe.
            TapWhenReady("checkStatusBtn");
            ConfirmClearFromNoon("Main Street");
            UntilDialog("Acknowledge");
            Assert.Equal("Is the vault closed?", Device.TopDialog.Message);
            Device.Press("Yes");
            Until(() => Text("checkStatusBtn") == "Safe" && Text("resultTextView") == "Opening", 15, "Safe");
            // The assertions compare exact text, leading spaces included: one space here while
            // opening, two after All Clear.
            Assert.Equal(" Main Street", Text("branchName"));
            Assert.Equal("Panic", Text("panicButton"));

            TapWhenReady("checkStatusBtn");
            UntilActivity<clearCode>();
            Thread.Sleep(1500);   // the menu's resume restarts its timer only after more than a second away
            // Cancelling the clear code screen must return to the menu with the branch still Safe,
            // deciding nothing.
            Assert.True(Device.Tap("cancelButtonCC"));
            UntilActivity<MenuActivity>();
            Until(() => Text("checkStatusBtn") == "Safe", 10, "Safe again");

            TapWhenReady("checkStatusBtn");
            EnterCode("2468");
            UntilActivity<MenuActivity>();
            Until(() => Text("resultTextView") == "All Clear", 15, "All Clear");
            Assert.Equal("  Main Street", Text("branchName"));
        }

        [Fact]
        public void NotClearBranchWarnsThenClearCodeInClearModeClearsIt()
        {
            // A wrong code ("0000") sent for Battery Park (branch 21) before launch leaves that
            // branch Not Clear on the server. The coordinates carry the m suffix because
            // reflection's Invoke does not convert a double argument to a decimal parameter and
            // would throw.
            Soap("App_Send_Clear_Code_1_2", Ann, "21", -74.017m, 40.7033m, true, "0000", 0, 10, "BranchWiFi", "Wifi", "0");
            StartMenu(Ann, BatteryPark);
            TapWhenReady("checkStatusBtn");
            Until(() => Text("resultTextView") == "Not Clear", 15, "Not Clear");
            Assert.Equal("  Battery Park", Text("branchName"));

            TapWhenReady("checkStatusBtn");
            // Two warnings come in turn: the first on the menu, the second once the clear code
            // screen is up, and each needs Yes.
            UntilDialog("WARNING: BRANCH STATUS ALERT");
            Assert.StartsWith("The branch currently has a status of Not Clear!", Device.TopDialog.Message);
            Device.Press("Yes");
            UntilActivity<clearCode>();
            UntilDialog("WARNING: BRANCH STATUS ALERT");
            Assert.Contains("Are you absolutely positive", Device.TopDialog.Message);
            Device.Press("Yes");
            EnterCode("2468");
            UntilActivity<MenuActivity>();
            Until(() => Text("resultTextView") == "All Clear", 15, "All Clear");
            Assert.Equal("  Battery Park", Text("branchName"));
        }

        [Fact]
        public void CloseTakesTheClearCodeAndTheNextSafeCompletesIt()
        {
            // A close at Broadway Plaza (branch 15) takes the code first; the menu then shows
            // Closing with the Safe button.
            StartMenu(Ann, Broadway);
            TapClose();
            EnterCode("2468");
            UntilActivity<MenuActivity>();
            Until(() => Text("checkStatusBtn") == "Safe" && Text("resultTextView") == "Closing", 15, "Safe");
            Assert.Equal("  Broadway Plaza", Text("branchName"));

            TapWhenReady("checkStatusBtn");
            UntilDialog("Acknowledge");
            // The result already reads Closed while the Acknowledge dialog is still up; Agree
            // returns the button to Enter Facility.
            Assert.Equal("Closed", Text("resultTextView"));
            Device.Press("Agree");
            Until(() => Text("checkStatusBtn") == "Enter Facility", 10, "Enter Facility");
            // The server's record for branch 15 must then hold a Clear_Code of "0".
            Assert.Equal("0", Report(Ann, "15").ClearCode);
        }

        [Fact]
        public void WrongCodeAsksAgainThenTheSecondLeavesTheBranchNotClear()
        {
            StartMenu(Ann, BatteryPark);
            OpenToSafe("Battery Park");
            TapWhenReady("checkStatusBtn");
            // The first wrong code keeps the clear code screen, changes its prompt to "Validate"
            // and empties the field; the second returns to the menu with the branch Not Clear.
            EnterCode("1111");
            Until(() => Text("textViewClrCodeDesc") == "Validate your clear code:", 10, "the code asked again");
            Assert.Equal("", Text("clearCodeCC"));
            EnterCode("1111");
            UntilActivity<MenuActivity>();
            Until(() => Text("resultTextView") == "Not Clear", 15, "Not Clear");

            // From then on, Enter Facility on that branch raises the status warning.
            TapWhenReady("checkStatusBtn");
            UntilDialog("WARNING: BRANCH STATUS ALERT");
        }

        [Fact]
        public void BackOnTheBranchListReturnsToTheMenuUnchanged()
        {
            StartMenu(Ivy, BetweenGates);
            // Status and branch are read before leaving, so the return can be compared with them.
            string status = Text("resultTextView").Trim(), branch = Text("branchName").Trim();
            TapWhenReady("checkStatusBtn");
            UntilActivity<BranchListActivity>();
            Assert.Equal(new[] { "North Gate", "South Gate" }, Device.ListItems("branchList"));
            // Stays on the list over a second, as at the clear code cancel above, so the menu's
            // resume runs its timer restart path.
            Thread.Sleep(1500);
            Device.Back();
            UntilActivity<MenuActivity>();
            Device.Settle(TimeSpan.FromSeconds(2));
            Until(() => Device.TopDialog == null, 15, "the menu");
            Assert.Equal("Twin Rivers Bank", Text("institutionName"));   // refreshed on resume (App_Get_Institution_1_7)
            Assert.Equal("Enter Facility", Text("checkStatusBtn"));
            Assert.True(Device.FindView("checkStatusBtn").Clickable);
            Assert.Equal(status, Text("resultTextView").Trim());
            Assert.Equal(branch, Text("branchName").Trim());
            // Nothing was sent for North Gate (branch 71): its record still holds "0".
            Assert.Equal("0", Report(Ivy, "71").ClearCode);
        }

        [Fact]
        public void ClearCodeWhenTheServiceFailsShowsUnableToConnectAndDecidesNothing()
        {
            StartMenu(Ann, Broadway);
            // From here on the screens that open call a service that is not there (its host still answers).
            Environment.SetEnvironmentVariable("RALNONO_SERVER", Environment.GetEnvironmentVariable("RALNONO_SERVER") + "/gone");
            TapClose();
            EnterCode("2468");
            // The failed call is given 60 s here rather than the usual 30.
            UntilDialog("Unable to Connect!", 60);
            Assert.IsType<clearCode>(Device.CurrentActivity);
            // The prompt still reads "Enter", not "Validate", so the failed call did not count as
            // a wrong code, and the submit button stays clickable for a retry.
            Assert.Equal("Enter your clear code:", Text("textViewClrCodeDesc"));
            Device.Press("OK");
            Device.Settle(TimeSpan.FromSeconds(2));
            Assert.IsType<clearCode>(Device.CurrentActivity);
            Assert.True(Device.FindView("signInButtonCC").Clickable);
        }

        [Fact]
        public void BranchListOnAPhoneWithoutTheCachedListGetsItFromTheServer()
        {
            Registered(Ivy);   // no myfile.txt yet, as on a first launch
            // Loads the app without launching it, then starts the list screen directly with the
            // extras the menu would pass; the coordinates are formatted in the current culture.
            Device.Load(typeof(MainActivity).Assembly);
            Device.Start("BranchListActivity", new Dictionary<string, string>
            {
                { "institutionName", "Twin Rivers Bank" }, { "Latitude", BetweenGates[0].ToString() }, { "Longitude", BetweenGates[1].ToString() },
                { "Activity", "Close" }, { "close", "close" }, { "branchesInRange", "2" },
            });
            UntilActivity<BranchListActivity>();
            Assert.Equal(new[] { "North Gate", "South Gate" }, Device.ListItems("branchList"));
        }

        [Fact]
        public void WithACommaForTheDecimalPointSeveralInRangeStillGoThroughTheList()
        {
            var culture = CultureInfo.DefaultThreadCurrentCulture;
            // DefaultThreadCurrentCulture is process-wide, so the finally puts the previous value
            // back for the tests that follow.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");   // the phone's language: 40,7 for 40.7
            try
            {
                StartMenu(Ivy, BetweenGates);
                TapWhenReady("checkStatusBtn");
                UntilActivity<BranchListActivity>();
                Assert.Equal(new[] { "North Gate", "South Gate" }, Device.ListItems("branchList"));
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
        }

        // ---- what the jobs rest on ----

        [Theory]
        [InlineData("open")]
        [InlineData("close")]
        [InlineData("safe exit")]
        public void StartRestoresTheStepInFlight(string step)
        {
            // Open is arranged at Battery Park (branch 21) with a status call; close and safe exit
            // are arranged at Broadway (branch 15) through their own service calls, all made as
            // though another start had begun them.
            var at = step == "open" ? BatteryPark : Broadway;
            string branch = step == "open" ? "21" : "15";
            if (step == "open") Status(Ann, branch, at);
            else if (step == "close") Soap("App_Begin_Close_1_2", Ann, branch, -74.0021m, 40.7163m, true, "2468", 0, 10, "BranchWiFi", "Wifi", "0");
            else Soap("App_Safe_Exit_1_2", Ann, branch, -74.0021m, 40.7163m, 10, "BranchWiFi", "Wifi", "0");
            // Whatever the step, the fresh start must come up with Safe and Panic showing.
            StartMenu(Ann, at);
            Until(() => Text("checkStatusBtn") == "Safe", 15, "Safe");
            Assert.Equal("Panic", Text("panicButton"));
            // After an open, the next Safe goes to the clear code; after a close, it reaches the
            // Acknowledge prompt. Safe exit is checked only for Safe and Panic.
            if (step == "open")
            {
                TapWhenReady("checkStatusBtn");
                UntilActivity<clearCode>();
            }
            else if (step == "close")
            {
                TapWhenReady("checkStatusBtn");
                UntilDialog("Acknowledge");
                Assert.Equal("Closed", Text("resultTextView"));
            }
        }

        [Fact]
        public void SeveralInRangeTheListChoosesTheBranchToOpen()
        {
            StartMenu(Ivy, BetweenGates);
            TapWhenReady("checkStatusBtn");
            UntilActivity<BranchListActivity>();
            // With branches in range the filter buttons stay hidden; they show when the list
            // offers out-of-range branches.
            Assert.Equal(ViewStates.Gone, Device.FindView("llFilterOptions").Visibility);
            // Item 1 is South Gate, in the order asserted in the other list tests.
            Assert.True(Device.Item("branchList", 1));
            UntilActivity<MenuActivity>();
            UntilDialog("Confirm Clear");   // OpenPrompt 1: asked at any hour
            Assert.Equal("Do you want to clear South Gate?", Device.TopDialog.Message);
            Device.Press("YES");
            Until(() => Text("checkStatusBtn") == "Safe", 15, "Safe");
            Assert.Equal("  South Gate", Text("branchName"));
            // Only South Gate (branch 72) gets a Clear_Code of "1"; North Gate (71) stays "0".
            Assert.Equal("1", Report(Ivy, "72").ClearCode);
            Assert.Equal("0", Report(Ivy, "71").ClearCode);
        }

        [Fact]
        public void NoneInRangeOpenIsOutOfRangeAndCloseOffersTheClosestOrAllBranches()
        {
            StartMenu(Ann, Nowhere);
            TapWhenReady("checkStatusBtn");
            // Opening with no branch in range ends at Out of Range, while a close still offers a
            // list.
            Until(() => Text("resultTextView") == "Out of Range", 15, "Out of Range");

            TapClose();
            UntilActivity<BranchListActivity>();
            Assert.Equal(ViewStates.Visible, Device.FindView("llFilterOptions").Visibility);
            // Sorted nearest first from Nowhere: Broadway Plaza, then Main Street, then Battery
            // Park.
            Assert.Equal(new[] { "Broadway Plaza", "Main Street", "Battery Park" }, Device.ListItems("branchList"));
            Assert.True(Device.Tap("showAllBtn"));
            Device.Settle(TimeSpan.FromSeconds(2));
            // Show all switches to the second order the test expects, with Battery Park first;
            // Show closest brings the nearest-first order back.
            Assert.Equal(new[] { "Battery Park", "Broadway Plaza", "Main Street" }, Device.ListItems("branchList"));
            Assert.True(Device.Tap("showClosestBtn"));
            Device.Settle(TimeSpan.FromSeconds(2));
            Assert.Equal(new[] { "Broadway Plaza", "Main Street", "Battery Park" }, Device.ListItems("branchList"));
            Assert.True(Device.Item("branchList", 0));
            UntilDialog("WARNING: BRANCH STATUS ALERT");
            // The message is compared exactly, including the colon placed directly before the
            // branch name.
            Assert.Equal("Click Yes to start the closing process for :Broadway Plaza", Device.TopDialog.Message);
            Device.Press("Yes");
            EnterCode("2468");
            UntilActivity<MenuActivity>();
            Until(() => Text("checkStatusBtn") == "Safe", 15, "Safe");
            Assert.Equal("  Broadway Plaza", Text("branchName"));
        }

        [Theory]
        [InlineData("Already Closed")]
        [InlineData("Not Clear")]
        public void CloseOfABranchThatIsNotAllClearShowsItsState(string shown)
        {
            // Without this wrong code the server's starting data shows Battery Park as Already
            // Closed. Either way the close stays on the menu.
            if (shown == "Not Clear") Soap("App_Send_Clear_Code_1_2", Ann, "21", -74.017m, 40.7033m, true, "0000", 0, 10, "BranchWiFi", "Wifi", "0");
            StartMenu(Ann, BatteryPark);
            TapClose();
            Until(() => Text("resultTextView") == shown, 15, shown);
            Assert.IsType<MenuActivity>(Device.CurrentActivity);
        }

        [Fact]
        public void CloseThroughTheListOfABranchBeingOpenedCannotClose()
        {
            // Another phone (Jon) begins opening North Gate (branch 71), so Ivy's close of it
            // through the list is refused.
            Status(Jon, "71", BetweenGates);
            StartMenu(Ivy, BetweenGates);
            TapClose();
            UntilActivity<BranchListActivity>();
            Assert.Equal(new[] { "North Gate", "South Gate" }, Device.ListItems("branchList"));
            Assert.True(Device.Item("branchList", 0));
            UntilActivity<MenuActivity>();
            Until(() => Text("resultTextView") == "Cannot Close", 15, "Cannot Close");
            Assert.Equal("  North Gate", Text("branchName"));
        }

        [Fact]
        public void SecondWrongCodeOfACloseCancelsIt()
        {
            StartMenu(Ann, Broadway);
            TapClose();
            EnterCode("1111");
            Until(() => Text("textViewClrCodeDesc") == "Validate your clear code:", 10, "the code asked again");
            EnterCode("1111");
            UntilActivity<MenuActivity>();
            Device.Settle(TimeSpan.FromSeconds(2));
            Assert.Equal("Enter Facility", Text("checkStatusBtn"));
            // A close cancelled by two wrong codes leaves branch 15 with Clear_Code "3" and
            // Entry_Type "NONE" on the server, and the menu back at Enter Facility.
            var report = Report(Ann, "15");
            Assert.Equal("3", report.ClearCode);
            Assert.Equal("NONE", report.EntryType);
        }

        [Fact]
        public void NoGpsAsksWhetherToGoOnWithout()
        {
            // A fix at 0, 0 is taken as no GPS.
            StartMenu(Ann, new[] { 0.0, 0.0 });
            TapWhenReady("checkStatusBtn");
            UntilDialog("No GPS Available!");
            Assert.Equal(new[] { "OK", "RETRY" }, Device.TopDialog.Buttons);
            // The dialog's OK lands 5.5 s after TapWhenReady's press, outside the menu's 5 s
            // guard.
            WaitSincePress(5.5);
            Device.Press("OK");
            Until(() => Text("resultTextView") == "Out of Range", 15, "Out of Range");
        }

        [Fact]
        public void WaitForAFixShowsFetchingWithoutSpinningAndAGoodFixEndsIt()
        {
            StartMenu(Ann);
            // An accuracy of 0 is not a usable fix, so the tap starts waiting for one.
            Device.SetLocation(MainStreet[0], MainStreet[1], 0);
            TapWhenReady("checkStatusBtn");
            Until(() => Fetching(), 30, "Fetching GPS Coordinates...");
            // While waiting, the process may use under 3 CPU seconds in 6 s.
            AssertIdleFor(6);
            // An accuracy of 10 ends the wait.
            Device.SetLocation(MainStreet[0], MainStreet[1], 10);
            Until(() => !Fetching(), 15, "the wait to end");
        }

        [Fact]
        public void LocationPermissionDeniedEndsTheWaitForAFixAndOffersTheSettings()
        {
            Device.PermissionsGranted = false;
            Registered(Ann);
            // Launches directly rather than through StartMenu and waits for the permission
            // snackbar instead of the accuracy text.
            Launch();
            UntilActivity<MenuActivity>();
            Until(() => Device.TopDialog == null && Device.SnackbarAction == "Enable", 30, "the menu and the permission's snackbar");
            Device.TakeRecorded();
            Assert.True(Device.Press("Enable"));
            // The Enable action must open the app's details page in the system settings.
            Until(() => Device.TakeRecorded().Any(r => r.Contains("APPLICATION_DETAILS_SETTINGS")), 10, "the app's settings");
        }

        [Fact]
        public void WifiOffAndPoorAccuracyAsksToEnableWifi()
        {
            Device.WifiEnabled = false;
            Device.SetNetwork(NetworkKind.Mobile);
            // Wi-Fi off on a mobile network, with a fix accurate only to 1500, brings the WiFi
            // Disabled prompt; Ok ends at Out of Range.
            StartMenu(Ann, MainStreet, 1500);
            TapWhenReady("checkStatusBtn");
            UntilDialog("WiFi Disabled");
            Device.Press("Ok");
            Until(() => Text("resultTextView") == "Out of Range", 15, "Out of Range");
        }

        [Fact]
        public void LocationOlderThanFiveMinutesAsksBeforeGoingOn()
        {
            StartMenu(Ann, BatteryPark);
            Device.GpsOn = false;
            // Sleeps just over five minutes with GPS off, so the last fix is older than five
            // minutes when the tap comes. This is the slowest test here.
            Thread.Sleep(TimeSpan.FromMinutes(5.05));
            Device.GpsOn = true;
            TapWhenReady("checkStatusBtn");
            UntilDialog("Old GPS Coordinates");
            Device.Press("Continue");
            ConfirmClearFromNoon("Battery Park");
            Until(() => Text("checkStatusBtn") == "Safe", 15, "Safe");
        }

        // ---- helpers ----

        /// <summary>Whether the GPS wait shows (under Ann's acknowledge prompt, if that came first).</summary>
        static bool Fetching() => Device.Dialogs.Any(d => d.Title == "Fetching GPS Coordinates...");

        /// <summary>
        /// A missing location defaults to Main Street with accuracy 10. The location is set before
        /// the key is written and the app launched, so the first fix comes from there.
        /// </summary>
        void StartMenu(string key, double[] at = null, float accuracy = 10)
        {
            at = at ?? MainStreet;
            Device.SetLocation(at[0], at[1], accuracy);
            Registered(key);
            Launch();
            UntilActivity<MenuActivity>();
            // The menu is ready once no dialog is up and the accuracy field shows a value, which
            // means a location has arrived.
            Until(() => Device.TopDialog == null && Text("gpsaccuracy").StartsWith("  Acc:"), 30, "the menu");
        }

        /// <summary>Taps a menu button once it takes taps, as a person does: not within the menu's 5 s guard of the last press.</summary>
        void TapWhenReady(string id)
        {
            // The button must be clickable with no dialog over it; the 5.2 s leaves a margin past
            // the 5 s guard.
            Until(() => Device.TopDialog == null && Device.FindView(id).Clickable, 30, id + " to be ready");
            WaitSincePress(5.2);
            Assert.True(Device.Tap(id));
            // Records the press time that WaitSincePress measures from.
            lastPress = DateTime.Now;
            Device.Settle(TimeSpan.FromSeconds(1));
        }

        void WaitSincePress(double seconds)
        {
            // Example: a press at 10:00:00.0 with 5.2 s gives 10:00:05.2; if it is now 10:00:03.0,
            // the method sleeps 2.2 s. A past end gives a negative wait and no sleep.
            var wait = lastPress.AddSeconds(seconds) - DateTime.Now;
            if (wait > TimeSpan.Zero) Thread.Sleep(wait);
        }

        /// <summary>From noon on, opening a closed branch asks "Confirm Clear"; before noon, a close asks "Confirm Close".</summary>
        static bool AfterNoon => DateTime.Now >= DateTime.Today.AddHours(12);

        static void ConfirmClearFromNoon(string branch)
        {
            // Before noon no Confirm Clear appears, so nothing is waited for.
            if (!AfterNoon) return;
            UntilDialog("Confirm Clear");
            Assert.Equal("Do you want to clear " + branch + "?", Device.TopDialog.Message);
            Device.Press("YES");
        }

        void TapClose()
        {
            // The hour is read before TapWhenReady, whose waits can take several seconds.
            bool asks = !AfterNoon;
            TapWhenReady("closeBtn");
            if (!asks) return;
            UntilDialog("Confirm Close");
            Device.Press("YES");
        }

        void OpenToSafe(string branch)
        {
            // Opens the branch with Enter Facility and waits until the button shows Safe.
            TapWhenReady("checkStatusBtn");
            ConfirmClearFromNoon(branch);
            Until(() => Text("checkStatusBtn") == "Safe", 15, "Safe");
        }

        /// <summary>Types a code on the clear code screen and submits it, taking a moment as a person does.</summary>
        static void EnterCode(string code)
        {
            // Waits for the screen and for any warning to close, then pauses 1.2 s before typing
            // and submitting.
            UntilActivity<clearCode>();
            Until(() => Device.TopDialog == null, 10, "the clear code screen");
            Thread.Sleep(1200);
            Assert.True(Device.TypeText("clearCodeCC", code));
            Assert.True(Device.Tap("signInButtonCC"));
            Device.Settle(TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Builds a path inside the device's data folder, the one the base constructor empties for
        /// each test.
        /// </summary>
        static string Home(params string[] parts) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.Combine(parts));

        /// <summary>
        /// Asks for the branch's status as the given phone would, which on a closed branch begins
        /// an open. Latitude and longitude go in swapped and cast to decimal for the reflection
        /// call.
        /// </summary>
        static void Status(string key, string branch, double[] at) =>
            Soap("DrateDor.ServiceTest", "App_Get_Branch_Status_Cloud_1_8", new object[] { key, branch, (decimal)at[1], (decimal)at[0], true, 10, "BranchWiFi", "Wifi", "0" });

        static (string ClearCode, string EntryType) Report(string key, string branch)
        {
            // Zero coordinates are passed; the reply's two elements are read as text.
            string reply = Soap("App_Report_Branch_Status_1_1", key, branch, 0m, 0m, true);
            return (Element(reply, "Clear_Code"), Element(reply, "Entry_Type"));
        }

        static string Element(string xml, string name)
        {
            // Example: for "<Clear_Code>1</Clear_Code>" at index 0, start is 0 + 10 + 2 = 12, just
            // past the opening tag, and the length is 13 - 12 = 1, giving "1". A missing element
            // makes Substring throw, which fails the test.
            int start = xml.IndexOf("<" + name + ">") + name.Length + 2;
            return xml.Substring(start, xml.IndexOf("</" + name + ">") - start);
        }
    }
}
