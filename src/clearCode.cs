/*
 * Collects a branch clear code from the user, runs it through a chain of web service calls, then
 * hands a result Intent back to MenuActivity and finishes. OnCreate reads the branch, location and
 * mode flags from the launching Intent. Each sign-in click first reports branch status, which
 * fills branchClearCode with the kind of code expected. It then checks the typed code, which
 * overwrites status, and finally sends the code, begins a close, or asks once more. The click
 * handler and the XML parsers read and rewrite the fields status, close, clicked and
 * branchClearCode, so the order of calls decides the outcome. Service failures are retried, shown
 * in a dialog and posted as notifications.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using RALNONO.JalreZa;
using System;
using System.Text;
using System.Xml;
using Android.Content.PM;
using Android.Graphics;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Runtime;
using System.Threading;
using Android.Locations;
using System.IO;
using Android.Util;
using Android.Net;

namespace RALNONO
{
    /// <summary>
    /// Portrait only; orientation and screen-size changes are handled in place, so the activity is
    /// not recreated and its fields survive a rotation. SingleTop reuses an instance already on top
    /// of the stack.
    /// </summary>
    [Activity(Label = "clearCode", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (ConfigChanges.Orientation | ConfigChanges.ScreenSize), LaunchMode = LaunchMode.SingleTop)]
    public class clearCode : Activity

    {
        Button signInBtn = null;
        Button cancelBtn = null;
        EditText clearCodeTextView = null;
        TextView clearCdeDescText = null;
        /// <summary>
        /// Kind of clear code the branch expects, read from the Clear_Code element by
        /// xmlParserReport. The click handler compares it with "0", "1", "2" and "3" to choose what
        /// to send.
        /// </summary>
        string branchClearCode = "";
        /// <summary>
        /// Set after the first typed code fails validation, so a second failing code sends or
        /// cancels instead of prompting again.
        /// </summary>
        bool clicked = false;
        /// <summary>
        /// Whether the device was within range, taken from the launching Intent. It is sent with
        /// the status report and picks "No Response" over "Out of Range" when a reply has an empty
        /// BranchID.
        /// </summary>
        bool inRange = false;
        /// <summary>
        /// Set only by threadForGrayingButtons and never cleared in this class, so after the first
        /// click every later click goes straight to the server work.
        /// </summary>
        bool buttonsGrayed = false;
        bool safe = false;
        double sendLong = 0;
        double sendLat = 0;
        ConnectivityManager cm;
        /// <summary>
        /// Sent as-is to the close and send-code services; it becomes 1 only when the activity was
        /// opened to clear a status.
        /// </summary>
        int cleared = 0;
        double gpsAccuracy = 0;
        ProgressDialog loadingOverlay;
        private JalreZa.Service webServ;
        /// <summary>
        /// Active shooter mode changes both the success result (Type ActiveShooter) and the
        /// second-failure result ("Not Started").
        /// </summary>
        Boolean isActiveShooter = false;
        /// <summary>
        /// Reread from the text box at the start of each service method, so each call sends
        /// whatever is typed at that moment.
        /// </summary>
        private string _clearCode = "";
        private string _key = "";
        private string _branchID = "";
        /// <summary>
        /// Starts as the status passed in. Each parser that reads a Status element, or maps an
        /// empty BranchID, overwrites it. A value of "CORRECT" after the check call marks a valid
        /// code.
        /// </summary>
        private string status = "";
        /// <summary>
        /// Equals "close" when the code is entered to close the branch; it is also returned to
        /// MenuActivity in the result Intent.
        /// </summary>
        private string close = "";
        /// <summary>
        /// Equals "clear" when opened to clear a current status. This shows the warning dialog and
        /// keeps OnResume from opening the keyboard.
        /// </summary>
        private string clearActivity = "";
        private string dlyCode = "";
        private string branchName = "";
        string _bandwidths = "";
        string _connections = "";
        string _ssid = "";
        /// <summary>
        /// Prevents queueing the graying action a second time before it has run;
        /// threadForGrayingButtons sets it back to true.
        /// </summary>
        Boolean threadNotStarted = true;
        DebugHelper helper;

        /**
         * 
         * Before the Activity is created, launch setup the back button and created listeners for all the buttons on the page.
         */
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The action bar is hidden before the layout is set, so the screen shows only the
            // clear-code layout.
            ActionBar.Hide();
            helper = new DebugHelper(true, false);
            SetContentView(Resource.Layout.activityClearCode);
            //store the value
            cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
            // Missing string extras fall back to an empty string, so the later comparisons with
            // literals never meet null.
            _key = Intent.GetStringExtra("key") ?? "";
            _branchID = Intent.GetStringExtra("branchID") ?? "";
            // Coordinates arrive as strings and are parsed to double here. Each service call later
            // converts them to decimal.
            sendLat = Double.Parse(Intent.GetStringExtra("Latitude") ?? "");
            sendLong = Double.Parse(Intent.GetStringExtra("Longitude") ?? "");
            // The flag is turned into text ("True" or "False"), and inRange is set below only for
            // "True".
            var inRangeCheck = Intent.GetBooleanExtra("inRange", false).ToString();
            close = Intent.GetStringExtra("close") ?? "";
            clearActivity = Intent.GetStringExtra("clear") ?? "";
            status = Intent.GetStringExtra("status") ?? "";
            dlyCode = Intent.GetStringExtra("dlyCode") ?? "";
            branchName = Intent.GetStringExtra("BranchName") ?? "";
            isActiveShooter = Intent.GetBooleanExtra("ActiveShooter", false);
            _bandwidths = Intent.GetStringExtra("bandwidths") ?? "";
            _connections = Intent.GetStringExtra("connections") ?? "";
            _ssid = Intent.GetStringExtra("ssid") ?? "";
            // If reading the accuracy fails it stays 0, and 0 is then sent as the accuracy to the
            // close and send-code services.
            try
            {
                gpsAccuracy = Intent.GetDoubleExtra("gpsAccuracy", 0);
            }
            catch (Exception)
            {
                gpsAccuracy = 0;
            }

            // One client is created here with its Timeout set, and it is reused by all four
            // retrying service methods in this class.
            webServ = new JalreZa.Service();
            webServ.Timeout = 8000;
            if (inRangeCheck == "True")
            {
                inRange = true;
            }
            // The delegates call the handlers directly, so a click runs its handler, including the
            // network calls, on the UI thread.
            cancelBtn = FindViewById<Button>(Resource.Id.cancelButtonCC);
            cancelBtn.Click += delegate { cancelButton_Click(); };
            signInBtn = FindViewById<Button>(Resource.Id.signInButtonCC);
            signInBtn.Click += delegate { signInButton_Click(); };
            clearCodeTextView = FindViewById<EditText>(Resource.Id.clearCodeCC);
            clearCdeDescText = FindViewById<TextView>(Resource.Id.textViewClrCodeDesc);

            // In clear mode the warning dialog decides whether the keyboard opens; in every other
            // mode it opens at once.
            if (clearActivity == "clear")
            {
                cleared = 1;
                launchClearCodeActivityForClear();
            }
            else
            {
                //show on screen keyboard.
                initializeKeyboard();
            }
        }

        /**
         * 
         * Once activity is started open the onscreen keyboard.
         */
        private void initializeKeyboard()
        {
            // Focus moves to the code box first because ShowSoftInput acts on the view passed to
            // it. ToggleSoftInput then issues a second, forced request.
            clearCodeTextView.RequestFocus();
            InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.ShowSoftInput(clearCodeTextView, ShowFlags.Forced);
            imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }

        /**
         * 
         * Close the onscreen keyboard.
         */
        private void hideKeyboard()
        {
            RunOnUiThread(() =>
            {
                View view = this.CurrentFocus;
                // Only a focused view whose runtime type is exactly EditText closes the keyboard.
                // With nothing focused the action does nothing.
                if (view != null && view.GetType() == typeof(EditText))
                {
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
                }
            });
        }

        /**
         * 
         * Disable the onBackPressed functionality of this activity.
         */
        public override void OnBackPressed()
        {
        }

        /**
         * 
         * If the activity is paused close the onscreen keyboard.
         */
        protected override void OnPause()
        {
            base.OnPause();
            // Runs whenever the activity leaves the foreground, including after Finish, so the
            // keyboard never stays up over the next screen.
            hideKeyboard();
        }

        /**
         * If the activity is resumed open the onscreen keyboard.
         */
        protected override void OnResume()
        {
            base.OnResume();
            // In clear mode only the dialog's Yes button opens the keyboard, so resuming must not
            // open it first.
            if (clearActivity != "clear")
            {
                initializeKeyboard();
            }
        }

        /// <summary>
        /// Warns before a status is cleared. Yes opens the keyboard so the code can be typed; No
        /// goes through cancelButton_Click and finishes. Because the dialog is cancelable, tapping
        /// outside it dismisses it with neither action, leaving the screen without a keyboard.
        /// </summary>
        private void launchClearCodeActivityForClear()
        {
            RunOnUiThread(() =>
            {
                try
                {
                    Android.App.AlertDialog.Builder alerts2 = new Android.App.AlertDialog.Builder(this, Android.App.AlertDialog.ThemeHoloLight);
                    alerts2.SetTitle("WARNING: BRANCH STATUS ALERT");
                    // The status from the launching Intent is named in the warning so the user
                    // sees which status is being cleared.
                    alerts2.SetMessage("The branch currently has a status of " + status + "! You should be positive that the branch is safe before clearing this status. Are you absolutely positive you want to clear the current status?");
                    alerts2.SetCancelable(true);
                    alerts2.SetPositiveButton("Yes", (s, e) => { initializeKeyboard(); });
                    alerts2.SetNeutralButton("No", (s, e) => { cancelButton_Click(); });
                    Dialog dialog2 = alerts2.Create();
                    dialog2.Show();
                }
                catch (Exception error)
                {
                    // A failure to build the dialog is reported as a notification only; the
                    // activity stays open.
                    GenerateNotification("launchClearCodeActivityForClear error: " + error.ToString());
                }
            });
        }

        /// <summary>
        /// Dims both buttons to alpha 100 of 255 and blocks their clicks. It then marks
        /// buttonsGrayed so signInButton_Click goes on to the server work.
        /// </summary>
        private void threadForGrayingButtons()
        {
            RunOnUiThread(() =>
            {
                signInBtn.Clickable = false;
                signInBtn.Background.SetAlpha(100);
                cancelBtn.Clickable = false;
                cancelBtn.Background.SetAlpha(100);
                buttonsGrayed = true;
                threadNotStarted = true;
            });
        }

        /**
         * 
         * convert properties of this page to local variables check network, check clear code. 
         */
        protected void signInButton_Click()
        {
            try
            {
                // On the first click the buttons are dimmed. Because the handler is already on the
                // UI thread, RunOnUiThread runs the action at once, so buttonsGrayed is true by
                // the next check.
                if (!buttonsGrayed && threadNotStarted)
                {
                    threadNotStarted = false;
                    threadForGrayingButtons();
                }
                if (buttonsGrayed)
                {
                    // The status report runs first because it fills branchClearCode, which every
                    // branch below tests. If all its attempts fail it throws, so control jumps to
                    // the catch and the connectivity check is not reached.
                    appReport();
                    var activeConnection = cm.ActiveNetworkInfo;
                    if ((activeConnection != null) && activeConnection.IsConnected)
                    {
                        // Overwrites status with the server's verdict on the typed code; "CORRECT"
                        // means the code matched.
                        checkClearCode();
                        // In active shooter mode a correct code returns only Type ActiveShooter
                        // with Result.Ok, and nothing is sent.
                        if (isActiveShooter && status == "CORRECT")
                        {
                            RunOnUiThread(() =>
                            {
                                hideKeyboard();
                                Intent my_intent = new Intent(this, typeof(MenuActivity));
                                my_intent.PutExtra("Type", "ActiveShooter");
                                SetResult(Result.Ok, my_intent);
                            });
                            Finish();
                        }
                        else if (status == "CORRECT")
                        {
                            // Close mode: a code kind of "3" starts the close, and xmlParserClose
                            // writes the result Intent.
                            if (close == "close")
                            {
                                if (branchClearCode == "3")
                                {
                                    beginClose();
                                }
                                // NO_ALLCLEAR means xmlParserClose showed the no-close dialog. The
                                // activity stays open here and finishes later through that
                                // dialog's OK button.
                                if (status != "NO_ALLCLEAR")
                                {
                                    hideKeyboard();
                                    Finish();
                                }
                            }
                            else
                            {
                                // In clear mode the correct code is sent only for kind "2"; in
                                // open mode it is sent every time. Both paths then finish.
                                if (clearActivity == "clear")
                                {
                                    if (branchClearCode == "2")
                                    {
                                        sendClearCode();
                                    }
                                }
                                else
                                {
                                    sendClearCode();
                                }
                                hideKeyboard();
                                Finish();
                            }
                        }
                        else if (clicked && close == "close")
                        {
                            cancelButton_Click();
                        }
                        else if (clicked)
                        {
                            hideKeyboard();
                            // Decides whether a second wrong code is still sent. Example: opening,
                            // not active shooter, with branchClearCode "0" sends it; kind "1"
                            // always sends here, because status cannot be "CORRECT" in this
                            // branch; clear mode sends kind "2". Otherwise an active shooter gets
                            // "Not Started", and any other case finishes without setting a result.
                            if ((!isActiveShooter && close != "close" && branchClearCode == "0") ||
                                (branchClearCode == "1" && status != "CORRECT") ||
                                (clearActivity == "clear" && branchClearCode == "2"))
                            {
                                sendClearCode();
                            }

                            else if (isActiveShooter)
                            {
                                // The result for an active shooter whose code failed twice carries
                                // the "Not Started" status with the branch details.
                                status = "Not Started";
                                RunOnUiThread(() =>
                                {
                                    hideKeyboard();
                                    Intent my_intent2 = new Intent(this, typeof(MenuActivity));
                                    my_intent2.PutExtra("BranchName", branchName);
                                    my_intent2.PutExtra("BranchID", _branchID);
                                    my_intent2.PutExtra("Status", status);
                                    my_intent2.PutExtra("close", close);
                                    my_intent2.PutExtra("Type", "ClearCode");
                                    my_intent2.PutExtra("dlyCode", dlyCode);
                                    SetResult(Result.Ok, my_intent2);
                                });
                            }

                            Finish();
                        }
                        else
                        {
                            // First wrong code: empty the box, change the prompt, and re-enable
                            // the buttons so the user can try once more.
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
                        // Reached only when the status report and the code check both succeeded
                        // but no connected network is found now.
                        displayPopUp();
                    }
                }

            }
            catch (Exception error)
            {
                // Every failure in the steps above ends here as a notification. A failing service
                // method has already shown its timeout dialog and posted its own notification
                // before rethrowing.
                GenerateNotification("signInButton_Click error: " + error.ToString());
            }
        }

        /**
 * 
 * Check the entered clear code against the current branch status.
 * 
 */
        public void checkClearCode()
        {
            _clearCode = clearCodeTextView.Text;
            string connDetailsResult = "";
            try
            {
                // Up to three attempts. A thrown call waits 2000 ms and retries, and the third
                // failure rethrows. A call that returns an empty string moves to the next attempt
                // without waiting, so three empty replies end the loop with nothing parsed.
                for (int i = 0; i < 3; i++)
                {
                    // The code itself is masked in the log.
                    helper.LogOutput(_key, "Clear Code: ****");
                    try
                    {
                        // Coordinates go from double to decimal by formatting them as text and
                        // parsing that text back.
                        connDetailsResult = webServ.App_Check_Clear_Code(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), true, _clearCode);

                    }
                    catch (Exception)

                    {
                        connDetailsResult = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    if (connDetailsResult != "")
                    {
                        helper.LogOutput(_key, connDetailsResult.ToString());
                        xmlParserCheckClearCode(connDetailsResult);
                        // Only the first non-empty reply is parsed; the loop then stops.
                        break;
                    }
                }


            }
            catch (Exception e)
            {
                // Shows the timeout dialog, which re-enables the buttons, posts a notification,
                // and rethrows so signInButton_Click stops before acting on a stale status.
                displayMessageForTimeout();
                GenerateNotification("checkClearCode error: " + e.ToString());
                throw;
            }
        }


        /**
         * 
         * Begin closing the branch with the entered clear code.
         * 
         */
        public void beginClose()
        {
            // Follows the same three-attempt retry as checkClearCode. It also sends cleared, the
            // GPS accuracy as an int, and the network details from the Intent.
            _clearCode = clearCodeTextView.Text;
            string connDetailsResult = "";
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    helper.LogOutput(_key, "Begin Close 1_2: " + _key + "," + _branchID + "," + sendLong.ToString() + "," + sendLat.ToString() + ",true," + "****" + "," + cleared.ToString() + "," + Convert.ToInt32(gpsAccuracy).ToString() + "," + _ssid + "," + _connections + "," + _bandwidths);
                    try
                    {
                        // Convert.ToInt32 rounds half to even, so an accuracy of 4.5 is sent as 4
                        // and 5.5 as 6.
                        connDetailsResult = webServ.App_Begin_Close_1_2(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), true, _clearCode, cleared, Convert.ToInt32(gpsAccuracy), _ssid, _connections, _bandwidths);

                    }
                    catch (Exception)
                    {
                        connDetailsResult = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    if (connDetailsResult != "")
                    {
                        helper.LogOutput(_key, connDetailsResult.ToString());
                        // xmlParserClose sets status and the result Intent; signInButton_Click
                        // then checks status for NO_ALLCLEAR.
                        xmlParserClose(connDetailsResult);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                displayMessageForTimeout();
                GenerateNotification("beginClose error: " + e.ToString());
                throw;
            }
        }

        /**
         * 
         * Send the entered clear code for the branch.
         * 
         */
        public void sendClearCode()
        {
            // Follows the same retry and extra fields as beginClose. Its reply is parsed by
            // xmlParserClearCode, which finishes the activity when GPS_Range is reached.
            _clearCode = clearCodeTextView.Text;
            string connDetailsResult = "";
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    helper.LogOutput(_key, "Send Clear Code 1_2: " + _key + "," + _branchID + "," + sendLong.ToString() + "," + sendLat.ToString() + ",true," + "****" + "," + cleared.ToString() + "," + Convert.ToInt32(gpsAccuracy).ToString() + "," + _ssid + "," + _connections + "," + _bandwidths);
                    try
                    {
                        connDetailsResult = webServ.App_Send_Clear_Code_1_2(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), true, _clearCode, cleared, Convert.ToInt32(gpsAccuracy), _ssid, _connections, _bandwidths);

                    }
                    catch (Exception)
                    {
                        connDetailsResult = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    if (connDetailsResult != "")
                    {
                        helper.LogOutput(_key, connDetailsResult.ToString());
                        xmlParserClearCode(connDetailsResult);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                displayMessageForTimeout();
                GenerateNotification("sendClearCode error: " + e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Does the same dimming as threadForGrayingButtons but leaves buttonsGrayed and
        /// threadNotStarted untouched.
        /// </summary>
        private void grayOutButtons()
        {
            RunOnUiThread(() =>
            {
                signInBtn.Clickable = false;
                signInBtn.Background.SetAlpha(100);
                cancelBtn.Clickable = false;
                cancelBtn.Background.SetAlpha(100);
            });
        }


        /// <summary>
        /// Restores full alpha (255) and clickability. buttonsGrayed stays true, so the next click
        /// skips the graying step.
        /// </summary>
        private void unGrayOutButtons()
        {
            RunOnUiThread(() =>
            {
                signInBtn.Clickable = true;
                signInBtn.Background.SetAlpha(255);
                cancelBtn.Clickable = true;
                cancelBtn.Background.SetAlpha(255);
            });
        }

        /**
         * 
         * Parse Xml.
         */
        private void xmlParserCheckClearCode(string val)
        {
            try
            {
                // The reply is encoded as ASCII before parsing, so any non-ASCII character reaches
                // the parser as '?'.
                using (XmlReader reader = XmlReader.Create(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(val))))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            // Only start elements are examined. ReadString consumes an element's
                            // text, so the loop moves past it.
                            if (reader.IsStartElement())
                            {
                                switch (reader.Name)
                                {
                                    case "Branch_Name":
                                        reader.ReadString();
                                        break;
                                    case "Status":
                                        // Status is the only value kept from this reply, and it
                                        // replaces the shared status field.
                                        status = reader.ReadString();
                                        break;
                                    case "BranchID":
                                        reader.ReadString();
                                        break;
                                    case "Latitude":
                                        reader.ReadString();
                                        break;
                                    case "Longitude":
                                        reader.ReadString();
                                        break;
                                    case "GPS_Range":
                                        // Closing the reader makes the next Read return false,
                                        // ending the parse at GPS_Range.
                                        reader.Close();
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                // Parse errors are reported but not rethrown, so signInButton_Click goes on with
                // whatever status was set.
                Console.WriteLine("Error reading xml");
                GenerateNotification("Error reading xml: " + e.ToString());
            }
        }

        /**
         * 
         * Go back to the last activity.
         */
        protected void cancelButton_Click()
        {
            try
            {
                // The result is Canceled with an empty Status. The plain opening flow also returns
                // the branch name and ID as Type ClearCodeCancelOpen. Close, clear and active
                // shooter flows return Type ClearCode.
                RunOnUiThread(() =>
                {
                    hideKeyboard();
                    Intent my_intent = new Intent(this, typeof(MenuActivity));
                    my_intent.PutExtra("Status", "");
                    if (close != "close" && clearActivity != "clear" && !isActiveShooter)
                    {
                        my_intent.PutExtra("Type", "ClearCodeCancelOpen");
                        my_intent.PutExtra("BranchName", branchName);
                        my_intent.PutExtra("BranchID", _branchID);
                    }
                    else
                    {
                        my_intent.PutExtra("Type", "ClearCode");
                    }
                    SetResult(Result.Canceled, my_intent);
                });
                this.Finish();
            }
            catch (Exception e)
            {
                Console.WriteLine("Cancel Button error: " + e.ToString());
                GenerateNotification("Cancel Button error: " + e.ToString());
            }
        }


        /**
         * 
         * Display popup to alert user there is no internet connection.
         */
        private void displayPopUp()
        {
            RunOnUiThread(() =>
            {
                // Re-enables the buttons so the user can retry once a connection is back.
                unGrayOutButtons();
                var message = "There is no internet connection available.";

                Android.App.AlertDialog.Builder alerts2 = new Android.App.AlertDialog.Builder(this, Android.App.AlertDialog.ThemeHoloLight);

                alerts2.SetTitle("Internet Connection Error");
                alerts2.SetMessage(message);
                alerts2.SetCancelable(false);
                alerts2.SetPositiveButton("OK", (s, e) => { });
                Dialog dialog2 = alerts2.Create();
                dialog2.Show();
            });
        }

        /**
        * 
        * Parse Xml.
        */
        private void xmlParserClose(string val)
        {
            // These locals hide the branchName field, so the name returned comes from this reply,
            // not from the launching Intent.
            string branchName;
            string branchID;
            try
            {
                branchID = "";
                branchName = "";
                using (XmlReader reader = XmlReader.Create(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(val))))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                switch (reader.Name)
                                {
                                    case "Branch_Name":
                                        branchName = reader.ReadString();
                                        break;
                                    case "Status":
                                        status = reader.ReadString();
                                        break;
                                    case "BranchID":
                                        branchID = reader.ReadString();
                                        // An empty BranchID means the reply names no branch.
                                        // NO_ALLCLEAR stops with the no-close dialog. Otherwise
                                        // status becomes "No Response" in range or "Out of Range"
                                        // outside it. The status tested is whatever an earlier
                                        // Status element set.
                                        if (branchID == "")
                                        {
                                            if (status == "NO_ALLCLEAR")
                                            {
                                                reader.Close();
                                                displayNoClose();
                                            }
                                            else if (inRange)
                                            {
                                                status = "No Response";
                                            }
                                            else
                                            {
                                                status = "Out of Range";
                                            }
                                            reader.Close();
                                        }
                                        break;
                                    case "Latitude":
                                        reader.ReadString();
                                        break;
                                    case "Longitude":
                                        reader.ReadString();
                                        break;
                                    case "GPS_Range":
                                        // GPS_Range ends parsing and writes the Ok result with the
                                        // reply's name, ID and status. This parser does not finish
                                        // the activity; signInButton_Click decides that.
                                        reader.Close();
                                        if (safe)
                                        {
                                            close = "";
                                        }
                                        // On the UI thread this lambda runs at once, so it sees
                                        // the locals as they are at this point.
                                        RunOnUiThread(() =>
                                        {
                                            hideKeyboard();
                                            Intent my_intent = new Intent(this, typeof(MenuActivity));
                                            my_intent.PutExtra("BranchName", branchName);
                                            my_intent.PutExtra("BranchID", branchID);
                                            my_intent.PutExtra("Status", status);
                                            my_intent.PutExtra("close", close);
                                            my_intent.PutExtra("Type", "ClearCode");
                                            my_intent.PutExtra("dlyCode", dlyCode);
                                            SetResult(Result.Ok, my_intent);
                                        });
                                        break;
                                    case "Change_Time":
                                        reader.ReadString();
                                        // Change_Time also ends the parse by closing the reader.
                                        reader.Close();
                                        if (reader.IsEmptyElement)
                                        {
                                            reader.Skip();
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error reading xml");
                GenerateNotification("xmlParserClose error: " + e.ToString());
            }
        }

        /**
         * 
         * Display popup to alert user they can not close from this current status and go to the current status page
         */
        private void displayNoClose()
        {
            // OK goes through cancelButton_Click, so the activity finishes with a Canceled result
            // instead of the close result.
            RunOnUiThread(() =>
            {
                var message = "Branch May only be closed from an AllClear status.";

                Android.App.AlertDialog.Builder alerts2 = new Android.App.AlertDialog.Builder(this, Android.App.AlertDialog.ThemeHoloLight);

                alerts2.SetTitle("Institution Error");
                alerts2.SetMessage(message);
                alerts2.SetCancelable(false);
                alerts2.SetPositiveButton("OK", (s, e) => { cancelButton_Click(); });
                Dialog dialog2 = alerts2.Create();
                dialog2.Show();
            });
        }

        /**
                   * 
                   * Parse Xml.
                   */
        private void xmlParserClearCode(string val)
        {
            // As in xmlParserClose, these locals hide the field and carry the reply's own branch
            // name and ID into the result.
            string branchName;
            string branchID;
            try
            {
                branchID = "";
                branchName = "";
                using (XmlReader reader = XmlReader.Create(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(val))))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                switch (reader.Name)
                                {
                                    case "Branch_Name":
                                        branchName = reader.ReadString();
                                        break;
                                    case "Status":
                                        status = reader.ReadString();
                                        break;
                                    case "BranchID":
                                        branchID = reader.ReadString();
                                        // Applies the same empty-BranchID mapping as
                                        // xmlParserClose, but without the NO_ALLCLEAR check.
                                        if (branchID == "")
                                        {
                                            if (inRange)
                                            {
                                                status = "No Response";
                                            }
                                            else
                                            {
                                                status = "Out of Range";
                                            }
                                            reader.Close();
                                        }
                                        break;
                                    case "Latitude":
                                        reader.ReadString();
                                        break;
                                    case "Longitude":
                                        reader.ReadString();
                                        break;
                                    // Writes the Ok result and finishes the activity itself;
                                    // signInButton_Click also calls Finish after sendClearCode
                                    // returns.
                                    case "GPS_Range":
                                        reader.Close();
                                        if (safe)
                                        {
                                            close = "";
                                        }
                                        RunOnUiThread(() =>
                                        {
                                            hideKeyboard();
                                            Intent my_intent = new Intent(this, typeof(MenuActivity));
                                            my_intent.PutExtra("BranchName", branchName);
                                            my_intent.PutExtra("BranchID", branchID);
                                            my_intent.PutExtra("Status", status);
                                            my_intent.PutExtra("close", close);
                                            my_intent.PutExtra("Type", "ClearCode");
                                            my_intent.PutExtra("dlyCode", dlyCode);
                                            SetResult(Result.Ok, my_intent);
                                        });
                                        Finish();
                                        break;
                                    case "Change_Time":
                                        reader.ReadString();
                                        reader.Close();
                                        if (reader.IsEmptyElement)
                                        {
                                            reader.Skip();
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error reading xml");
                GenerateNotification("xmlParserClearCode error: " + e.ToString());
            }
        }

        /// <summary>
        /// Called from the catch of each service method before it rethrows. It re-enables the
        /// buttons so the user can retry.
        /// </summary>
        private void displayMessageForTimeout()
        {
            RunOnUiThread(() =>
            {
                unGrayOutButtons();
                Android.App.AlertDialog.Builder alerts2 = new Android.App.AlertDialog.Builder(this);

                alerts2.SetTitle("Unable to Connect!");
                alerts2.SetMessage("We are unable to proces your request at this time. Wait a moment and retry your previous command. Please check internet connection.");
                alerts2.SetCancelable(false);
                alerts2.SetPositiveButton("OK", (s, e) => { });
                alerts2.Show();
            });

        }

        /// <summary>
        /// Reports branch status with the device's range flag. Its reply sets branchClearCode,
        /// which signInButton_Click uses to choose the action.
        /// </summary>
        private void appReport()
        {
            string connDetailsResult = "";
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    // The log line lists the same fields as the close and send calls, though this
                    // call sends only the key, branch, coordinates and inRange.
                    helper.LogOutput(_key, "Send Report Status 1_1: " + _key + "," + _branchID + "," + sendLong.ToString() + "," + sendLat.ToString() + ",true," + "****" + "," + cleared.ToString() + "," + Convert.ToInt32(gpsAccuracy).ToString() + "," + _ssid + "," + _connections + "," + _bandwidths);
                    try
                    {
                        connDetailsResult = webServ.App_Report_Branch_Status_1_1(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), inRange);

                    }
                    catch (Exception)
                    {
                        connDetailsResult = "";
                        if (i < 2) 
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                        else
                        {
                            throw;
                        }
                    }
                    if (connDetailsResult != "")
                    {
                        helper.LogOutput(_key, connDetailsResult.ToString());
                        xmlParserReport(connDetailsResult);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                displayMessageForTimeout();
                GenerateNotification("appReport error: " + e.ToString());
                throw;
            }
        }


        /**
* 
* Parse Xml.
*/
        private void xmlParserReport(string val)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(val))))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                switch (reader.Name)
                                {
                                    case "Branch_Name":
                                        reader.ReadString();
                                        break;
                                    case "BranchID":
                                        // An empty BranchID maps the current status. Because this
                                        // parser never reads a Status element, EMP_EXCL or NO_EMP
                                        // here can only come from the launching Intent; those
                                        // become "Emp Not Authorized", and otherwise range
                                        // decides.
                                        if (reader.ReadString() == "")
                                        {
                                            if (status == "EMP_EXCL" || status == "NO_EMP")
                                            {
                                                status = "Emp Not Authorized";
                                            }
                                            else if (inRange)
                                            {
                                                status = "No Response";
                                            }
                                            else
                                            {
                                                status = "Out of Range";
                                            }
                                            reader.Close();
                                        }
                                        break;
                                    case "Latitude":
                                        reader.ReadString();
                                        break;
                                    case "Longitude":
                                        reader.ReadString();
                                        break;
                                    case "Change_Time":
                                        reader.ReadString();
                                        break;
                                    case "Clear_Code":
                                        // Clear_Code is the last element read; closing the reader
                                        // stops the parse.
                                        branchClearCode = reader.ReadString();
                                        reader.Close();
                                        if (reader.IsEmptyElement)
                                        {
                                            reader.Skip();
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error reading xml");
                GenerateNotification("xmlParserReport error: " + e.ToString());
            }
        }

        /// <summary>
        /// Creates the non-cancelable progress dialog once and reuses it, showing it again only
        /// when it is hidden.
        /// </summary>
        public void startLoadingOverlay()
        {
            try
            {
                if (loadingOverlay == null)
                {
                    loadingOverlay = new ProgressDialog(this);
                    loadingOverlay.SetTitle("Processing...");
                    loadingOverlay.SetMessage("Please wait.");
                    loadingOverlay.SetCancelable(false);
                    loadingOverlay.Show();
                }
                else if (!loadingOverlay.IsShowing)
                {
                    loadingOverlay.Show();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("startLoadingOverlay error: " + e.ToString());
                GenerateNotification("startLoadingOverlay error: " + e.ToString());
            }
        }

        /// <summary>
        /// Dismiss keeps the instance, so startLoadingOverlay can show the same dialog again.
        /// </summary>
        public void stopLoadingOverlay()
        {
            try
            {
                if (loadingOverlay != null)
                {
                    loadingOverlay.Dismiss();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("stopLoadingOverlay error: " + e.ToString());
                GenerateNotification("stopLoadingOverlay error: " + e.ToString());
            }
        }

        public void GenerateNotification(string message)
        {
            // The ID is the time of day as HHmmssfff: 14:05:09.123 gives 140509123, and
            // 00:00:01.005 gives 1005. The largest value, 235959999, fits in an int. Two
            // notifications in the same millisecond share an ID, so the later replaces the
            // earlier.
            int notificationId = int.Parse(DateTime.Now.ToString("HHmmssfff"));
            var bigTextStyle = new NotificationCompat.BigTextStyle();
            bigTextStyle.BigText(message);
            bigTextStyle.SetSummaryText(message);
            // Posted on the "ErrorChannel" channel, with the message as both the body and the
            // expanded text.
            var notification = new NotificationCompat.Builder(this, "ErrorChannel")
                .SetContentTitle("AllClear Notification " + notificationId.ToString())
                .SetContentText(message)
                .SetStyle(bigTextStyle)
                .SetSmallIcon(Resource.Drawable.icon)
                .Build();
            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            notificationManager.Notify(notificationId, notification);
        }
    }
}
