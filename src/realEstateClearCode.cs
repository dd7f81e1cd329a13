/*
 * A full-screen pin-pad activity reads a key, branch ID, coordinates, a mode and an optional
 * halfTime from its starting intent. It sends the typed code to a web service check, then calls a
 * close or an extend service and returns a status string to the activity that started it. Control
 * runs from the Sign In click through the check call, xmlParserCheckClearCode, the follow-up call
 * and reCompleteExitWebServiceParser, which ends the activity. The parsers and the click handler
 * share the status field, and the clicked flag changes what a second failed check does. Each
 * service call is tried up to three times before a timeout dialog appears.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.Views;
using Android.Locations;
using System.IO;
using System.Text;
using Android.Text;
using System.Xml;
using Android.Nfc;
using Android.Net;

namespace RALNONO
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so rotating the device does not
    /// recreate the activity, and fields such as clicked and status keep their values; the layout
    /// is also fixed to portrait.
    /// </summary>
    [Activity (Label = "realEstateClearCode", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class realEstateClearCode : Activity
    {
        Button signInBtn;
        Button cancelBtn;
        string branchName = "";
        /// <summary>
        /// Holds the outcome of the last parse. xmlParserCheckClearCode writes it,
        /// signInButton_Click tests it for "CORRECT", and reCompleteExitWebServiceParser or
        /// cancelButton_Click overwrite it with the value sent back to the caller. Nothing resets
        /// it before a new check, so a reply without a Status element leaves the previous value in
        /// place.
        /// </summary>
        string status = "";
        /// <summary>
        /// Chooses the follow-up call: "extend" selects the extend service, and any other value,
        /// including an empty one, selects the close service.
        /// </summary>
        string activity = "";

        TextView clearCodeTextView;
        /// <summary>
        /// Device coordinates from the starting intent, sent as decimals with the clear-code check.
        /// </summary>
        double sendLong;
        double sendLat;
        bool inRange;
        /// <summary>
        /// Stays false until the first check whose status is not "CORRECT". After that, the next
        /// non-correct check goes on to the close or extend call instead of asking for the code
        /// again.
        /// </summary>
        bool clicked;
        bool safe;
        ConnectivityManager cm;

        /// <summary>
        /// The text last submitted from the code field, which is passed to the check and to the
        /// follow-up call.
        /// </summary>
        string _clearCode = "";
        /// <summary>
        /// _key and _branchID come from the intent and are passed unchanged to every service call.
        /// </summary>
        string _key = "";
        string _branchID = "";
        /// <summary>
        /// Used only by the extend call. It stays 0 when the halfTime extra is missing or empty.
        /// </summary>
        int halfTime;
		
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            ActionBar.Hide();
            SetContentView (Resource.Layout.pinPad);
            // "connectivity" is the system service name also exposed as
            // Context.ConnectivityService. signInButton_Click uses this manager to test for an
            // active connection before any web call.
            cm = (ConnectivityManager)GetSystemService("connectivity");

            _key = Intent.GetStringExtra("key") ?? "";
            _branchID = Intent.GetStringExtra("branchID") ?? "";

            // Precondition: the Latitude and Longitude extras must be present and parse as numbers
            // in the current culture. A missing extra becomes "", Double.Parse then throws
            // FormatException, and creation fails.
            sendLat = Double.Parse (Intent.GetStringExtra ("Latitude") ?? "");
            sendLong = Double.Parse (Intent.GetStringExtra ("Longitude") ?? "");
            activity = Intent.GetStringExtra("activity") ?? "";
            string halfTimeText = Intent.GetStringExtra("halfTime") ?? "";
            if(halfTimeText != "")
            {
                // A non-numeric halfTime extra makes int.Parse throw here. An empty one is skipped
                // and leaves halfTime at 0.
                halfTime = int.Parse (halfTimeText);
            }
            cancelBtn = FindViewById<Button>(Resource.Id.btnCancel);
            cancelBtn.Click += delegate {
                cancelButton_Click();
            };

            signInBtn = FindViewById<Button>(Resource.Id.btnSignIn);
            signInBtn.Click += delegate {
                signInButton_Click();
            };

            // The layout view is an EditText, which derives from TextView, so the field type only
            // limits which members are used here.
            clearCodeTextView = FindViewById<EditText> (Resource.Id.clearCode);
            initializeKeyboard();
        }

        private void initializeKeyboard()
        {
            // Focus is requested first so the forced show below targets the code field.
            clearCodeTextView.RequestFocus();
            Android.Views.InputMethods.InputMethodManager Imm = this.GetSystemService(Android.Content.Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
            Imm.ShowSoftInput(clearCodeTextView, Android.Views.InputMethods.ShowFlags.Forced);
            Imm.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Forced, Android.Views.InputMethods.HideSoftInputFlags.ImplicitOnly);
        }

        private void hideKeyboard()
        {
            Android.Views.InputMethods.InputMethodManager Imm = this.GetSystemService(Android.Content.Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
            Imm.HideSoftInputFromWindow(clearCodeTextView.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
        }

        /// <summary>
        /// Works with OnResume: the soft keyboard is hidden while the activity is not in front and
        /// forced open again when it returns.
        /// </summary>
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
        /// Left empty so the Back key does nothing. The screen closes only through Cancel or
        /// through a parsed follow-up reply.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        /// <summary>
        /// Runs the whole sign-in flow synchronously inside the click. It checks connectivity,
        /// validates the code, then issues a close or extend call and hands the reply to
        /// reCompleteExitWebServiceParser, which finishes the activity.
        /// </summary>
        protected void signInButton_Click()
        {

            // Buttons are disabled before any network work. They come back through displayPopUp,
            // displayMessageForTimeout, the empty-reply dialog in xmlParserCheckClearCode, or the
            // first-failure branch below.
            grayOutButtons();
            NetworkInfo activeConnection = cm.ActiveNetworkInfo;
            // ActiveNetworkInfo is null when no network is active, so it is tested for null before
            // IsConnected.
            if ((activeConnection != null) && activeConnection.IsConnected)
            {
                RALNONO.JalreZa.Service checkService = new RALNONO.JalreZa.Service();
                // Every service object in this method is given the same Timeout of 8000 before its
                // first call.
                checkService.Timeout = 8000;
                _clearCode = clearCodeTextView.Text;
                string val = "";
                
                // Up to three attempts are made. Each failed attempt falls into the next catch,
                // and only the third failure shows the timeout dialog and leaves the method.
                try
                {
                    // The doubles pass through their string form into decimal. For example, 43.65
                    // becomes "43.65" and then 43.65m, and both conversions use the same current
                    // culture.
                    val = checkService.App_RE_Check_Clear_Code_1_0(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), true, _clearCode);
                }
                catch
                {
                    try
                    {
                        val = checkService.App_RE_Check_Clear_Code_1_0(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), true, _clearCode);
                    }
                    catch
                    {
                        try
                        {
                            val = checkService.App_RE_Check_Clear_Code_1_0(_key, _branchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), true, _clearCode);
                        }
						catch
						{
							displayMessageForTimeout();
							return;
						}
                    }
                }
    
                // Parsing the reply sets status, and branchName when present. An empty reply shows
                // a dialog but leaves status as it was.
                xmlParserCheckClearCode(val);

                if (status == "CORRECT")
                {
                    // With a correct code, the mode picks the extend call, which also sends
                    // halfTime, or the close call. Both replies go to the same result parser.
                    if(activity == "extend")
                    {
                        RALNONO.JalreZa.Service exitService = new RALNONO.JalreZa.Service();
                        exitService.Timeout = 8000;
                        try
                        {
                            val = exitService.App_RE_Extend_Showing_1_1(_key, _branchID, _clearCode, halfTime);
                        }
                        catch
                        {
                            try
                            {
                                val = exitService.App_RE_Extend_Showing_1_1(_key, _branchID, _clearCode, halfTime);
                            }
                            catch
                            {
                                try
                                {
                                    val = exitService.App_RE_Extend_Showing_1_1(_key, _branchID, _clearCode, halfTime);
                                }
                                catch
                                {
                                    displayMessageForTimeout();
                                    return;
                                }
                            }
                        }
                       
                        reCompleteExitWebServiceParser(val);
                    }
                    else
                    {
                        RALNONO.JalreZa.Service exitService = new RALNONO.JalreZa.Service();
                        exitService.Timeout = 8000;
                        try
                        {
                            val = exitService.App_RE_Close_ExitORShowing_1_0(_key, _branchID, _clearCode);
                        }
                        catch
                        {
                            try
                            {
                                val = exitService.App_RE_Close_ExitORShowing_1_0(_key, _branchID, _clearCode);
                            }
                            catch
                            {
                                try
                                {
                                    val = exitService.App_RE_Close_ExitORShowing_1_0(_key, _branchID, _clearCode);
                                }
                                catch
                                {
                                    displayMessageForTimeout();
                                    return;
                                }
                            }
                        }
                        reCompleteExitWebServiceParser(val);
                    }
                }
                else
                {
                    // A failed check is given one retry. On the first failure the field is cleared
                    // and clicked is set. On any later failure the same close or extend call is
                    // made with the code as typed.
                    if (clicked == true)
                    {
                        if (activity == "extend")
                        {
                            RALNONO.JalreZa.Service exitService = new RALNONO.JalreZa.Service();
                            exitService.Timeout = 8000;
                            try
                            {
                                val = exitService.App_RE_Extend_Showing_1_1(_key, _branchID, _clearCode, halfTime);
                            }
                            catch
                            {
                                try
                                {
                                    val = exitService.App_RE_Extend_Showing_1_1(_key, _branchID, _clearCode, halfTime);
                                }
                                catch
                                {
                                    try
                                    {
                                        val = exitService.App_RE_Extend_Showing_1_1(_key, _branchID, _clearCode, halfTime);
                                    }
                                    catch
                                    {
                                        displayMessageForTimeout();
                                        return;
                                    }
                                }
                            }
                            reCompleteExitWebServiceParser(val);
                        }
                        else
                        {
                            RALNONO.JalreZa.Service exitService = new RALNONO.JalreZa.Service();
                            exitService.Timeout = 8000;
                            try
                            {
                                val = exitService.App_RE_Close_ExitORShowing_1_0(_key, _branchID, _clearCode);
                            }
                            catch
                            {
                                try
                                {
                                    val = exitService.App_RE_Close_ExitORShowing_1_0(_key, _branchID, _clearCode);
                                }
                                catch
                                {
                                    try
                                    {
                                        val = exitService.App_RE_Close_ExitORShowing_1_0(_key, _branchID, _clearCode);
                                    }
                                    catch
                                    {
                                        displayMessageForTimeout();
                                        return;
                                    }
                                }
                            }
                            reCompleteExitWebServiceParser(val);
                        }
                    }
                    else
                    {
                        // The first failure re-enables the buttons and empties the field so
                        // another code can be entered.
                        unGrayOutButtons();
                        clearCodeTextView.Text = "";
                        clicked = true;
                    }
                }
            }
            else
            {
                // Without an active connection no service is called and only the popup is shown.
                displayPopUp();
            }
        }

        /// <summary>
        /// Alpha 100 of 255 dims each button background to about 39 percent, and Clickable false
        /// stops further taps until unGrayOutButtons restores both values.
        /// </summary>
        private void grayOutButtons()
        {
            signInBtn.Clickable = false;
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
        /// Reads the SQLInsert element of a close or extend reply and ends the activity with a
        /// status. Here "SUCCESS" becomes "Complete" and any other text becomes "Ready".
        /// </summary>
        private void reCompleteExitWebServiceParser(string val)
        {
            if (val != "")
            {
                try
                {
                    // The reply is turned into ASCII bytes for XmlReader, so any non-ASCII
                    // character reaches the parser as '?'.
                    Encoding encoding = new ASCIIEncoding();
                    byte[] bytes = encoding.GetBytes(val);
                    Stream stream = new MemoryStream(bytes);
                    using (XmlReader reader = XmlReader.Create(stream))
                    {
                        // Matched elements are consumed with ReadString, which leaves the reader
                        // on the end tag, so the next pass falls through to Read. Unmatched nodes
                        // advance with Read, and the loop ends when Read returns false.
                        bool more = reader.Read();
                        while (more)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name.ToString() == "SQLInsert")
                                {
                                    string tempSQL = reader.ReadString();
                                    // In this branch the reader is closed at once, so nothing
                                    // after SQLInsert is parsed before the activity finishes.
                                    if (tempSQL != "SUCCESS")
                                    {
                                        reader.Close();
                                        status = "Ready";
                                        hideKeyboard();
                                        Intent intent = new Intent(this, typeof(RealEstate));
                                        intent.PutExtra("status", status);
                                        // The result goes to whichever activity started this one
                                        // for a result. The RealEstate type on the intent does not
                                        // route it, and the caller reads the status extra.
                                        SetResult(Result.Ok, intent);
                                        Finish();
                                    }
                                    else
                                    {
                                        if (tempSQL == "SUCCESS")
                                        {
                                            status = "Complete";
                                        }
                                        else
                                        {
                                            status = tempSQL;
                                        }
                                        hideKeyboard();
                                        Intent intent = new Intent(this, typeof(RealEstate));
                                        intent.PutExtra("status", status);
                                        SetResult(Result.Ok, intent);
                                        Finish();
                                        

                                    }
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Skip();
                                    }
                                }
                                else if (reader.Name.ToString() == ("AlarmDelay"))
                                {
                                    // The AlarmDelay value is read only to move past it and is not
                                    // kept.
                                    reader.ReadString();
                                }
                                else
                                {
                                    more = reader.Read();
                                }
                            }
                            else
                            {
                                more = reader.Read();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Malformed XML is only written to the console. No result is set and the
                    // activity stays open.
                    System.Console.WriteLine("Error reading xml");
                }
            }

            else
            {
                // This dialog for an empty reply has an empty OK handler and leaves the buttons
                // and the activity as they are.
                AlertDialog.Builder builder = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                builder.SetTitle("Network Connection Error");
                builder.SetMessage("A network connection could not be established. Operation canceled.");
                builder.SetCancelable(false);
                builder.SetPositiveButton("OK", delegate
                {

                });
                builder.Show();
            }
        }

        /// <summary>
        /// Pulls Branch_Name and Status out of the check reply into fields. Other known elements
        /// are read past, and GPS_Range stops the parse.
        /// </summary>
        private void xmlParserCheckClearCode(string val)
        {
            if (val != "")
            {
                try
                {
                    // branchName is cleared for each reply, but status is not.
                    branchName = "";
                    Encoding encoding = new ASCIIEncoding();
                    byte[] bytes = encoding.GetBytes(val);

                    Stream stream = new MemoryStream(bytes);
                    using (XmlReader reader = XmlReader.Create(stream))
                    {

                        bool more = reader.Read();
                        while (more)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name.ToString() == "Branch_Name")
                                {

                                    branchName =  reader.ReadString();

                                }
                                else if (reader.Name.ToString() == ("Status"))
                                {

                                    // signInButton_Click compares this value with "CORRECT".
                                    status = reader.ReadString();
                                    
                                }
                                else if (reader.Name.ToString() == ("BranchID"))
                                {
                                    // BranchID, Latitude and Longitude are read only to move past
                                    // them.
                                    reader.ReadString();
                                }
                                else if (reader.Name.ToString() == ("Latitude"))
                                {
                                    reader.ReadString();
                                }
                                else if (reader.Name.ToString() == ("Longitude"))
                                {
                                    reader.ReadString();
                                   
                                }
                                else if (reader.Name.ToString() == ("GPS_Range"))
                                {
                                    // Closing the reader makes the next Read return false, so the
                                    // loop ends and any element after GPS_Range is ignored.
                                    reader.Close();
                                }
                                else
                                {
                                    more = reader.Read();
                                }
                            }
                            else
                            {
                                more = reader.Read();
                            }
                        }
                    }


                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Error reading xml");
                }
            }

            else
            {
                // For an empty reply, the buttons are re-enabled before the dialog so the user can
                // try again.
                unGrayOutButtons();
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle("Network Connection Error");
                builder.SetMessage("A network connection could not be established. Operation canceled.");
                builder.SetCancelable(false);
                builder.SetPositiveButton("OK", delegate
                {

                });
                builder.Show();
            }
        }

        /// <summary>
        /// Leaves with an empty status string, which the caller receives with Result.Ok like the
        /// other outcomes.
        /// </summary>
        protected void cancelButton_Click()
        {
            hideKeyboard();
            Intent intent = new Intent(this, typeof(RealEstate));
            status = "";
            intent.PutExtra("status", status);
            SetResult(Result.Ok, intent);
            Finish();
        }

        /// <summary>
        /// Shown when no connection is active. It re-enables the buttons because no service call
        /// was started.
        /// </summary>
        private void displayPopUp()
        {
            unGrayOutButtons();
            string messageSent;
            messageSent = "There is no internet connection available.";

            AlertDialog.Builder builder = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            builder.SetTitle("Internet Connection Error");
            builder.SetMessage(messageSent);
            builder.SetCancelable(false);
            builder.SetPositiveButton("OK", delegate
            {
               
            });
            builder.Create().Show();

        }
		
        /// <summary>
        /// Parses a close-style reply into branchName and status. A BranchID of "0" or empty
        /// replaces status with "No Response" when inRange is true and with "Out of Range"
        /// otherwise.
        /// </summary>
        private void xmlParserClose(string val)
        {
            if (val != "")
            {
                try
                {
                    string branchIDTemp = "";
                    branchName = "";
                    Encoding encoding = new ASCIIEncoding();
                    byte[] bytes = encoding.GetBytes(val);

                    Stream stream = new MemoryStream(bytes);
                    using (XmlReader reader = XmlReader.Create(stream))
                    {

                        bool more = reader.Read();
                        while (more)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name.ToString() == ("Branch_Name"))
                                {
                                    branchName = reader.ReadString();
                                }
                                else if (reader.Name.ToString() == ("Status"))
                                {

                                    status = reader.ReadString();

                                }
                                else if (reader.Name.ToString() == ("BranchID"))
                                {
                                    branchIDTemp = reader.ReadString();
                                    if(branchIDTemp == "0" || branchIDTemp == "")
                                    {
                                        // The reply must carry Status before BranchID for this
                                        // test to see the new value. "NO_ALLCLEAR" shows the
                                        // no-close dialog, and then the status is still replaced
                                        // below.
                                        if(status == "NO_ALLCLEAR")
                                        {
                                            reader.Close();
                                            displayNoClose();
                                        }
                                        if(inRange == true)
                                        {
                                            status = "No Response";
                                        }
                                        else
                                        {
                                            status = "Out of Range";
                                        }
                                        reader.Close();
                                    }
                                }
                                else if (reader.Name.ToString() == ("Latitude"))
                                {
                                    reader.ReadString();
                                }
                                else if (reader.Name.ToString() == ("Longitude"))
                                {
                                    reader.ReadString();
                                  
                                }
                                else if (reader.Name.ToString() == ("GPS_Range"))
                                {
                                    // As in the check parser, GPS_Range closes the reader and ends
                                    // the loop.
                                    reader.Close();
                                }
                                else if (reader.Name.ToString() == ("Change_Time"))
                                {
                                    // Change_Time is read past and then the reader is closed,
                                    // which ends the parse.
                                    reader.ReadString();
                                    reader.Close();
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Skip();
                                    }
								}
                                else
                                {
                                    more = reader.Read();
                                }
                            }
                            else
                            {
                                more = reader.Read();
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    System.Console.WriteLine("Error reading xml");
                }
            }

            else
            {
                unGrayOutButtons();
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle("Network Connection Error");
                builder.SetMessage("A network connection could not be established. Operation canceled.");
                builder.SetCancelable(false);
                builder.SetPositiveButton("OK", delegate
                {

                });
                builder.Show();

            }

        }

        /// <summary>
        /// Shows an informational dialog only. It does not change the buttons or status.
        /// </summary>
        private void displayNoClose()
        {
            string messageSent;
            messageSent = "Branch May only be closed from an AllClear status.";

            AlertDialog.Builder builder = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            builder.SetTitle("Institution Error");
            builder.SetMessage(messageSent);
            builder.SetCancelable(false);
            builder.SetPositiveButton("OK", delegate
            {

            });
            builder.Create().Show();

        }

        /// <summary>
        /// Re-enables the buttons first so the user can retry after the dialog, which is reached
        /// after the third failed attempt of any service call.
        /// </summary>
        private void displayMessageForTimeout(){
            unGrayOutButtons();
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle("Attention! Code:027");
            builder.SetMessage("We are unable to proces your request at this time. Wait a moment and retry your previous command. Please check internet connection.");
            builder.SetCancelable(false);
            builder.SetPositiveButton("OK", delegate {
            });
            builder.Show();
        }
    }
}
