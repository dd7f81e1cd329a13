/*
 * Runs the launch screen: after reading the stored registration key, it shows a progress dialog on
 * a background task and calls connect. connect checks the network, fetches institution settings
 * and then the branch list through the Service client, parses both XML replies into fields, and
 * opens SignIn, SignInShort, MenuActivity, commercialApplication or RealEstate with those values
 * as intent extras. updateNetworkInfo records the connection type, SSID and bandwidths in
 * properties that cannotConnectCheck reads to word its alert, and builds the network text that
 * WriteDiagLog adds to each entry. Anything that touches views is posted with RunOnUiThread,
 * because connect runs off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Net.Wifi;
using Plugin.Connectivity;
using Plugin.CurrentActivity;
using Android.Support.Design.Widget;
using Plugin.Connectivity.Abstractions;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;
using Exception = System.Exception;
using String = System.String;
using RALNONO.JalreZa;
using static RALNONO.JalreZa.Service;
using Android.Views;


namespace RALNONO
{
    [Activity(Label = "All Clear System", MainLauncher = true, Theme = "@style/ACTheme.Splash", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class MainActivity : Activity
    {
        /// <summary>
        /// Read from the Registration preferences in OnCreate, defaulting to empty. connect sends
        /// the user to SignIn when it is empty or "0". Otherwise it is the key passed to every
        /// Service call, to AppCenter as the user id, and to each DebugHelper log line.
        /// </summary>
        private String registrationKey = "";
        private String _institutionCode = "";
        /// <summary>
        /// Filled from the Validate element. A value of "1" makes connect open SignInShort before
        /// any appType routing is considered.
        /// </summary>
        private String _validationRequired = "";
        private String institutionName = "";
        private String appOpen = "";
        private String empOpen = "";
        private String empClose = "";
        private String empClear = "";
        /// <summary>
        /// Set to "Exclude" only when the institution reply has an empty Institution_Name and its
        /// code is EMP_EXCL or NO_EMP. connect then shows an Employee Not Authorized dialog and
        /// stays on this screen instead of navigating.
        /// </summary>
        private String empExclude = "";
        private String panicNeeded;
        private String activeShooterNeeded;
        /// <summary>
        /// These four keep their "0" default when the institution reply has no matching element,
        /// and are passed on unchanged as string extras to MenuActivity.
        /// </summary>
        private String mobileCheckOut = "0";
        private String mobileTravel = "0";
        private String mobileSafeEntry = "0";
        private String alwaysPromptOpenClear = "0";
        private double backgroundDelay { get; set; }
        /// <summary>
        /// Still false when OnCreate builds DI, because the View_Network_Diagnostics element is
        /// only parsed later in connect; only a DiagInfo built in WriteDiagLog while DI is null
        /// would use the parsed value.
        /// </summary>
        private bool ViewNetworkDiagnostics { get; set; }
        private bool activityLogEnabled { get; set; }
        private string canConnectCurrentInfo { get; set; }
        private String firstName;
        private String lastName;
        private String appType;
        private String appSetup;
        String _lastDates = "";
        String dateUpdated = "";
        /// <summary>
        /// Preference handles are fetched again each time their element is parsed, so these fields
        /// only keep the latest ones.
        /// </summary>
        private ISharedPreferences validationSharedPref;
        private ISharedPreferencesEditor validationSharedPrefEditor;
        private ISharedPreferences panicSharedPref;
        private ISharedPreferencesEditor panicSharedPrefEditor;
        private ISharedPreferencesEditor lastDateSharedPrefEditor;
        private ISharedPreferences lastDate;
        /// <summary>
        /// Assigned in OnCreate before the startup task begins. webServiceGetInstitution,
        /// updateNetworkInfo and connect read ActiveNetworkInfo from it, which is null when no
        /// network is active.
        /// </summary>
        private ConnectivityManager cm;
        private Button connectButton;
        private DiagInfo DI { get; set; }
        private String NetworkDebugText { get; set; }
        /// <summary>
        /// Holds one entry per branch: six fields joined with semicolons in the order ID, name,
        /// latitude, longitude, GPS range and activity log type. It is cleared at the start of each
        /// branch parse and sent to MenuActivity as a string array.
        /// </summary>
        private List<String> instInRangeBranches = new List<string>();
        private JalreZa.Service service { get; set; }
        public JalreZa.clsDeviceInfo currInfo;
        /// <summary>
        /// Created on the first startLoadingOverlay call and reused afterwards. It is only touched
        /// inside RunOnUiThread.
        /// </summary>
        private ProgressDialog loadingOverlay;
        private DebugHelper helper;
        private string _connections;
        private string _bandwidths;
        /// <summary>
        /// Backing fields for the network properties below; updateNetworkInfo writes them on the UI
        /// thread.
        /// </summary>
        private string _ssid;
        private bool _isConnectedToWifi;

        private bool _isConnectedToCellular;

        /// <summary>
        /// Holds the name of the active network type when it is a connected WiFi or mobile network,
        /// as printed by ConnectivityType, such as "Wifi". It is empty otherwise.
        /// </summary>
        public string connections
        {
            get { return _connections; }
            set { _connections = value; }
        }
        /// <summary>
        /// Holds the comma-separated bandwidth list from the connectivity plugin; it is kept only
        /// while on WiFi and empty otherwise.
        /// </summary>
        public string bandwidths
        {
            get { return _bandwidths; }
            set { _bandwidths = value; }
        }
        /// <summary>
        /// On WiFi this is the SSID without its surrounding quotes; on mobile it is the network's
        /// extra info followed by its type and type name; otherwise it is empty. cannotConnectCheck
        /// puts it into the WiFi alert text.
        /// </summary>
        public string networkSSID
        {
            get { return _ssid; }
            set { _ssid = value; }
        }

        /// <summary>
        /// updateNetworkInfo sets at most one of this and isConnectedToCellular to true. Both are
        /// false when no WiFi or mobile connection is active.
        /// </summary>
        public bool isConnectedToWifi
        {
            get { return _isConnectedToWifi; }
            set { _isConnectedToWifi = value; }
        }

        public bool isConnectedToCellular
        {
            get { return _isConnectedToCellular; }
            set { _isConnectedToCellular = value; }
        }

        //Acknowlegment Events Prompt Properties
        #region "AckEventPrompt"
        public bool EnterExitCCRequired { get; set; }
        /// <summary>
        /// These acknowledgement settings are filled from the institution reply and forwarded to
        /// both MenuActivity and commercialApplication. EnterExitCCRequired goes only to
        /// commercialApplication.
        /// </summary>
        public bool AckEventPromptEnabled { get; set; }
        public string AckEventPromptText { get; set; }
        public string AckEventAgreeVal { get; set; }
        public string AckEventDisagreeVal { get; set; }
        #endregion


        /// <summary>
        /// Hands off to the existing task when needed, then sets up the service client, analytics,
        /// the layout and the retry button, loads the registration key, and starts the first
        /// connect attempt on a worker thread.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // When this activity was started on top of an existing task rather than as its root,
            // it relaunches the package's launcher intent and closes this copy. base.OnCreate is
            // still called before returning, because Android throws if an activity's OnCreate does
            // not call through to it.
            if (!IsTaskRoot)
            {
                Intent intent = PackageManager.GetLaunchIntentForPackage(PackageName);
                intent.SetAction(Intent.ActionMain);
                intent.AddCategory(Intent.CategoryLauncher);
                StartActivity(intent);
                Finish();
                base.OnCreate(bundle);
                return;
            }

            // The Service client and device info are created first so every later call in this
            // activity can use them.
            service = new JalreZa.Service();
            currInfo = new JalreZa.clsDeviceInfo();
            base.OnCreate(bundle);
            // Starts App Center with analytics and crash reporting, and records an App Start event
            // on each launch that reaches this point.
            AppCenter.Start("YOUR_APPCENTER_APP_SECRET", typeof(Analytics), typeof(Crashes));
            Analytics.SetEnabledAsync(true);
            Analytics.TrackEvent("App Start");
            // Registers this activity with the current-activity plugin so plugin code can find the
            // foreground activity.
            CrossCurrentActivity.Current.Init(this, bundle);

            SetContentView(Resource.Layout.LaunchScreen);
            connectButton = FindViewById<Button>(Resource.Id.connectButton);

            // The button reruns the startup sequence on a worker thread. The overlay helpers post
            // their dialog work to the UI thread, so calling them from the task is allowed.
            connectButton.Click += delegate
            {
                Task.Run(() =>
                {
                    startLoadingOverlay();
                    connect();
                    stopLoadingOverlay();
                });
            };

            // OnCreate runs on the UI thread, so neither the click handler above nor the task
            // below can use cm before this assignment.
            cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);

            ISharedPreferences sharedPref = GetSharedPreferences("Registration", FileCreationMode.Private);
            registrationKey = sharedPref.GetString("RegistrationKey", "");
            AppCenter.SetUserId(registrationKey);
            // DI is created while ViewNetworkDiagnostics still holds its default false, because
            // the institution settings have not been fetched yet.
            DI = new DiagInfo(service, registrationKey, ViewNetworkDiagnostics);
            DI.InitDiagEntries();
            helper = new DebugHelper(true, true);

            // connect blocks on network calls and on Thread.Sleep between retries, so it runs off
            // the UI thread. stopLoadingOverlay afterwards dismisses the dialog whichever path
            // connect took.
            Task.Run(() =>
            {
                startLoadingOverlay();
                connect();
                stopLoadingOverlay();
            });
        }

        /// <summary>
        /// Fetches the institution settings with up to three tries and returns true as soon as one
        /// gives a non-empty reply, after parsing it into this activity's fields. A failed try
        /// waits 2 seconds before the next one, except after the third, so the worst case is three
        /// 8-second timeouts plus 4 seconds of waiting, followed by cannotConnectCheck and false. A
        /// reply carrying an error code still returns true; the parser then raises the error dialog
        /// or sets empExclude.
        /// </summary>
        private bool webServiceGetInstitution()
        {
            // The network state is captured before updateNetworkInfo runs. With no active
            // connected network the method goes straight to cannotConnectCheck.
            NetworkInfo netInfo = cm.ActiveNetworkInfo;
            updateNetworkInfo();
            if (netInfo != null && netInfo.IsConnected)
            {
                try
                {
                    //set timeout to 8 seconds
                    service.Timeout = 8000;

                    string val = "";
                    for (int z = 0; z < 3; z++)
                    {
                        try
                        {
                            // Refreshing before each try keeps the SSID and connection type
                            // current for the alert that cannotConnectCheck shows.
                            updateNetworkInfo();
                            val = service.App_Get_Institution_1_7(registrationKey);
                        }
                        catch (Exception)
                        {
                            val = "";
                            if (z < 2)
                            {
                                Thread.Sleep(2000);
                            }
                        }
                        if (val != "")
                        {
                            xmlParserGetInstitution(val);
                            Console.WriteLine("webServiceGetInstitution, App_Get_Institution_1_2: " + val.ToString());
                            return true;
                        }
                        // After the third empty or failed try the user is told the connection
                        // failed, and the method falls through to return false.
                        if (z == 2)
                        {
                            cannotConnectCheck();
                        }
                    }
                }
                catch (Exception)
                {
                    cannotConnectCheck();
                }
            }
            else
            {
                cannotConnectCheck();
            }
            return false;
        }

        /// <summary>
        /// Walks the institution reply node by node, copies each recognised element's text into the
        /// matching field, and persists Validate and Panic_Func to shared preferences as it goes.
        /// Recognised elements are consumed by their read call. Unrecognised ones are skipped with
        /// a single Read and continue, which steps into their children, so recognised names are
        /// found at any nesting depth. An exception stops the walk and leaves fields not yet
        /// reached at their earlier values.
        /// </summary>
        private void xmlParserGetInstitution(String val)
        {
            if (val != "")
            {
                try
                {
                    XmlReader reader = XmlReader.Create(new MemoryStream(new UTF8Encoding().GetBytes(val)));

                    using (reader)
                    {
                        bool result = reader.Read();
                        while (result)
                        {
                            if (reader.IsStartElement())
                            {
                                // InstitutionCode must come before Institution_Name in the reply,
                                // because the empty-name check below reads _institutionCode.
                                if (reader.Name == "InstitutionCode")
                                {
                                    _institutionCode = reader.ReadString();
                                }
                                else if (reader.Name == "Institution_Name")
                                {
                                    institutionName = reader.ReadString();

                                    // An empty name marks an error reply whose code sits in
                                    // InstitutionCode. Closing the reader ends the loop, since
                                    // later Read calls return false, so nothing after this element
                                    // is parsed. EMP_EXCL and NO_EMP only set empExclude for
                                    // connect to handle. Any other code goes to errorReturnReader,
                                    // whose dialog finishes the activity on OK.
                                    if (institutionName == "")
                                    {
                                        reader.Close();
                                        if (_institutionCode == "EMP_EXCL" || _institutionCode == "NO_EMP")
                                        {
                                            // if an error val is returned from app_get_institution use as is.
                                            empExclude = "Exclude";
                                        }
                                        else
                                        {
                                            errorReturnReader(_institutionCode);
                                        }
                                    }
                                }
                                else if (reader.Name == "Validate")
                                {
                                    _validationRequired = reader.ReadString();
                                    validationSharedPref = GetSharedPreferences("Validation", FileCreationMode.Private);
                                    validationSharedPrefEditor = validationSharedPref.Edit();
                                    // Saved under the Validation key of the Validation preferences
                                    // file; Commit writes synchronously before parsing continues.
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
                                else if (reader.Name == "First_Name")
                                {
                                    firstName = reader.ReadString();
                                }
                                else if (reader.Name == "Last_Name")
                                {
                                    lastName = reader.ReadString();
                                }
                                else if (reader.Name == "AppSetup")
                                {
                                    appSetup = reader.ReadString();
                                }
                                else if (reader.Name == "Panic_Func")
                                {
                                    panicNeeded = reader.ReadString();
                                    panicSharedPref = GetSharedPreferences("panic", FileCreationMode.Private);
                                    panicSharedPrefEditor = panicSharedPref.Edit();
                                    // Saved under the panic key of the panic preferences file, and
                                    // also kept in panicNeeded for the intent extras.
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
                                else if (reader.Name.Equals("OpenPrompt"))
                                {
                                    // ReadElementContentAsString reads the text and moves past the
                                    // end tag. It throws if the element has child elements, which
                                    // ends the walk through the outer catch.
                                    alwaysPromptOpenClear = reader.ReadElementContentAsString();
                                }
                                else if (reader.Name.Equals("Execute_Background_Code"))
                                {
                                    // Converted with the current culture's number format. An empty
                                    // or non-numeric value throws and stops the walk through the
                                    // outer catch.
                                    backgroundDelay = Convert.ToDouble(reader.ReadString());
                                }
                                else if (reader.Name.Equals("View_Network_Diagnostics"))
                                {
                                    // Only the value 1 turns the flag on, while "0" or any other
                                    // number turns it off. An empty or non-numeric value throws,
                                    // as with the conversion above.
                                    if (Convert.ToInt16(reader.ReadString()) == 1)
                                    {
                                        ViewNetworkDiagnostics = true;
                                    }
                                    else
                                    {
                                        ViewNetworkDiagnostics = false;
                                    }
                                }
                                else if (reader.Name.Equals("Enable_Activity_Log"))
                                {
                                    // Same rule: 1 means enabled, any other number means disabled.
                                    if (Convert.ToInt16(reader.ReadString()) == 1)
                                    {
                                        activityLogEnabled = true;
                                    }
                                    else
                                    {
                                        activityLogEnabled = false;
                                    }
                                }
                                else if (reader.Name.Equals("AckEventPromptEnabled"))
                                {
                                    if (Convert.ToInt16(reader.ReadString()) == 1)
                                    {
                                        AckEventPromptEnabled = true;
                                    }
                                    else
                                    {
                                        AckEventPromptEnabled = false;
                                    }
                                }
                                else if (reader.Name.Equals("AckEventPromptText"))
                                {
                                    AckEventPromptText = reader.ReadString();
                                }
                                else if (reader.Name.Equals("AckEventPromptAgreeVal"))
                                {
                                    AckEventAgreeVal = reader.ReadString();
                                }
                                else if (reader.Name.Equals("AckEventPromptDisagreeVal"))
                                {
                                    AckEventDisagreeVal = reader.ReadString();
                                }
                                else if (reader.Name.Equals("CommEnterExitCCRequired"))
                                {
                                    // Same 1-means-on rule. This flag is forwarded only to
                                    // commercialApplication.
                                    if (Convert.ToInt16(reader.ReadString()) == 1)
                                    {
                                        EnterExitCCRequired = true;
                                    }
                                    else
                                    {
                                        EnterExitCCRequired = false;
                                    }
                                }
                                else
                                {
                                    // Unrecognised nodes, including wrapper elements, are stepped
                                    // into with Read so their children are visited.
                                    result = reader.Read();
                                    continue;
                                }
                                // If the reader is still on a self-closing element after reading
                                // it, this steps past it so the next pass does not look at the
                                // same node again.
                                if (reader.IsEmptyElement)
                                {
                                    result = reader.Read();
                                }
                            }
                            else
                            {
                                // Text, end tags and other non-start nodes are skipped one Read at
                                // a time until Read returns false at the end of the document.
                                result = reader.Read();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine("Error reading xml");
                }
            }
            else
            {
                // An empty reply is treated as a connection failure rather than parsed.
                cannotConnectCheck();
            }
        }

        /// <summary>
        /// Shows a non-cancelable Registration Error dialog. Pressing OK finishes this activity, so
        /// the launch flow ends there.
        /// </summary>
        private void displayMessages(String val)
        {
            this.RunOnUiThread(() =>
            {
                AlertDialog.Builder dialog = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                String title = "Registration Error";
                String message = "";

                dialog.SetTitle(title);
                dialog.SetCancelable(false);

                dialog.SetPositiveButton("OK", delegate
                {
                    Finish();
                });

                message = val;

                dialog.SetMessage(message);
                dialog.Show();
            });
        }

        /// <summary>
        /// Turns a server error code into the message that displayMessages shows. NO_EMP gives
        /// "Employee Number Not Found", EMP_EXCL gives "Employee Not Authorized", and the other
        /// listed codes give the general verify-your-entries text. A code not in the list still
        /// opens the dialog, with an empty message. An empty code shows nothing.
        /// </summary>
        private void errorReturnReader(String val)
        {
            String errorMessage = "";
            String verifyEntriesMessage = "Please verify the information you have entered or check with your coordinator.";
            if (!"".Equals(val))
            {
                switch (val)
                {
                    case "NO_KEY":
                        errorMessage = verifyEntriesMessage;
                        break;
                    case "NO_EMP":
                        errorMessage = "Employee Number Not Found";
                        break;
                    case "NO_INST":
                        errorMessage = verifyEntriesMessage;
                        break;
                    case "NO_BRANCH":
                        errorMessage = verifyEntriesMessage;
                        break;
                    case "EMP_EXCL":
                        errorMessage = "Employee Not Authorized";
                        break;
                    case "NO_STAT":
                        errorMessage = verifyEntriesMessage;
                        break;
                    case "NO_RESPONSE":
                        errorMessage = verifyEntriesMessage;
                        break;
                    case "NO_COMM":
                        errorMessage = verifyEntriesMessage;
                        break;
                }
                displayMessages(errorMessage);
            }
        }

        /// <summary>
        /// Builds a text snapshot of device and network details into NetworkDebugText for
        /// WriteDiagLog. It also updates the connection-type, SSID and bandwidth properties that
        /// cannotConnectCheck reads. Any exception is written to the console and leaves
        /// NetworkDebugText at its previous value.
        /// </summary>
        public void updateNetworkInfo()
        {
            try
            {
                String infoText = "---------- Info ----------";
                infoText += System.Environment.NewLine + DateTime.Now.ToString();
                infoText += System.Environment.NewLine + "DeviceKey: " + currInfo.DeviceKey;
                infoText += System.Environment.NewLine + "AndroidSDKVersion: " + currInfo.AndroidSDKVersion;
                infoText += System.Environment.NewLine + "CodeBuild: " + currInfo.CodeBuild;
                infoText += System.Environment.NewLine + "CodeVersion: " + currInfo.CodeVersion;
                infoText += System.Environment.NewLine + "DeviceModel: " + currInfo.DeviceModel;
                infoText += System.Environment.NewLine + "DeviceType: " + currInfo.DeviceType;
                infoText += System.Environment.NewLine + "OperatingSystem: " + currInfo.OperatingSystem;

                String connBandwidths = "";
                // Bandwidths are joined with ", " only when there is more than one and some text
                // is already present. So bandwidths 10 and 20 give "10, 20", and a single 10 gives
                // "10".
                foreach (var bandwidth in CrossConnectivity.Current.Bandwidths)
                {
                    if (CrossConnectivity.Current.Bandwidths.Count() > 1 && !string.IsNullOrWhiteSpace(connBandwidths))
                    {
                        connBandwidths += ", ";
                    }
                    connBandwidths += bandwidth.ToString();
                }
                infoText += System.Environment.NewLine + "---------- CrossConnectivity ----------";
                infoText += System.Environment.NewLine + connBandwidths + System.Environment.NewLine;

                String connectionTypes = "";
                String ssid = "";

                NetworkInfo activeNet = cm.ActiveNetworkInfo;

                if (activeNet != null)
                {
                    infoText += System.Environment.NewLine + "---------- NetworkInfo ----------";
                    infoText += System.Environment.NewLine + "Type: " + activeNet.Type.ToString();
                    infoText += System.Environment.NewLine + "TypeName: " + activeNet.TypeName;
                    infoText += System.Environment.NewLine + "Subtype: " + activeNet.Subtype.ToString();
                    infoText += System.Environment.NewLine + "SubtypeName: " + activeNet.SubtypeName;

                    Console.WriteLine(activeNet.Type.ToString());
                    Console.WriteLine(activeNet.TypeName);
                    if (activeNet.IsConnected)
                    {
                        // ConnectivityType.Wifi prints as "Wifi", so the lowercased compare
                        // matches it. WifiManager reports the SSID wrapped in double quotes, which
                        // are removed here.
                        if (activeNet.Type.ToString().ToLower() == "wifi")
                        {
                            connectionTypes = activeNet.Type.ToString();

                            WifiManager wifiManager = (WifiManager)GetSystemService(Context.WifiService);
                            WifiInfo info = wifiManager.ConnectionInfo;
                            if (info != null && !Android.Text.TextUtils.IsEmpty(info.SSID))
                            {
                                ssid = info.SSID;
                                ssid = ssid.Replace("\"", "");
                            }
                        }
                    }
                    if (activeNet.IsConnected)
                    {
                        // A mobile connection has no SSID, so the field holds the network's extra
                        // info followed by ", ", the type and the type name.
                        if (activeNet.Type.ToString().ToLower() == "mobile")
                        {
                            connectionTypes = activeNet.Type.ToString();
                            ssid = activeNet.ExtraInfo + ", " + activeNet.Type.ToString() + " " + activeNet.TypeName;
                        }
                    }
                }

                // The properties are set on the UI thread. When this runs from a worker, the
                // update is queued; cannotConnectCheck's own RunOnUiThread is queued after it, so
                // its alert sees the values set here.
                this.RunOnUiThread(() =>
                {
                    if (connectionTypes.ToLower().Contains("wifi"))
                    {
                        isConnectedToWifi = true;
                        isConnectedToCellular = false;
                        bandwidths = connBandwidths;
                    }
                    else if (connectionTypes.ToLower().Contains("mobile"))
                    {
                        isConnectedToWifi = false;
                        isConnectedToCellular = true;
                        bandwidths = "";
                    }
                    else
                    {
                        isConnectedToWifi = false;
                        isConnectedToCellular = false;
                        bandwidths = "";
                    }
                    networkSSID = ssid;
                    connections = connectionTypes;
                });

                // Writes the summary line to the DebugHelper log under the registration key. The
                // full snapshot is stored after that.
                helper.LogOutput(registrationKey, "Bandwidths: " + connBandwidths + ", Connection Types: " + connectionTypes + ", SSID: " + ssid);
                NetworkDebugText = infoText;
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Shows the cannot-connect alert on the UI thread and then dismisses the progress dialog.
        /// The alert names the WiFi network when updateNetworkInfo last saw WiFi; otherwise it uses
        /// the cellular wording, including when no network is active.
        /// </summary>
        public void cannotConnectCheck()
        {
            this.RunOnUiThread(() =>
            {
                if (isConnectedToWifi)
                {
                    displayCustomAlert("Cannot connect to the Internet", "You are connected to " + networkSSID + " WiFi network and we are unable to connect – please disconnect or disable WiFi and try again.");
                }
                else
                {
                    displayCustomAlert("Cannot connect to the Internet", "Unable to connect over cellular data. Please verify your connection and try again.");
                }
                // This also dismisses the dialog after connect; the second call finds the dialog
                // not showing and does nothing.
                stopLoadingOverlay();
            });
        }

        /// <summary>
        /// Shows a non-cancelable alert whose OK only closes it. This screen stays open, so the
        /// connect button can be used to try again.
        /// </summary>
        public void displayCustomAlert(String title, String message)
        {
            try
            {
                this.RunOnUiThread(() =>
                {
                    AlertDialog.Builder dialog = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);

                    dialog.SetTitle(title);
                    dialog.SetMessage(message);
                    dialog.SetCancelable(false);
                    dialog.SetPositiveButton("Ok", delegate { });
                    dialog.Show();

                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("displayCustomAlert error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Decides where the app goes from the launch screen. It needs both a connected active
        /// network and a true result from canConnectToServer. Without a stored key it opens SignIn.
        /// Otherwise it fetches institution settings and, only if that succeeds, the branches, then
        /// routes by those settings. Connection failures end in cannotConnectCheck, and exceptions
        /// are logged with the exception flag set.
        /// </summary>
        public void connect()
        {
            try
            {
                bool registered = canConnectToServer();
                NetworkInfo connCheck = cm.ActiveNetworkInfo;
                updateNetworkInfo();
                // The startup entry is logged with skipUpload set to !registered, so it goes to
                // AddDiagInfo only when the server check passed.
                WriteDiagLog("App Startup", "connect", false, !registered);

                if ((connCheck != null && connCheck.IsConnected) & registered)
                {
                    // An empty or "0" key means the device is not registered, so SignIn replaces
                    // this screen without any service call.
                    if (registrationKey == "" || registrationKey == "0")
                    {
                        this.RunOnUiThread(() =>
                        {
                            Intent intent = new Intent(this, typeof(SignIn));
                            StartActivity(intent);
                            Finish();
                        });
                    }
                    else if (connCheck.IsConnected)
                    {
                        // Because of &&, branches are only fetched after the institution call
                        // returned a reply. If either call returns false, this screen stays open.
                        if (webServiceGetInstitution() && webServiceGetBranches())
                        {
                            if (empExclude != "Exclude")
                            {
                                // Validation "1" takes priority over appType. SignInShort gets
                                // only the institution name, the open, close and clear values, and
                                // a firstLaunch marker.
                                if (_validationRequired == "1")
                                {
                                    this.RunOnUiThread(() =>
                                    {
                                        Intent intent = new Intent(this, typeof(SignInShort));
                                        intent.PutExtra("validationRequired", _validationRequired);
                                        intent.PutExtra("institutionName", institutionName);
                                        intent.PutExtra("empClear", empClear);
                                        intent.PutExtra("empClose", empClose);
                                        intent.PutExtra("empOpen", empOpen);
                                        intent.PutExtra("AppOpen", appOpen);
                                        intent.PutExtra("firstLaunch", "firstLaunch");
                                        StartActivity(intent);
                                        Finish();
                                    });
                                }
                                else if (appType == "0")
                                {
                                    // appType picks the main screen: "0" opens MenuActivity with
                                    // branch and feature settings, "1" opens
                                    // commercialApplication, and "2" opens RealEstate with the
                                    // full name. Any other value, including null when the reply
                                    // had no AppType, opens nothing and leaves this screen
                                    // showing.
                                    this.RunOnUiThread(() =>
                                    {
                                        Intent intent = new Intent(this, typeof(MenuActivity));
                                        intent.PutExtra("validationRequired", _validationRequired);
                                        intent.PutExtra("institutionName", institutionName);
                                        intent.PutExtra("empClear", empClear);
                                        intent.PutExtra("empClose", empClose);
                                        intent.PutExtra("empOpen", empOpen);
                                        intent.PutExtra("AppOpen", appOpen);
                                        intent.PutExtra("empExcluded", empExclude);
                                        intent.PutExtra("appSetup", appSetup);
                                        intent.PutExtra("mobileCheckOut", mobileCheckOut);
                                        intent.PutExtra("mobileSafeEntry", mobileSafeEntry);
                                        intent.PutExtra("mobileTravel", mobileTravel);
                                        intent.PutExtra("activeShooterNeeded", activeShooterNeeded);
                                        intent.PutExtra("panicNeeded", panicNeeded);
                                        intent.PutExtra("alwaysPromptOpenClear", alwaysPromptOpenClear);
                                        // Branch entries from xmlParserLoadBranches travel as a
                                        // string array, and each element keeps its
                                        // semicolon-joined form.
                                        intent.PutExtra("instInRangeBranches", instInRangeBranches.ToArray());
                                        intent.PutExtra("backgroundDelay", backgroundDelay.ToString());
                                        intent.PutExtra("ViewNetworkDiagnostics", ViewNetworkDiagnostics);
                                        intent.PutExtra("ActivityLogEnabled", activityLogEnabled);
                                        intent.PutExtra("InstitutionCode", _institutionCode);
                                        intent.PutExtra("AckEventPromptEnabled", AckEventPromptEnabled);
                                        intent.PutExtra("AckEventPromptText", AckEventPromptText);
                                        intent.PutExtra("AckEventAgreeVal", AckEventAgreeVal);
                                        intent.PutExtra("AckEventDisagreeVal", AckEventDisagreeVal);
                                        StartActivity(intent);
                                        Finish();
                                    });
                                }
                                else if (appType == "1")
                                {
                                    this.RunOnUiThread(() =>
                                    {
                                        Intent intent = new Intent(this, typeof(commercialApplication));
                                        intent.PutExtra("validationRequired", _validationRequired);
                                        intent.PutExtra("institutionName", institutionName);
                                        intent.PutExtra("empClear", empClear);
                                        intent.PutExtra("empClose", empClose);
                                        intent.PutExtra("empOpen", empOpen);
                                        intent.PutExtra("AppOpen", appOpen);
                                        intent.PutExtra("empExcluded", empExclude);
                                        intent.PutExtra("activeShooterNeeded", activeShooterNeeded);
                                        intent.PutExtra("panicNeeded", panicNeeded);
                                        intent.PutExtra("ViewNetworkDiagnostics", ViewNetworkDiagnostics);
                                        intent.PutExtra("ActivityLogEnabled", activityLogEnabled);
                                        intent.PutExtra("EnterExitCCRequired", EnterExitCCRequired);
                                        intent.PutExtra("InstitutionCode", _institutionCode);
                                        intent.PutExtra("AckEventPromptEnabled", AckEventPromptEnabled);
                                        intent.PutExtra("AckEventPromptText", AckEventPromptText);
                                        intent.PutExtra("AckEventAgreeVal", AckEventAgreeVal);
                                        intent.PutExtra("AckEventDisagreeVal", AckEventDisagreeVal);
                                        StartActivity(intent);
                                        Finish();
                                    });
                                }
                                else if (appType == "2")
                                {
                                    this.RunOnUiThread(() =>
                                    {
                                        Intent intent = new Intent(this, typeof(RealEstate));
                                        // Built from First_Name and Last_Name. A reply with only
                                        // First_Name yields that name followed by a space.
                                        intent.PutExtra("name", firstName + " " + lastName);
                                        StartActivity(intent);
                                        Finish();
                                    });
                                }
                            }
                            else
                            {
                                // Excluded employees get a dialog whose OK only closes it; the
                                // activity is not finished.
                                this.RunOnUiThread(() =>
                                {
                                    AlertDialog.Builder dialog = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);

                                    dialog.SetTitle("Institution Status Error");
                                    dialog.SetMessage("Employee Not Authorized.");
                                    dialog.SetCancelable(false);

                                    dialog.SetPositiveButton("OK", delegate
                                    {
                                    });
                                    dialog.Show();
                                });
                            }
                        }
                    }
                    else
                    {
                        WriteDiagLog("Launch : connect() check failure", "connect", false, true);
                        cannotConnectCheck();
                    }
                }
                else
                {
                    // Reached when there is no connected active network or canConnectToServer
                    // returned false. The failure is logged with skipUpload true, then reported to
                    // the user.
                    WriteDiagLog("Launch : connect() check failure", "connect", false, true);
                    cannotConnectCheck();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the exception flag and skipUpload both true, then
                // reported as a connection failure.
                WriteDiagLog("Launch : " + ex.ToString(), "connect", true, true);
                Console.WriteLine(ex.ToString());
                cannotConnectCheck();
            }
        }

        /// <summary>
        /// Shows the modal Processing dialog, creating it on first use. A later call only reshows
        /// it if it was dismissed, so repeated calls never stack dialogs.
        /// </summary>
        public void startLoadingOverlay()
        {
            try
            {
                this.RunOnUiThread(() =>
                {
                    if (loadingOverlay == null)
                    {
                        loadingOverlay = new ProgressDialog(this);
                        loadingOverlay.SetTitle("Processing...");
                        loadingOverlay.SetMessage("Please wait.");
                        loadingOverlay.SetCancelable(false);
                        loadingOverlay.Show();
                    }
                    else
                    {
                        if (loadingOverlay.IsShowing == false)
                        {
                            loadingOverlay.Show();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("startLoadingOverlay error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Dismisses only when the dialog exists and is showing, so calling it before start, or
        /// twice, does nothing.
        /// </summary>
        public void stopLoadingOverlay()
        {
            try
            {
                this.RunOnUiThread(() =>
                {
                    if (loadingOverlay != null && loadingOverlay.IsShowing)
                    {
                        loadingOverlay.Dismiss();
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("stopLoadingOverlay error: " + ex.ToString());
            }
        }

        /// <summary>
        /// OnDestroy runs on the UI thread, so stopLoadingOverlay dismisses the dialog right away,
        /// before the base call tears the activity down.
        /// </summary>
        protected override void OnDestroy()
        {
            stopLoadingOverlay();
            base.OnDestroy();
        }

        /// <summary>
        /// Fetches the branch list with the same pattern as webServiceGetInstitution: three tries,
        /// an 8-second timeout and 2-second waits. It parses a non-empty reply into
        /// instInRangeBranches, writes the raw reply to myfile.txt in the personal folder
        /// (replacing any earlier copy), and returns true. Three empty or failed tries raise
        /// cannotConnectCheck and return false. An exception elsewhere is only logged and also
        /// returns false.
        /// </summary>
        public bool webServiceGetBranches()
        {
            try
            {
                lastDate = GetSharedPreferences("LastDate", FileCreationMode.Private);
                dateUpdated = lastDate.GetString("LastDate", "");
                dateUpdated = _lastDates;
                lastDateSharedPrefEditor = lastDate.Edit();
                lastDateSharedPrefEditor.PutString("LastDate", dateUpdated);
                lastDateSharedPrefEditor.Commit();

                //set timeout to 8 seconds
                service.Timeout = 8000;

                String val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = service.App_Get_Branches(registrationKey);
                        // Both the marker and the raw reply go to the DebugHelper log, even when
                        // the reply is empty.
                        helper.LogOutput(registrationKey, "GET BRANCHES");
                        helper.LogOutput(registrationKey, val);
                    }
                    catch (Exception)
                    {
                        val = "";
                        if (i < 2)
                        {
                            Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        String filePath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "myfile.txt");
                        // Parsing happens before the file write, so if writing throws,
                        // instInRangeBranches is already filled but the method returns false.
                        xmlParserLoadBranches(val);
                        System.IO.File.WriteAllText(filePath, val);
                        return true;
                    }
                }
                cannotConnectCheck();
            }
            catch (System.Exception e)
            {
                helper.LogOutput(registrationKey, "webServiceGetBranches error: " + e.ToString());
            }
            return false;
        }

        /// <summary>
        /// Rebuilds instInRangeBranches from the branch reply. Fields are collected into locals as
        /// their elements appear, and an entry is appended when ActivityLogType is read, so that
        /// element must close each branch's group. A branch lacking a field reuses the value from
        /// the branch before it. Example: BranchID 12, Branch_Name Main, Latitude 40.1, Longitude
        /// -75.2, GPS_Range 100 and ActivityLogType 1 give "12;Main;40.1;-75.2;100;1". An exception
        /// is logged, and entries added so far are kept.
        /// </summary>
        private void xmlParserLoadBranches(String val)
        {
            try
            {
                string Branch_ID = "", Branch_Name = "", Latitude = "", Longitude = "", GPS_Range = "", ActivityLogType = "";
                instInRangeBranches.Clear();
                XmlReader reader = XmlReader.Create(new MemoryStream(new UTF8Encoding().GetBytes(val)));
                using (reader)
                {
                    bool result = reader.Read();
                    while (result)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "Branch_Name")
                            {
                                Branch_Name = reader.ReadString();

                                // An empty name marks an error reply. The reader is closed, which
                                // ends the loop, and errorReturnReader gets the last BranchID read
                                // as the error code. So BranchID must precede the name for a
                                // message to appear.
                                if (Branch_Name == "")
                                {
                                    reader.Close();
                                    errorReturnReader(Branch_ID);
                                }
                                if (reader.ReadString() == "EMPTY" || reader.ReadString() == "ERROR")
                                {
                                    continue;
                                }
                            }
                            else if (reader.Name == "BranchID")
                            {
                                Branch_ID = reader.ReadString();
                            }
                            else if (reader.Name == "Latitude")
                            {
                                Latitude = reader.ReadString();
                            }
                            else if (reader.Name == "Longitude")
                            {
                                Longitude = reader.ReadString();
                            }
                            else if (reader.Name == "GPS_Range")
                            {
                                GPS_Range = reader.ReadString();
                            }
                            else if (reader.Name == "ActivityLogType")
                            {
                                ActivityLogType = reader.ReadString();
                                instInRangeBranches.Add(Branch_ID + ";" + Branch_Name + ";" + Latitude + ";" + Longitude + ";" + GPS_Range + ";" + ActivityLogType);
                            }
                            else
                            {
                                // Unrecognised nodes are stepped into with Read, so branch fields
                                // inside wrapper elements are reached.
                                result = reader.Read();
                                continue;
                            }
                            if (reader.IsEmptyElement)
                            {
                                result = reader.Read();
                            }
                        }
                        else
                        {
                            result = reader.Read();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                helper.LogOutput(registrationKey, "Error reading xml Load Branches " + ex.ToString());
            }
        }

        /// <summary>
        /// Adds a diagnostic entry made of the given text, a blank line, the latest
        /// NetworkDebugText, a blank line and the source name; the first part is left out when the
        /// text is empty. skipUpload picks AddDiagInfoSkipUpload instead of AddDiagInfo. For
        /// example, ("App Startup", "connect", false, true) passes App Startup, the network
        /// snapshot and connect, separated by blank lines, to AddDiagInfoSkipUpload. Errors are
        /// only written to the console.
        /// </summary>
        public void WriteDiagLog(String textToLog, String whereLogIsFrom, Boolean exception, Boolean skipUpload)
        {
            try
            {
                // DI is recreated here if null, using the current ViewNetworkDiagnostics value.
                if (DI == null)
                {
                    DI = new DiagInfo(service, registrationKey, ViewNetworkDiagnostics);
                    DI.InitDiagEntries();
                }

                string newLine = System.Environment.NewLine;
                if (string.IsNullOrEmpty(textToLog))
                {
                    if (!skipUpload)
                    {
                        DI.AddDiagInfo(NetworkDebugText + newLine + newLine + whereLogIsFrom, exception);
                    }
                    else
                    {
                        DI.AddDiagInfoSkipUpload(NetworkDebugText + newLine + newLine + whereLogIsFrom, exception);
                    }
                }
                else
                {
                    if (!skipUpload)
                    {
                        DI.AddDiagInfo(textToLog + newLine + newLine + NetworkDebugText + newLine + newLine + whereLogIsFrom, exception);
                    }
                    else
                    {
                        DI.AddDiagInfoSkipUpload(textToLog + newLine + newLine + NetworkDebugText + newLine + newLine + whereLogIsFrom, exception);
                    }
                }
            }
            catch (System.Exception e)
            {
                Console.WriteLine("WriteDiagLog Error: " + e.ToString());
            }
        }
    }
}
