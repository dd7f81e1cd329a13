/*
 * Drives the real-estate screen and its clear-code screen on the simulated device, with one
 * scenario per test. Each test begins with Start, which registers a key, launches the app and
 * waits until no dialog is open and the accuracy label is filled, so later taps land on a loaded
 * screen. Shared helpers open a showing through the time dialog, type a clear code, and wait for a
 * showing to end. Several tests reset the device partway through to check what the app restores,
 * and some point RALNONO_SERVER at a dead or closing endpoint to force errors.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.Host;
using Android.Widget;
using Xunit;

namespace RALNONO.Tests
{
    // The real-estate screen (RealEstate, started by MainActivity for AppType 2) and its clear-code screen
    // (realEstateClearCode): showings, safe exits, panic, photos and notes.
    public class RealEstateTests : DeviceTest
    {
        /// <summary>
        /// The tests depend on each key's delay: 120 s first shows "2 Minute(s)", 60 s shows "1
        /// Minute(s)", and 90 s also starts at "2 Minute(s)" because a partial minute is shown
        /// rounded up.
        /// </summary>
        const string Gina = "K2B8E5F1A9D7C04";   // Skyline Realty, code 5566, alarm delay 120 s
        const string Rita = "K6D2F8A3C1E9B07";   // Quick Realty, code 2580, alarm delay 60 s
        const string Bea = "K9E3A5C7B1D2F48";    // Bayview Realty, code 4455, alarm delay 90 s

        // The time dialog's pickers have no id: the screen lists them after the 18 views of the layout.
        const string Hours = "#21", Minutes = "#24";

        /// <summary>
        /// Registering before Launch decides which screen opens. A non-empty accuracy text means
        /// the first fix has been shown, and a dialog still on top would take the next tap.
        /// </summary>
        static void Start(string key = Gina)
        {
            Registered(key);
            Launch();
            UntilActivity<RealEstate>();
            Until(() => Device.TopDialog == null && Text("realGPSAccuracy") != "", 30, "the loaded screen");
        }

        /// <summary>
        /// The pickers are set by typing rather than scrolling. The showing counts as started only
        /// once the button reads Stop Timer, which also proves the time was accepted; for example,
        /// (1, 30) shows as 90 Minute(s).
        /// </summary>
        static void StartShowing(int hours, int minutes)
        {
            Assert.True(Device.Tap("showAProperty"));
            UntilDialog("Select a Time");
            Device.TypeText(Hours, hours.ToString());
            Device.TypeText(Minutes, minutes.ToString());
            Device.Press("Continue");
            Until(() => Text("showAProperty") == "Stop Timer", 30, "the showing");
        }

        /// <summary>
        /// The activity can be on top before its views exist, so the wait covers both. Settle after
        /// the tap lets the check run, so callers can then see whether the screen stayed or left.
        /// </summary>
        static void EnterCode(string code)
        {
            UntilActivity<realEstateClearCode>();
            Until(() => Device.FindView("clearCode") != null, 10, "the clear code field");
            Device.TypeText("clearCode", code);
            Assert.True(Device.Tap("btnSignIn"));
            Device.Settle();
        }

        /// <summary>
        /// The cast throws if the id is missing or names a view that is not a Button.
        /// </summary>
        static bool Clickable(string id) => ((Button)Device.FindView(id)).Clickable;

        /// <summary>
        /// This is the common end state of any finished showing. The single space in the timer is
        /// the idle text after a timer has run, unlike the empty text seen when no countdown ever
        /// started.
        /// </summary>
        static void UntilShowingEnded(string status)
        {
            UntilActivity<RealEstate>();
            Until(() => Text("branchName") == status && Text("showAProperty") == "Start Timer", 30, status);
            Assert.Equal("Enter/Exit", Text("exitSafely"));
            Assert.Equal(" ", Text("realTimerNumbers"));
            Assert.False(Clickable("markLocation"));
            Assert.False(Clickable("travel"));
        }

        [Fact]
        public void StartShowsTheLocationAndRestoresARunningShowing()
        {
            Start();
            Assert.Equal(" Gina Hale", Text("institutionNameText"));
            // The preset fix is matched exactly, including the leading spaces and the provider
            // name.
            Assert.Equal("  Lt: 40.7128 Lg: -74.006   fused", Text("realGPSLatLong"));
            Assert.Equal("  Acc: 10", Text("realGPSAccuracy"));
            // StartsWith lets the longitude and provider text that follow the new coordinates
            // vary.
            Device.SetLocation(40.721, -73.999, 25);
            Until(() => Text("realGPSLatLong").StartsWith("  Lt: 40.721 Lg: -73.999"), 15, "the new location");
            Assert.Equal("  Acc: 25", Text("realGPSAccuracy"));

            StartShowing(0, 20);
            // The app restores only a remainder that is not whole minutes: let a second pass.
            Thread.Sleep(1100);
            // Reset drops the running app, so the second Start is a cold launch that must read the
            // saved showing back.
            Device.Reset();
            Start();
            Until(() => Text("showAProperty") == "Stop Timer", 30, "the restored showing");
            Assert.Equal("Extend Time", Text("exitSafely"));
            // Twenty minutes less about a second still shows 20, so the restored remainder is
            // displayed rounded up.
            Assert.Equal("20 Minute(s)", Text("realTimerNumbers"));
            Assert.Equal("Photo", Text("markLocation"));
            Assert.Equal("Enter Info", Text("travel"));
        }

        [Fact]
        public void ARestoreUnderACommaLocaleBringsTheShowingBack()
        {
            // A phone set to German writes "19,98" where the app splits the minutes at '.'.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            // Only the default thread culture changes, so threads the app starts afterwards format
            // numbers with a comma. The finally block clears it so later tests are not affected.
            try
            {
                Start();
                StartShowing(0, 20);
                Thread.Sleep(1100);
                Device.Reset();
                Start();
                Until(() => Text("showAProperty") == "Stop Timer", 30, "the restored showing");
                // The restored minutes must match the result under the default culture.
                Assert.Equal("20 Minute(s)", Text("realTimerNumbers"));
            }
            finally { CultureInfo.DefaultThreadCurrentCulture = null; }
        }

        // After a restart during a safe exit the app restores "Safe"; a panic ends that exit, and the next
        // Enter/Exit starts a new one (the app takes the open-exit branch for it).
        static void NewExitAfterAPanicOnARestoredExit(string key, string minutes)
        {
            Start(key);
            Assert.True(Device.Tap("exitSafely"));
            Until(() => Text("exitSafely") == "Safe", 30, "the exit");
            Thread.Sleep(1100);
            Device.Reset();
            Start(key);
            Until(() => Text("exitSafely") == "Safe", 30, "the restored exit");
            // Two taps in a row send a panic, which ends the restored exit and sets Ready.
            Assert.True(Device.Tap("panic"));
            Assert.True(Device.Tap("panic"));
            Until(() => Text("branchName") == "Ready", 30, "Ready");
            // Enter/Exit stays disabled for a while after a panic, so the test waits until it can
            // be clicked again.
            Until(() => Clickable("exitSafely"), 15, "Enter/Exit back");
            Assert.True(Device.Tap("exitSafely"));
            // A fixed settle is used instead of a wait, so the asserts read the first value shown,
            // before any countdown tick.
            Device.Settle(TimeSpan.FromSeconds(2));
            Assert.Equal("Safe", Text("exitSafely"));
            // The first display of the new exit depends on the key's delay.
            Assert.Equal(minutes, Text("realTimerNumbers"));
        }

        [Fact]
        public void ANewExitOfWholeMinutesAfterAPanicShowsItsMinutes()
        {
            // 120 s is exactly two minutes.
            NewExitAfterAPanicOnARestoredExit(Gina, "2 Minute(s)");
        }

        [Fact]
        public void ANewExitOfAMinuteAndAHalfCountsThirtySecondsBeforeItsLastMinute()
        {
            // With a 90 s delay the display reads 2 for the first 30 s: still 2 after 10 s, then 1
            // within the next 30 s.
            NewExitAfterAPanicOnARestoredExit(Bea, "2 Minute(s)");
            Thread.Sleep(10000);
            Assert.Equal("2 Minute(s)", Text("realTimerNumbers"));
            Until(() => Text("realTimerNumbers") == "1 Minute(s)", 30, "the last minute");
        }

        [Fact]
        public void AnExitTheServiceCannotAnswerStartsNoCountdown()
        {
            Start();
            // A server that takes the connection and closes it: each of the app's calls fails.
            var broken = new TcpListener(IPAddress.Loopback, 0);
            broken.Start();
            // The background thread closes each accepted connection until Stop makes
            // AcceptTcpClient throw SocketException, which ends the loop. IsBackground keeps the
            // thread from holding the process open.
            new Thread(() => { try { while (true) broken.AcceptTcpClient().Close(); } catch (SocketException) { } }) { IsBackground = true }.Start();
            try
            {
                // Port 0 let the operating system pick a free port, which is read back from
                // LocalEndpoint.
                Environment.SetEnvironmentVariable("RALNONO_SERVER", "http://127.0.0.1:" + ((IPEndPoint)broken.LocalEndpoint).Port);
                Assert.True(Device.Tap("exitSafely"));
                Until(() => Device.TopDialog != null, 30, "the error");
                Assert.Equal("Enter/Exit", Text("exitSafely"));
                // An empty timer text, rather than the single space, shows that no countdown was
                // started.
                Assert.Equal("", Text("realTimerNumbers"));
                Assert.True(Clickable("showAProperty"));
                Assert.Equal("Unexpected Response", Device.TopDialog.Title);
                Device.Press("OK");
                Device.Settle();
                Assert.Null(Device.TopDialog);
            }
            finally { broken.Stop(); }
            // Pointing the app back at Port lets the same tap now start the normal two-minute
            // exit.
            Environment.SetEnvironmentVariable("RALNONO_SERVER", "http://127.0.0.1:" + Port);
            Assert.True(Device.Tap("exitSafely"));
            Until(() => Text("exitSafely") == "Safe" && Text("realTimerNumbers") == "2 Minute(s)", 30, "the exit");
        }

        [Fact]
        public void RestartDuringASafeExitRestoresSafe()
        {
            Start();
            Assert.True(Device.Tap("exitSafely"));
            Until(() => Text("realTimerNumbers") == "2 Minute(s)", 30, "the exit countdown");
            Thread.Sleep(1100);
            Device.Reset();
            Start();
            Until(() => Text("exitSafely") == "Safe", 30, "the restored exit");
            Assert.Equal("2 Minute(s)", Text("realTimerNumbers"));
            // During a restored exit the Start/Stop button stays disabled.
            Assert.False(Clickable("showAProperty"));
            Assert.True(Device.Tap("exitSafely"));
            // Safe on the restored exit leads to the clear-code screen, and this key's code
            // completes the exit.
            EnterCode("5566");
            UntilActivity<RealEstate>();
            Until(() => Text("branchName") == "Complete", 30, "Complete");
            Assert.Equal("Enter/Exit", Text("exitSafely"));
        }

        [Fact]
        public void StartTimerAsksForHoursAndMinutesAndStartsTheShowing()
        {
            Start();
            // Before a showing starts, the photo and info buttons refuse taps, so Tap returns
            // false.
            Assert.False(Device.Tap("markLocation"));
            Assert.False(Device.Tap("travel"));
            Assert.True(Device.Tap("showAProperty"));
            UntilDialog("Select a Time");
            // The dialog opens at 0 h 20 min.
            Assert.Equal(0, ((NumberPicker)Device.FindView(Hours)).Value);
            Assert.Equal(20, ((NumberPicker)Device.FindView(Minutes)).Value);
            // A zero-length time is dropped without a message: after Continue the button still
            // reads Start Timer.
            Device.TypeText(Minutes, "0");
            Device.Press("Continue");
            Device.Settle();
            Assert.Equal("Start Timer", Text("showAProperty"));

            StartShowing(1, 30);
            // 1 h 30 min is shown as 90 minutes.
            Assert.Equal("90 Minute(s)", Text("realTimerNumbers"));
            Assert.Equal("Extend Time", Text("exitSafely"));
            Assert.Equal("Photo", Text("markLocation"));
            Assert.Equal("Enter Info", Text("travel"));
            Assert.True(Clickable("markLocation") && Clickable("travel"));
        }

        [Fact]
        public void NoGpsFixAsksAndRetryWaitsForTheLocation()
        {
            // With the fix at 0,0, starting a showing leads to the No GPS Available! dialog.
            Device.SetLocation(0, 0, 10);
            Start();
            Assert.True(Device.Tap("showAProperty"));
            UntilDialog("No GPS Available!");
            Device.Press("RETRY");
            UntilDialog("Obtaining GPS....");
            // A real fix that arrives while the Obtaining dialog is up carries the flow on to the
            // time dialog without another tap.
            Device.SetLocation(40.7128, -74.006, 10);
            UntilDialog("Select a Time");
            Device.Press("Continue");
            Until(() => Text("showAProperty") == "Stop Timer", 30, "the showing");
        }

        [Fact]
        public void WaitForAFixShowsFetchingWithoutSpinningAndAGoodFixEndsIt()
        {
            Start();
            StartShowing(0, 20);
            // A fix with accuracy 0 is not accepted, so returning from a cancelled clear code
            // waits for a new fix.
            Device.SetLocation(40.7128, -74.006, 0);
            Assert.True(Device.Tap("showAProperty"));
            UntilActivity<realEstateClearCode>();
            Assert.True(Device.Tap("btnCancel"));
            UntilActivity<RealEstate>();
            UntilDialog("Fetching GPS Coordinates...");
            // The dialog stays up through six seconds of idling; the fix with accuracy 10 then
            // closes it.
            AssertIdleFor(6);
            Device.SetLocation(40.7128, -74.006, 10);
            Until(() => Device.TopDialog == null, 15, "the wait to end");
        }

        [Fact]
        public void ExtendTimeAddsTheMinutesAfterTheClearCode()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("exitSafely"));
            UntilDialog("Select a Time");
            Device.TypeText(Minutes, "15");
            Device.Press("Continue");
            UntilActivity<realEstateClearCode>();
            // The clear-code screen gets the action and the added minutes as extras, with halfTime
            // carrying the 15.
            Assert.Equal("extend", Extra("activity"));
            Assert.Equal("15", Extra("halfTime"));
            EnterCode("5566");
            UntilActivity<RealEstate>();
            Until(() => Text("branchName") == " Time Increased By: 15 Minute(s)", 30, "the extension");
            // 20 + 15 = 35.
            Assert.Equal("35 Minute(s)", Text("realTimerNumbers"));
            Assert.Equal("Stop Timer", Text("showAProperty"));
        }

        [Fact]
        public void StopTimerEndsTheShowingAndTheScreenComesBack()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("showAProperty"));
            UntilActivity<realEstateClearCode>();
            // Stop Timer sends completeExit, whereas Safe sends exit and Extend Time sends extend.
            Assert.Equal("completeExit", Extra("activity"));
            EnterCode("5566");
            UntilShowingEnded("Complete");
            // Right after completion both main buttons are disabled and come back within 15 s. The
            // status is then cleared to a single space.
            Assert.False(Clickable("showAProperty") || Clickable("exitSafely"));
            Until(() => Clickable("showAProperty") && Clickable("exitSafely"), 15, "the buttons back");
            Assert.Equal(" ", Text("branchName"));
        }

        [Fact]
        public void SafeExitCountsDownAndSafeFinishesIt()
        {
            Start();
            Assert.True(Device.Tap("exitSafely"));
            Until(() => Text("realTimerNumbers") == "2 Minute(s)", 30, "the exit countdown");
            Assert.Equal("Safe", Text("exitSafely"));
            // Both buttons lock for a moment once the exit starts, and Safe becomes usable first.
            Assert.False(Clickable("exitSafely") || Clickable("showAProperty"));
            Until(() => Clickable("exitSafely"), 15, "Safe to be usable");
            Assert.True(Device.Tap("exitSafely"));
            UntilActivity<realEstateClearCode>();
            Assert.Equal("exit", Extra("activity"));
            EnterCode("5566");
            UntilActivity<RealEstate>();
            Until(() => Text("branchName") == "Complete", 30, "Complete");
            Assert.Equal("Enter/Exit", Text("exitSafely"));
            Assert.Equal(" ", Text("realTimerNumbers"));
        }

        [Fact]
        public void SafeExitThatRunsOutShowsTimerExpired()
        {
            // This key has the 60 s delay, so the countdown starts at one minute.
            Start(Rita);
            Assert.True(Device.Tap("exitSafely"));
            Until(() => Text("realTimerNumbers") == "1 Minute(s)", 30, "the exit countdown");
            // The 80 s limit lets the 60 s delay run out with some margin.
            Until(() => Text("branchName") == "Timer Expired", 80, "Timer Expired");
            Assert.Equal("Enter/Exit", Text("exitSafely"));
            Assert.True(Clickable("showAProperty"));
        }

        [Fact]
        public void TwoPanicPressesWithinFourSecondsSendPanicAndEndTheShowing()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("panic"));
            // A single tap only arms the panic, so after a second the showing is still running.
            Device.Settle(TimeSpan.FromSeconds(1));
            Assert.Equal("Stop Timer", Text("showAProperty"));
            Assert.True(Device.Tap("panic"));
            UntilShowingEnded("Ready");
            Assert.False(Clickable("panic") || Clickable("showAProperty") || Clickable("exitSafely"));
            Until(() => Clickable("panic") && Clickable("showAProperty") && Clickable("exitSafely"), 15, "the buttons back");
        }

        [Fact]
        public void PanicPressesFourSecondsApartSendNothingAndPanicEndsASafeExit()
        {
            Start();
            Assert.True(Device.Tap("exitSafely"));
            Until(() => Text("exitSafely") == "Safe" && Text("realTimerNumbers") == "2 Minute(s)", 30, "the exit");
            Assert.True(Device.Tap("panic"));
            // At 4.5 s apart the second tap falls outside the four-second window and only arms
            // again. The third tap comes inside the second tap's window and ends the exit.
            Thread.Sleep(4500);
            Assert.True(Device.Tap("panic"));
            Device.Settle(TimeSpan.FromSeconds(1));
            Assert.Equal("Safe", Text("exitSafely"));
            Assert.True(Device.Tap("panic"));
            Until(() => Text("branchName") == "Ready", 30, "Ready");
            Assert.Equal("Enter/Exit", Text("exitSafely"));
            Assert.Equal(" ", Text("realTimerNumbers"));
        }

        [Fact]
        public void PhotoGoesToTheCameraAndIsUploaded()
        {
            Start();
            StartShowing(0, 20);
            // Called first to drain earlier records, so the second call reflects only this tap.
            Device.TakeRecorded();
            Assert.True(Device.Tap("markLocation"));
            UntilDialog("Photo Upload");
            Assert.Equal("The photo has been successfully uploaded.", Device.TopDialog.Message);
            Assert.Contains(Device.TakeRecorded(), r => r.Contains("android.media.action.IMAGE_CAPTURE"));
            Device.Press("OK");
            Assert.Equal("Stop Timer", Text("showAProperty"));
        }

        [Fact]
        public void EnterInfoUploadsTheText()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("travel"));
            UntilDialog("Information");
            Assert.Equal("Please enter the information you would like uploaded:", Device.TopDialog.Message);
            // The input has no id; #19 is its position after the 18 layout views, counted the same
            // way as the pickers.
            Device.TypeText("#19", "Buyer liked the kitchen.");
            Device.Press("OK");
            UntilDialog("Information Upload");
            Assert.Equal("The information has been successfully uploaded.", Device.TopDialog.Message);
        }

        [Fact]
        public void WrongClearCodeFirstClearsTheFieldThenTheSecondEndsTheShowing()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("showAProperty"));
            EnterCode("1111");
            // After the first wrong code the same screen stays with the field emptied, and the
            // second wrong code ends the showing as Ready.
            Assert.IsType<realEstateClearCode>(Device.CurrentActivity);
            Assert.Equal("", Text("clearCode"));
            EnterCode("2222");
            UntilShowingEnded("Ready");
        }

        [Fact]
        public void SecondWrongCodeOnExtendEndsTheShowing()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("exitSafely"));
            UntilDialog("Select a Time");
            Device.Press("Continue");
            // The extend flow allows the same single retry before ending the showing.
            EnterCode("1111");
            EnterCode("2222");
            UntilShowingEnded("Ready");
        }

        [Fact]
        public void CancelAndNoNetworkOnTheClearCodeLeaveTheShowingRunning()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("showAProperty"));
            UntilActivity<realEstateClearCode>();
            // The network is cut after the screen opens, so only the code check fails.
            Device.SetNetwork(NetworkKind.None);
            Device.TypeText("clearCode", "5566");
            Assert.True(Device.Tap("btnSignIn"));
            UntilDialog("Internet Connection Error");
            Device.Press("OK");
            Device.Settle();
            Device.SetNetwork(NetworkKind.Wifi, "BranchWiFi");
            // Cancel goes back without ending anything, and the timer still shows the full 20
            // minutes.
            Assert.True(Device.Tap("btnCancel"));
            UntilActivity<RealEstate>();
            Device.Settle();
            Assert.Equal("Stop Timer", Text("showAProperty"));
            Assert.Equal("20 Minute(s)", Text("realTimerNumbers"));
        }

        [Fact]
        public void GpsOffShowsGpsDisabledAndTheSettingsCheckLeavesTheShowing()
        {
            Start();
            StartShowing(0, 20);
            Assert.True(Device.Tap("showAProperty"));
            UntilActivity<realEstateClearCode>();
            // GPS is switched off and a second passes before returning to RealEstate.
            Device.GpsOn = false;
            Thread.Sleep(1100);
            var errors = new StringWriter();
            var console = Console.Error;
            // Standard error is captured only around the return, so any exception text printed
            // there can be checked afterwards.
            Console.SetError(errors);
            try
            {
                // Back on RealEstate the location-settings check fails and its resolution answers.
                Assert.True(Device.Tap("btnCancel"));
                UntilActivity<RealEstate>();
                UntilDialog("GPS Disabled");
                Device.Settle();
            }
            finally { Console.SetError(console); }
            Assert.DoesNotContain("exception", errors.ToString());
            Assert.Equal("Stop Timer", Text("showAProperty"));
            Assert.Equal("20 Minute(s)", Text("realTimerNumbers"));
        }

        [Fact]
        public void UnreachableServerShowsCannotConnect()
        {
            Start();
            // Nothing is expected to answer on loopback port 9, so the request fails. The message
            // then includes the current network name.
            Environment.SetEnvironmentVariable("RALNONO_SERVER", "http://127.0.0.1:9");
            Assert.True(Device.Tap("showAProperty"));
            UntilDialog("Cannot connect to the Internet");
            Assert.Contains("BranchWiFi", Device.TopDialog.Message);
        }
    }
}
