/*
 * Checks a clear code typed by the user with the web service and returns the outcome to the
 * calling activity as a result. OnCreate takes the key, coordinates, network details, branch and
 * active-shooter flag from the intent, and xmlParserCheckClearCode sets status and branchName from
 * each check reply. A CORRECT status either returns an active-shooter result or sends the close
 * call, whose reply becomes a Complete or Ready status. Any other reply clears the box and sets
 * clicked, so a later press sends the close call even when unchecked. The buttons are dimmed
 * during calls and re-enabled by the error dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using AlertDialog = Android.App.AlertDialog;

namespace RALNONO
{
    /// <summary>
    /// The screen is portrait only, and rotation doesn't recreate the activity, so the typed code
    /// and flags survive it.
    /// </summary>
    [Activity(Label = "commercialAppClearCode", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, LaunchMode = LaunchMode.SingleTop)]
    public class commercialAppClearCode : Activity
    {

        /// <summary>
        /// Created once in OnCreate and reused by every call.
        /// </summary>
        JalreZa.Service service;

        Button signInBtn, cancelBtn;

        EditText clearCodeTextView;
        TextView clearCdeDescText;

        /// <summary>
        /// Coordinates from the intent, passed to both the check call and the close call.
        /// </summary>
        double sendLong;
        double sendLat;

        /// <summary>
        /// Set after the first reply that is not CORRECT. From then on, a press whose check is
        /// still not CORRECT sends the close call anyway.
        /// </summary>
        bool clicked;

        ConnectivityManager cm;

        /// <summary>
        /// When set, a CORRECT code returns an ActiveShooter result instead of sending the close
        /// call.
        /// </summary>
        bool isActiveShooter;

        string _clearCode = "";
        string _key = "", _branchID = "";
        string branchName = "";

        /// <summary>
        /// status is shared: the check parser writes it, signInButton_Click compares it with
        /// "CORRECT", and the result intents carry it. phoneAccuracy is parsed to an int for the
        /// close call, so it must hold a whole number.
        /// </summary>
        string phoneAccuracy = "0", status = "";

        /// <summary>
        /// Network details from the intent, forwarded unchanged to the close call.
        /// </summary>
        string networkSSID = "", connections = "", bandwidths = "";

        public override void OnTrimMemory(TrimMemory level)
        {
            base.OnTrimMemory(level);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ActionBar.Hide();

            service = new JalreZa.Service();
            service.Timeout = 8000;

            SetContentView(Resource.Layout.CommercialAppClearCode);

            cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);

            _key = Intent.GetStringExtra("key") ?? "";
            // A missing coordinate extra becomes "", which Double.Parse rejects, so the launcher
            // must supply both coordinates.
            sendLat = Double.Parse(Intent.GetStringExtra("Latitude") ?? "");
            sendLong = Double.Parse(Intent.GetStringExtra("Longitude") ?? "");
            networkSSID = Intent.GetStringExtra("netSSID") ?? "";
            connections = Intent.GetStringExtra("conn") ?? "";
            bandwidths = Intent.GetStringExtra("band") ?? "";
            branchName = Intent.GetStringExtra("branchName") ?? "";
            isActiveShooter = Intent.GetBooleanExtra("ActiveShooter", false);
            _branchID = Intent.GetStringExtra("branchID") ?? "";
            
            cancelBtn = FindViewById<Button>(Resource.Id.cancelButton);
            cancelBtn.Click += delegate { cancelButton_Click(); };

            signInBtn = FindViewById<Button>(Resource.Id.signInButton);
            signInBtn.Click += delegate { signInButton_Click(); };

            clearCodeTextView = FindViewById<EditText>(Resource.Id.ccTextBox);
            clearCdeDescText = FindViewById<TextView>(Resource.Id.clearCodeText);

            initializeKeyboard();
        }

        /// <summary>
        /// Focuses the code box and forces the soft keyboard open; it runs from OnCreate and again
        /// on every resume.
        /// </summary>
        private void initializeKeyboard()
        {
            clearCodeTextView.RequestFocus();
            InputMethodManager manager = GetSystemService(Context.InputMethodService) as InputMethodManager;
            manager.ShowSoftInput(clearCodeTextView, ShowFlags.Forced);
            manager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }

        private void hideKeyboard()
        {
            RunOnUiThread(() =>
            {
                View view = CurrentFocus;
                // The exact type is compared, so a focused view of an EditText subclass doesn't
                // match and the keyboard stays up.
                if (view != null && view.GetType() == typeof(EditText))
                {
                    InputMethodManager manager = GetSystemService(Context.InputMethodService) as InputMethodManager;
                    manager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
                }
            });
        }

        protected override void OnPause()
        {
            base.OnPause();
            hideKeyboard();
        }

        protected override void OnResume()
        {
            base.OnResume();
            initializeKeyboard();
        }

        /// <summary>
        /// Base is not called, so the back button does nothing. The screen closes only through
        /// Cancel or a service result.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        /// <summary>
        /// Returns status Cancel to the caller and closes.
        /// </summary>
        protected void cancelButton_Click()
        {
            hideKeyboard();

            Intent data = new Intent(this, typeof(commercialApplication));
            status = "Cancel";
            data.PutExtra("status", status);
            SetResult(Result.Ok, data);
            Finish();
        }

        /// <summary>
        /// Dims the buttons, then sends the typed code if a connection is active. Each service call
        /// is tried up to three times, and an exception or an empty reply counts as a failure. The
        /// third failure shows the timeout dialog, which re-enables the buttons. Example: if the
        /// first attempt throws and the second returns XML, the reply is parsed and the loop stops
        /// after two calls.
        /// </summary>
        protected void signInButton_Click()
        {
            try
            {
                grayOutButtons();

                NetworkInfo activeConnection = cm.ActiveNetworkInfo;

                if ((activeConnection != null) && activeConnection.IsConnected)
                {
                    _clearCode = clearCodeTextView.Text;

                  
                    //check clear code response to webservice-----------------------------------
                    string response = "";
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            // This call passes longitude before latitude, while the close calls
                            // below pass latitude first. Each double goes through ToString and
                            // decimal.Parse, both using the current culture.
                            response = service.App_CA_Check_Clear_Code_1_0(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), true, _clearCode);
                        }
                        catch
                        {
                            response = "";
                        }

                        if (response != "")
                        {
                            xmlParserCheckClearCode(response);
                            Console.WriteLine(response.ToString());
                            break;
                        }
                        else
                        {
                            if (i == 2) //display msg after 3rd fail
                            {
                                displayMessageForTimeout();
                            }
                        }
                    }

                    // status comes from the check reply just parsed, and branchName may also have
                    // been replaced by that reply.
                    if (isActiveShooter && status == "CORRECT")
                    {
                        hideKeyboard();
                        RunOnUiThread(() =>
                        {
                            hideKeyboard();
                            Intent data = new Intent(this, typeof(commercialApplication));
                            data.PutExtra("Type", "ActiveShooter");
                            data.PutExtra("branchName", branchName);
                            SetResult(Result.Ok, data);
                            Finish();
                        });
                    }
                    else if (status == "CORRECT") //display exit or ent screen
                    {
                        // CORRECT without the active-shooter flag sends the close call. Its parser
                        // sets the final status and finishes the activity.
                        response = "";
                        for (int i = 0; i < 3; i++)
                        {
                            try
                            {
                                // phoneAccuracy is parsed from its string field, so its initial
                                // "0" sends 0.
                                response = service.App_CA_Close_ExitOREntrance_1_4(_key, _clearCode, decimal.Parse(sendLat.ToString()), decimal.Parse(sendLong.ToString()), Int32.Parse(phoneAccuracy), networkSSID, connections, bandwidths, _branchID);
                            }
                            catch
                            {
                                response = "";
                            }
                            if (response != "")
                            {
                                caCompleteExitWebServiceParser(response);
                                Console.WriteLine(response.ToString());
                                break;
                            }
                            else
                            {
                                if (i == 2) //display msg after 3rd fail
                                {
                                    displayMessageForTimeout();
                                }
                            }
                        }
                    }
                    else if (clicked)
                    {
                        //close/exit checks--------------------------------------------
                        response = "";
                        // Once clicked is set, the check still runs first, and a still non-CORRECT
                        // reply falls through to this close call with the newly typed code.
                        for (int i = 0; i < 3; i++)
                        {
                            try
                            {
                                response = service.App_CA_Close_ExitOREntrance_1_4(_key, _clearCode, decimal.Parse(sendLat.ToString()), decimal.Parse(sendLong.ToString()), Int32.Parse(phoneAccuracy), networkSSID, connections, bandwidths, _branchID);
                            }
                            catch
                            {
                                response = "";
                            }
                            if (response != "")
                            {
                                caCompleteExitWebServiceParser(response);
                                Console.WriteLine(response.ToString());
                                break;
                            }
                            else
                            {
                                if (i == 2) //display msg after 3rd fail
                                {
                                    displayMessageForTimeout();
                                }
                            }
                        }
                    }
                    else if (response != "")
                    {
                        // This is the first non-CORRECT reply: the box is emptied, validation is
                        // requested and the buttons are re-enabled. An empty reply skips this
                        // branch because the timeout dialog has already re-enabled them.
                        RunOnUiThread(() =>
                        {
                            clearCodeTextView.Text = "";
                            clearCdeDescText.Text = "Validate your clear code:";
                        });
                        clicked = true;
                        unGrayOutButtons();
                    }
                }
                else
                {
                    displayPopUp();
                }
            }
            catch (Exception er)
            {
                Console.WriteLine("Sign in Button Error: " + er.ToString());
            }
        }

        private void grayOutButtons()
        {
            signInBtn.Clickable = false;
            // An alpha of 100 out of 255 dims the buttons, and Clickable false blocks taps;
            // unGrayOutButtons restores both.
            signInBtn.Background.SetAlpha(100);
            cancelBtn.Clickable = false;
            cancelBtn.Background.SetAlpha(100);
        }

        private void unGrayOutButtons()
        {
            signInBtn.Clickable = true;
            signInBtn.Background.SetAlpha(255);
            cancelBtn.Clickable = true;
            cancelBtn.Background.SetAlpha(255);
        }

        /// <summary>
        /// Reads the close-call reply. SQLInsert decides the result: SUCCESS returns status
        /// Complete and anything else returns Ready, and either way the activity finishes.
        /// AlarmDelay is read and ignored. Finish doesn't return from this method, so parsing
        /// continues after it.
        /// </summary>
        private void caCompleteExitWebServiceParser(String val)
        {
            if (val != "")
            {
                try
                {
                    // ASCII encoding turns any non-ASCII character into '?' before parsing.
                    MemoryStream stream = new MemoryStream(new ASCIIEncoding().GetBytes(val));

                    using (XmlReader reader = XmlReader.Create(stream))
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "SQLInsert")
                                {
                                    string sqlinsert = reader.ReadString();
                                    if (sqlinsert != "SUCCESS")
                                    {
                                        // Closing the reader ends parsing on the Ready path.
                                        reader.Close();
                                        status = "Ready";
                                        hideKeyboard();
                                        Intent data = new Intent(this, typeof(commercialApplication));
                                        data.PutExtra("status", status);
                                        SetResult(Result.Ok, data);
                                        Finish();
                                    }
                                    else
                                    {
                                        if (sqlinsert == "SUCCESS")
                                        {
                                            status = "Complete";
                                        }
                                        else
                                        {
                                            status = sqlinsert;
                                        }
                                        hideKeyboard();
                                        Intent data = new Intent(this, typeof(commercialApplication));
                                        data.PutExtra("status", status);
                                        SetResult(Result.Ok, data);
                                        Finish();
                                    }

                                    if (reader.IsEmptyElement)
                                        reader.Skip();
                                }
                                else if (reader.Name == "AlarmDelay")
                                {
                                    reader.ReadString();
                                    if (reader.IsEmptyElement)
                                        reader.Skip();
                                }
                                else
                                {
                                    reading = reader.Read();
                                }
                            }
                            else
                            {
                                reading = reader.Read();
                            }
                        }
                    }
                }
                catch
                {
                    // Malformed XML shows the timeout dialog, which re-enables the buttons.
                    Console.WriteLine("Error reading xml");
                    displayMessageForTimeout();
                }
            }
            else
            {
                // An empty reply re-enables the buttons and reports a network error.
                unGrayOutButtons();
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                alert.SetTitle("Network Connection Error");
                alert.SetMessage("A network connection could not be established. Operation canceled.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", (e, s) =>
                {
                });
                alert.Show();
            }
        }

        /// <summary>
        /// Reads the check reply, skipping empty elements, so an empty Status element leaves status
        /// unchanged. Branch_Name and Status are kept, while BranchID, Latitude and Longitude are
        /// read and discarded. Reaching GPS_Range closes the reader, so nothing after it is read.
        /// </summary>
        private void xmlParserCheckClearCode(String val)
        {
            if (val != "")
            {
                try
                {
                    MemoryStream stream = new MemoryStream(new UTF8Encoding().GetBytes(val));

                    using (XmlReader reader = XmlReader.Create(stream))
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement() && !reader.IsEmptyElement)
                            {
                                if (reader.Name == "Branch_Name")
                                {
                                    branchName = reader.ReadString();
                                }
                                else if (reader.Name == "Status")
                                {
                                    status = reader.ReadString();
                                }
                                else if (reader.Name == "BranchID")
                                {
                                    reader.ReadString();
                                }
                                else if (reader.Name == "Latitude")
                                {
                                    reader.ReadString();
                                }
                                else if (reader.Name == "Longitude")
                                {
                                    reader.ReadString();
                                }
                                else if (reader.Name == "GPS_Range")
                                {
                                    reader.Close();
                                }
                                else
                                {
                                    reading = reader.Read();
                                }
                            }
                            else
                            {
                                reading = reader.Read();
                            }
                        }
                    }
                }
                catch
                {
                    // Malformed XML is only logged, and status keeps its earlier value.
                    Console.WriteLine("Error reading xml");
                }
            }
            else
            {
                // An empty reply re-enables the buttons and shows a network error.
                unGrayOutButtons();
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Network Connection Error");
                alert.SetMessage("A network connection could not be established. Operation canceled.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", (e, s) =>
                {
                });
                alert.Show();
            }
        }

        private void displayMessageForTimeout()
        {
            // Re-enables the buttons so the user can retry after dismissing the dialog.
            unGrayOutButtons();
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Unable to Connect!");
            alert.SetMessage("We are unable to proces your request at this time. Wait a moment and retry your previous command. Please check internet connection.");
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (e, s) =>
            {
            });
            alert.Show();
        }

        private void displayPopUp()
        {
            // Shown when no active connection exists; the buttons are re-enabled first.
            unGrayOutButtons();
            string message = "There is no internet connection available.";
            AlertDialog.Builder exitAlert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            exitAlert.SetTitle("Internet Connection Error");
            exitAlert.SetMessage(message);
            exitAlert.SetCancelable(false);
            exitAlert.SetPositiveButton("OK", (e, s) =>
            {
            });
            exitAlert.Create().Show();
        }
    }
}
