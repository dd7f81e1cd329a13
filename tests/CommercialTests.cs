/*
 * xUnit tests that drive the commercial screen on a simulated phone against the stub backend,
 * which is seeded with the three device keys below. Most tests place the phone with Start, which
 * registers a key, launches and waits for the loaded screen. They then tap views by id and wait
 * for texts, dialogs or activities. Waiting is done by polling with Until and then letting pending
 * work settle, since the screen updates asynchronously and keeps buttons from taps for a while
 * after each step. A few tests call Soap directly to change the server's state as a second phone
 * would, or switch the UI thread's culture with Locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Android.Graphics;
using Android.Host;
using Android.Views;
using Android.Widget;
using Xunit;

namespace RALNONO.Tests
{
    // The commercial screen (commercialApplication, AppType 1) started from the launcher, with cABranchListActivity,
    // commercialAppClearCode and LogWebActivity: enter, leave, finish with "Safe", panic, activity log, active shooter.
    public class CommercialTests : DeviceTest
    {
        /// <summary>
        /// Device keys the seeded data knows; the numbers after the branch names are branch IDs,
        /// which tests read back from intent extras (as "31", "32", "81", "51").
        /// </summary>
        const string Harbor = "K7A1D4E9B2C6F03";     // Harbor Logistics: Pier 17 Warehouse (31), Hudson Square Depot (32)
        const string Riverside = "K51A2B3C4D5E6F7";  // Riverside Storage: the clear code on "Safe", Riverside Yard (51)
        /// <summary>
        /// The 30 s delay is why ExitCountdownRunningOutShowsDidNotExitOnTime ends within 40 s.
        /// Branches 81 and 82 overlapping is why 40.7505, -74.0 has two branches in range.
        /// </summary>
        const string Dockside = "K8D0C4A2E6B1F37";   // Dockside Freight: 30 s alarm delay, six branches, 81 and 82 overlapping

        /// <summary>The phone at a place, registered with key, started from the launcher; waits until the commercial screen is loaded.</summary>
        static void Start(string key, double latitude, double longitude, float accuracy = 10)
        {
            // The location is set before registering and launching, so it is already in place when
            // the screen starts.
            Device.SetLocation(latitude, longitude, accuracy);
            Registered(key);
            Launch();
            Loaded();
        }

        /// <summary>Waits until the commercial screen has loaded and shows the location.</summary>
        static void Loaded()
        {
            // The three conditions together mean loaded: the commercial activity is current, no
            // dialog (such as a loading one) is up, and gpsAccuracy has text, which the screen
            // writes once it shows a fix. Settle then lets the rest of that update finish.
            Until(() => Device.CurrentActivity is commercialApplication && Device.TopDialog == null && Text("gpsAccuracy") != "", 60, "the commercial screen");
            Device.Settle();
        }

        /// <summary>
        /// These coordinates are in range of Pier 17 Warehouse (branch 31) and of no other Harbor
        /// branch, as LogOpensTheActivityLogOfTheBranchInRange checks.
        /// </summary>
        static void StartAtPier17() => Start(Harbor, 40.706, -74.003);

        /// <summary>
        /// A failed tap fails the test and prints the whole screen text, to show what was there
        /// instead.
        /// </summary>
        static void Tap(string id) => Assert.True(Device.Tap(id), "tap " + id + "\n" + Device.ScreenText());

        /// <summary>Taps a button once it takes taps again (the screen keeps Enter/Leave/"Safe" from taps for 10 s after each step).</summary>
        static void TapWhenReady(string id)
        {
            // The 20 s limit leaves room for the 10 s lock after a step; an open dialog also
            // counts as not ready, since a tap would not reach the button.
            Until(() => Device.FindView(id).Clickable && Device.TopDialog == null, 20, id + " to take taps");
            Tap(id);
        }

        /// <summary>Waits for a text, then for the rest of what set it.</summary>
        static void UntilText(string id, string text, double seconds = 30)
        {
            // The 5 s settle after the text appears lets the other views changed in the same step
            // catch up before the test reads them.
            Until(() => Text(id) == text, seconds, id + " \"" + text + "\"");
            Device.Settle(TimeSpan.FromSeconds(5));
        }

        /// <summary>Waits until the views show these texts together (for texts that show only a while, as "Please Enter" for 10 s).</summary>
        static void UntilShown(params string[] idsAndTexts)
        {
            // Arguments come in id/text pairs. A view that is missing or is not a TextView gives
            // null and counts as not shown yet rather than throwing. There is no settle
            // afterwards, because it could outlast a text that shows only for 10 s.
            Until(() =>
            {
                for (int i = 0; i < idsAndTexts.Length; i += 2)
                    if ((Device.FindView(idsAndTexts[i]) as TextView)?.Text != idsAndTexts[i + 1]) return false;
                return true;
            }, 30, string.Join(" ", idsAndTexts));
        }

        /// <summary>Taps Leave, saying YES to "Confirm Leave", which the screen asks until noon.</summary>
        static void Leave()
        {
            // The clock is read before the tap, and exactly 12:00:00 still counts as morning. At
            // 11:59 the helper waits for "Confirm Leave" and presses YES; at 13:00 it returns
            // right after the tap.
            bool morning = DateTime.Now.TimeOfDay <= TimeSpan.FromHours(12);
            TapWhenReady("ExitBtn");
            if (!morning) return;
            UntilDialog("Confirm Leave");
            Device.Press("YES");
        }

        /// <summary>Enter at Pier 17, answering the acknowledge prompt.</summary>
        static void EnterAtPier17()
        {
            // Pier 17 asks an acknowledge prompt on Enter; Riverside Yard does not, so the
            // Riverside tests tap Enter without this helper.
            Tap("EnterBtn");
            UntilDialog("Acknowledge");
            Device.Press("Checked");
            UntilText("selectTime", "Please Enter");
        }

        /// <summary>Two presses in a row (the screen wants them within 4 s).</summary>
        static void TwoPresses(string id)
        {
            // Plain Tap is used for both presses, with no wait for readiness in between, so the
            // two land well inside the 4 s window.
            Tap(id);
            Tap(id);
        }

        /// <summary>The branch list once shown.</summary>
        static IList<string> Branches()
        {
            // The list can exist before its adapter is filled, so the helper also waits for at
            // least one item. The items come back in shown order, and the tests compare that order
            // exactly.
            UntilActivity<cABranchListActivity>();
            Until(() => Device.FindView("branchListView") != null && Device.ListItems("branchListView").Count > 0, 10, "the branch list");
            return Device.ListItems("branchListView");
        }

        static void ClearCode(string code)
        {
            // Only the typing is asserted. Whether the code was accepted shows later, on whichever
            // screen comes up.
            UntilActivity<commercialAppClearCode>();
            Assert.True(Device.TypeText("ccTextBox", code));
            Tap("signInButton");
        }

        /// <summary>
        /// The cast throws if the view is not a TextView. The colour is nullable, so callers
        /// compare it with Equals, where null never matches.
        /// </summary>
        static Color? Colour(string id) => ((TextView)Device.FindView(id)).TextColor;

        /// <summary>Sets the phone's locale (the culture of the UI thread, where the screens read the branches); returns the one it had.</summary>
        static CultureInfo Locale(CultureInfo culture)
        {
            // The culture is read and set inside Device.Post, on the UI thread, and the test
            // thread blocks until that has run or 30 s pass. de-DE, which the tests pass, uses a
            // comma as its decimal separator.
            CultureInfo had = null;
            using (var done = new ManualResetEventSlim())
            {
                Device.Post(() => { had = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = culture; done.Set(); });
                done.Wait(TimeSpan.FromSeconds(30));
            }
            return had;
        }

        // ---- the jobs ----

        [Fact]
        public void StartLoadsTheBranchesAndColoursTheLocation()
        {
            // Harbor's institution name is shown with a leading space, and the test expects that
            // exact text.
            StartAtPier17();
            Assert.Equal(" Harbor Logistics", Text("insitutionNameCA"));
            Assert.Equal("Enter Facility", Text("EnterBtn"));
            Assert.Equal("Leave Facility", Text("ExitBtn"));
            Assert.Equal("Log", Text("PanicBtn"));
            Assert.Equal(ViewStates.Visible, Device.FindView("ActiveShooterBtn").Visibility);
            // myfile.txt and shared_prefs/LastDate.xml in the app's Personal folder are where the
            // loaded branches and the last date are expected to end up after start.
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            Assert.Contains("Hudson Square Depot", File.ReadAllText(Path.Combine(home, "myfile.txt")));
            Assert.Contains("2024-02-01 09:30:00", File.ReadAllText(Path.Combine(home, "shared_prefs", "LastDate.xml")));
            Assert.Equal("  Acc: 10", Text("gpsAccuracy"));
            Assert.Equal(Color.Green, Colour("gpsAccuracy"));

            // Each step changes the location and checks a different view's colour: 40.7128,
            // -74.006 is out of every Harbor branch's range, so the coordinates turn yellow. An
            // accuracy of 400 m falls in the orange 300-500 m band, and 600 m is over 500 m, so
            // timeUpdated turns red.
            Device.SetLocation(40.7128, -74.006, 10);
            Until(() => Equals(Colour("gpsCoords"), Color.Yellow), 10, "yellow: no branch in range");
            Device.SetLocation(40.7128, -74.006, 400);
            Until(() => Equals(Colour("gpsAccuracy"), Color.Orange), 10, "orange: 300-500 m");
            Device.SetLocation(40.706, -74.003, 600);
            Until(() => Equals(Colour("timeUpdated"), Color.Red), 10, "red: over 500 m");
            Assert.Equal("  Acc: 600", Text("gpsAccuracy"));
        }

        [Fact]
        public void StartRestoresARunningEntryWithItsCountdown()
        {
            StartAtPier17();
            EnterAtPier17();
            // Reset then Launch restarts the app with its stored state, so the entry begun before
            // must come back from that state.
            Device.Reset();
            Device.Launch(typeof(MainActivity).Assembly); // no settling: "Please Enter" shows for only 10 s
            UntilShown("EnterBtn", "Safe", "selectTime", "Please Enter", "timerDisplayCA", "3 Minute(s)", "PanicBtn", "Panic");
            // While an entry runs, Leave stays off.
            Assert.False(Device.FindView("ExitBtn").Clickable);
        }

        [Fact]
        public void EnterAtTheBranchInRangeAcknowledgesAndStartsTheCountdown()
        {
            StartAtPier17();
            Tap("EnterBtn");
            UntilDialog("Acknowledge");
            // The acknowledge message and its two buttons come from the seeded data for Pier 17.
            Assert.Equal("I have checked the loading dock.", Device.TopDialog.Message);
            Assert.Equal(new[] { "Checked", "Not Yet" }, Device.TopDialog.Buttons);
            Device.Press("Checked");
            UntilText("selectTime", "Please Enter");
            Assert.Equal("Safe", Text("EnterBtn"));
            Assert.Equal("Pier 17 Warehouse", Text("branchNamedCA"));
            Assert.Equal("3 Minute(s)", Text("timerDisplayCA"));
            Assert.Equal("Panic", Text("PanicBtn"));
            Assert.False(Device.FindView("ExitBtn").Clickable);
        }

        [Fact]
        public void SafeAsksTheClearCodeWhereSetAndCancelReturns()
        {
            // At 40.7128, -74.006 only Riverside Yard is in range, and Riverside asks no
            // acknowledge prompt, so Enter goes straight to "Please Enter".
            Start(Riverside, 40.7128, -74.006);
            Tap("EnterBtn");
            UntilText("selectTime", "Please Enter");
            Assert.Equal("Riverside Yard", Text("branchNamedCA"));
            TapWhenReady("EnterBtn");
            UntilActivity<commercialAppClearCode>();
            // Cancelling the clear-code screen returns with the entry still running, so Safe and
            // Panic are still shown.
            Tap("cancelButton");
            UntilActivity<commercialApplication>();
            Device.Settle();
            Assert.Equal("Safe", Text("EnterBtn"));
            Assert.Equal("Panic", Text("PanicBtn"));

            TapWhenReady("EnterBtn");
            // 8642 is a clear code the seeded data accepts for Riverside Yard; the entry completes
            // and Enter comes back.
            ClearCode("8642");
            UntilActivity<commercialApplication>();
            UntilText("selectTime", "Complete");
            Assert.Equal("Enter Facility", Text("EnterBtn"));
            Assert.Equal("Riverside Yard", Text("branchNamedCA"));
        }

        [Fact]
        public void LeaveStartsTheExitCountdownAndSafeCompletesIt()
        {
            StartAtPier17();
            // At Pier 17, Safe during an exit completes without a clear-code screen, unlike Safe
            // at Riverside.
            Leave();
            UntilText("selectTime", "Please Exit");
            Assert.Equal("Safe", Text("ExitBtn"));
            Assert.Equal("Pier 17 Warehouse", Text("branchNamedCA"));
            Assert.Equal("3 Minute(s)", Text("timerDisplayCA"));
            Assert.False(Device.FindView("EnterBtn").Clickable);

            TapWhenReady("ExitBtn");
            UntilText("selectTime", "Complete");
            Assert.Equal("Leave Facility", Text("ExitBtn"));
        }

        [Fact]
        public void ExitCountdownRunningOutShowsDidNotExitOnTime()
        {
            // At 40.749, -74.0 only North Gate is in range, so Leave starts its exit without a
            // branch list.
            Start(Dockside, 40.749, -74.0);
            Leave();
            UntilShown("selectTime", "Please Exit", "branchNamedCA", "North Gate", "timerDisplayCA", "1 Minute(s)", "ExitBtn", "Safe");
            // The display says 1 Minute(s), but the end comes after the 30 s alarm delay. At 20 s
            // the exit must still be running, and the next wait allows another 20 s, so the end
            // must land between 20 and 40 s.
            Thread.Sleep(20000); // the alarm delay is 30 s (half a minute)
            Assert.Equal("North Gate", Text("branchNamedCA"));
            Assert.Equal("1 Minute(s)", Text("timerDisplayCA"));
            UntilText("branchNamedCA", "Did Not Exit On Time", 20);
            Assert.Equal("Leave Facility", Text("ExitBtn"));
            Assert.Equal(" ", Text("timerDisplayCA"));
        }

        [Fact]
        public void PanicPressedTwiceCancelsTheEntry()
        {
            StartAtPier17();
            EnterAtPier17();
            // Two presses within 4 s count as Panic during an entry; the entry is cancelled and
            // the screen shows Ready.
            TwoPresses("PanicBtn");
            UntilText("selectTime", "Ready");
            Assert.Equal("Enter Facility", Text("EnterBtn"));
            Assert.Equal("Pier 17 Warehouse", Text("branchNamedCA"));
            Assert.Equal(" ", Text("timerDisplayCA"));
            Assert.Equal("Log", Text("PanicBtn"));

            // After a restart no entry is restored, so selectTime is empty. This is unlike
            // StartRestoresARunningEntryWithItsCountdown, where the entry was still running.
            Device.Reset();
            Launch();
            Loaded();
            Assert.Equal("Enter Facility", Text("EnterBtn"));
            Assert.Equal("", Text("selectTime"));
        }

        [Fact]
        public void LogOpensTheActivityLogOfTheBranchInRange()
        {
            StartAtPier17();
            Tap("PanicBtn");
            UntilActivity<LogWebActivity>();
            // BranchLogType is "1" when the log is opened for the one branch in range, and "2"
            // when the branch was picked from the full list, as in
            // PoorAccuracyIsOutOfRangeAndLogOffersAllBranches.
            Assert.Equal("31", Extra("branch"));
            Assert.Equal("1", Extra("BranchLogType"));
            Assert.Equal(Harbor, Extra("devicekey"));
        }

        [Fact]
        public void ActiveShooterPressedTwiceAndConfirmedWithTheClearCodeRaisesTheAlert()
        {
            StartAtPier17();
            TwoPresses("ActiveShooterBtn");
            UntilDialog("ACTIVE SHOOTER ALERT: PLEASE CONFIRM!");
            Assert.Contains("Pier 17 Warehouse", Device.TopDialog.Message);
            Device.Press("Yes");
            UntilActivity<commercialAppClearCode>();
            // The clear-code screen is opened with an ActiveShooter flag and the branch in range
            // as branchID, so that code confirms the alert rather than an entry.
            Assert.True(Device.CurrentActivity.Intent.GetBooleanExtra("ActiveShooter", false));
            Assert.Equal("31", Extra("branchID"));
            // 1122 is a clear code the seeded data accepts for Harbor; the test checks that the
            // alert is then reported as sent.
            ClearCode("1122");
            UntilActivity<commercialApplication>();
            UntilText("selectTime", "Active Shooter Alert Sent");
            Assert.Equal("Pier 17 Warehouse", Text("branchNamedCA"));
        }

        [Fact]
        public void WrongClearCodeAsksAgainThenTheSecondEndsTheEntry()
        {
            Start(Riverside, 40.7128, -74.006);
            Tap("EnterBtn");
            UntilText("selectTime", "Please Enter");
            TapWhenReady("EnterBtn");
            // The first wrong code keeps the clear-code screen open, changes its prompt and
            // empties the box. The second wrong code returns to the main screen with the entry
            // ended.
            ClearCode("1111");
            UntilText("clearCodeText", "Validate your clear code:");
            Assert.Equal("", Text("ccTextBox"));
            ClearCode("2222");
            UntilActivity<commercialApplication>();
            UntilText("selectTime", "Ready");
            Assert.Equal("Enter Facility", Text("EnterBtn"));
        }

        // ---- the branches they rest on ----

        [Fact]
        public void NoBranchInRangeIsOutOfRangeForLogAndEnter()
        {
            // Harbor at 40.7128, -74.006 has no branch in range, so Log shows "Out of Range" and
            // stays on this screen instead of opening a branch list.
            Start(Harbor, 40.7128, -74.006);
            Tap("PanicBtn");
            UntilText("selectTime", "Out of Range");
            Assert.IsType<commercialApplication>(Device.CurrentActivity);
            Assert.False(Device.FindView("EnterBtn").Clickable);
            // Enter is locked while "Out of Range" shows. The message clears to a single space
            // within 15 s, and only after that is Enter tried.
            UntilText("selectTime", " ", 15);
            TapWhenReady("EnterBtn");
            UntilText("selectTime", "Out of Range");
            Assert.Equal("Enter Facility", Text("EnterBtn"));
        }

        [Fact]
        public void PoorAccuracyWithoutWifiIsOutOfRange()
        {
            // Wi-Fi off, a mobile network and a 1500 m fix make Enter show both the "WiFi
            // Disabled" dialog and "Out of Range". The text is checked before the dialog is
            // dismissed.
            Device.WifiEnabled = false;
            Device.SetNetwork(NetworkKind.Mobile);
            Start(Harbor, 40.706, -74.003, 1500);
            Tap("EnterBtn");
            UntilDialog("WiFi Disabled");
            UntilText("selectTime", "Out of Range");
            Device.Press("Ok");
            Assert.Equal("Enter Facility", Text("EnterBtn"));
        }

        [Fact]
        public void PoorAccuracyIsOutOfRangeAndLogOffersAllBranches()
        {
            // With Wi-Fi on, the same 1500 m fix gives "Out of Range" with no dialog.
            Start(Harbor, 40.706, -74.003, 1500);
            Tap("EnterBtn");
            UntilText("selectTime", "Out of Range");
            Assert.Null(Device.TopDialog);
            Tap("PanicBtn");
            // With no branch trusted, Log lists every Harbor branch by name, so item 0 is Hudson
            // Square Depot, branch 32.
            Assert.Equal(new[] { "Hudson Square Depot", "Pier 17 Warehouse" }, Branches());
            Assert.True(Device.Item("branchListView", 0));
            UntilActivity<LogWebActivity>();
            Assert.Equal("32", Extra("branch"));
            Assert.Equal("2", Extra("BranchLogType"));
        }

        [Fact]
        public void SeveralBranchesInRangeAreOfferedForLogAndEnter()
        {
            // At 40.7505, -74.0 both North Gate and South Gate are in range, so Log and Enter each
            // offer just those two.
            Start(Dockside, 40.7505, -74.0);
            Tap("PanicBtn");
            Assert.Equal(new[] { "North Gate", "South Gate" }, Branches());
            Assert.True(Device.Item("branchListView", 0));
            UntilActivity<LogWebActivity>();
            // Item 0, North Gate, opens the log of branch 81, and Back returns to the main screen.
            Assert.Equal("81", Extra("branch"));
            Device.Back();
            UntilActivity<commercialApplication>();
            Device.Settle();

            TapWhenReady("EnterBtn");
            Assert.Equal(new[] { "North Gate", "South Gate" }, Branches());
            // The choice among in-range branches has no filter buttons; these appear only in the
            // no-branch-in-range list checked further down.
            Assert.Equal(ViewStates.Gone, Device.FindView("filterButtonsLayout").Visibility);
            Assert.True(Device.Item("branchListView", 1));
            UntilActivity<commercialApplication>();
            // Picking item 1 starts the entry at South Gate with its own 1 minute countdown.
            UntilShown("selectTime", "Please Enter", "branchNamedCA", "South Gate", "EnterBtn", "Safe", "timerDisplayCA", "1 Minute(s)");
        }

        [Fact]
        public void ACommaLocaleStillFindsTheBranchesInRange()
        {
            Start(Dockside, 40.7505, -74.0);
            // The locale is switched after Start, so loading ran under the default culture. Only
            // the in-range check behind Log runs under de-DE. The finally block puts the old
            // culture back even when an assert fails.
            var had = Locale(new CultureInfo("de-DE"));
            try
            {
                Tap("PanicBtn");
                Assert.Equal(new[] { "North Gate", "South Gate" }, Branches());
            }
            finally
            {
                Locale(had);
            }
        }

        [Fact]
        public void ACommaLocaleRestoresARunningExitWithItsCountdown()
        {
            StartAtPier17();
            Leave();
            UntilText("selectTime", "Please Exit");
            Device.Reset();
            // The culture is set after Reset and before Launch, so restoring the running exit
            // reads its stored data under de-DE.
            var had = Locale(new CultureInfo("de-DE"));
            try
            {
                Device.Launch(typeof(MainActivity).Assembly); // no settling: "Please Exit" shows for only 10 s
                UntilShown("ExitBtn", "Safe", "selectTime", "Please Exit", "timerDisplayCA", "3 Minute(s)");
            }
            finally
            {
                Locale(had);
            }
        }

        [Fact]
        public void LeaveWithNoBranchInRangeOffersTheClosestOrAllBranches()
        {
            // At 40.74, -74.0 no Dockside branch is in range, so Leave opens a list of five of the
            // six branches, leaving out Customs Shed, with the filter buttons shown.
            Start(Dockside, 40.74, -74.0);
            Leave();
            Assert.Equal(new[] { "North Gate", "South Gate", "Cold Store", "Truck Yard", "Rail Spur" }, Branches());
            Assert.Equal(ViewStates.Visible, Device.FindView("filterButtonsLayout").Visibility);
            // Show all lists all six branches sorted by name, which puts Customs Shed at index 1.
            // Picking it asks for confirmation by name before the exit starts.
            Tap("showAllBtn");
            Until(() => Device.ListItems("branchListView").Count == 6, 10, "all branches");
            Assert.Equal(new[] { "Cold Store", "Customs Shed", "North Gate", "Rail Spur", "South Gate", "Truck Yard" }, Device.ListItems("branchListView"));
            Assert.True(Device.Item("branchListView", 1));
            UntilDialog("Leave Confirmation");
            Assert.Equal("Are you sure you want to leave from Customs Shed?", Device.TopDialog.Message);
            Device.Press("Yes");
            UntilActivity<commercialApplication>();
            UntilShown("selectTime", "Please Exit", "branchNamedCA", "Customs Shed", "ExitBtn", "Safe");
        }

        // ---- refusals ----

        [Fact]
        public void EnterWhileTheEntryStillRunsOnTheServerIsInProgress()
        {
            Start(Dockside, 40.749, -74.0);
            // This starts an entry at branch 81 on the server with the same key, passing longitude
            // before latitude as App_CA_Safe_Entrance_1_3 declares. The phone's Enter then joins
            // it as "Enter In Progress" with Safe offered.
            Soap("App_CA_Safe_Entrance_1_3", Dockside, "81", -74.0m, 40.749m, 10, "BranchWiFi", "Wifi", "0"); // begun on another phone
            Tap("EnterBtn");
            UntilShown("selectTime", "Enter In Progress", "EnterBtn", "Safe", "branchNamedCA", "North Gate");
        }

        [Fact]
        public void ReturningAfterTheEntryEndedOnTheServerEndsTheCountdown()
        {
            Start(Riverside, 40.7128, -74.006);
            Tap("EnterBtn");
            UntilText("selectTime", "Please Enter");
            TapWhenReady("EnterBtn");
            UntilActivity<commercialAppClearCode>();
            // App_CA_Close_ExitOREntrance_1_4 takes latitude before longitude and the branch last,
            // so 40.7128, -74.006 and "51" are in that order. It ends Riverside's entry on the
            // server while the phone shows the clear-code screen.
            Soap("App_CA_Close_ExitOREntrance_1_4", Riverside, "8642", 40.7128m, -74.006m, 10, "BranchWiFi", "Wifi", "0", "51"); // on another phone
            // After the 1.5 s away, the return from the clear-code screen asks the server again,
            // finds the entry ended, and shows "Did Not Enter On Time".
            Thread.Sleep(1500); // the screen asks the server again only after more than a second away
            Tap("cancelButton");
            UntilActivity<commercialApplication>();
            UntilShown("branchNamedCA", "Did Not Enter On Time", "EnterBtn", "Enter Facility", "timerDisplayCA", " ");
        }

        [Fact]
        public void PanicWithNoEntryAndNoBranchInRangeIsNoBranch()
        {
            StartAtPier17();
            EnterAtPier17();
            // The test completes the entry, moves the phone out of every Harbor branch's range,
            // waits past the 1 s guard, and then presses Panic twice. With no entry and no branch
            // in range, the screen shows "No Branch".
            TapWhenReady("EnterBtn");
            UntilShown("selectTime", "Complete", "PanicBtn", "Panic"); // Panic stays only 10 s after the entry completes
            Device.SetLocation(40.7128, -74.006, 10);
            Thread.Sleep(1000); // the screen ignores a Panic press within 1 s of the last button press
            TwoPresses("PanicBtn");
            UntilText("selectTime", "No Branch");
        }

        [Fact]
        public void LocationPermissionDeniedEndsTheWaitForAFixAndOffersTheSettings()
        {
            // With location permission denied, the screen still loads, and a snackbar with a
            // Settings action appears in place of a fix.
            Device.PermissionsGranted = false;
            Registered(Harbor);
            Launch();
            UntilActivity<commercialApplication>();
            Until(() => Device.TopDialog == null && Device.SnackbarAction == "Settings", 30, "the screen and the permission's snackbar");
            Device.TakeRecorded();
            Assert.True(Device.Press("Settings"));
            // The wait looks for a recorded entry naming APPLICATION_DETAILS_SETTINGS, the Android
            // settings action for one app's details page.
            Until(() => Device.TakeRecorded().Exists(r => r.Contains("APPLICATION_DETAILS_SETTINGS")), 10, "the app's settings");
        }

        [Fact]
        public void ActiveShooterWithTwoWrongClearCodesIsNotStarted()
        {
            StartAtPier17();
            TwoPresses("ActiveShooterBtn");
            UntilDialog("ACTIVE SHOOTER ALERT: PLEASE CONFIRM!");
            Device.Press("Yes");
            // Two wrong clear codes end the confirmation, and the screen reports the active
            // shooter alert as NOT STARTED.
            ClearCode("1111");
            UntilText("clearCodeText", "Validate your clear code:");
            ClearCode("2222");
            UntilActivity<commercialApplication>();
            UntilText("selectTime", "NOT STARTED");
        }
    }
}
