/*
 * Covers first-run registration and the employee check at start, driving the app on the simulated
 * device. Tests launch with no key to reach SignIn, or after Registered to reach SignInShort, then
 * type fields and check the next activity, its intent extras and the Registration shared
 * preferences. Restart resets and relaunches, so a stored key can be shown to skip registration.
 * Refusals are checked through dialog titles and messages, and failures by switching the network
 * off or pointing RALNONO_SERVER at an unreachable port.
 */
using System;
using System.IO;
using Android.App;
using Android.Host;
using Android.Widget;
using Xunit;

namespace RALNONO.Tests
{
    // Registration (SignIn, started by MainActivity without a key) and the employee check at start
    // (SignInShort, started by MainActivity for an institution with Validate = 1).
    public class SignInTests : DeviceTest
    {
        /// <summary>Types the four registration fields on SignIn and taps Sign In.</summary>
        static void SignInWith(string institution, string alias, string employee, string clearCode)
        {
            Device.TypeText("editText_InstitutionCode", institution);
            Device.TypeText("editText_DeviceAlias", alias);
            Device.TypeText("editText_EmpolyeeId", employee);
            Device.TypeText("editText_ClearCode", clearCode);
            Assert.True(Device.Tap("sign_In_Button"));
        }

        /// <summary>Waits for a T other than <paramref name="not"/> on top, with its views made and no dialog.</summary>
        static void UntilScreen<T>(string view, Activity not = null) =>
            Until(() => Device.CurrentActivity is T && Device.CurrentActivity != not && Device.FindView(view) != null && Device.TopDialog == null, 30, typeof(T).Name);

        /// <summary>
        /// Returns false, not an exception, when the view is missing or is not a TextView.
        /// </summary>
        static bool Shows(string id, string text) => (Device.FindView(id) as TextView)?.Text == text;

        /// <summary>
        /// Reads from whichever activity is on top, with mode 0. A missing key gives the empty
        /// string, which the tests treat as not registered.
        /// </summary>
        static string Pref(string name, string key) => Device.CurrentActivity.GetSharedPreferences(name, 0).GetString(key, "");

        static void Restart()
        {
            Device.Reset();
            Launch();
        }

        [Fact]
        public void NewBankDeviceRegistersOpensTheMenuAndTheNextStartGoesPastSignIn()
        {
            Launch();
            UntilScreen<SignIn>("sign_In_Button");
            SignInWith("1001", "bob-phone", "1002", "1357");
            UntilActivity<MenuActivity>();
            // A successful registration stores a key that begins with K.
            Assert.StartsWith("K", Pref("Registration", "RegistrationKey"));
            Assert.Equal("First Community Bank", Extra("institutionName"));
            Assert.Equal("1001", Extra("InstitutionCode"));
            Assert.Equal("0", Extra("empClear"));
            // Each branch entry is semicolon-separated, with an id, a name and coordinates to six
            // decimals followed by two more numbers, in the order checked here.
            Assert.Equal(new[] { "12;Main Street;40.712800;-74.006000;150;2", "15;Broadway Plaza;40.716300;-74.002100;150;1", "21;Battery Park;40.703300;-74.017000;200;0" },
                Device.CurrentActivity.Intent.GetStringArrayExtra("instInRangeBranches"));
            // The branch list is also written to myfile.txt in the personal folder.
            Assert.Contains("Battery Park", File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "myfile.txt")));
            // MenuActivity reads the branch entries before it shows the institution's name.
            Until(() => Shows("institutionName", "  First Community Bank"), 30, "the institution's name");

