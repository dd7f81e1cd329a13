/*
 * Registers the device with a remote service using the four values typed into the form. When the
 * reply reports success, it fetches the institution's settings and branch list with the returned
 * key and opens the screen chosen by the institution's app type. A tap runs
 * webServiceRegistration, then webServiceGetInstitution, then webServiceGetBranches, then
 * startActivityFunction, and each step relies on instance fields set by the step before it. The
 * registration parser sets _RegistrationSuccess and _Key, the institution parser fills the
 * settings fields, the branch parser fills instInRangeBranches, and navigation forwards them as
 * intent extras. The key, validation, panic and coordinate flags are also committed to private
 * shared preferences, and errors surface as non-cancelable alert dialogs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Linq;
using RALNONO.JalreZa;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Plugin.CurrentActivity;
using System.IO;
using Android.Locations;
using Microsoft.AppCenter.Crashes;
using System.Data.Common;

namespace RALNONO

{
    /// <summary>
    /// Locked to portrait and declared as handling orientation and screen-size changes itself, so
    /// rotating does not recreate the activity and drop the fields parsed during sign-in.
    /// </summary>
    [Activity(Label = "SignIn", Theme = "@android:style/Theme.Black.NoTitleBar", ConfigurationChanges = (Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize), ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class SignIn : Activity
    {
        string panicNeeded;
        private string appOpen = "";
        private string empOpen = "";
        private string empClose = "";
        private string empClear = "";
        /// <summary>
        /// Registration key taken from the Key element of the registration reply. It stays empty
        /// until then and is passed to the institution and branch calls and to log output.
        /// </summary>
        private string _Key = "";
        string activeShooterNeeded;
        private string _institutionCode = "";
        private string _validationRequired = "";
        private string institutionName = "";

        /// <summary>
        /// One record per branch as id;name;lat;long;range, sometimes followed by
        /// ;activity-log-type. It is forwarded to MenuActivity as a string array.
        /// </summary>
        private List<string> instInRangeBranches = new List<string>();

        /// <summary>
        /// Chooses the next screen in startActivityFunction. It stays null when the institution
        /// reply has no AppType element, and then no screen is opened.
        /// </summary>
        private string appType;
        private string firstName;
        /// <summary>
        /// These flags start as "0" and keep that value when the institution reply omits their
        /// elements, so the menu still receives a value for each.
        /// </summary>
        private string mobileCheckOut = "0";
        private string mobileTravel = "0";
        private string mobileSafeEntry = "0";
        private string alwaysPromptOpenClear = "0";
        private string _lastDates = "";

        string _InstitutionCodeID;
        string _DeviceAlias;
        string _EmployeeID;
        string _ClearCode;
        string appSetup;
        string lastName;
        string dateUpdated = "";

        Android.Widget.Button signInBtn;
        Android.Widget.EditText instID;
        Android.Widget.EditText devAlias;
        Android.Widget.EditText empID;
        Android.Widget.EditText clCode;
        /// <summary>
        /// Set to true only by a SUCCESS Code in the registration reply; it gates the institution
        /// fetch, the branch fetch and navigation in the click handler.
        /// </summary>
        private bool _RegistrationSuccess;
        /// <summary>
        /// Filled from View_Network_Diagnostics and forwarded to MenuActivity.
        /// </summary>
        bool ViewNetworkDiagnostics { get; set; }
        public bool EnterExitCCRequired { get; set; }


        Android.Net.ConnectivityManager cm;

        ISharedPreferences validationSharedPref;
        ISharedPreferencesEditor validationSharedPrefEditor;
        ISharedPreferences appRegisterSharedPref;
        ISharedPreferencesEditor appRegisterEditorSharedPref;
        ISharedPreferences needsBothCoordsPref;
        ISharedPreferencesEditor needsBothCoordsPrefEditor;
        ISharedPreferences panicSharedPref;
        ISharedPreferencesEditor panicSharedPrefEditor;
        ISharedPreferencesEditor lastDateSharedPrefEditor;
        ISharedPreferences lastDate;

        DebugHelper helper;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.RegistrationScreen);
            // Fetched once here and reused by every connection check made before a service call.
            cm = (Android.Net.ConnectivityManager)GetSystemService(ConnectivityService);
            signInBtn = FindViewById<Button>(Resource.Id.sign_In_Button);
            signInBtn.Click += delegate { signInButton_Click(); };
            helper = new DebugHelper(true, true);
        }
        /// <summary>
        /// Reads the form again on each tap, so edits made after a failed attempt are picked up.
        /// The service calls and parsing all run inside this handler before navigation.
        /// </summary>
        protected void signInButton_Click()
        {
            //Set reference to edit text    
            instID = FindViewById<EditText>(Resource.Id.editText_InstitutionCode);
            _InstitutionCodeID = instID.Text.ToString();

            devAlias = FindViewById<EditText>(Resource.Id.editText_DeviceAlias);
            _DeviceAlias = devAlias.Text;

            empID = FindViewById<EditText>(Resource.Id.editText_EmpolyeeId);
            _EmployeeID = empID.Text;

            clCode = FindViewById<EditText>(Resource.Id.editText_ClearCode);
            _ClearCode = clCode.Text;


            NetworkInfo activeConnection = cm.ActiveNetworkInfo;

            if ((activeConnection != null) && activeConnection.IsConnected)
            {
                webServiceRegistration();

                // A reply without a SUCCESS Code never sets the flag (its parser has already shown
                // the error dialog), so the remaining calls are skipped.
                if (_RegistrationSuccess)
                {
                    webServiceGetInstitution();
                    webServiceGetBranches();
                    startActivityFunction();
                }
            }
            else
            {
                // Offline taps only show the alert; the typed values stay in the form for another
                // try.
                displayPopUp();
            }
        }

        /// <summary>
        /// Left empty so the back key does nothing and the user cannot leave the sign-in screen
        /// that way.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        private void webServiceGetInstitution()
        {
            NetworkInfo activeConnection = cm.ActiveNetworkInfo;

            if ((activeConnection != null) && activeConnection.IsConnected)
            {
                try
                {
                    JalreZa.Service service = new JalreZa.Service();
                    // Eight seconds per attempt, so with three attempts the loop below can take
                    // about twenty-four seconds before giving up.
                    service.Timeout = 8000;
                    String xmlOut = "";

                    //try 3 times
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            xmlOut = service.App_Get_Institution_1_7(_Key);
                        }
                        catch
                        {
                            xmlOut = "";
                        }

                        if (xmlOut != "")
                        {
                            xmlParserGetInstitution(xmlOut);
                            Console.WriteLine("webServiceGetInstitution, App_Get_Institution_1_2: " + xmlOut);

                            break;
                        }
                        if (i == 2)
                        {
                            displayPopUp();
                        }

                    }
                }
                catch
                {
                    // Catches failures outside the per-attempt catch, such as creating the service
                    // proxy.
                    displayPopUp();
                }
            }
            else
            {
                displayPopUp();
            }
        }


        /// <summary>
        /// Shows the same no-connection message wherever it is called, including from catch blocks
        /// after service errors on a working connection.
        /// </summary>
        private void displayPopUp()
        {
            string messageBody = "There is no internet connection available.";
            AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            alert.SetTitle("Internet Connection Error");
            alert.SetMessage(messageBody);
            // Not cancelable, so the dialog can only be closed with OK.
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", okClick);
            Dialog dialog = alert.Create();
            dialog.Show();
        }

        /// <summary>
        /// Empty handler: an AlertDialog closes itself when its button is pressed, so OK needs no
        /// code here.
        /// </summary>
        EventHandler<DialogClickEventArgs> okClick =
         (object sender, DialogClickEventArgs e) =>
         {
             return;
         };

        private void startActivityFunction()
        {



            // Any other appType, including null when AppType was never parsed, matches none of
            // these branches and the user stays on this screen.
            if (appType == "0") //0 is for all current ralnono apps
            {
                var startMenuActivity = new Intent(this, typeof(MenuActivity));

                //push extras                               
                startMenuActivity.PutExtra("institutionName", institutionName);
                startMenuActivity.PutExtra("validationRequired", _validationRequired);
                startMenuActivity.PutExtra("empClear", empClear);
                startMenuActivity.PutExtra("empClose", empClose);
                startMenuActivity.PutExtra("empOpen", empOpen);
                startMenuActivity.PutExtra("AppOpen", appOpen);
                startMenuActivity.PutExtra("appSetup", appSetup);
                startMenuActivity.PutExtra("mobileCheckOut", mobileCheckOut);
                startMenuActivity.PutExtra("mobileTravel", mobileTravel);
                startMenuActivity.PutExtra("mobileSafeEntry", mobileSafeEntry);
                startMenuActivity.PutExtra("InstitutionCode", _institutionCode);
                startMenuActivity.PutExtra("activeShooterNeeded", activeShooterNeeded);
                startMenuActivity.PutExtra("alwaysPromptOpenClear", alwaysPromptOpenClear);
                // The branch list is copied into an array at this point, so records added later do
                // not reach the menu.
                startMenuActivity.PutExtra("instInRangeBranches", instInRangeBranches.ToArray());
                startMenuActivity.PutExtra("ViewNetworkDiagnostics", ViewNetworkDiagnostics);
                StartActivity(startMenuActivity);
                // Finishing removes the sign-in screen from the back stack, so going back from the
                // menu does not return here.
                Finish();
            }
            else if (appType == "1")//1 is for the commercial test app
            {
                var startMenuActivity = new Intent(this, typeof(commercialApplication));
                //push extras              
                startMenuActivity.PutExtra("institutionName", institutionName);
                startMenuActivity.PutExtra("validationRequired", _validationRequired);
                startMenuActivity.PutExtra("empClear", empClear);
                startMenuActivity.PutExtra("empClose", empClose);
                startMenuActivity.PutExtra("empOpen", empOpen);
                startMenuActivity.PutExtra("AppOpen", appOpen);
                startMenuActivity.PutExtra("InstitutionCode", _institutionCode);
                startMenuActivity.PutExtra("EnterExitCCRequired", EnterExitCCRequired);

                StartActivity(startMenuActivity);
                Finish();
            }
            else if (appType == "2") //2 is for the real estate app
            {
                var startMenuActivity = new Intent(this, typeof(RealEstate));
                // Only the name is passed. A missing First_Name or Last_Name is null and
                // concatenates as empty text, e.g. "Ann ".
                startMenuActivity.PutExtra("name", firstName + " " + lastName); //Adding the realtors name

                StartActivity(startMenuActivity);
                Finish();
            }
        }

        private void xmlParserGetInstitution(String val)
        {
            if (val != "")
            {
                try
                {
                    Stream xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(val));
                    using (XmlReader reader = XmlReader.Create(xmlStream))
                    {
                        // Pull loop: recognised start elements are read with ReadString, which
                        // stops on the element's end tag. The next pass sees that non-start node
                        // and advances with Read.
                        bool haveMoreToRead = reader.Read();

                        while (haveMoreToRead)
                        {
                            if (reader.IsStartElement())
                            {
                                // InstitutionCode has to come before Institution_Name in the
                                // reply, or the empty-name check below passes the initial empty
                                // string instead of the code.
                                if (reader.Name == "InstitutionCode")
                                {
                                    _institutionCode = reader.ReadString();
                                }
                                else if (reader.Name == "Institution_Name")
                                {
                                    institutionName = reader.ReadString();
                                    if (institutionName == "")
                                    {
                                        // An empty name is handled as a registration error for
                                        // this code. The dialog's message is empty when the code
                                        // matches none of its cases, and nothing is shown at all
                                        // when the code is still empty.
                                        registrationReturnReader(_institutionCode);
                                    }
                                }
                                else if (reader.Name == "Validate")
                                {
                                    _validationRequired = reader.ReadString();
                                    // Validate and Panic_Func values are also committed to private
                                    // preferences files, so they outlive this screen.
                                    validationSharedPref = GetSharedPreferences("Validation", FileCreationMode.Private);
                                    validationSharedPrefEditor = validationSharedPref.Edit();
                                    validationSharedPrefEditor.PutString("Validation", _validationRequired);
                                    validationSharedPrefEditor.Commit();
                                }
                                else if (reader.Name == "AppOpen")
                                {
                                    appOpen = reader.ReadString();
                                }
                                else if (reader.Name == "EmpOpen")
                                {
                                    empOpen = reader.ReadString();
                                }
                                else if (reader.Name == "EmpClose")
                                {
                                    empClose = reader.ReadString();
                                }
                                else if (reader.Name == "EmpClear")
                                {
                                    empClear = reader.ReadString();
                                }
                                else if (reader.Name == "AppType")
                                {
                                    appType = reader.ReadString();
                                }                  
                                else if (reader.Name == "AppSetup")
                                {
                                    appSetup = reader.ReadString();
                                }
                                else if (reader.Name == "First_Name")
                                {
                                    firstName = reader.ReadString();
                                }
                                else if (reader.Name == "Last_Name")
                                {
                                    lastName = reader.ReadString();
                                }
                                else if (reader.Name == "Panic_Func")
                                {
                                    panicNeeded = reader.ReadString();
                                    panicSharedPref = GetSharedPreferences("panic", FileCreationMode.Private);
                                    panicSharedPrefEditor = panicSharedPref.Edit();
                                    panicSharedPrefEditor.PutString("panic", panicNeeded);
                                    panicSharedPrefEditor.Commit();
                                }
                                else if (reader.Name == "Mobile_CheckOut")
                                {
                                    mobileCheckOut = reader.ReadString();
                                }
                                else if (reader.Name == "Mobile_Travel")
                                {
                                    mobileTravel = reader.ReadString();
                                }
                                else if (reader.Name == "ActiveShtrResponse")
                                {
                                    activeShooterNeeded = reader.ReadString();
                                }
                                else if (reader.Name.Equals("Mobile_SafeEntry"))
                                {
                                    mobileSafeEntry = reader.ReadString();
                                }
                                else if (reader.Name == "OpenPrompt")
                                {
                                    // Unlike ReadString, ReadElementContentAsString moves past the
                                    // end tag onto the following node, so the IsEmptyElement check
                                    // below looks at that next node.
                                    alwaysPromptOpenClear = reader.ReadElementContentAsString();
                                }
                                else if (reader.Name.Equals("View_Network_Diagnostics"))
                                {
                                    // Convert.ToInt16 throws on empty or non-numeric text, which
                                    // ends parsing in the outer catch with later elements unread.
                                    // "1" gives true and any other number gives false, e.g. "0" or
                                    // "2".
                                    if (Convert.ToInt16(reader.ReadString()) == 1)
                                        ViewNetworkDiagnostics = true;
                                    else
                                        ViewNetworkDiagnostics = false;
                                }
                                else if (reader.Name.Equals("CommEnterExitCCRequired"))
                                {
                                    if (Convert.ToInt16(reader.ReadString()) == 1)
                                        EnterExitCCRequired = true;
                                    else
                                        EnterExitCCRequired = false;
                                }
                                else
                                {
                                    // Unrecognised nodes, wrapping elements included, are stepped
                                    // over with Read. Their children are then visited on later
                                    // passes, and continue skips the empty-element check because
                                    // the reader has already moved.
                                    haveMoreToRead = reader.Read();
                                    continue;
                                }
                                // ReadString leaves the reader on an empty element such as
                                // <EmpOpen/>; without this Read the same element would match again
                                // on every pass.
                                if (reader.IsEmptyElement)
                                {
                                    haveMoreToRead = reader.Read();
                                }
                            }
                            else
                            {
                                haveMoreToRead = reader.Read();
                            }
                        }
                    }
                }
                catch
                {
                    // A parse error only writes to the console. Fields read before it keep their
                    // new values and the rest keep their defaults.
                    System.Console.WriteLine("Error reading xml");
                }
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("Network Connection Error");
                alert.SetMessage("A network connection could not be established. Operation canceled.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", okClick);
                alert.Show();
            }
        }

        public void webServiceRegistration()
        {
            NetworkInfo activeConnection = cm.ActiveNetworkInfo;
            if ((activeConnection != null) && activeConnection.IsConnected)
            {
                try
                {
                    JalreZa.Service service = new JalreZa.Service();
                    service.Timeout = 8000;
                    // Single attempt with no retry, unlike the later calls; the form values are
                    // sent exactly as typed. A thrown error is logged under the current _Key,
                    // which is empty unless an earlier reply set it.
                    string xmlOut = service.App_Register(_DeviceAlias, _InstitutionCodeID, _EmployeeID, _ClearCode, true);
                    xmlParserRegistration(xmlOut);
                }
                catch (Exception ex)
                {
                    helper.LogOutput(_Key, ex.ToString());
                    displayPopUp();
                }
            }
            else
            {
                displayPopUp();
            }
        }

      

        public void xmlParserRegistration(String val)
        {
            if (val != "")
            {

                try
                {
                    string regCode = "";

                    Stream xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(val));
                    using (XmlReader reader = XmlReader.Create(xmlStream))
                    {
                        bool haveMoreToRead = reader.Read();

                        while (haveMoreToRead)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "Code")
                                {
                                    regCode = reader.ReadString();
                                    // Only the exact text SUCCESS counts as success. Any other
                                    // code closes the reader, so the loop's next Read returns
                                    // false, and then shows the matching registration error.
                                    if (regCode == "SUCCESS")
                                    {
                                        _RegistrationSuccess = true;
                                    }
                                    else
                                    {
                                        reader.Close();
                                        registrationReturnReader(regCode);

                                    }

                                }
                                else if (reader.Name == "Key")
                                {
                                    string tempKey = reader.ReadString();
                                    // The key is kept only after Code has reported SUCCESS, so
                                    // Code has to precede Key in the reply. Keys of "0" or empty
                                    // text are ignored and _Key keeps its previous value.
                                    if (tempKey != "0" && _RegistrationSuccess && tempKey != "" && tempKey != null)
                                    {
                                        // Employee IDs 8888 and 0006 store NeedsCoordinates as
                                        // "True" and every other ID stores "False". The value is
                                        // overwritten on each registration that returns a usable
                                        // key.
                                        if (_EmployeeID == "8888" || _EmployeeID == "0006")
                                        {
                                            needsBothCoordsPref = GetSharedPreferences("NeedsCoords", FileCreationMode.Private);
                                            needsBothCoordsPrefEditor = needsBothCoordsPref.Edit();
                                            needsBothCoordsPrefEditor.PutString("NeedsCoordinates", "True");
                                            needsBothCoordsPrefEditor.Commit();
                                        }
                                        else
                                        {
                                            needsBothCoordsPref = GetSharedPreferences("NeedsCoords", FileCreationMode.Private);
                                            needsBothCoordsPrefEditor = needsBothCoordsPref.Edit();
                                            needsBothCoordsPrefEditor.PutString("NeedsCoordinates", "False");
                                            needsBothCoordsPrefEditor.Commit();
                                        }

                                        _Key = tempKey;
                                        // Committed to the Registration preferences so the key
                                        // survives after this screen finishes.
                                        appRegisterSharedPref = GetSharedPreferences("Registration", FileCreationMode.Private);
                                        appRegisterEditorSharedPref = appRegisterSharedPref.Edit();
                                        appRegisterEditorSharedPref.PutString("RegistrationKey", _Key);
                                        appRegisterEditorSharedPref.Commit();

                                    }
                                }
                                else
                                {
                                    haveMoreToRead = reader.Read();
                                    continue;
                                }
                                if (reader.IsEmptyElement)
                                {
                                    haveMoreToRead = reader.Read();
                                }
                            }
                            else
                            {
                                haveMoreToRead = reader.Read();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    System.Console.WriteLine("Error reading xml");
                    return;
                }
            }
            else
            {
                // An empty reply shows a connection alert instead of parsing. _RegistrationSuccess
                // is not set, so the click handler stops after this.
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("Network Connection Error");
                alert.SetMessage("A network connection could not be established. Operation canceled.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", registrationOkClick);
                alert.Show();
            }
        }

        EventHandler<DialogClickEventArgs> registrationOkClick =
        (object sender, DialogClickEventArgs e) =>
        {
            return;
        };

        /// <summary>
        /// Maps a server error code to a message and shows it in a non-cancelable dialog. An empty
        /// code shows nothing, and a code not listed below shows a dialog with an empty message.
        /// </summary>
        private void registrationReturnReader(string val)
        {
            string errorReturn = "";

            if (val != "")
            {

                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("Registration Error");
                alert.SetCancelable(false);
                // The OK handler finishes this screen and launches SignIn again, so the user
                // starts over with the form.
                alert.SetPositiveButton("OK", delegate
                {
                    //reset the app
                    Intent errorSignIn = new Intent(this, typeof(SignIn));
                    Finish();
                    StartActivity(errorSignIn);
                });
                string details = "Please verify the information you have entered or check with your coordinator.";
                switch (val)
                {

                    // ALIAS_EXISTS, NO_INST and NO_BRANCH all use the general verify-your-details
                    // text.
                    case "ALIAS_EXISTS":
                        errorReturn = details;
                        break;
                    case "NO_INST":
                        errorReturn = details;
                        break;

                    case "NO_EMP":
                        errorReturn = "Employee Number Not Found";
                        break;

                    case "NO_BRANCH":
                        errorReturn = details;
                        break;

                    case "EMP_EXCL"://Employee excluded from device
                        errorReturn = "Employee Not Authorized";
                        break;

                    case "BAD_CODE":
                        errorReturn = "The clear code passed does not match the code on file for the employee.";
                        break;

                    case "OVER_LIMIT":
                        errorReturn = "This registration would exceed the number of mobile app licenses the institution has purchased.";
                        break;

                    case "SQL_INSERT_ERROR":
                        errorReturn = "The SQL insert failed.";
                        break;

                    case "SQL_DELETE_ERROR":
                        errorReturn = "The SQL delete on an overwrite failed.";
                        break;
                }
                alert.SetMessage(errorReturn);
                alert.Show();
            }
        }



        public void webServiceGetBranches()
        {
            try
            {
                lastDate = GetSharedPreferences("LastDate", FileCreationMode.Private);
                dateUpdated = lastDate.GetString("LastDate", ""); //return empty string if not found
                dateUpdated = _lastDates;
                lastDateSharedPrefEditor = lastDate.Edit();
                lastDateSharedPrefEditor.PutString("LastDate", dateUpdated);
                lastDateSharedPrefEditor.Commit();
                JalreZa.Service service = new JalreZa.Service();
                service.Timeout = 8000;
                String xmlOut = "";
                // Up to three attempts, eight seconds each. Unlike the institution call, failing
                // all three shows no alert, and the menu then receives whatever branch records the
                // list already holds.
                for (int i = 0; i < 3; i++)
                {

                    try
                    {
                        xmlOut = service.App_Get_Branches(_Key);
                        // The raw reply is logged under the key so a branch list can be inspected
                        // after a run.
                        helper.LogOutput(_Key, "GET BRANCHES");
                        helper.LogOutput(_Key, xmlOut);
                    }
                    catch (Exception)
                    {
                        xmlOut = "";
                    }

                    if (xmlOut != "")
                    {
                        // The raw reply is saved to myfile.txt in the personal folder, replacing
                        // any earlier copy. The write happens after parsing, and the parser
                        // catches its own errors, so a bad reply is still saved.
                        var filePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "myfile.txt");
                        xmlParserLoadBranches(xmlOut);
                        System.IO.File.WriteAllText(filePath, xmlOut);
                        break;
                    }
                }


            }
            catch (Exception ex)
            {
                // Failures outside the retry loop, such as preference or file errors, are only
                // logged, and the click handler still goes on to navigation.
                helper.LogOutput(_Key, "webServiceGetBranches error: " + ex.ToString());
            }
        }
      
        private void xmlParserLoadBranches(String val)
        {
            try
            {
                // These hold the latest value of each field and are not reset between branches, so
                // a branch missing an element reuses the previous branch's value.
                string branchID = "";
                string branchName = "";
                string branchLat = "";
                string branchLong = "";

                Stream xmlStream = new MemoryStream(Encoding.UTF8.GetBytes(val));
                using (XmlReader reader = XmlReader.Create(xmlStream))
                {
                    bool haveMoreToRead = reader.Read();

                    while (haveMoreToRead)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "Branch_Name")
                            {
                                branchName = reader.ReadString();
                                // An empty Branch_Name closes the reader, which ends the loop, so
                                // later branches are not read.
                                if (branchName == "")
                                {
                                    reader.Close();
                                }
                                
                                if (reader.ReadString() != "EMPTY")
                                {
                                    if (reader.ReadString() != "ERROR")
                                    {
                                    }

                                }
                            }
                            else if (reader.Name == "BranchID")
                            {
                                branchID = reader.ReadString();
                            }
                            else if (reader.Name == "Latitude")
                            {
                                branchLat = reader.ReadString();
                            }
                            else if (reader.Name == "Longitude")
                            {
                                branchLong = reader.ReadString();
                            }
                            else if (reader.Name == "GPS_Range")
                            {
                                string gpsRange = reader.ReadString();
                                // GPS_Range completes a record, so the other fields of a branch
                                // have to come before it. Example: BranchID 12, Branch_Name Main,
                                // Latitude 40.1, Longitude -75.2 and GPS_Range 100 give
                                // "12;Main;40.1;-75.2;100".
                                instInRangeBranches.Add(branchID + ";" + branchName + ";" + branchLat + ";" + branchLong + ";" + gpsRange);
                            }
                            else if (reader.Name == "ActivityLogType")
                            {
                                // Appends to the most recent record, e.g. type 3 turns "...;100"
                                // into "...;100;3". If no record exists yet the index is -1, the
                                // throw is caught below and parsing stops.
                                instInRangeBranches[instInRangeBranches.Count - 1] += ";" + reader.ReadString();
                            }
                            else
                            {
                                haveMoreToRead = reader.Read();
                                continue;
                            }
                            if (reader.IsEmptyElement)
                            {
                                haveMoreToRead = reader.Read();
                            }
                        }
                        else
                        {
                            haveMoreToRead = reader.Read();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Records added before the error stay in the list and are still forwarded to the
                // menu.
                helper.LogOutput(_Key, "Error reading xml Load Branches " + e.ToString());
            }
        }

    }
}
