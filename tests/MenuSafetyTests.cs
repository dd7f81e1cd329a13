/*
 * Drives the bank menu through the device host as a user would. Each test sets a GPS fix,
 * registers a device key, launches, and waits for the settled menu before it taps buttons and
 * reads view texts by id. Waiting helpers poll a condition and then post a marker to the UI
 * thread, so assertions read views only after the work that changed them has run. Action helpers
 * replay a flow's taps and confirmations, and some branch on the hour because the menu asks its
 * Leave and Enter Facility confirmations only on one side of noon. Timing checks rest on the 10 s
 * hold of a shown status and on Kim's 5 s timers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Host;
using Xunit;

namespace RALNONO.Tests
{
    // The bank menu's safety jobs (MenuActivity as the launcher starts it): check out, safe exit, safe entry,
    // panic, active shooter, the activity log (LogWebActivity), the acknowledge and SOP prompts and the 1-second timer.
    public class MenuSafetyTests : DeviceTest
    {
        const string Ann = "K3F9C2A7E1B04D6";   // bank 1001, clear code 2468
        /// <summary>
        /// Its 5 s timers run out inside the 10 s status hold or a 5.5 s sleep, so the refusal
        /// tests can reach Timer Expired quickly.
        /// </summary>
        const string Kim = "K8D2E4F6A8B0C13";   // bank 1008: timers of 5 s

        // Where the phone stands: one branch in range at each, except CanalStreet (Lispenard Square too), Nowhere and Car (none).
        static readonly double[] MainStreet = { 40.7128, -74.006 }, Broadway = { 40.7163, -74.0021 }, BatteryPark = { 40.7033, -74.017 },
            CanalStreet = { 40.719, -74.001 }, GrandStreet = { 40.723, -73.996 }, Nowhere = { 40.8, -73.95 },
            Car = { 40.7152, -74.006 }, CanalStreetOnly = { 40.718, -73.9995 };

        /// <summary>The menu as the launcher starts it for key with the phone at place, once its start is over.</summary>
        protected static void Menu(string key, double[] place)
        {
            // The location is set first so the fix is already there when the menu starts; its
            // accuracy of 10 is what the ready check below expects to see as "  Acc: 10".
            Device.SetLocation(place[0], place[1], 10);
            Registered(key);
            Launch();
            UntilActivity<MenuActivity>();
            // The menu counts as ready only when no dialog covers it, the emergency button shows
            // its idle "Active Shooter" text and the accuracy label reflects the fix set above.
            Until(() => Device.TopDialog == null && Text("panicButton") == "Active Shooter" && Text("gpsaccuracy") == "  Acc: 10", 30, "the menu");
            Device.Settle();
        }

        /// <summary>Waits until the activity is on top and created.</summary>
        protected static void UntilOn<T>()
        {
            UntilActivity<T>();
            // Flushing makes sure the UI work posted while the activity was created has run before
            // the caller reads its views.
            Flush();
        }

        /// <summary>Back on the menu with nothing in front of it (its resume shows a loading overlay).</summary>
        protected static void UntilMenu()
        {
            UntilActivity<MenuActivity>();
            Flush();
            // The resume's loading overlay is a dialog, so the menu can be used only once
            // TopDialog is null again.
            Until(() => Device.TopDialog == null, 30, "the menu");
        }

        /// <summary>Waits until the UI thread has run what was posted to it so far (a status shown keeps it from settling).</summary>
        protected static void Flush()
        {
            using (var done = new ManualResetEventSlim())
            {
                // The posted Set runs after everything queued before it, so its signal proves that
                // earlier UI work is done; the 30 s limit turns a blocked UI thread into a failed
                // assert instead of a hang.
                Device.Post(done.Set);
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }
        }

        /// <summary>Waits until the WebView has loaded url.</summary>
        protected static void UntilLoaded(string url)
        {
            // Each poll's batch is kept in seen, so a load recorded during an earlier poll still
            // counts.
            var seen = new List<string>();
            Until(() => { seen.AddRange(Device.TakeRecorded()); return seen.Contains("web: load " + url); }, 10, url);
        }

        protected static bool Clickable(string id) => Device.FindView(id).Clickable;

        /// <summary>Waits for a text, then for the rest of the UI work that set it.</summary>
        protected static void UntilText(string id, string text, double seconds = 30)
        {
            Until(() => Text(id) == text, seconds, id + " \"" + text + "\"");
            // The text can be set before the rest of its handler has run, so the queue is flushed
            // before the caller asserts on other views.
            Flush();
        }

        /// <summary>Leave, confirmed as the code asks it before noon.</summary>
        protected static void TapLeave()
        {
            Assert.True(Device.Tap("safeExitBtn"));
            // Before noon a Confirm Leave dialog must be answered; from noon on the test expects
            // no dialog and the tap alone starts the leave.
            if (DateTime.Now.Hour < 12)
            {
                UntilDialog("Confirm Leave");
                Device.Press("YES");
            }
        }

        protected static void Leave()
        {
            TapLeave();
            // Go to your car is the status a completed leave shows, so callers continue from a
            // finished safe exit.
            UntilText("resultTextView", "Go to your car");
        }

        /// <summary>Enter Facility at a closed branch, confirmed as the code asks it from noon on.</summary>
        protected static void EnterToOpen()
        {
            Assert.True(Device.Tap("checkStatusBtn"));
            // The mirror of TapLeave: at 14:00, for example, Hour is 14, so Confirm Clear is
            // awaited and YES pressed; at 9:00 the tap alone is enough.
            if (DateTime.Now.Hour >= 12)
            {
                UntilDialog("Confirm Clear");
                Device.Press("YES");
            }
        }

        /// <summary>Waits out the 10 s a shown status holds the "Safe" or "Enter Facility" button.</summary>
        protected static void UntilButtonBack(string text)
        {
            // All three must hold together: the button clickable again, showing the given label,
            // and the status line reset to a single space; 20 s covers the 10 s hold with room to
            // spare.
            Until(() => Clickable("checkStatusBtn") && Text("checkStatusBtn") == text && Text("resultTextView") == " ", 20, text + " back");
            Flush();
        }

        protected static void AssertPrompt(string message, params string[] buttons)
        {
            UntilDialog("Acknowledge");
            // Flushed so the message and buttons read below are those of the finished dialog.
            Flush();
            Assert.Equal(message, Device.TopDialog.Message);
            // The buttons are compared in order, so "Agree", "Disagree" fails against the reverse.
            Assert.Equal(buttons, Device.TopDialog.Buttons);
        }

        /// <summary>The two presses of the emergency button, within its 4 s.</summary>
        protected static void Emergency()
        {
            Assert.True(Device.Tap("panicButton"));
            // The flush between the taps keeps them two separate presses, both within the button's
            // 4 s window.
            Flush();
            Assert.True(Device.Tap("panicButton"));
        }

        /// <summary>The active-shooter alert: two presses, the confirm dialog, the clear code.</summary>
        protected static void ActiveShooter(string code)
        {
            Emergency();
            UntilDialog("ACTIVE SHOOTER ALERT: PLEASE CONFIRM!");
            // Every caller starts Ann's menu at Main Street, so the branch name in this message is
            // fixed.
            Assert.Equal("Are you sure you want to place the branch Main Street into an Active Shooter status?", Device.TopDialog.Message);
            Device.Press("Yes");
            // Yes hands over to the clearCode screen, where the code is typed and signed in; the
            // caller then waits for the menu again.
            UntilOn<clearCode>();
            Device.TypeText("clearCodeCC", code);
            Assert.True(Device.Tap("signInButtonCC"));
        }

        // ---- the jobs ----

        [Fact]
        public void CheckOutTakesTwoPressesAndShowsCheckedOut()
        {
            Menu(Ann, MainStreet);
            Assert.True(Device.Tap("exitBtn"));
            // After one tap nothing shows, with no dialog and an empty status, so the first press
            // alone checks nothing out.
            Flush();
            Assert.Null(Device.TopDialog);
            Assert.Equal("", Text("resultTextView"));
            // 2.5 s pass between the presses, and the second one checks out.
            Thread.Sleep(2500);
            Assert.True(Device.Tap("exitBtn"));
            UntilText("resultTextView", "Checked Out");
            // The completed statuses put two spaces before branchName, Go to your car puts one and
            // the alert sent none, and the tests compare them exactly.
            Assert.Equal("  Main Street", Text("branchName"));
            Assert.False(Clickable("exitBtn"));
        }

        [Fact]
        public void SafeExitGoesToTheCarAndTheNextSafeCompletesIt()
        {
            Menu(Ann, BatteryPark);
            // The stopwatch starts before the leave so it covers the whole shown status; 8 to 16 s
            // brackets its 10 s hold.
            var shown = Stopwatch.StartNew();
            Leave();
            Assert.Equal(" Battery Park", Text("branchName"));
            Assert.Equal("Safe", Text("checkStatusBtn"));
            // While the status is shown, both Safe and Leave stay locked.
            Assert.False(Clickable("checkStatusBtn"));
            Assert.False(Clickable("safeExitBtn"));
            UntilButtonBack("Safe");
            Assert.InRange(shown.Elapsed.TotalSeconds, 8, 16);
            // The second Safe press completes the exit, and the button switches to Enter Facility.
            Assert.True(Device.Tap("checkStatusBtn"));
            UntilText("resultTextView", "Safe Exit Complete");
            Assert.Equal("  Battery Park", Text("branchName"));
            Assert.Equal("Enter Facility", Text("checkStatusBtn"));
            Assert.Null(Device.TopDialog);
        }

        [Fact]
        public void SafeEntryAtAnAllClearBranchAsksPleaseEnterAndSafeCompletesIt()
        {
            Menu(Ann, Broadway);
            // At Broadway, an all-clear branch, the first Safe tap is an entry; it raises the
            // acknowledge prompt with Please Enter already shown beneath it.
            Assert.True(Device.Tap("checkStatusBtn"));
            AssertPrompt("I have read the activity log.", "Agree", "Disagree");
            Assert.Equal("Please Enter", Text("resultTextView"));
            Assert.Equal("Safe", Text("checkStatusBtn"));
            Device.Press("Agree");
            UntilButtonBack("Safe");
            Assert.True(Device.Tap("checkStatusBtn"));
            UntilText("resultTextView", "Safe Entry Complete");
            Assert.Equal("  Broadway Plaza", Text("branchName"));
            Flush();
            Assert.Null(Device.TopDialog);
        }

        [Fact]
        public void PanicTakesTwoPressesShowsTheResultAndTheButtonsComeBackAfterItsPause()
        {
            Menu(Ann, BatteryPark);
            // The leave puts the emergency button into its Panic role, and after the panic it goes
            // back to Active Shooter.
            Leave();
            Assert.Equal("Panic", Text("panicButton"));
            Assert.True(Device.Tap("panicButton"));
            // A single press raises nothing and leaves the leave's status in place.
            Flush();
            Assert.Null(Device.TopDialog);
            Assert.Equal("Go to your car", Text("resultTextView"));
            Assert.True(Device.Tap("panicButton"));
            UntilText("resultTextView", "Ready");
            Assert.Equal("  Battery Park", Text("branchName"));
            Assert.Equal("Active Shooter", Text("panicButton"));
            Assert.False(Clickable("checkStatusBtn"));
            // Enter Facility comes back only after the 10 s hold, and only then are the other
            // buttons checked.
            UntilButtonBack("Enter Facility");
            Assert.True(Clickable("panicButton"));
            Assert.True(Clickable("safeExitBtn"));
        }

        [Fact]
        public void ActiveShooterTakesTwoPressesTheConfirmAndTheClearCode()
        {
            Menu(Ann, MainStreet);
            ActiveShooter("2468");
            // Signing in the right code returns to the menu with the alert sent, and in this
            // status the branch name has no leading spaces.
            UntilMenu();
            UntilText("resultTextView", "Active Shooter Alert Sent");
            Assert.Equal("Main Street", Text("branchName"));
            Assert.False(Clickable("checkStatusBtn"));
        }

        [Fact]
        public void ActivityLogOpensTheBranchsLogPageThatClosesOnSuccessExitOrCredentialFailure()
        {
            Menu(Ann, MainStreet);
            // Earlier recorded events are dropped so that the load awaited below comes from this
            // tap.
            Device.TakeRecorded();
            Assert.True(Device.Tap("travelbutton"));
            UntilOn<LogWebActivity>();
            // The extras carry branch 12 and log type 2, and the page loads ActivityLog_SOP for
            // that branch with the device key.
            Assert.Equal("12", Extra("branch"));
            Assert.Equal("2", Extra("BranchLogType"));
            UntilLoaded("https://secure.portal.example/ActivityLog_SOP.aspx?branch=12&deviceKey=" + Ann);

            // A FormValidation navigation shows its message decoded, with %20 as spaces, in an
            // Information dialog and keeps the log page open.
            Assert.True(Device.Navigate("https://secure.portal.example/FormValidation?message=Please%20enter%20the%20time"));
            UntilDialog("Information");
            Assert.Equal("Please enter the time", Device.TopDialog.Message);
            Device.Press("Ok");
            Flush();
            Assert.IsType<LogWebActivity>(Device.CurrentActivity);

            // Unlike a validation message, a credential failure closes the log page once Ok is
            // pressed.
            Assert.True(Device.Navigate("https://secure.portal.example/credentialFailure"));
            UntilDialog("Credential Failure");
            Device.Press("Ok");
            UntilMenu();

            // Reaching ActivityLog_success.aspx or ActivityLog_exit.aspx closes the page without a
            // dialog, and each round reopens it first.
            foreach (var page in new[] { "success", "exit" })
            {
                Assert.True(Device.Tap("travelbutton"));
                UntilOn<LogWebActivity>();
                Assert.True(Device.Navigate("https://secure.portal.example/ActivityLog_" + page + ".aspx"));
                UntilMenu();
            }
        }

        [Fact]
        public void AcknowledgePromptInTheSafeExitPathSendsTheAnswerAndIsAskedOnceADay()
        {
            Menu(Ann, Broadway);
            Leave();
            UntilButtonBack("Safe");
            Assert.True(Device.Tap("checkStatusBtn"));
            AssertPrompt("I have read the activity log.", "Agree", "Disagree");
            Assert.Equal("Safe Exit Complete", Text("resultTextView"));
            // The prompt is asked once a day: after Disagree here, the later entry goes straight
            // to Please Enter with no dialog.
            Device.Press("Disagree");
            UntilButtonBack("Enter Facility");
            Assert.True(Device.Tap("checkStatusBtn"));
            UntilText("resultTextView", "Please Enter");
            Flush();
            Assert.Null(Device.TopDialog);
        }

        [Fact]
        public void AcknowledgePromptInTheOpenPathAndSafeAfterTheOpenTimerRanOutShowsTimerExpired()
        {
            // Kim's 5 s open timer runs out while the test waits out the 10 s hold, so the Safe
            // tapped below is refused.
            Menu(Kim, GrandStreet);
            EnterToOpen();
            AssertPrompt("I have reviewed the branch log.", "Reviewed", "Later");
            Assert.Equal("Opening", Text("resultTextView"));
            // Later still starts the open: the button turns to Safe and the emergency button to
            // Panic.
            Device.Press("Later");
            UntilText("checkStatusBtn", "Safe");
            Assert.Equal("Panic", Text("panicButton"));
            UntilButtonBack("Safe");
            Assert.True(Device.Tap("checkStatusBtn"));
            UntilText("resultTextView", "Timer Expired");
            Assert.Equal("  Grand Street", Text("branchName"));
            Assert.Equal("Enter Facility", Text("checkStatusBtn"));
        }

        [Fact]
        public void SopPromptInTheSafeExitAndOpenPathsSendsTheAnswerAndAsksTheNextItem()
        {
            // At Main Street the SOP prompt takes the place of the acknowledge one, and each
            // answer moves on to the next item, vault and then night lights.
            Menu(Ann, MainStreet);
            Leave();
            UntilButtonBack("Safe");
            Assert.True(Device.Tap("checkStatusBtn"));
            AssertPrompt("Is the vault closed?", "Yes", "No");
            Assert.Equal("Safe Exit Complete", Text("resultTextView"));
            Device.Press("No");
            UntilButtonBack("Enter Facility");
            EnterToOpen();
            AssertPrompt("Are the night lights on?", "Yes", "No");
            Assert.Equal("Opening", Text("resultTextView"));
            Device.Press("Yes");
            UntilText("checkStatusBtn", "Safe");
            Flush();
            Assert.Null(Device.TopDialog);
        }

        [Fact]
        public void SafeOutOfRangeAfterALeaveAsksTheBranchsSopPromptAsInRange()
        {
            Menu(Ann, MainStreet);
            Leave();
            UntilButtonBack("Safe");
            // At Car no branch is in range, yet the Safe still asks Main Street's prompt, as the
            // leave began there.
            Device.SetLocation(Car[0], Car[1], 10);
            // The test waits until the coordinates label shows the new latitude, so the tap below
            // uses the car fix.
            Until(() => Text("gpscoords").Contains("40.7152"), 30, "the car");
            Assert.True(Device.Tap("checkStatusBtn"));
            AssertPrompt("Is the vault closed?", "Yes", "No");
            Assert.Equal("Safe Exit Complete", Text("resultTextView"));
        }

        [Fact]
        public void EnterFacilityAfterAnOpenTimerRanOutStartsAtTheBranchWhereThePhoneIs()
        {
            Menu(Kim, GrandStreet);
            EnterToOpen();
            AssertPrompt("I have reviewed the branch log.", "Reviewed", "Later");
            Device.Press("Later");
            UntilButtonBack("Safe");
            Assert.True(Device.Tap("checkStatusBtn"));
            UntilText("resultTextView", "Timer Expired");
            UntilButtonBack("Enter Facility");
            // CanalStreetOnly puts only Canal Street in range, so the next entry opens there and
            // not at Grand Street.
            Device.SetLocation(CanalStreetOnly[0], CanalStreetOnly[1], 10);
            Until(() => Text("gpscoords").Contains("40.718"), 30, "the new location");
            EnterToOpen();
            UntilText("resultTextView", "Opening");
            // Trimmed because the number of leading spaces depends on the status shown.
            Assert.Equal("Canal Street", Text("branchName").Trim());
        }

        [Fact]
        public void ShownStatusClearsAfterTenSecondsAndNetworkChangesRefreshTheLabels()
        {
            Menu(Ann, MainStreet);
            Assert.Equal("BranchWiFi", Text("maSSID"));
            // Out of range, the log button shows Out of Range instead of opening a page, and that
            // status holds for 8 to 16 s like the others.
            Device.SetLocation(Nowhere[0], Nowhere[1], 10);
            Until(() => Text("gpscoords").Contains("40.8"), 30, "the new location");
            var shown = Stopwatch.StartNew();
            Assert.True(Device.Tap("travelbutton"));
            UntilText("resultTextView", "Out of Range");
            Assert.False(Clickable("checkStatusBtn"));
            UntilButtonBack("Enter Facility");
            Assert.InRange(shown.Elapsed.TotalSeconds, 8, 16);
            Assert.True(Clickable("travelbutton"));

            // On mobile data the labels read Mobile and internet with no bandwidth; back on Wi-Fi
            // the SSID is the network set and a bandwidth appears.
            Device.SetNetwork(NetworkKind.Mobile);
            Until(() => Text("maConnections") == "Mobile" && Text("maSSID") == "internet" && Text("maBandwidths") == "", 10, "the mobile labels");
            Device.SetNetwork(NetworkKind.Wifi, "LobbyWiFi");
            Until(() => Text("maConnections") == "Wifi" && Text("maSSID") == "LobbyWiFi" && Text("maBandwidths") != "", 10, "the Wi-Fi labels");
        }

        // ---- several or no branches in range ----

        [Theory]
        [InlineData(Kim, 1, "Lispenard Square", "Canal Street|Lispenard Square")]
        [InlineData(Ann, 0, "Broadway Plaza", "Broadway Plaza|Main Street|Battery Park")]
        public void CheckOutWithSeveralOrNoBranchesInRangeGoesThroughTheBranchList(string key, int item, string branch, string list)
        {
            // Kim's case stands at Canal Street with two branches in range, and Ann's stands
            // Nowhere, so her list offers her three branches.
            Menu(key, key == Kim ? CanalStreet : Nowhere);
            Assert.True(Device.Tap("exitBtn"));
            Thread.Sleep(2500);
            Assert.True(Device.Tap("exitBtn"));
            UntilOn<BranchListActivity>();
            // The items are joined with "|" so that one comparison checks both their names and
            // their order.
            Until(() => string.Join("|", Device.ListItems("branchList")) == list, 10, "the branch list");
            // Item 1 of "Canal Street|Lispenard Square" picks Lispenard Square, and item 0 of
            // Ann's list picks Broadway Plaza.
            Assert.True(Device.Item("branchList", item));
            UntilMenu();
            UntilText("resultTextView", "Checked Out");
            Assert.Equal("  " + branch, Text("branchName"));
        }

        [Fact]
        public void SafeExitWithSeveralBranchesInRangeConfirmsTheBranchPicked()
        {
            Menu(Kim, CanalStreet);
            TapLeave();
            UntilOn<BranchListActivity>();
            // Picking from the list leads to a Leave Confirmation that names the picked branch.
            Assert.True(Device.Item("branchList", 1));
            UntilDialog("Leave Confirmation");
            Assert.Equal("Are you sure you want to leave from Lispenard Square?", Device.TopDialog.Message);
            Device.Press("Yes");
            UntilMenu();
            UntilText("resultTextView", "Go to your car");
            Assert.Equal(" Lispenard Square", Text("branchName"));
            Assert.Equal("Safe", Text("checkStatusBtn"));
        }

        [Fact]
        public void ActivityLogWithSeveralBranchesInRangeOpensThePickedBranchsLog()
        {
            Menu(Kim, CanalStreet);
            Device.TakeRecorded();
            Assert.True(Device.Tap("travelbutton"));
            UntilOn<BranchListActivity>();
            // Canal Street is branch 81, and its log loads as ActivityLog_Home, not the SOP page
            // Main Street gets.
            Assert.Equal(new[] { "Canal Street", "Lispenard Square" }, Device.ListItems("branchList"));
            Assert.True(Device.Item("branchList", 0));
            UntilOn<LogWebActivity>();
            Assert.Equal("81", Extra("branch"));
            UntilLoaded("https://secure.portal.example/ActivityLog_Home.aspx?branch=81&deviceKey=" + Kim);
            Assert.True(Device.Navigate("https://secure.portal.example/ActivityLog_success.aspx"));
            UntilMenu();
        }

        // ---- refusals ----

        [Fact]
        public void SafeAfterTheSafeExitTimerRanOutShowsTimerExpired()
        {
            Menu(Kim, GrandStreet);
            Leave();
            // The 10 s hold outlasts Kim's 5 s safe-exit timer, so the Safe tapped afterwards is
            // refused.
            UntilButtonBack("Safe");
            Assert.True(Device.Tap("checkStatusBtn"));
            UntilText("resultTextView", "Timer Expired");
            Assert.Equal("  Grand Street", Text("branchName"));
            Assert.Equal("Enter Facility", Text("checkStatusBtn"));
        }

        [Fact]
        public void PanicAfterTheTimerRanOutShowsTimerExpired()
        {
            Menu(Kim, GrandStreet);
            Leave();
            // 5.5 s is just past the 5 s timer, so the emergency presses show Timer Expired
            // instead of a panic.
            Thread.Sleep(5500);
            Emergency();
            UntilText("resultTextView", "Timer Expired");
            Assert.Equal("  Grand Street", Text("branchName"));
        }

        [Fact]
        public void ActiveShooterWithTwoWrongCodesIsNotStartedAndASecondAlertIsAlreadyActive()
        {
            Menu(Ann, MainStreet);
            ActiveShooter("1111");
            // A wrong first code keeps the clearCode screen with its retry prompt; a second wrong
            // one returns to the menu with Not Started.
            Until(() => Text("textViewClrCodeDesc") == "Validate your clear code:", 30, "the second try");
            Device.TypeText("clearCodeCC", "2222");
            Assert.True(Device.Tap("signInButtonCC"));
            UntilMenu();
            UntilText("resultTextView", "Not Started");

            ActiveShooter("2468");
            UntilMenu();
            UntilText("resultTextView", "Active Shooter Alert Sent");
            // A second alert raised while the first is active is refused with Already Active.
            ActiveShooter("2468");
            UntilMenu();
            UntilText("resultTextView", "Active Shooter Already Active");
        }
    }
}