            string key = Pref("Registration", "RegistrationKey");
            Restart();
            UntilActivity<MenuActivity>();
            // The stored key survives Restart unchanged, and the menu opens without SignIn.
            Assert.Equal(key, Pref("Registration", "RegistrationKey"));
            Assert.Equal("First Community Bank", Extra("institutionName"));
        }

        [Theory]
        [InlineData("2002", "eli-phone", "2002", "3344", typeof(commercialApplication), "InstitutionCode", "2002")]
        [InlineData("3003", "hank-phone", "3002", "7788", typeof(RealEstate), "name", "Hank Vo")]
        public void NewDeviceOpensTheScreenOfItsAppTypeAndTheNextStartGoesStraightThere(string institution, string alias, string employee, string clearCode, Type screen, string extra, string value)
        {
            Launch();
            UntilScreen<SignIn>("sign_In_Button");
            SignInWith(institution, alias, employee, clearCode);
            // screen arrives as a Type from the inline data, so IsInstanceOfType stands in for the
            // generic UntilActivity. The extra checked differs by screen.
            Until(() => screen.IsInstanceOfType(Device.CurrentActivity), 30, screen.Name);
            Assert.Equal(value, Extra(extra));

            Restart();
            // After a restart the stored key leads straight to the same screen.
            Until(() => screen.IsInstanceOfType(Device.CurrentActivity), 30, screen.Name);
            Assert.Equal(value, Extra(extra));
        }

        [Fact]
        public void RefusedRegistrationShowsTheErrorAndOkStartsSignInAgain()
        {
            Launch();
            UntilScreen<SignIn>("sign_In_Button");
            // Kept so that UntilScreen waits for a new SignIn rather than the one that showed the
            // error.
            var first = Device.CurrentActivity;
            SignInWith("1001", "bob-phone", "1002", "0000");
            UntilDialog("Registration Error");
            Assert.Equal("The clear code passed does not match the code on file for the employee.", Device.TopDialog.Message);
            Device.Press("OK");
            UntilScreen<SignIn>("sign_In_Button", first);
            // Only the new SignIn remains, so OK finished the old screen instead of stacking a
            // second one.
            Until(() => Device.Activities.Count == 1, 10, "the old SignIn to go");
            // The new screen starts empty, and nothing was saved for the refused attempt.
            Assert.Equal("", Text("editText_EmpolyeeId"));
            Assert.Equal("", Pref("Registration", "RegistrationKey"));

            Device.SetNetwork(NetworkKind.None);
            SignInWith("1001", "bob-phone", "1002", "1357");
            UntilDialog("Internet Connection Error");
            Device.Press("OK");
            Until(() => Device.TopDialog == null, 10, "the dialog to close");
            // A connection error keeps the same screen and its typed values, so the same button
            // can be tapped again.
            Assert.Equal("1357", Text("editText_ClearCode"));

            Device.SetNetwork(NetworkKind.Wifi, "BranchWiFi");
            Assert.True(Device.Tap("sign_In_Button"));
            UntilActivity<MenuActivity>();
        }

        [Fact]
        public void EachRefusalCodeShowsItsMessage()
        {
            var refusals = new[]
            {
                new[] { "9999", "new-phone", "1001", "2468", "Please verify the information you have entered or check with your coordinator." },
                new[] { "1001", "new-phone", "1999", "2468", "Employee Number Not Found" },
                new[] { "1001", "new-phone", "1003", "9999", "Employee Not Authorized" },
                new[] { "1001", "new-phone", "1001", "1111", "The clear code passed does not match the code on file for the employee." },
                new[] { "1004", "new-phone", "1401", "4321", "This registration would exceed the number of mobile app licenses the institution has purchased." },
            };
            Launch();
            UntilScreen<SignIn>("sign_In_Button");
            foreach (var r in refusals)
            {
                // Every refusal replaces SignIn after OK, so each pass waits for an instance other
                // than the one it started on.
                var before = Device.CurrentActivity;
                SignInWith(r[0], r[1], r[2], r[3]);
                UntilDialog("Registration Error");
                Assert.Equal(r[4], Device.TopDialog.Message);
                Device.Press("OK");
                UntilScreen<SignIn>("sign_In_Button", before);
            }
            // After all five refusals no key has been stored.
            Assert.Equal("", Pref("Registration", "RegistrationKey"));
        }

        // The app always registers with overwrite=true, so an alias in use is never refused (no ALIAS_EXISTS):
        // the new device takes it over and the device that held it is no longer registered.
        [Fact]
        public void AliasInUseIsTakenOverAndItsOldDeviceIsDropped()
        {
            Launch();
            UntilScreen<SignIn>("sign_In_Button");
            SignInWith("1001", "ann-phone", "1002", "1357");
            UntilActivity<MenuActivity>();

            Device.Reset();
            // Launching under this key after the alias moved stops on MainActivity with a
            // Registration Error.
            Registered("K3F9C2A7E1B04D6");
            Launch();
            UntilDialog("Registration Error");
            Assert.IsType<MainActivity>(Device.CurrentActivity);
        }

        [Fact]
        public void ValidEmployeeOpensTheMenuAndItRuns()
        {
            Registered("K14A2B3C4D5E6F7");
            Launch();
            // This key's institution requires the employee check, so the launch stops at
            // SignInShort.
            UntilScreen<SignInShort>("signInBtn");
            Device.TypeText("employeeIDedit", "1401");
            Assert.True(Device.Tap("signInBtn"));
            UntilActivity<MenuActivity>();
            Assert.Equal("Harbor Savings", Extra("institutionName"));
            Until(() => Shows("institutionName", "  Harbor Savings"), 30, "the institution's name");
        }

        [Fact]
        public void UnreachableServerAtValidationShowsTheTimeoutDialogAndTheEmployeeTriesAgain()
        {
            Registered("K14A2B3C4D5E6F7");
            Launch();
            UntilScreen<SignInShort>("signInBtn");
            // Saved so the real address can be restored for the retry.
            string server = Environment.GetEnvironmentVariable("RALNONO_SERVER");
            Environment.SetEnvironmentVariable("RALNONO_SERVER", "http://127.0.0.1:9");
            Device.TypeText("employeeIDedit", "1401");
            Assert.True(Device.Tap("signInBtn"));
            // A timeout is reported under this title with its code.
            UntilDialog("Attention! Code:027");
            Device.Press("OK");
            Until(() => Device.TopDialog == null, 10, "the dialog to close");

            Environment.SetEnvironmentVariable("RALNONO_SERVER", server);
            // The retry reuses the same screen without a relaunch.
            Assert.True(Device.Tap("signInBtn"));
            UntilActivity<MenuActivity>();
            Assert.Equal("Harbor Savings", Extra("institutionName"));
        }

        [Fact]
        public void OtherEmployeeShowsValidationErrorWhoseOkClosesTheApp()
        {
            Registered("K14A2B3C4D5E6F7");
            Launch();
            UntilScreen<SignInShort>("signInBtn");
            Device.TypeText("employeeIDedit", "1001");
            Assert.True(Device.Tap("signInBtn"));
            UntilDialog("Validation Error");
            Assert.Equal("The employee id does not exist in the specified institution.", Device.TopDialog.Message);
            Device.Press("OK");
            // OK on this dialog closes the app, so no activity remains current.
            Until(() => Device.CurrentActivity == null, 10, "the app to close");
        }
    }
}
