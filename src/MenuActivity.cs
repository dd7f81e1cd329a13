using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Text;
using System.Xml;
using System.IO;
using System.Timers;
using Android.Net;
using Android.Net.Wifi;
using Android.Locations;
using Android.Gms.Location;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Android.Telephony;
using System.Diagnostics;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Graphics;
using Android.Preferences;
using Android.Provider;

using RALNONO.JalreZa;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Android.Webkit;

namespace RALNONO
{
    [Activity(Label = "MenuActivity",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]

    public partial class MenuActivity : Activity
    {
        /// <summary>
        /// Decides whether the travel (activity log) button is shown in DisableButtonsByFlags; it
        /// starts from the ActivityLogEnabled Intent extra and is replaced by the
        /// Enable_Activity_Log value each time the institution reply is parsed.
        /// </summary>
        private bool activityLogEnabled { get; set; } = false;

        /// <summary>
        /// Last Clear_Code text from the server, always compared as a string: "1" marks the branch
        /// open, "0" and "2" lead to "Already Closed" and "Not Clear" in closeActivity, "3" opens
        /// the clear-code screen for closing, and "101" together with an expired open timer ends an
        /// open flow.
        /// </summary>
        private string branchClearCode = "";
        /// <summary>
        /// Name of the action a child screen asked for, such as "Exit", "SafeExit", "Close" or
        /// "StatusCloud"; it is handed to activityParser and also chooses which flags a back press
        /// resets.
        /// </summary>
        private string activity = "";
        /// <summary>
        /// Permission flags held as "1"/"0" text: appOpen and empOpen must both be "1" for the open
        /// flow, empClose "1" shows and enables the close button, and empClear "1" lets a
        /// Clear_Code of "2" lead to the clear-status prompt. They come from Intent extras and are
        /// refreshed from the institution reply.
        /// </summary>
        private string appOpen = "";
        private string empOpen = "";
        private string empClose = "";
        private string empClear = "";
        /// <summary>
        /// Text shown in resultTextView; many parsers and flows overwrite it, and AckEvent skips
        /// its prompts while it reads "Timer Expired".
        /// </summary>
        private string status = "";
        /// <summary>
        /// Last-update stamp returned by App_Get_LastDate; checkDateWebService compares it with
        /// dateUpdated to choose between the cached branch file and a fresh download.
        /// </summary>
        private string _lastDates = "";
        private string _institutionName = "";
        /// <summary>
        /// Compared with "1" at start-up, in grayOutButtons and in unlaunchSafeExitActivity to keep
        /// the close button dimmed and unclickable.
        /// </summary>
        private string appSetup = "";
        /// <summary>
        /// Branch the next service call is about; set from the single in-range row, from
        /// child-screen results or from the report reply, and replaced by "DEFAULT" during panic
        /// and active-shooter sends while it is empty.
        /// </summary>
        private string _BranchID = "";
        /// <summary>
        /// Registration key from the "Registration" preferences file, empty when none is stored;
        /// every service call sends it and every debug log line is keyed by it.
        /// </summary>
        private string _Key = "";
        private string validationActivity = "";
        /// <summary>
        /// Personal folder and the file in it that caches the last branch-list XML written by
        /// webServiceGetBranches.
        /// </summary>
        private string path = "";
        private string filename = "";
        /// <summary>
        /// Stamp stored under "LastDate" in the "LastDate" preferences; when it equals _lastDates
        /// the cached branch file is treated as current.
        /// </summary>
        private string dateUpdated = "";

        /// <summary>
        /// Overwritten with the integer GPS_Range of the status and report replies.
        /// </summary>
        private int _DistanceRange = 77;

        /// <summary>
        /// True while the screen is in its "Safe" state entered by
        /// launchSafeExitActivityAfterAckEvent or launchSafeEntryActivity; unlaunchSafeExitActivity
        /// clears it, and the timer and OnPause restore the other buttons only while it is false
        /// and no open flow runs.
        /// </summary>
        private bool launchActivity = false;
        /// <summary>
        /// Set just before a child screen is started; OnPause then leaves the timer and location
        /// updates running, and OnResume skips its date and system checks once before clearing it.
        /// </summary>
        private bool switchScreens = false;
        /// <summary>
        /// Set when a Clear_Code of "2" arrives during an open or close flow, so the next "2" with
        /// empClear "1" only shows the status instead of prompting to clear; that check resets it.
        /// </summary>
        private bool openCloseFailed = false;
        /// <summary>
        /// Set after a clear-code result or a "Not Clear" status; while true, a Clear_Code of "2"
        /// with empClear "1" goes straight to the clear-status prompt.
        /// </summary>
        private bool dlyCoded = false;
        /// <summary>
        /// True when the current check follows a safe exit; checkBranchActivity then goes straight
        /// to the status call, and OpenPrompt and webServiceGetBranchStatusCloud do not force
        /// out-of-range for poor accuracy.
        /// </summary>
        private bool safeExitClicked = false;
        /// <summary>
        /// Starts the ten-tick countdown in OnTimedEvent; most flows set it right after putting
        /// text into resultTextView.
        /// </summary>
        private bool _statusDisplayed = false;
        /// <summary>
        /// Set when the buttons are dimmed or the no-GPS dialog is confirmed;
        /// checkBranchStatus_Click shows the no-GPS dialog only while it is false.
        /// </summary>
        private bool popupDisplayed = false;
        /// <summary>
        /// Set when an exit, safe-exit or safe-entry insert reports SUCCESS;
        /// webServiceGetBranchStatusCloud then sends the completion call, and the emergency-button
        /// rules read it.
        /// </summary>
        private bool exitSuccess = false;
        /// <summary>
        /// Set when a close is resumed or returns with "close"; it keeps makePanicAvailable from
        /// hiding the emergency button and is cleared by unlaunchSafeExitActivity.
        /// </summary>
        private bool closeSuccess = false;
        /// <summary>
        /// True after the server reports EMP_EXCL or NO_EMP, or an "Exclude" extra at launch; exit,
        /// safe exit and status checks then show "Emp Not Authorized" instead of calling the
        /// server. Clear_Code, EmpClear and SUCCESS replies reset it.
        /// </summary>
        private bool empExcluded = false;
        /// <summary>
        /// Whether the device counts as at the branch for the current call;
        /// webServiceGetBranchStatusCloud computes it, it is sent to the server and passed to the
        /// clear-code screen.
        /// </summary>
        private bool inRange = false;
        /// <summary>
        /// Set when safeExitActivity starts and cleared on a back press or after completion;
        /// together with exitSuccess it makes webServiceGetBranchStatusCloud send the safe-exit
        /// completion.
        /// </summary>
        private bool _safeExitSuccessful = false;
        private bool returnValue = false;
        /// <summary>
        /// Becomes true on the first OnPause; only then does OnResume reload the institution
        /// settings.
        /// </summary>
        private bool _onCreate = false;
        /// <summary>
        /// Marks that a "Not Clear" status was already shown once, so the next Clear_Code "2" goes
        /// to the clear-status prompt.
        /// </summary>
        private bool branchClearState = false;
        /// <summary>
        /// While true, every timer tick dims the check button and the other buttons again until the
        /// countdown ends.
        /// </summary>
        private bool _checkStatusDisplay = false;
        /// <summary>
        /// When true, checkBranchActivity goes straight to the clear-code screen for opening.
        /// </summary>
        private bool openReturn = false;
        /// <summary>
        /// Set when the open clear-code screen is cancelled; setupEmergencyButton then offers Panic
        /// instead of Active Shooter once and clears it.
        /// </summary>
        private bool isOpenClearCodeCancel = false;
        /// <summary>
        /// True while an open flow is in progress, after a Clear_Code of "1" or an in-flight open;
        /// it routes the "Safe" state through AckEvent and changes how the timer, panic and status
        /// code restore the screen.
        /// </summary>
        private bool open = false;
        /// <summary>
        /// Set when an open starts; it makes checkBranchActivity refresh the status instead of
        /// starting a new check and counts as in range in webServiceGetBranchStatusCloud.
        /// </summary>
        private bool openBtnClick = false;
        /// <summary>
        /// Set when a close is resumed or returns from the clear-code screen; the next status call
        /// then sends App_Complete_Close_1_1 and counts as in range.
        /// </summary>
        private bool closeOutRange = false;

        /// <summary>
        /// Emergency countdown: _panicCounter starts at -1 so it never reaches zero until a send
        /// sets it to 10, and at zero the timer makes the emergency button pressable again.
        /// </summary>
        private bool _panicTimerStarted = false;
        private int _panicCounter = -1;

        /// <summary>
        /// Name of the current branch shown in branchNamed; xmlParserCheckBranchStatusCloud reads
        /// into its own local copy and leaves this field untouched.
        /// </summary>
        private string branchName;
        /// <summary>
        /// "1" shows the Panic button; it is cached in the "panic" preferences so the value from
        /// the last institution reply is known at the next launch.
        /// </summary>
        private string panicNeeded;
        /// <summary>
        /// "1" allows the Active Shooter form of the emergency button; it is set to "1" at launch,
        /// then to the Intent extra (empty when absent), then to ActiveShtrResponse.
        /// </summary>
        private string activeShooterNeeded;
        /// <summary>
        /// Which action Emergency_Click takes; the branches of makePanicAvailable and
        /// makeActiveShooterAvailable set at most one of them, and Active Shooter wins if both are
        /// true.
        /// </summary>
        private bool panicCurrentlyAvailable;
        private bool activeShooterCurrentlyAvailable;
        /// <summary>
        /// Set when the report status is "AC" with safe entry enabled, or when a safe entry or exit
        /// is resumed; the next status call then runs the safe-entry step instead of a new check.
        /// </summary>
        private bool currentlyRunningSafeEntry;
        /// <summary>
        /// Set on the completing pass of a safe entry; the timer then restores the buttons even
        /// while launchActivity is set.
        /// </summary>
        private bool safeEntryConfirmed;
        /// <summary>
        /// Set right after a panic send so the next makeActiveShooterAvailable switches the button
        /// to Active Shooter or hides it.
        /// </summary>
        private bool panicJustSent;
        /// <summary>
        /// Ticks left before the status text is cleared; the timer lowers it once a second only
        /// while _statusDisplayed is true.
        /// </summary>
        private int _countDisplay;

        /// <summary>
        /// Accuracy of the last location reading in metres, rounded to a whole number; 0 means no
        /// reading yet, which stopLoadingOverlay waits on and performSystemChecks treats as poor.
        /// </summary>
        private double phoneAccuracy;
        /// <summary>
        /// Raw coordinates of the last location reading, both 0 until one arrives.
        /// </summary>
        private double sendLat;
        private double sendLong;
        /// <summary>
        /// Copies made by locationsList for the range test and out-of-range logging: coordinates
        /// rounded to six decimals and accuracy truncated to an int.
        /// </summary>
        private decimal checkLat;
        private decimal checkLong;
        private int checkAcc;

        private DateTime backGround;
        /// <summary>
        /// Time of the last location reading; IsGPSExpired and the diagnostic dump read it.
        /// </summary>
        private DateTime gpsSignal;

        /// <summary>
        /// Service proxy created in OnCreate and used by every call except the branch-status query,
        /// which builds its own object.
        /// </summary>
        private RALNONO.JalreZa.Service webServ;
        /// <summary>
        /// Device description, replaced by UploadDeviceInfo and copied into the debug text by
        /// updateNetworkInfo.
        /// </summary>
        public RALNONO.JalreZa.clsDeviceInfo currInfo;

        private DebugHelper helper;

        private double backgroundDelay { get; set; }

        /// <summary>
        /// "close" while the clear-code screen for closing is open or a close is in progress,
        /// otherwise empty; panic, timer and emergency-button rules test it.
        /// </summary>
        private string close = "";
        /// <summary>
        /// Activity name handed to the branch list in getBranchInfo: "StatusCloud" for employees
        /// who may open, "CheckStatus" otherwise.
        /// </summary>
        private string typed = "";

        /// <summary>
        /// Feature flags as "1"/"0" text: mobileCheckOut shows the exit button, mobileSafeEntry
        /// enables safe entry, and alwaysPromptOpenClear "1" makes the clear prompt appear before
        /// noon too; mobileTravel is read from the institution reply.
        /// </summary>
        private string mobileCheckOut = "0";
        private string mobileTravel = "0";
        private string mobileSafeEntry = "0";
        private string alwaysPromptOpenClear = "0";
        /// <summary>
        /// True when the last reading is five or more minutes old; before any reading gpsSignal
        /// holds DateTime's default, so it is true. A reading at 09:00:00 checked at 09:04:59 gives
        /// 4.98 minutes and counts as fresh.
        /// </summary>
        public bool IsGPSExpired() { return DateTime.Now.Subtract(gpsSignal).TotalMinutes >= 5; }

        /// <summary>
        /// Last-press times for per-button debouncing, starting far in the past so the first
        /// two-second test passes; exit and travel also require the gap to be at most 120 seconds,
        /// so their first press only arms them.
        /// </summary>
        private DateTime lastPanic = new DateTime(1990, 1, 1);
        private DateTime lastEF = new DateTime(1990, 1, 1);
        private DateTime lastExit = new DateTime(1990, 1, 1);

        private DateTime lastSE = new DateTime(1990, 1, 1);

        private DateTime lastClose = new DateTime(1990, 1, 1);

        private DateTime lastTravel = new DateTime(1990, 1, 1);

        private DateTime currentPanic;
        private DateTime currentEF;
        private DateTime currentExit;
        private DateTime currentSE;
        private DateTime currentClose;
        private DateTime currentTravel;

        /// <summary>
        /// Set in OnPause and OnResume; a gap of one second or less between them makes OnResume
        /// skip its work unless start-up is still running.
        /// </summary>
        public DateTime timePaused;
        public DateTime timeResumed;

        private DateTime lastPause { get; set; }
        private bool appWasBackgrounded { get; set; }

        private string _bandwidths = "";
        private string _connections = "";
        private string _ssid = "";
        private bool _isConnectedToWifi = false;
        private bool _isConnectedToCellular = false;

        /// <summary>
        /// The setter also writes maConnections, so it has to run on the UI thread;
        /// updateNetworkInfo sets it inside RunOnUiThread.
        /// </summary>
        public string connections
        {
            get { return _connections; }
            set { _connections = value; maConnections.Text = value.ToString(); }
        }
        /// <summary>
        /// Same as connections for maBandwidths; updateNetworkInfo fills it only on Wi-Fi and sets
        /// it empty otherwise.
        /// </summary>
        public string bandwidths
        {
            get { return _bandwidths; }
            set { _bandwidths = value; maBandwidths.Text = value.ToString(); }
        }
        public string networkSSID
        {
            get { return _ssid; }
            set { _ssid = value; }
        }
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

        /// <summary>
        /// Multi-line snapshot of device and network state built by updateNetworkInfo and copied
        /// into diagnostic entries.
        /// </summary>
        private string NetworkDebugText { get; set; }
        /// <summary>
        /// Passed into each DiagInfo; set from the Intent extra and from View_Network_Diagnostics.
        /// </summary>
        private bool ViewNetworkDiagnostics { get; set; } = false;
        private string canConnectCurrentInfo { get; set; }
        /// <summary>
        /// Diagnostic collector; WriteDiagLog and LogVariablesForDiag create it on demand, and each
        /// full OnResume replaces it and uploads stored errors.
        /// </summary>
        private DiagInfo DI { get; set; }
        private WebView log_web_view { get; set; }

        /// <summary>
        /// Gap in seconds between the two latest presses of any button, with their times;
        /// CheckLastButtonPress keeps them.
        /// </summary>
        private double LastGlobalButtonPress { get; set; }
        private DateTime CurrentGlobalPress { get; set; }
        private DateTime LastGlobalPress { get; set; }

        /// <summary>
        /// Institution code and acknowledgement prompt settings; AckEvent shows this prompt for
        /// branches of log type "1" when AckEventPromptEnabled is set and the texts are not empty.
        /// </summary>
        public string InstitutionCode { get; set; }
        public bool AckEventPromptEnabled { get; set; } = false;
        public string AckEventPromptText { get; set; }
        public string AckEventAgreeVal { get; set; }
        public string AckEventDisagreeVal { get; set; }
        /// <summary>
        /// Log type of the branch chosen for the travel button, passed to LogWebActivity.
        /// </summary>
        public string BranchLogType { get; set; }

        /// <summary>
        /// SOP prompt filled by CheckAckLog; the item and branch ids go back with the chosen answer
        /// in SubmitAckLog.
        /// </summary>
        public int SOPEntryItem { get; set; }
        public int SOPEntryBranch { get; set; }
        public string SOPEntryPromptText { get; set; }
        public string SOPEntryPromptAText { get; set; }
        public string SOPEntryPromptAResp { get; set; }
        public string SOPEntryPromptBText { get; set; }
        public string SOPEntryPromptBResp { get; set; }

        /// <summary>
        /// Full branch list with six string columns; rows come from the instInRangeBranches extra,
        /// the cached file or a download.
        /// </summary>
        public DataTable dt = new DataTable();
        /// <summary>
        /// Branches within range at the last locationsList call, same columns as dt; a new table
        /// replaces it on every call.
        /// </summary>
        public DataTable dtResult = new DataTable();

        private TextView timeUpdated;
        private TextView gpsAccuracy;
        private TextView resultTextView;
        private TextView institutionNameTextView;
        private TextView gpsCoords;
        private TextView branchNamed;
        private Button panicBtn;
        private Button checkStatusBtn;
        private Button exitBtn;
        private Button safeExitBtn;
        private Button closeBtn;
        private Button travelBtn;
        private ConnectivityManager cm;
        private System.Timers.Timer _timer;
        private ISharedPreferences panicSharedPref;
        private ISharedPreferencesEditor panicSharedPrefEditor;
        private ISharedPreferencesEditor lastDateSharedPrefEditor;
        private ISharedPreferences lastDate;

        /// <summary>
        /// Time of the last accepted check-status press; while it holds DateTime's default no delay
        /// applies, and OpenPrompt's NO pushes it a day back so the next press is not blocked.
        /// </summary>
        private DateTime checkStatusButtonDelay;

        /// <summary>
        /// Created on first use and shown again later; stopLoadingOverlay dismisses it.
        /// </summary>
        private ProgressDialog loadingOverlay;
        private ProgressBar loadingBar;
        /// <summary>
        /// True from start-up until the first full resume finishes; it keeps OnResume from asking
        /// for permission and from repeating the date check that initialLoadForm makes.
        /// </summary>
        private bool appInitialLaunch = false;

        TextView lblBandidths;
        TextView lblConnections;

        TextView maBandwidths;
        TextView maConnections;
        TextView maSSID;

        /// <summary>
        /// In-flight action reported by the server's Entry_Type; initialLoadForm resumes an open, a
        /// safe entry or exit, or a close from it.
        /// </summary>
        private InFlightTransaction currInFlightTrans;

        /// <summary>
        /// Tag for Log.Info and Log.Debug; it takes the MainActivity type's name.
        /// </summary>
        public readonly string Tag = typeof(MainActivity).Name;
        /// <summary>
        /// Request codes matched in OnRequestPermissionsResult and OnActivityResult.
        /// </summary>
        public readonly int RequestPermissionsRequestCode = 34;
        public int RequestCheckSettings = 1;

        // Location updates intervals in milliseconds
        public static long UpdateIntervalInMilliseconds = 10000;

        /// <summary>
        /// Half the update interval, 10000 / 2 = 5000 ms: the shortest gap at which the fused
        /// client may deliver readings.
        /// </summary>
        public readonly long FastestUpdateIntervalInMilliseconds = UpdateIntervalInMilliseconds / 2;

        // Keys for storing activity state in the Bundle.
        public readonly string KeyRequestingLocationUpdates = "requesting-location-updates";
        /// <summary>
        /// Bundle keys written by OnSaveInstanceState and read by UpdateValuesFromBundle.
        /// </summary>
        public readonly string KeyLocation = "location";
        public readonly string KeyLastUpdatedTimeString = "last-updated-time-string";

        // Provides access to the Fused Location Provider API.
        public FusedLocationProviderClient mFusedLocationClient;

        // Provides access to the Location Settings API.
        public SettingsClient mSettingsClient;

        // Stores parameters for requests to the FusedLocationProviderApi.
        public LocationRequest mLocationRequest;

        // Stores the types of location services the client is interested in using. Used for checking
        // settings to determine if the device has optimal location settings.
        public LocationSettingsRequest mLocationSettingsRequest;

        // Callback for Location events.
        public LocationCallback mLocationCallback;

        // Represents a geographical location.
        public Android.Locations.Location mCurrentLocation;

        // Tracks the status of the location updates request.
        public bool mRequestingLocationUpdates;

        // Time when the location was updated represented as a String.
        public string mLastUpdateTime;

        private View layout;

        /// <summary>
        /// Status element of the last report reply; "NM" leads to the clear prompt or the
        /// timer-expired reset, and "AC" starts safe entry.
        /// </summary>
        private string _reportedBranchStatus;

        /// <summary>
        /// Binds views and buttons and hands the rest of start-up to PerformLaunchOperations, which
        /// keeps running after this returns because it is async void. The check-status, exit,
        /// safe-exit and close buttons go through debounce wrappers, while panic and travel call
        /// their handlers directly.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.menu);
            layout = FindViewById(Resource.Id.layout);

            webServ = new RALNONO.JalreZa.Service();
            // Every call through webServ uses this timeout; with the three-try loops below and
            // 2000 ms sleeps after the first two failures, a service that never answers holds the
            // calling thread for three timeouts plus four seconds.
            webServ.Timeout = 10000;

            gpsCoords = FindViewById<TextView>(Resource.Id.gpscoords);
            gpsAccuracy = FindViewById<TextView>(Resource.Id.gpsaccuracy);
            branchNamed = FindViewById<TextView>(Resource.Id.branchName);
            timeUpdated = FindViewById<TextView>(Resource.Id.timeupdated);
            institutionNameTextView = FindViewById<TextView>(Resource.Id.institutionName);
            resultTextView = FindViewById<TextView>(Resource.Id.resultTextView);

            maBandwidths = FindViewById<TextView>(Resource.Id.maBandwidths);
            maConnections = FindViewById<TextView>(Resource.Id.maConnections);
            maSSID = FindViewById<TextView>(Resource.Id.maSSID);

            lblConnections = FindViewById<TextView>(Resource.Id.lblConnections);
            lblBandidths = FindViewById<TextView>(Resource.Id.lblBandwidths);

            // Both times start equal, so the first OnResume sees a gap near zero; appInitialLaunch
            // lets it run anyway.
            timePaused = DateTime.Now;
            timeResumed = DateTime.Now;

            helper = new DebugHelper(true,true);
            helper.LogOutput(_Key, "OnCreate!");
            currInfo = new clsDeviceInfo();

            ActionBar.Hide();

            // Update values using data stored in the Bundle.
            UpdateValuesFromBundle(savedInstanceState);

            // The bandwidth and connection labels are hidden; updateNetworkInfo still writes their
            // text.
            lblBandidths.Visibility = ViewStates.Gone;
            lblConnections.Visibility = ViewStates.Gone;
            maConnections.Visibility = ViewStates.Gone;
            maBandwidths.Visibility = ViewStates.Gone;


            panicBtn = FindViewById<Button>(Resource.Id.panicButton);
            panicBtn.Click += (sender, e) =>
            {
                // No debounce here; panic_Click and ActiveShooter_Click themselves need a second
                // press within four seconds.
                Emergency_Click();
            };

            checkStatusBtn = FindViewById<Button>(Resource.Id.checkStatusBtn);
            checkStatusBtn.Click += (sender, e) =>
            {
                checkBranchStatus_ButtonCheck();
            };

            travelBtn = FindViewById<Button>(Resource.Id.travelbutton);
            travelBtn.Click += (sender, e) =>
            {
                // Runs travelButton_Click at once, so the 1 to 120 second window of
                // travelButton_ButtonCheck does not apply to this button.
                travelButton_Click();
            };

            exitBtn = FindViewById<Button>(Resource.Id.exitBtn);
            exitBtn.Click += (sender, e) =>
            {
                exitButton_ButtonCheck();
            };

            safeExitBtn = FindViewById<Button>(Resource.Id.safeExitBtn);
            safeExitBtn.Click += (sender, e) =>
            {
                safeExitButton_ButtonCheck();
            };

            closeBtn = FindViewById<Button>(Resource.Id.closeBtn);
            closeBtn.Click += (sender, e) =>
            {
                closeButton_ButtonCheck();
            };

            // Not awaited; OnStart and OnResume run while it is still working.
            PerformLaunchOperations();
        }

        /// <summary>
        /// Runs start-up setup on a pool task behind the overlay, then asks for location permission
        /// if it is missing. The order matters: the location callback and request exist before the
        /// settings request is built, dt is filled before InitializeLocationTable and
        /// initialLoadForm, and the timer is created before initialLoadForm starts it. An exception
        /// abandons the remaining steps and is logged.
        /// </summary>
        public async void PerformLaunchOperations()
        {
            startLoadingOverlay();
            appInitialLaunch = true;
            await Task.Run(() =>
            {
                try
                {
                    // Initialize the Fused Location API
                    mRequestingLocationUpdates = true;
                    mLastUpdateTime = "";
                    mFusedLocationClient = LocationServices.GetFusedLocationProviderClient(this);
                    mSettingsClient = LocationServices.GetSettingsClient(this);

                    CreateLocationCallback();
                    CreateLocationRequest();

                    if (mLocationSettingsRequest == null)
                        BuildLocationSettingsRequest();

                    // If Fine Location permissions have been granted, start location updates
                    if (CheckPermissions())
                    {
                        // Started as its own task so the one-second wait inside
                        // StartLocationUpdates does not hold up the rest of setup.
                        Task.Run(() =>
                        {
                            StartLocationUpdates();
                        });
                    }

                    // Empty when the device is not registered; later service calls send it as it
                    // is.
                    _Key = GetSharedPreferences("Registration", FileCreationMode.Private).GetString("RegistrationKey", "");
                    //  Get shared preferences for date comparison
                    lastDate = GetSharedPreferences("LastDate", FileCreationMode.Private);
                    dateUpdated = lastDate.GetString("LastDate", "");

                    //  Get shared preferences for Panic check
                    panicSharedPref = GetSharedPreferences("panic", FileCreationMode.Private);
                    panicNeeded = panicSharedPref.GetString("panic", "");

                    // Replaced below by the activeShooterNeeded extra, or by empty text when that
                    // extra is absent.
                    activeShooterNeeded = "1";

                    cm = (ConnectivityManager)GetSystemService(ConnectivityService);

                    empClear = Intent.GetStringExtra("empClear") ?? "";
                    empClose = Intent.GetStringExtra("empClose") ?? "";
                    // Defaults to empty rather than "0", so until an institution reply arrives
                    // DisableButtonsByFlags leaves the exit button as laid out when the extra is
                    // missing.
                    mobileCheckOut = Intent.GetStringExtra("mobileCheckOut") ?? "";
                    ViewNetworkDiagnostics = Intent.GetBooleanExtra("ViewNetworkDiagnostics", false);
                    mobileSafeEntry = Intent.GetStringExtra("mobileSafeEntry") ?? "0";
                    alwaysPromptOpenClear = Intent.GetStringExtra("alwaysPromptOpenClear") ?? "0";
                    empOpen = Intent.GetStringExtra("empOpen") ?? "";
                    appOpen = Intent.GetStringExtra("AppOpen") ?? "";

                    activityLogEnabled = Intent.GetBooleanExtra("ActivityLogEnabled", false);

                    InstitutionCode = Intent.GetStringExtra("InstitutionCode");
                    AckEventPromptEnabled = Intent.GetBooleanExtra("AckEventPromptEnabled", false);
                    AckEventPromptText = Intent.GetStringExtra("AckEventPromptText");
                    AckEventAgreeVal = Intent.GetStringExtra("AckEventAgreeVal");
                    AckEventDisagreeVal = Intent.GetStringExtra("AckEventDisagreeVal");

                    // Each entry is one branch as "id;name;latitude;longitude;range;logtype"; an
                    // entry with fewer than six parts throws inside the loop below, which skips
                    // the rest of this setup, initialLoadForm included.
                    string[] stringAll = Intent.GetStringArrayExtra("instInRangeBranches") ?? new string[0];

                    string excluded = Intent.GetStringExtra("empExcluded") ?? "";
                    if (excluded == "Exclude")
                    {
                        empExcluded = true;
                    }

                    activeShooterNeeded = Intent.GetStringExtra("activeShooterNeeded") ?? "";
                    // Set up System.Timers.Timer
                    _timer = new System.Timers.Timer();
                    _timer.Interval = 1000;
                    _timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);

                    //  Location of the cached branch list file
                    path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    filename = System.IO.Path.Combine(path, "myfile.txt");

                    //  Create list for loading in branches.
                    dt.Columns.Add("BranchID");
                    dt.Columns.Add("BranchName");
                    dt.Columns.Add("Latitude");
                    dt.Columns.Add("Longitude");
                    dt.Columns.Add("GPSRange");
                    dt.Columns.Add("BranchLogType");

                    foreach (string val in stringAll)
                    {
                        string[] vals = val.Split(';');
                        dt.Rows.Add(vals[0], vals[1], vals[2], vals[3], vals[4], vals[5]);
                    }

                    // Gives dtResult its columns so row counts read before the first locationsList
                    // are zero instead of failing.
                    InitializeLocationTable();

                    _institutionName = Intent.GetStringExtra("institutionName") ?? "";

                    // Update UI
                    RunOnUiThread(() => {
                        maBandwidths.Text = "";
                        maConnections.Text = "";
                        maSSID.Text = "";
                        institutionNameTextView.Text = "  " + _institutionName;
                    });
                    
                    if (appSetup == "1") {
                        closeBtn.Clickable = false;
                        closeBtn.Background.SetAlpha(100);
                    }

                    updateNetworkInfo();
                    // Subscribed once per activity creation; every connectivity change rebuilds
                    // the network fields and debug text.
                    Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged += (sender, args) => {
                        updateNetworkInfo();
                    };

                    // Needs dt, the timer and the network fields prepared above.
                    initialLoadForm();
                }
                catch (Exception e)
                {
                    helper.LogOutput(_Key, "onCreate error: " + e.ToString());
                    WriteDiagLog("onCreate error: " + e.ToString(), "PerformLaunchOperations", true, true);
                }
            });
            // stopLoadingOverlay keeps the overlay up until a first reading gives a non-zero
            // accuracy.
            appInitialLaunch = false;
            stopLoadingOverlay();

            // Asked only here during start-up; OnResume skips the request while appInitialLaunch
            // is true.
            if (!CheckPermissions()) {
                RequestPermissions();
            }
        }

        /// <summary>
        /// Acts only when the last travel press was 1 to 120 seconds ago and the last press of any
        /// button at least 1 second ago. The stored time starts far in the past, so a press at t=0
        /// gives a gap far above 120 and only arms it, and a second press at t=5 passes. The time
        /// is recorded whether or not the press acted.
        /// </summary>
        public void travelButton_ButtonCheck()
        {
            currentTravel = DateTime.Now;
            double tempLast = (currentTravel - lastTravel).TotalSeconds;
            double tempBut = CheckLastButtonPress();
            if (tempLast >= 1 && tempBut >= 1 && tempLast <= 120)
            {
                WriteDiagLog("", LogVariablesForDiag(travelBtn?.ToString() + " Press"), false, false);
                travelButton_Click();
            }

            lastTravel = DateTime.Now;
        }

        /// <summary>
        /// Picks the branch for the activity log from the in-range rows. Two or more rows, or an
        /// accuracy of 1000 m or worse, open the branch list as request 26; no rows with good
        /// accuracy log and show "Out of Range"; exactly one row opens LogWebActivity for it as
        /// request 25.
        /// </summary>
        public async void travelButton_Click()
        {
            try
            {
                locationsList();
                int numInRange = dtResult.Rows.Count;

                // Accuracy is tested here first, so 0 rows at 1200 m still go to the list with
                // displayFive true, while 0 rows at 40 m take the out-of-range branch.
                if (numInRange > 1 || phoneAccuracy >= 1000)
                {
                    RunOnUiThread(() =>
                    {
                        switchScreens = true;

                        Intent myIntent = new Intent(this, typeof(BranchListActivity));
                        myIntent.PutExtra("institutionName", _institutionName);
                        myIntent.PutExtra("Latitude", sendLat.ToString());
                        myIntent.PutExtra("Longitude", sendLong.ToString());
                        myIntent.PutExtra("Activity", "LogActivity");

                        myIntent.PutExtra("gpsAccuracy", phoneAccuracy);
                        myIntent.PutExtra("bandwidths", _bandwidths);
                        myIntent.PutExtra("connections", _connections);
                        myIntent.PutExtra("ssid", _ssid);

                        if (numInRange == 0 || phoneAccuracy >= 1000)
                        {
                            myIntent.PutExtra("displayFive", true);
                        }
                        else
                        {
                            myIntent.PutExtra("displayFive", false);
                        }

                        StartActivityForResult(myIntent, 26);
                    });
                }
                else if (numInRange == 0)
                {
                    // Sends the rounded coordinates and truncated accuracy that locationsList just
                    // stored.
                    logOutOfRange(checkLat, checkLong, checkAcc);

                    RunOnUiThread(() =>
                    {
                        status = "Out of Range";
                        branchNamed.Text = " ";
                        resultTextView.Text = status;
                        _checkStatusDisplay = true;
                        checkStatusBtn.Background.SetAlpha(100);
                        checkStatusBtn.Clickable = false;
                        grayOutButtons();
                        // Ten timer ticks clear this text; _checkStatusDisplay keeps the buttons
                        // dimmed until then.
                        _countDisplay = 10;
                        _statusDisplayed = true;
                    });
                }
                else
                {
                    // Only one row exists on this path, so the loop just copies it.
                    foreach (DataRow row in dtResult.Rows)
                    {
                        _BranchID = row["BranchID"].ToString();
                        branchName = row["BranchName"].ToString();
                        BranchLogType = row["BranchLogType"].ToString();
                    }

                    Intent myIntent = new Intent(this, typeof(LogWebActivity));
                    myIntent.PutExtra("devicekey", _Key);
                    myIntent.PutExtra("branch", _BranchID);
                    myIntent.PutExtra("BranchLogType", BranchLogType);
                    StartActivityForResult(myIntent, 25);
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Travel error: " + e.ToString());
                WriteDiagLog("Travel error: " + e.ToString(), "travelbutton_Click", true, false);
            }
        }

        /// <summary>
        /// Runs once a second on a timer thread and keeps two separate countdowns. While
        /// _statusDisplayed is set it lowers _countDisplay, dims the buttons again if
        /// _checkStatusDisplay is set, and at zero clears the status text and restores the check
        /// button and, when no "Safe" state or open flow holds, the other buttons. The emergency
        /// countdown restores the panic button and, outside open and close flows, the check button.
        /// View changes are posted with RunOnUiThread because views cannot be touched from this
        /// thread.
        /// </summary>
        public void OnTimedEvent(Object sender, ElapsedEventArgs e)
        {
            try
            {
                if (_statusDisplayed)
                {
                    // Cleared on every counting tick, so a flag set before opening a child screen
                    // does not survive a status display.
                    switchScreens = false;
                    _countDisplay--;
                    helper.LogOutput(_Key, "Timer Count: " + _countDisplay.ToString(), false, true);
                    if (_checkStatusDisplay)
                    {
                        RunOnUiThread(() =>
                        {
                            checkStatusBtn.Background.SetAlpha(100);
                            checkStatusBtn.Clickable = false;
                            grayOutButtons();
                        });

                    }
                    // A countdown started at 10 clears the text on the tenth tick, about ten
                    // seconds later.
                    if (_countDisplay == 0)
                    {
                        System.Console.WriteLine("SET STATUS TEXT - On Time Event _countDisplay: " + _countDisplay.ToString());
                        RunOnUiThread(() =>
                        {
                            resultTextView.Text = " ";
                            helper.LogOutput(_Key, "CLEAR STATUS TEXT");
                            branchNamed.Text = " ";
                            checkStatusBtn.Background.SetAlpha(255);
                            checkStatusBtn.Clickable = true;
                            // An open flow keeps its "Safe" buttons unless safe entry was
                            // confirmed; an open whose code is "3" instead gets its label reset
                            // and the open flag dropped.
                            if ((!launchActivity && !open) || safeEntryConfirmed)
                            {
                                unlaunchSafeExitActivity();
                            }
                            else if (open && branchClearCode == "3")
                            {
                                checkStatusBtn.Text = "Enter Facility";
                                unlaunchSafeExitActivity();
                                open = false;
                            }
                        });
                        // Cleared here on the timer thread, while the posted view changes run
                        // later on the UI thread.
                        _statusDisplayed = false;
                        _checkStatusDisplay = false;
                    }
                }
                //  Panic Starts Here
                if (_panicTimerStarted)
                {
                    // Starts at -1 and reaches zero only after a panic or active-shooter send set
                    // it to 10.
                    _panicCounter--;
                    if (_panicCounter == 0)
                    {
                        System.Console.WriteLine("SET STATUS TEXT - On Time Event _panicCounter: " + _countDisplay.ToString());
                        RunOnUiThread(() =>
                        {
                            resultTextView.Text = " ";
                            branchNamed.Text = " ";
                            panicBtn.Background.SetAlpha(255);
                            panicBtn.Clickable = true;
                            if (!open && close == "")
                            {
                                checkStatusBtn.Background.SetAlpha(255);
                                checkStatusBtn.Text = "Enter Facility";
                                checkStatusBtn.Clickable = true;
                                unlaunchSafeExitActivity();
                            }
                        });
                        _panicTimerStarted = false;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteDiagLog("OnTimedEvent Error: " + ex.ToString(), "OnTimedEvent", true, false);
            }

        }

        /// <summary>
        /// Finishes start-up once dt is filled: system checks, then, when the server is reachable,
        /// a branch-list date check and a report call. If the report's Entry_Type names an
        /// unfinished action, the matching flags are set and the "Safe" state is shown again with
        /// forInFlight true, which starts no ten-second countdown. The timer starts whenever
        /// nothing throws.
        /// </summary>
        private void initialLoadForm()
        {
            helper.LogOutput(_Key, DateTime.Now.ToString() + " initialFormLoad");

            try
            {
                //  Check for branches in the device location.
                performSystemChecks();

                if (canConnectToServer())
                {
                    checkDateWebService();
                    appReport();
                    // Open resume: open and openBtnClick make the next check refresh the status
                    // instead of starting over.
                    if (currInFlightTrans == InFlightTransaction.Open) {
                        open = true;
                        openBtnClick = true;
                        launchSafeExitActivity(true);
                        dlyCoded = false;
                    }else if(currInFlightTrans == InFlightTransaction.SaveExit || currInFlightTrans == InFlightTransaction.SafeEntry) {
                        // Safe exit and safe entry both resume as a running safe entry with
                        // exitSuccess set, so the next status call sends the completion.
                        currentlyRunningSafeEntry = true;
                        exitSuccess = true;
                        empExcluded = false;
                        launchSafeExitActivity(true);
                    }else if(currInFlightTrans == InFlightTransaction.Close) {
                        // Close resume: closeOutRange makes the next status call send the close
                        // completion.
                        closeOutRange = true;
                        closeSuccess = true;
                        launchSafeExitActivity(true);
                        open = false;
                        branchClearState = false;
                    }
                }

                startTimer();
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "InititalLoadForm error: " + e.ToString());
                WriteDiagLog("InititalLoadForm error: " + e.ToString(), "initialLoadForm", true, true);
            }

        }

        public void startTimer()
        {
            helper.LogOutput(_Key, "Start Timer");
            // The null test covers a call made before the start-up task has created the timer.
            _timer?.Start();
        }

        public void stopTimer()
        {
            // Called before child screens start so the countdown does not run while the user is
            // away; resume and initialLoadForm start it again.
            helper.LogOutput(_Key, "Stop Timer");
            _timer.Stop();
        }

        /// <summary>
        /// Runs the action a child screen selected. Each network case shows the overlay, waits for
        /// a pool task and hides it; because the method is async void, callers carry on at once.
        /// "Panic" does nothing, and the portal case stops the timer and opens portalLogin.
        /// </summary>
        public async void activityParser(String activity)
        {
            switch (activity)
            {
                //////////////////////////////////////////////////////////////////////
                case "CheckStatus":
                    startLoadingOverlay();
                    await Task.Run(() =>
                    {
                        webServiceGetBranchStatusCloud();
                    });
                    stopLoadingOverlay();
                    break;

                //////////////////////////////////////////////////////////////////////
                case "Exit":
                    startLoadingOverlay();
                    await Task.Run(() =>
                    {
                        webServiceExit();
                    });
                    stopLoadingOverlay();
                    break;

                //////////////////////////////////////////////////////////////////////
                case "StatusCloud":
                    startLoadingOverlay();
                    await Task.Run(() =>
                    {
                        OpenPrompt();
                    });
                    stopLoadingOverlay();
                    break;
                //////////////////////////////////////////////////////////////////////
                case "SafeExit":
                    startLoadingOverlay();
                    await Task.Run(() =>
                    {
                        webServiceSafeExit();
                    });
                    stopLoadingOverlay();
                    break;
                //////////////////////////////////////////////////////////////////////
                case "Close":
                    startLoadingOverlay();
                    await Task.Run(() =>
                    {
                        webServiceGetBranchStatusCloud();
                        // After the refresh a Clear_Code of "3" opens the clear-code screen for
                        // closing.
                        if (branchClearCode == "3")
                        {
                            launchClearCodeActivityForClose();
                        }
                    });
                    stopLoadingOverlay();
                    break;
                //////////////////////////////////////////////////////////////////////
                case "RALNONOPortal":
                    stopTimer();
                    switchScreens = true;
                    Intent myIntent = new Intent(this, typeof(portalLogin));
                    this.StartActivity(myIntent);
                    break;
                //////////////////////////////////////////////////////////////////////
                //  Emergency/Panic Section
                case "ActiveShooter":
                    // Awaited so the overlay shown by ActiveShooter covers the whole send.
                    await ActiveShooter();
                    break;
                case "Panic":

                    break;
            }
        }

        /// <summary>
        /// Routes results from child screens. The settings check (request 1) can switch location
        /// updates off; OK results are dispatched by the Type extra to a clear-code result, an
        /// active-shooter request, a branch chosen for active shooter, or a branch-list choice.
        /// Other results handle back presses and requests 2, 3 and 5, and a cancelled open clear
        /// code restores the open state. Most branches set status text and start the ten-tick
        /// countdown.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            try
            {
                string Type = "";
                if (data != null)
                {
                    helper.LogOutput(_Key, "OnActivityResult RequestCode: " + requestCode.ToString() + "  ResultCode: " + resultCode.ToString() + "  Data: " + data.ToString());
                    // Type stays empty when the child sent no data or no Type extra, which sends
                    // OK results to the branch-list path.
                    Type = data.GetStringExtra("Type") ?? "";
                }

                if (requestCode == RequestCheckSettings)
                {
                    // This is the request code for the location settings check.
                    if (resultCode == Result.Ok)
                    {
                        Log.Info(Tag, "User agreed to make required location settings changes.");
                    }
                    else
                    {
                        Log.Info(Tag, "User chose not to make required location settings changes.");
                        // When the user declines, updates are marked as not requested, so
                        // StopLocationUpdates becomes a no-op.
                        mRequestingLocationUpdates = false;
                    }
                }
                else if (requestCode == 2001)
                {
                    DI.Entries.Clear();
                }
                else if (resultCode == Result.Ok)
                {
                    // Clear-code result: show its status for the branch and end any open flow; a
                    // result with an empty BranchID is ignored.
                    if (Type == "ClearCode")
                    {
                        _BranchID = data.GetStringExtra("BranchID") ?? "";
                        if (_BranchID != "")
                        {
                            branchName = data.GetStringExtra("BranchName") ?? "";
                            branchNamed.Text = "  " + branchName;

                            string stat = data.GetStringExtra("Status") ?? "";
                            status = stat;

                            close = data.GetStringExtra("close") ?? "";

                            // A finished close enters the "Safe" state for it without the
                            // in-flight flag.
                            if (close == "close")
                            {
                                closeOutRange = true;
                                closeSuccess = true;
                                launchSafeExitActivity(false);
                            }

                            resultTextView.Text = stat;
                            branchNamed.Text = "  " + branchName;

                            _countDisplay = 10;
                            _statusDisplayed = true;
                            System.Console.WriteLine("OnActivityResult: StatusDisplayed 1068");
                            // An open that received its clear code is over: restore the buttons
                            // and offer Active Shooter again.
                            if (open)
                            {
                                switchScreens = true;
                                unlaunchSafeExitActivity();
                                launchActivity = false;
                                openReturn = false;
                                open = false;
                                makeActiveShooterAvailable();
                            }

                            open = false;
                            branchClearState = false;
                            _checkStatusDisplay = true;
                            checkStatusBtn.Background.SetAlpha(100);
                            checkStatusBtn.Clickable = false;
                            grayOutButtons();
                            if (close == "")
                            {
                                _checkStatusDisplay = true;
                                checkStatusBtn.Background.SetAlpha(100);
                                checkStatusBtn.Clickable = false;
                                grayOutButtons();
                            }

                            // dlyCoded is set for every clear-code result; when the result carries
                            // dlyCode "dlyCode", as the clear-status request sends, the buttons
                            // are restored too.
                            string dlyCode = data.GetStringExtra("dlyCode") ?? "";
                            dlyCoded = true;
                            if (dlyCode == "dlyCode")
                            {
                                unlaunchSafeExitActivity();
                                launchActivity = false;
                            }
                        }
                    }
                    else if (Type == "ActiveShooter")
                    {
                        activityParser("ActiveShooter");
                    }
                    else if (Type == "ActiveShooterBranchSelected")
                    {
                        // A branch chosen for active shooter goes to the confirmation dialog
                        // before the clear-code screen.
                        _BranchID = data.GetStringExtra("BranchID") ?? "";
                        branchName = data.GetStringExtra("BranchName") ?? "";
                        launchClearCodeActivityForActiveShooter();
                    }
                    else
                    {
                        // Branch-list result. A closeRange of "close" means the close must be
                        // confirmed with a code, so the clear-code screen opens as request 6; that
                        // path reads the branch id under "branchID", the other path under
                        // "BranchID".
                        string clsCode = data.GetStringExtra("close") ?? "";
                        string isInRange = data.GetStringExtra("closeRange") ?? "";
                        branchName = data.GetStringExtra("BranchName") ?? "";
                        _BranchID = data.GetStringExtra("branchID") ?? "";

                        if (isInRange == "close")
                        {
                            System.Console.WriteLine("OnActivityResult Open ClearCode Entry 1125");
                            stopTimer();
                            switchScreens = true;
                            Intent myIntent = new Intent(this, typeof(clearCode));
                            myIntent.PutExtra("key", _Key);
                            myIntent.PutExtra("BranchName", branchName);
                            myIntent.PutExtra("branchID", _BranchID);
                            myIntent.PutExtra("close", clsCode);
                            myIntent.PutExtra("Latitude", sendLat.ToString());
                            myIntent.PutExtra("Longitude", sendLong.ToString());
                            myIntent.PutExtra("gpsAccuracy", phoneAccuracy);
                            myIntent.PutExtra("bandwidths", _bandwidths);
                            myIntent.PutExtra("connections", _connections);
                            myIntent.PutExtra("ssid", _ssid);
                            StartActivityForResult(myIntent, 6);
                        }
                        else
                        {
                            _BranchID = data.GetStringExtra("BranchID") ?? "";
                            if (_BranchID != "")
                            {
                                // An empty Status means the user only picked a branch, so the
                                // chosen Activity runs for it; a filled Status is a finished
                                // result and is shown.
                                activity = data.GetStringExtra("Activity") ?? "";
                                branchName = data.GetStringExtra("BranchName") ?? "";
                                string safeExit = data.GetStringExtra("SafeExit") ?? "";

                                branchNamed.Text = "  " + branchName;

                                string stat = data.GetStringExtra("Status") ?? "";

                                // Reload institution name from the selection result.
                                string regString = data.GetStringExtra("institutionName") ?? "";
                                if (regString != "")
                                {
                                    institutionNameTextView.Text = "  " + regString;
                                }

                                //  Status empty on selection go to branch selected.
                                //  Status filled go to status return.
                                if (stat == "")
                                {
                                    // Marks the check that follows as part of a safe exit.
                                    if (safeExit == "True")
                                    {
                                        safeExitClicked = true;
                                    }

                                    activityParser(activity);
                                }
                                else
                                {
                                    resultTextView.Text = stat;
                                    branchNamed.Text = "  " + branchName;

                                    _countDisplay = 10;
                                    _statusDisplayed = true;
                                    System.Console.WriteLine("OnActivityResult: StatusDisplayed 1171");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-OK results: a BackPressed extra resets the flags of the action that was
                    // left; otherwise requests 3, 2 and 5 are handled below.
                    bool back = false;

                    if (data != null)
                    {
                        if (data.Extras != null)
                        {

                            if (data.Extras.ContainsKey("Activity"))
                            {
                                activity = data.GetStringExtra("Activity");
                            }

                            if (data.Extras.ContainsKey("BackPressed"))
                            {
                                back = data.GetBooleanExtra("BackPressed", false);
                            }
                        }
                    }

                    if (back)
                    {

                        // Backing out of the branch list clears switchScreens so the next resume
                        // runs its checks; a safe exit also drops its started flags.
                        if (activity == "StatusCloud")
                        {
                            helper.LogOutput(_Key, "StatuCloud Back Okay!");
                            switchScreens = false;
                        }
                        else if (activity == "SafeExit")
                        {
                            helper.LogOutput(_Key, "SafeExit Back Okay!");
                            safeExitClicked = false;
                            _safeExitSuccessful = false;
                            switchScreens = false;
                        }
                        else if (activity == "Close")
                        {
                            helper.LogOutput(_Key, "Close Back Okay!");
                            switchScreens = false;
                        }

                    }
                    else
                    {
                        // Request 3 carries an Activity to run, handled like an OK branch-list
                        // choice.
                        if (requestCode == 3)
                        {

                            activity = data.GetStringExtra("Activity") ?? "";
                            branchName = data.GetStringExtra("BranchName") ?? "";
                            branchNamed.Text = "  " + branchName;

                            string regString = data.GetStringExtra("institutionName") ?? "";
                            if (regString != "")
                            {
                                institutionNameTextView.Text = "  " + regString;
                            }

                            activityParser(activity);
                        }
                        else if (requestCode == 2)
                        {
                            // Same mapping as closeActivity: "0" Already Closed, "2" Not Clear,
                            // anything else Cannot Close.
                            string closeStatusCode = data.GetStringExtra("closeBranchCode") ?? "";
                            if (closeStatusCode == "0")
                            {
                                status = "Already Closed";
                            }
                            else if (closeStatusCode == "2")
                            {
                                status = "Not Clear";
                            }
                            else
                            {
                                status = "Cannot Close";
                            }
                            branchName = data.GetStringExtra("BranchName") ?? "";
                            branchNamed.Text = "  " + branchName;
                            resultTextView.Text = status;

                            _checkStatusDisplay = true;
                            checkStatusBtn.Background.SetAlpha(100);
                            checkStatusBtn.Clickable = false;
                            grayOutButtons();

                            _countDisplay = 10;
                            _statusDisplayed = true;
                            System.Console.WriteLine("OnActivityResult: StatusDisplayed 1260");
                        }
                        else if (requestCode == 5)
                        {
                            // Request 5 is the clear-code screen for closing; leaving it without
                            // OK ends the close.
                            close = "";
                        }
                    }

                    // Reset Open Clear Flag
                    if (resultCode == Result.Canceled && Type == "ClearCodeCancelOpen")
                    {
                        // Cancelling the open clear code returns to the "Safe" open state, and
                        // setupEmergencyButton will offer Panic once.
                        isOpenClearCodeCancel = true;
                        openBtnClick = true;
                        open = true;
                        checkStatusBtn.Text = "Safe";
                        dlyCoded = false;
                        makePanicAvailable();
                    }
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "OnActivityResult Error: " + e.ToString());
                WriteDiagLog("OnActivityResult error: " + e.ToString(), "OnActivityResult", true, false);
            }
        }



        /// <summary>
        /// Returns the seconds since the previous call from any button and records this call, so
        /// all buttons share one gap. Pressing close and then exit one second later returns 1.0,
        /// and the exit press fails its two-second test. The first call returns a very large value
        /// because the last press starts at DateTime's default.
        /// </summary>
        public double CheckLastButtonPress()
        {

            CurrentGlobalPress = DateTime.Now;            
            LastGlobalButtonPress = (CurrentGlobalPress - LastGlobalPress).TotalSeconds;

            LastGlobalPress = DateTime.Now;
            Console.WriteLine(LastGlobalButtonPress.ToString());
            return LastGlobalButtonPress;
        }

        /// <summary>
        /// Checks out in two steps on a pool thread. App_Exit_1_2 is tried up to three times,
        /// sleeping two seconds after each of the first two failures, and a reply goes to
        /// xmlParserExit, which sets exitSuccess on SUCCESS. Only then is
        /// App_Complete_Safe_Exit_Cloud_1_4 sent the same way, and its reply sets status and
        /// branchClearCode. The outcome is shown with the ten-tick countdown.
        /// </summary>
        public void webServiceExit()
        {
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        updateNetworkInfo();

                        // Coordinates pass through their string form into decimal; phoneAccuracy
                        // is already a whole number, so its text such as "12" parses as an int.
                        helper.LogOutput(_Key, "Exit: " + _Key + "," + _BranchID + "," +
                            Decimal.Parse(sendLong.ToString()) + "," + Decimal.Parse(sendLat.ToString()) + "," + Int32.Parse(phoneAccuracy.ToString()) + "," + _ssid + "," + _connections + "," + _bandwidths);
                        
                        val = webServ.App_Exit_1_2(
                            _Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);
                    }
                    catch
                    {
                        val = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }

                    }
                    // A non-empty reply ends the loop with whatever the parser set; each empty
                    // reply marks the exit as failed.
                    if (val != "")
                    {
                        xmlParserExit(val);
                        helper.LogOutput(_Key, "webService Exit, App_Exit_1_1: " + val.ToString());
                        break;
                    }
                    else
                    {
                        exitSuccess = false;
                    }

                }
                // The completion is sent only after the exit insert reported SUCCESS.
                if (exitSuccess)
                {
                    string completeVal = "";
                    for (int j = 0; j < 3; j++)
                    {
                        try
                        {
                            updateNetworkInfo();

                            helper.LogOutput(_Key, "Complete Exit: " + _Key + "," + _BranchID + "," +
                                Decimal.Parse(sendLong.ToString()) + "," + Decimal.Parse(sendLat.ToString()) + "," + Int32.Parse(phoneAccuracy.ToString()) + "," + _ssid + "," + _connections + "," + _bandwidths);

                            // Sent with true here, while the completion in
                            // webServiceGetBranchStatusCloud passes false.
                            completeVal = webServ.App_Complete_Safe_Exit_Cloud_1_4(
                                _Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), true, Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths); 
                        }
                        catch
                        {
                            completeVal = "";
                            if (j < 2)
                            {
                                System.Threading.Thread.Sleep(2000);
                            }
                        }
                        if (completeVal != "")
                        {
                            xmlParserCompleteSafeExitCloud(completeVal);
                            helper.LogOutput(_Key, "webService Exit, App_Complete_Safe_Exit_Cloud_1_3: " + completeVal.ToString());
                            break;
                        }
                    }
                }

                RunOnUiThread(() =>
                    {
                        if (exitSuccess)
                        {
                            // Clear codes "3" and "0" after a successful exit show "Checked Out";
                            // other codes show the parsed status.
                            if (branchClearCode == "3" || branchClearCode == "0")
                            {
                                resultTextView.Text = "Checked Out";
                            }
                            else
                            {
                                resultTextView.Text = status;
                            }
                        }
                        else
                        {
                            resultTextView.Text = status;
                        }
                        
                        branchNamed.Text = "  " + branchName;

                        _checkStatusDisplay = true;
                        checkStatusBtn.Background.SetAlpha(100);
                        checkStatusBtn.Clickable = false;
                        grayOutButtons();

                        _countDisplay = 10;
                        _statusDisplayed = true;
                    System.Console.WriteLine("webServiceExit: StatusDisplayed 1401");
                });

            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "webServiceExit error: " + e.ToString());
                WriteDiagLog("webServiceExit error: " + e.ToString(), "webServiceExit", true, false);
            }
        }
        /// <summary>
        /// Sends App_Safe_Exit_1_2 for _BranchID with up to three tries and two-second pauses. A
        /// reply goes to xmlParserSafeExit, which enters the "Safe" state on SUCCESS; three empty
        /// tries log the failure and show the connection alert.
        /// </summary>
        public void webServiceSafeExit()
        {
            try
            {

                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        updateNetworkInfo();
                        helper.LogOutput(_Key, "App_Safe_Exit_1_2: " + _Key + ", " + _BranchID + ", " + sendLong.ToString() + ", " + sendLat.ToString() + ", " +  phoneAccuracy.ToString() + ", " + _ssid + ", " + _connections + ", " + _bandwidths);
                        val = webServ.App_Safe_Exit_1_2(
                            _Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);


                    }
                    catch
                    {
                        val = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        xmlParserSafeExit(val);  // App_Safe_Exit_1_1
                        helper.LogOutput(_Key, "webServiceSafeExit, App_Safe_Exit_1_1: " + val.ToString());
                        break;
                    }
                    else if(i == 2)
                    {
                        // Only after the third empty try is the failure logged and the alert
                        // shown.
                        WriteDiagLog("webServiceSafeExit, Failed to Connect to Server at " + DateTime.Now.ToString(), "webServiceSafeExit", false, false);
                        cannotConnectCheck();
                    }
                }

            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "webServiceSafeExit error: " + e.ToString());
                WriteDiagLog("webServiceSafeExit error: " + e.ToString(), "webServiceSafeExit", true, false);
            }
        }

        /// <summary>
        /// Reads a completion reply: Status into status with NO_COMM shown as "No Response", a
        /// non-zero Last_Exit_Failed while out of range as "Last Exit Failed", Branch_Name, and a
        /// Clear_Code of "1" setting open. ReadString leaves the reader past the element, so
        /// matched elements do not call Read again; only other nodes advance with Read, and its
        /// false result ends the loop.
        /// </summary>
        private void xmlParserCompleteSafeExit(string val)
        {
            if (val != "")
            {
                try
                {
                    // Encoding.ASCII turns any non-ASCII character of the reply into '?' before
                    // parsing.
                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));

                    using (reader)
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "Status")
                                {
                                    status = reader.ReadString();
                                    if (status == "NO_COMM")
                                    {
                                        status = "No Response";
                                    }
                                }
                                else if (reader.Name == "Last_Exit_Failed")
                                {
                                    string lastExitFailed = reader.ReadString();
                                    if (lastExitFailed != "0" && !inRange)
                                    {
                                        status = "Last Exit Failed";
                                    }
                                }
                                else if (reader.Name == "Branch_Name")
                                {
                                    branchName = reader.ReadString();
                                }
                                else if (reader.Name == "Clear_Code")
                                {
                                    if (reader.ReadString() == "1")
                                    {
                                        open = true;
                                    }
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
                    helper.LogOutput(_Key, "Error reading xml Complete Safe Exit");
                    WriteDiagLog("Error reading xml Complete Safe Exit", "xmlParserCompleteSafeExit", true, false);
                }
            }
        }

        /// <summary>
        /// Acts only when both the last safe-exit press and the last press of any button are at
        /// least two seconds old; the time is stored even for ignored presses, so tapping once a
        /// second never gets through.
        /// </summary>
        public void safeExitButton_ButtonCheck()
        {
            currentSE = DateTime.Now;
            if ((currentSE - lastSE).TotalSeconds >= 2 && CheckLastButtonPress() >= 2)
            {
                WriteDiagLog("", LogVariablesForDiag("Safe Exit Press"), false, false);
                safeExitButton_Click();
            }

            lastSE = DateTime.Now;
        }

        /// <summary>
        /// Checks GPS and server reach on a pool task, then runs safeExitActivity, first asking "Do
        /// you want to Leave?" when PromptAfterLunch(Leave) is true, which is at or before noon.
        /// The overlay is hidden when the task ends, before the dialog is answered; YES starts
        /// safeExitActivity on another task and NO does nothing.
        /// </summary>
        public async void safeExitButton_Click()
        {
            try
            {
                helper.LogOutput(_Key, "Safe Exit Clicked");
                startLoadingOverlay();

                await Task.Run(() =>
                {
                    if (checkGPSEnabled())
                    {
                        //  get gps network
                        string networkDebugText = NetworkDebugText;

                        if (canConnectToServer())
                        {
                            if (PromptAfterLunch(PromptType.Leave))
                            {
                                RunOnUiThread(() => {
                                    AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                                    alert.SetTitle("Confirm Leave");
                                    alert.SetMessage("Do you want to Leave?");
                                    alert.SetCancelable(false);
                                    alert.SetPositiveButton("YES", delegate (object sender, DialogClickEventArgs e)
                                    {
                                        Task.Run(() => {
                                            safeExitActivity();
                                        });
                                    });
                                    alert.SetNegativeButton("NO", delegate (object sender, DialogClickEventArgs e)
                                    {
                                        
                                    });
                                    alert.Show();
                                });
                            }
                            else
                            {
                                safeExitActivity();
                            }

                        }
                        else
                        {
                            cannotConnectCheck();
                            WriteDiagLog(networkDebugText, "safeExitButton_Click", false, false);
                        }
                    }
                    else
                    {
                        displayGPSMessage();
                    }
                });
                stopLoadingOverlay();

                helper.LogOutput(_Key, "End Safe Exit Clicked");
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "safeExitButton_Click error: " + e.ToString());
                WriteDiagLog("safeExitButton_Click error: " + e.ToString(), "safeExitButton_Click", true, false);
            }
        }

        /// <summary>
        /// Starts safe exit from the in-range rows. _safeExitSuccessful is set first so the later
        /// status call knows to complete the exit. No rows or several open the branch list with
        /// Activity "SafeExit" as request 2, with displayFive true for none; exactly one sends
        /// App_Safe_Exit at once; an excluded employee only sees "Emp Not Authorized".
        /// </summary>
        private void safeExitActivity()
        {
            try
            {
                locationsList();

                _safeExitSuccessful = true;

                int numInRange;

                numInRange = dtResult.Rows.Count;
                if (!empExcluded)
                {


                    if (numInRange > 1 || numInRange == 0)
                    {
                        RunOnUiThread(() =>
                        {
                            stopTimer();
                            switchScreens = true;

                            Intent myIntent = new Intent(this, typeof(BranchListActivity));

                            myIntent.PutExtra("institutionName", _institutionName);
                            myIntent.PutExtra("Latitude", sendLat.ToString());
                            myIntent.PutExtra("Longitude", sendLong.ToString());
                            myIntent.PutExtra("Activity", "SafeExit");
                            myIntent.PutExtra("SafeExit", "True");
                            if (numInRange == 0)
                            {
                                myIntent.PutExtra("displayFive", true);
                            }
                            else
                            {
                                myIntent.PutExtra("displayFive", false);
                            }
                            StartActivityForResult(myIntent, 2);
                        });
                    }
                    else
                    {
                        foreach (DataRow row in dtResult.Rows)
                        {
                            _BranchID = row["BranchID"].ToString();
                            branchName = row["BranchName"].ToString();
                        }

                        safeExitClicked = true;

                        webServiceSafeExit();
                    }
                }
                else
                {

                    RunOnUiThread(() =>
                    {
                        resultTextView.Text = "Emp Not Authorized";
                        //  Timer just sets buttons back to clickable

                        _checkStatusDisplay = true;
                        checkStatusBtn.Background.SetAlpha(100);
                        checkStatusBtn.Clickable = false;
                        grayOutButtons();

                        _countDisplay = 10;
                        _statusDisplayed = true;
                        System.Console.WriteLine("safeExitActivity: StatusDisplayed 1733");
                    });
                }

            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "safeExitActivity error: " + e.ToString());
                WriteDiagLog("safeExitActivity error: " + e.ToString(), "safeExitActivity", true, false);
            }
        }

        /// <summary>
        /// Reads the safe-exit reply. SQLInsert SUCCESS sets exitSuccess and clears empExcluded,
        /// and after the loop the "Safe" state is entered. Any other value closes the reader, which
        /// ends the loop, and shows either "EMP Not Authorized" with empExcluded set or the
        /// errorReturnReader popup.
        /// </summary>
        private void xmlParserSafeExit(string val)
        {
            try
            {
                bool returnValBool = false;

                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));


                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "SQLInsert")
                            {
                                string returnVal = reader.ReadString();
                                if (returnVal != "SUCCESS")
                                {
                                    // After Close, Read returns false, so the next pass through
                                    // the loop stops it.
                                    reader.Close();
                                    RunOnUiThread(() =>
                                    {

                                        if (returnVal == "EMP_EXCL" || returnVal == "NO_EMP")
                                        {
                                            status = "EMP Not Authorized";
                                            resultTextView.Text = status;
                                            _checkStatusDisplay = true;
                                            checkStatusBtn.Background.SetAlpha(100);
                                            checkStatusBtn.Clickable = false;
                                            grayOutButtons();

                                            _countDisplay = 10;
                                            _statusDisplayed = true;
                                            System.Console.WriteLine("xmlParserSafeExit: StatusDisplayed 1785");
                                            empExcluded = true;
                                        }
                                        else
                                        {
                                            errorReturnReader(returnVal);
                                        }
                                    });
                                }
                                else
                                {
                                    returnValBool = true;
                                    exitSuccess = true;
                                    empExcluded = false;
                                }
                            }
                            else if (reader.Name == "AlarmDelay")
                            {
                                reading = reader.Read();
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
                if (returnValBool)
                {
                    launchSafeExitActivity(false);
                }

            }
            catch
            {
                helper.LogOutput(_Key, "Error reading xml Safe Exit");
                WriteDiagLog("Error reading xml Safe Exit", "xmlParserSafeExit", true, false);
            }
        }
        /// <summary>
        /// Maps an action name to its click handler; unknown names and the portal case do nothing.
        /// </summary>
        private void validationActivityParser(String activity)
        {
            switch (activity)
            {
                //////////////////////////////////////////////////////////////////////
                case "CheckStatus":
                    checkBranchStatus_Click();
                    break;

                //////////////////////////////////////////////////////////////////////
                case "Exit":
                    exitButton_Click();
                    break;

                //////////////////////////////////////////////////////////////////////
                case "SafeExit":
                    safeExitButton_Click();
                    break;
                //////////////////////////////////////////////////////////////////////
                case "Close":
                    closeButton_Click();
                    break;
                //////////////////////////////////////////////////////////////////////
                case "RALNONOPortal":
                    break;

            }
        }


        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);
            System.Console.WriteLine("On Window Focus Changed " + hasFocus + " !!!!!!****!*!*!*!*!*!!!!*!!!*!*!*!*!*!*!*!*!*!*!*!*!");
        }

        //  Resets the screen flags for proper workflow.
        //
        protected override void OnResume()
        {
            base.OnResume();
            // Not awaited; OnResume returns while the resume work runs.
            PerformResumeBackgroundTaskAsync();
        }

        /// <summary>
        /// Restarts location updates, or asks for permission outside start-up, then, unless the
        /// pause lasted one second or less, runs the resume work on a pool task behind the overlay.
        /// That work restarts the timer and refreshes network data, and when the server is
        /// reachable applies button flags, starts a fresh DiagInfo and uploads stored errors,
        /// uploads device info and, after an earlier pause, reloads institution settings. Date and
        /// system checks follow only when no child screen was just closed, and switchScreens is
        /// then cleared.
        /// </summary>
        public async Task PerformResumeBackgroundTaskAsync()
        {
            try
            {
                System.Console.WriteLine("PerformResumeBackgroundTaskAsync: " + mRequestingLocationUpdates + ", " + appInitialLaunch);

                if (CheckPermissions())
                {
                    // Runs on the UI thread here; StartLocationUpdates may sleep one second while
                    // it builds a missing settings request.
                    StartLocationUpdates();

                } else if (!CheckPermissions() && !appInitialLaunch) {
                    RequestPermissions();
                }
                

                timeResumed = DateTime.Now;

                TimeSpan difference = timeResumed - timePaused;
                // Example: a child result arriving 0.6 seconds after OnPause gives 0.6, so the
                // block below is skipped unless start-up is still running.
                double numSecond = difference.TotalSeconds;

                System.Console.WriteLine("Resume, Seconds since pause: " + numSecond);
                
                // Do not run function OnResume if result from startactivityforresult
                if (numSecond > 1 || appInitialLaunch)
                {
                    startLoadingOverlay();

                    await Task.Run(() =>
                    {
                        startTimer();

                        updateNetworkInfo();

                        WriteDiagLog("", "OnResume", false, true);

                        if (canConnectToServer())
                        {
                            DisableButtonsByFlags();

                            DI = new DiagInfo(webServ, _Key, ViewNetworkDiagnostics);
                            DI.InitDiagEntries();
                            DI.UploadDiagErrors();

                            UploadDeviceInfo();

                            //  Only continue to performSystemChecks once the activity has been paused before
                            if (_onCreate)
                            {
                                // False when there is no network or three tries get no reply; the
                                // checks below are then skipped.
                                var instValid = webServiceGetInstitution();
                                if (instValid)
                                {                  
                                    if (!switchScreens)
                                    {
                                        // During start-up initialLoadForm already runs the date
                                        // check.
                                        if(!appInitialLaunch) {
                                            checkDateWebService();
                                        }
                                        performSystemChecks();
                                    }
                                    switchScreens = false;
                                }
                            }                            
                        }
                        else
                        {
                            cannotConnectCheck();
                        }
                    });
                    appInitialLaunch = false;
                    stopLoadingOverlay();
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "OnResume error: " + e.ToString());
                WriteDiagLog("OnResume error: " + e.ToString(), "OnResume", true, true);
            }
        }

        /// <summary>
        /// Clears the status text and countdown flags, then either stops the timer and location
        /// updates when the app is leaving, or keeps them and records the time when a child screen
        /// is opening. Both paths set _onCreate so the next full resume reloads institution
        /// settings.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            timePaused = DateTime.Now;

            System.Console.WriteLine("SET STATUS TEXT - OnPause");
            RunOnUiThread(() =>
            {
                resultTextView.Text = " ";
                branchNamed.Text = " ";
                checkStatusBtn.Background.SetAlpha(255);
                checkStatusBtn.Clickable = true;
                // An open flow or "Safe" state keeps its dimmed buttons across the pause.
                if (!launchActivity && !open)
                {
                    unlaunchSafeExitActivity();
                }
            });
            _statusDisplayed = false;
            _checkStatusDisplay = false;
            _countDisplay = 0;

            if (!switchScreens)
            {
                try
                {
                    if (_countDisplay != 0)
                    {
                        backGround = DateTime.Now;
                    }

                    _onCreate = true;
                    _timer.Stop();
                    StopLocationUpdates();
                }
                catch (Exception ex)
                {
                    helper.LogOutput(_Key, ex.ToString());
                }
            }
            else
            {
                _onCreate = true;
                backGround = DateTime.Now;
            }
        }

        /// <summary>
        /// Loads institution settings only when the ConnectivityManager reports a connected
        /// network, otherwise it shows the no-internet popup. App_Get_Institution_1_7 is tried
        /// three times with two-second pauses; a reply is parsed and gives true, and three empty
        /// tries log, show the connection alert and give false.
        /// </summary>
        private bool webServiceGetInstitution()
        {
            NetworkInfo networkInfo = cm.ActiveNetworkInfo;
            bool retVal = false;
            if (networkInfo != null && networkInfo.IsConnected == true)
            {
                try
                {
                    string val = "";
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            helper.LogOutput(_Key, _Key);
                            val = webServ.App_Get_Institution_1_7(_Key);
                        }
                        catch
                        {
                            val = "";
                            if (i < 2)
                            {
                                System.Threading.Thread.Sleep(2000);
                            }
                        }
                        if (val != "")
                        {
                            xmlParserGetInstitution(val);
                            helper.LogOutput(_Key, "webServiceGetInstitution, App_Get_Institution_1_6: " + val.ToString());
                            retVal = true;
                            break;
                        }
                        else if(i == 2)
                        {
                            WriteDiagLog("webServiceGetInstitution, Failed to Connect to Server at " + DateTime.Now.ToString(), "webServiceGetInstitution", false, true);
                            cannotConnectCheck();
                            return retVal;
                        }
                    }
                }
                catch
                {
                    helper.LogOutput(_Key, "GetInstitution Error");
                }
            }
            else
            {
                displayPopUps();
            }
            return retVal;
        }

        //  Load Institution Name, Institution Code and EmpOpen/EmpClose
        private void xmlParserGetInstitution(string val)
        {
            // Each recognised element replaces its field; absent elements leave the earlier value,
            // which for many flags came from Intent extras. An empty Institution_Name closes the
            // reader and ignores the rest of the reply. Flags read with Convert.ToInt16 throw on
            // non-numeric text, which is logged and ends the parse at that element.
            try
            {
                string institutionCode = "";
                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));

                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "InstitutionCode")
                            {
                                institutionCode = reader.ReadString();
                            }
                            else if (reader.Name == "Institution_Name")
                            {
                                _institutionName = reader.ReadString();
                                if (_institutionName == "")
                                {
                                    reader.Close();
                                }
                                else
                                {
                                    RunOnUiThread(() =>
                                    {
                                        institutionNameTextView.Text = _institutionName;
                                    });
                                }
                            }
                            else if (reader.Name == "Validate")
                            {
                                // Steps into the element without reading it; the text node that
                                // follows is passed over by the else branch.
                                reader.Read();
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
                                empExcluded = false;
                            }
                            else if (reader.Name == "Panic_Func")
                            {
                                // Stored in the "panic" preferences so PerformLaunchOperations has
                                // it on the next start before any reply.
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
                            else if (reader.Name.Equals("OpenPrompt"))
                            {
                                // ReadElementContentAsString also consumes the end tag.
                                alwaysPromptOpenClear = reader.ReadElementContentAsString();
                            }
                            else if (reader.Name.Equals("Execute_Background_Code"))
                            {
                                // Parsed with the current culture.
                                backgroundDelay = Convert.ToDouble(reader.ReadString());
                            }                            
                            else if (reader.Name.Equals("View_Network_Diagnostics"))
                            {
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
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Get Institution " + e.ToString());
                WriteDiagLog("Error reading xml Get Institution " + e.ToString(), "xmlParserGetInstitution", true, true);
            }
        }

        /// <summary>
        /// Applies the button flags and emergency button, then checks the GPS provider. With GPS on
        /// and no branch in range, an accuracy of 300 m or worse, or 0 for no reading, leads to a
        /// hint to turn on network location when that provider is off. The result is true whenever
        /// GPS is on and nothing throws, and false when GPS is off or an error occurs.
        /// </summary>
        public bool performSystemChecks()
        {
            bool saneSystemTest = false;
            try
            {
                DisableButtonsByFlags();

                setupEmergencyButton();

                //  Check if GPS is Enabled, then check branch location count.
                //  With no branches in range and poor accuracy, suggest enabling network location.
                if (checkGPSEnabled())
                {
                    if (numBranchesInRange() == 0)
                    {
                        // Example: no branch in range at 450 m, or with no reading, and network
                        // location off shows the hint; at 80 m nothing is shown.
                        if (phoneAccuracy >= 300 || phoneAccuracy == 0)
                        {
                            if (!checkNetworkEnabled())
                            {
                                 displayNetworkMessage();
                            }
                            saneSystemTest = true;

                        }
                        else
                        {
                            saneSystemTest = true;
                        }
                    }
                    else
                    {
                        saneSystemTest = true;
                    }
                }
                else
                {
                    //  GPS Disabled, check GPS
                    displayGPSMessage();
                    saneSystemTest = false;
                }
            }
            catch (Exception e)
            {
                saneSystemTest = false;

                helper.LogOutput(_Key, "performSystemChecks error: " + e.ToString());
                WriteDiagLog("performSystemChecks error: " + e.ToString(), "performSystemChecks", true, true);
            }

            return saneSystemTest;
        }


        /// <summary>
        /// Only the GPS provider counts; a failure to query it is logged and treated as disabled.
        /// </summary>
        public bool checkGPSEnabled()
        {
            try
            {
                LocationManager lManager = (LocationManager)GetSystemService(LocationService);

                if (lManager.IsProviderEnabled(LocationManager.GpsProvider))
                {
                    return true;
                }
                else
                {

                    return false;
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "checkGPSEnabled error: " + e.ToString());
                WriteDiagLog("checkGPSEnabled error: " + e.ToString(), "checkGPSEnabled", true, true);
                return false;
            }
        }
        public void displayGPSMessage()
        {
            try
            {
                // displayCustomAlert posts to the UI thread, so this can be called from pool
                // tasks.
                displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "displayGPSMessage error: " + e.ToString());
                WriteDiagLog("displayGPSMessage error: " + e.ToString(), "displayGPSMessage", true, true);
            }


        }

        /// <summary>
        /// Reports whether the network location provider is on; failures count as off.
        /// </summary>
        public bool checkNetworkEnabled()
        {
            try
            {
                LocationManager lManager = (LocationManager)GetSystemService(LocationService);
                if (lManager.IsProviderEnabled(LocationManager.NetworkProvider))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "checkNetworkEnabled error: " + e.ToString());
                WriteDiagLog("checkNetworkEnabled error: " + e.ToString(), "checkNetworkEnabled", true, true);
                return false;
            }
        }

        public void displayNetworkMessage()
        {
            try
            {
                displayCustomAlert("Location Services", "GPS accuracy can be improved by changing the GPS Settings to use WIFI and Cellular Data! Please go to your device settings and allow GPS to use WiFi and Cellular Data for more accurate GPS calculations.");
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "displayNetworkMessage error: " + e.ToString());
                WriteDiagLog("displayNetworkMessage error: " + e.ToString(), "displayNetworkMessage", true, true);
            }

        }

        /// <summary>
        /// Tests whether the Wi-Fi radio is switched on, not whether it is connected; failures
        /// count as off.
        /// </summary>
        public bool wifiEnabled()
        {
            bool retVal = false;
            try
            {
                var manager = (WifiManager)GetSystemService(WifiService);
                if (manager.IsWifiEnabled)
                {
                    //Wifi is On
                    retVal = true;
                }
                else
                {
                    //Wifi is Off
                    retVal = false;
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "wifiEnabled error: " + e.ToString());
                WriteDiagLog("wifiEnabled error: " + e.ToString(), "wifiEnabled", true, true);
                retVal = false;
            }
            return retVal;
        }

        public void displayWifiMessage()
        {
            try
            {
                displayCustomAlert("WiFi Disabled", "GPS accuracy can be improved by enabling WIFI. Please go to your device settings and enable WiFi for more accurate GPS calculations.");
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "displayNetworkMessage error: " + e.ToString());
                WriteDiagLog("displayNetworkMessage error: " + e.ToString(), "displayWifiMessage", true, true);
            }

        }

        /// <summary>
        /// Counts dt rows whose distance from the raw reading is within their GPSRange in metres.
        /// Numbers are parsed with the invariant culture so "40.5" works under any locale. A row
        /// that fails to parse ends the count early and returns what was counted so far. Example: a
        /// range of "150" and a distance of 120.4 m count one.
        /// </summary>
        public int numBranchesInRange()
        {
            int numInRange = 0;
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    float[] results = new float[1];
                    System.Double latDbl = Double.Parse(row["Latitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    System.Double longDbl = Double.Parse(row["Longitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    double range = Double.Parse(row["GPSRange"].ToString(), System.Globalization.CultureInfo.InvariantCulture);

                    // DistanceBetween writes the distance in metres into results[0]; with a
                    // one-element array only that value is checked.
                    Android.Locations.Location.DistanceBetween(latDbl, longDbl, sendLat, sendLong, results);

                    foreach (float result in results)
                    {
                        //  Check if result is within the branch range
                        if (result <= range)
                        {
                            numInRange++;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "numBranchesInRange error: " + e.ToString());
                WriteDiagLog("numBranchesInRange error: " + e.ToString(), "numBranchesInRange", true, true);
            }
            return numInRange;
        }

        /// <summary>
        /// Dims the exit, safe-exit and travel buttons to alpha 100 and disables them, and the
        /// close button too when the employee may close and appSetup is not "1". Setting
        /// popupDisplayed here also suppresses the no-GPS dialog on the next status check. Posted
        /// with RunOnUiThread, so any thread can call it.
        /// </summary>
        private void grayOutButtons()
        {

            RunOnUiThread(() =>
            {
                popupDisplayed = true;
                safeExitBtn.Background.SetAlpha(100);
                exitBtn.Background.SetAlpha(100);
                safeExitBtn.Clickable = false;
                exitBtn.Clickable = false;
                travelBtn.Background.SetAlpha(100);
                travelBtn.Clickable = false;
                if (empClose == "1" && appSetup != "1")
                {
                    closeBtn.Background.SetAlpha(100);
                    closeBtn.Clickable = false;
                }
            });
        }

        /// <summary>
        /// Puts the screen into its "Safe" state: launchActivity set, buttons dimmed, check label
        /// "Safe" and the emergency button refreshed. A normal entry also disables the check
        /// button, shows the branch and either the status (open flow) or "Go to your car" with a
        /// ten-tick countdown; an in-flight resume sets no countdown, so the state stays until the
        /// user acts.
        /// </summary>
        private void launchSafeExitActivityAfterAckEvent(bool forInFlight)
        {
            RunOnUiThread(() =>
            {
                launchActivity = true;
                grayOutButtons();
                checkStatusBtn.Text = "Safe";
                if (!forInFlight)
                {

                    checkStatusBtn.Background.SetAlpha(100);
                    checkStatusBtn.Clickable = false;
                    branchNamed.Text = " " + branchName;

                    System.Console.WriteLine("SET STATUS TEXT - LaunchSafeExitActivityAfterAckEvent");
                    resultTextView.Text = " ";
                    _countDisplay = 10;


                    if (open)
                    {
                        // Stopping and starting the timer also restarts its one-second interval
                        // before the full ten-tick countdown.
                        stopTimer();
                        resultTextView.Text = status;
                        _statusDisplayed = true;
                        _countDisplay = 10;
                        startTimer();
                    }
                    else
                    {
                        _statusDisplayed = true;
                        resultTextView.Text = "Go to your car";
                    }
                    System.Console.WriteLine("launchSafeExitActivity: StatusDisplayed 2529 " + open);
                }
                makePanicAvailable();
            });

            if (!open)
            {
                // Connection Type Information
                NetworkInfo networkInfo = cm.ActiveNetworkInfo;
                helper.LogOutput(_Key, "Safe Exit Connection Type: " + networkInfo.Type.ToString());
            }
        }

        private void launchSafeExitActivity(bool forInFlight)
        {
            // During an open flow the acknowledgement prompt comes first: AckEvent is told to
            // enter the "Safe" state once the prompt is answered or skipped. Otherwise the state
            // is entered at once.
            if(open) {
                AckEvent(forInFlight, true, forInFlight);       
            } else {
                launchSafeExitActivityAfterAckEvent(forInFlight);
            }
        }

        /// <summary>
        /// Leaves the "Safe" state: buttons back to full alpha and clickable, label "Enter
        /// Facility", close button by flags, and safe-entry, exit and close success flags cleared.
        /// RunOnUiThread runs its action at once when already on the UI thread, so
        /// makeActiveShooterAvailable sees the flags as they were before the four resets below it.
        /// </summary>
        private void unlaunchSafeExitActivity()
        {

            RunOnUiThread(() =>
            {
                popupDisplayed = false;
                safeExitBtn.Background.SetAlpha(255);
                exitBtn.Background.SetAlpha(255);
                safeExitBtn.Clickable = true;
                exitBtn.Clickable = true;
                travelBtn.Background.SetAlpha(255);
                travelBtn.Clickable = true;
                checkStatusBtn.Text = "Enter Facility";
                if (empClose == "1" && appSetup != "1")
                {
                    closeBtn.Background.SetAlpha(255);
                    closeBtn.Clickable = true;
                }

                launchActivity = false;
                makeActiveShooterAvailable();
                currentlyRunningSafeEntry = false;
                safeEntryConfirmed = false;
                exitSuccess = false;
                closeSuccess = false;
            });
        }

        /// <summary>
        /// Same two-second rule as safe exit, combined with the shared gap between any two presses.
        /// </summary>
        public void closeButton_ButtonCheck()
        {
            currentClose = DateTime.Now;
            if ((currentClose - lastClose).TotalSeconds >= 2 && CheckLastButtonPress() >= 2)
            {
                WriteDiagLog("", LogVariablesForDiag("Close Press"), false, false);
                closeButton_Click();
            }

            lastClose = DateTime.Now;
        }

        //  Close button.  Check GPS and connection, then closeActivity
        public async void closeButton_Click()
        {
            // Checks GPS and server reach on a pool task, then runs closeActivity; at or before
            // noon, and only for an employee allowed to close, it first asks "Do you want to
            // Close?". The overlay is hidden before the dialog is answered.
            try
            {
                startLoadingOverlay();
                await Task.Run(() =>
                {
                    //  Check GPS Enable
                    if (checkGPSEnabled())
                    {
                        //  get gps network
                        string networkDebugText = NetworkDebugText;

                        //  check Connection to the internet
                        if (canConnectToServer())
                        {
                            if (PromptAfterLunch(PromptType.Close) && empClose == "1")
                            {
                                RunOnUiThread(() => {
                                    AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                                    alert.SetTitle("Confirm Close");
                                    alert.SetMessage("Do you want to Close?");
                                    alert.SetCancelable(false);
                                    alert.SetPositiveButton("YES", delegate (object sender, DialogClickEventArgs e)
                                    {
                                        Task.Run(() => {
                                            closeActivity();
                                        });
                                    });
                                    alert.SetNegativeButton("NO", delegate (object sender, DialogClickEventArgs e) {

                                    });
                                    alert.Show();
                                });
                            }
                            else
                            {
                                closeActivity();
                            }
                        }
                        else
                        {
                            cannotConnectCheck();
                            WriteDiagLog(networkDebugText, "closeButton_Click", false, false);
                        }
                    }
                    else
                    {
                        displayGPSMessage();
                    }
                });
                stopLoadingOverlay();
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "closeButton_Click error: " + e.ToString());
                WriteDiagLog("closeButton_Click error: " + e.ToString(), "closeButton_Click", true, false);
            }
        }

        //  Close action.
        //      Locate branches in the device location.
        //          If 1 then check the branch status
        //          If 0 or multiple then display select branch
        private void closeActivity()
        {
            try
            {
                // Needs appOpen and empOpen "1", and then empClose "1", otherwise "Emp Not
                // Authorized". Without both open flags only an excluded employee gets a message;
                // others see nothing.
                if (appOpen == "1" && empOpen == "1")
                {
                    if (empClose == "1")
                    {
                        locationsList();

                        // The list gets "close" and the in-range count so it can run the close for
                        // the chosen branch as request 2.
                        if (dtResult.Rows.Count > 1 || dtResult.Rows.Count == 0)
                        {
                            RunOnUiThread(() =>
                            {
                                stopTimer();
                                switchScreens = true;
                                Intent myIntent = new Intent(this, typeof(BranchListActivity));
                                myIntent.PutExtra("institutionName", _institutionName);
                                myIntent.PutExtra("Latitude", sendLat.ToString());
                                myIntent.PutExtra("Longitude", sendLong.ToString());
                                myIntent.PutExtra("Activity", "Close");
                                myIntent.PutExtra("close", "close");
                                myIntent.PutExtra("branchesInRange", dtResult.Rows.Count);
                                StartActivityForResult(myIntent, 2);
                            });
                        }
                        else
                        {
                            foreach (DataRow row in dtResult.Rows)
                            {
                                branchName = row["BranchName"].ToString();
                                _BranchID = row["BranchID"].ToString();
                            }

                            // Refreshes branchClearCode for the single branch before deciding.
                            appReport();
                            if (branchClearCode == "0")
                            {
                                status = "Already Closed";
                            }
                            else if (branchClearCode == "2")
                            {
                                status = "Not Clear";
                            }
                            else if (branchClearCode == "3")
                            {
                                // Code "3" leaves for the clear-code entry, so no status is shown
                                // here.
                                launchClearCodeActivityForClose();
                            }
                            else
                            {
                                status = "Cannot Close";
                            }

                            if (branchClearCode != "3")
                            {
                                RunOnUiThread(() =>
                                {
                                    resultTextView.Text = status;

                                    _checkStatusDisplay = true;
                                    checkStatusBtn.Background.SetAlpha(100);
                                    checkStatusBtn.Clickable = false;
                                    grayOutButtons();

                                    _countDisplay = 10;
                                    _statusDisplayed = true;
                                    System.Console.WriteLine("closeActivity: StatusDisplayed 2719");
                                });
                            }
                        }
                    }

                    else
                    {
                        RunOnUiThread(() =>
                        {
                            resultTextView.Text = "Emp Not Authorized";
                            //  Timer just sets buttons back to clickable

                            _checkStatusDisplay = true;
                            checkStatusBtn.Background.SetAlpha(100);
                            checkStatusBtn.Clickable = false;
                            grayOutButtons();

                            _countDisplay = 10;
                            _statusDisplayed = true;
                            System.Console.WriteLine("closeActivity: StatusDisplayed 2735");
                        });
                    }
                }
                else if (empExcluded)
                {
                    RunOnUiThread(() =>
                    {
                        resultTextView.Text = "Emp Not Authorized";
                        //  Timer just sets buttons back to clickable

                        _checkStatusDisplay = true;
                        checkStatusBtn.Background.SetAlpha(100);
                        checkStatusBtn.Clickable = false;
                        grayOutButtons();

                        _countDisplay = 10;
                        _statusDisplayed = true;
                        System.Console.WriteLine("closeActivity: StatusDisplayed 2752");
                    });
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "closeActivity error: " + e.ToString());
                WriteDiagLog("closeActivity error: " + e.ToString(), "closeActivity", true, false);
            }

        }

        /// <summary>
        /// Acts only when the previous exit press was 2 to 120 seconds ago and any button was last
        /// pressed at least 2 seconds ago. The first press after start, or after more than two
        /// minutes, only arms it: presses at t=0 and t=3 send one exit, and a third at t=4 is
        /// blocked by the two-second rule.
        /// </summary>
        public void exitButton_ButtonCheck()
        {

            currentExit = DateTime.Now;
            double tempLast = (currentExit - lastExit).TotalSeconds;
            double tempBut = CheckLastButtonPress();
            if (tempLast >= 2 && tempBut >= 2 && tempLast <= 120)
            {               
                WriteDiagLog("", LogVariablesForDiag("Exit Press"), false, false);
                exitButton_Click();
            }

            lastExit = DateTime.Now;
        }

        //  Click event for exit button.  Check gps is enabled.
        //                                 Check internet connection
        //                                 exitActivities
        //
        public async void exitButton_Click()
        {
            // Same GPS and server checks as the other buttons on a pool task, then exitActivities;
            // exit shows no confirmation prompt.
            try
            {
                startLoadingOverlay();

                await Task.Run(() =>
                {
                    //  Check GPS Enable
                    if (checkGPSEnabled())
                    {
                        //  get gps network
                        string networkDebugText = NetworkDebugText;

                        //  check Connection to the internet
                        if (canConnectToServer())
                        {
                            exitActivities();
                        }
                        else
                        {
                            cannotConnectCheck();
                            WriteDiagLog(networkDebugText, "exitButton_Click", false, false);
                        }
                    }
                    else
                    {
                        displayGPSMessage();
                    }
                });
                stopLoadingOverlay();

            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "exitButton_Click error: " + e.ToString());
                WriteDiagLog("exitButton_Click error: " + e.ToString(), "exitButton_Click", true, false);
            }



        }

        //  Exit Action.  Locate branches in the device location.
        //                      If 1 then check out branch
        //                      If 0 or multiple then display select branch
        public void exitActivities()
        {
            try
            {
                // No rows or several open the branch list with Activity "Exit" as request 2, whose
                // choice comes back through OnActivityResult and activityParser; exactly one row
                // calls webServiceExit directly. An excluded employee sees "Emp Not Authorized".
                locationsList();

                if (!empExcluded)
                {
                    int numInRange;

                    numInRange = dtResult.Rows.Count;
                    if (numInRange > 1 || numInRange == 0)
                    {
                        RunOnUiThread(() =>
                        {
                            stopTimer();
                            switchScreens = true;

                            Intent myIntent = new Intent(this, typeof(BranchListActivity));

                            myIntent.PutExtra("institutionName", _institutionName);
                            myIntent.PutExtra("Latitude", sendLat.ToString());
                            myIntent.PutExtra("Longitude", sendLong.ToString());
                            myIntent.PutExtra("Activity", "Exit");
                            StartActivityForResult(myIntent, 2);
                        });
                    }
                    else
                    {
                        foreach (DataRow row in dtResult.Rows)
                        {
                            branchName = row["BranchName"].ToString();
                            _BranchID = row["BranchID"].ToString();
                        }
                        webServiceExit();
                    }

                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        resultTextView.Text = "Emp Not Authorized";
                        //  Timer just sets buttons back to clickable

                        _checkStatusDisplay = true;
                        checkStatusBtn.Background.SetAlpha(100);
                        checkStatusBtn.Clickable = false;
                        grayOutButtons();

                        _countDisplay = 10;
                        _statusDisplayed = true;
                    System.Console.WriteLine("exitActivities: StatusDisplayed 1171");
                });
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "exitActivities error: " + e.ToString());
                WriteDiagLog("exitActivities error: " + e.ToString(), "exitActivities", true, false);
            }

        }

        /// <summary>
        /// Turns a server code into popup text: NO_EMP and EMP_EXCL name the employee, OUT_RANGE
        /// gives "Out of Range, Return", and the other listed codes share the generic message. A
        /// code not listed leaves the message empty and the popup shows no text.
        /// </summary>
        private void errorReturnReader(String val)
        {
            string messageOut = "Please verify the information you have entered or check with your coordinator.";
            string message = "";

            switch (val)
            {

                case "NO_KEY":
                    message = messageOut;
                    break;

                case "NO_EMP":
                    message = "Employee Not Authorized.";
                    break;

                case "NO_INST":
                    message = messageOut;
                    break;

                case "NO_BRANCH":
                    message = messageOut;
                    break;

                case "EMP_EXCL":
                    message = "Employee Not Authorized.";
                    break;

                case "NO_STAT":
                    message = messageOut;
                    break;

                case "NO_RESPONSE":
                    message = messageOut;
                    break;

                case "NO_COMM":
                    message = messageOut;
                    break;

                case "OUT_RANGE":
                    message = "Out of Range, Return";
                    break;
            }
            displayPopUp(message);
        }

        //  Network Not Available Popup
        private void displayPopUps()
        {
            // No-internet dialog posted to the UI thread; OK only closes it.
            try
            {
                RunOnUiThread(() =>
                {
                    string message = "There is no internet connection available.";
                    AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                    alert.SetTitle("Internet Connection Error");
                    alert.SetMessage(message);
                    alert.SetCancelable(false);

                    alert.SetPositiveButton("OK", delegate (object sender, DialogClickEventArgs e)
                    {

                    });
                    alert.Create().Show();
                });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "displayPopUps eror: " + e.ToString());
                WriteDiagLog("displayPopUps eror: " + e.ToString(), "displayPopUps", true, true);
            }
        }

        /// <summary>
        /// Error dialog titled "Institution Status Error" used by errorReturnReader.
        /// </summary>
        private void displayPopUp(String val)
        {
            RunOnUiThread(() =>
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("Institution Status Error");
                alert.SetMessage(val);
                alert.SetCancelable(false);

                alert.SetPositiveButton("OK", delegate (object sender, DialogClickEventArgs e)
                {

                });
                alert.Create().Show();

            });
        }

        // get confirmation that the GPS coordinates are not more than 5 min old
        public void displayConfirmationMessageForOldGPS(string strTitle, string strMessage)
        {
            // Continue runs getBranchInfo on a pool task because it can make service calls; Cancel
            // ends the check.
            RunOnUiThread(() =>
            {
                AlertDialog alert = new AlertDialog.Builder(this).Create();
                alert.SetTitle(strTitle);
                alert.SetMessage(strMessage);
                alert.SetCancelable(false);
                alert.SetButton("Continue", (s, e) => {
                    Task.Run(() => { getBranchInfo(); });
                });
                alert.SetButton2("Cancel", (s, e) => { });
                alert.Show();
            });
        }

        /// <summary>
        /// Reads the App_Exit reply. SQLInsert SUCCESS clears empExcluded and sets exitSuccess;
        /// other values close the reader and either mark the employee excluded with "EMP Not
        /// Authorized" or show the errorReturnReader popup. This method does not clear exitSuccess;
        /// webServiceExit does that for empty replies.
        /// </summary>
        private void xmlParserExit(string val)
        {
            try
            {

                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));


                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "SQLInsert")
                            {
                                string text = reader.ReadString();

                                if (text != "SUCCESS")
                                {
                                    reader.Close();

                                    if (text == "EMP_EXCL" || text == "NO_EMP")
                                    {
                                        status = "EMP Not Authorized";
                                        empExcluded = true;
                                    }
                                    else
                                    {
                                        errorReturnReader(text);
                                    }
                                }
                                else
                                {
                                    empExcluded = false;
                                    exitSuccess = true;
                                }
                                if (reader.IsEmptyElement)
                                {
                                    reader.Skip();
                                }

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
            catch (Exception e)
            {

                helper.LogOutput(_Key, "Error reading xml Exit: " + e.ToString());
                WriteDiagLog("Error reading xml Exit: " + e.ToString(), "xmlParserExit", true, false);

            }

        }


        //  check Branch status button should only check status of the selected branch
        public void checkBranchStatus_ButtonCheck()
        {
            // The diagnostic label uses the button's current text, such as "Enter Facility" or
            // "Safe".
            currentEF = DateTime.Now;
            if ((currentEF - lastEF).TotalSeconds >= 2 && CheckLastButtonPress() >= 2)
            {
                WriteDiagLog("", LogVariablesForDiag(checkStatusBtn.Text + " Press"), false, false);
                checkBranchStatus_Click();
            }

            lastEF = DateTime.Now;
        }


        //  Click event for checkBranchStatus
        public async void checkBranchStatus_Click()
        {
            // Main "Enter Facility"/"Safe" action, run on a pool task behind the overlay. Presses
            // less than five seconds after the last accepted one are ignored. During an open flow
            // a report of code "0" with status "NM" resets the open as "Timer Expired"; otherwise
            // it shows the no-GPS dialog when there is no reading, stops excluded employees, or
            // hands over to checkBranchActivity.
            try
            {
                //  If the button was clicked less than 5 seconds ago, do nothing
                startLoadingOverlay();

                await Task.Run(() =>
                {
                    bool buttonTimerExpired = false;
                    // The delay holds DateTime's default until the first accepted press, so that
                    // press is never blocked.
                    if (checkStatusButtonDelay != DateTime.Parse("1/1/0001 12:00:00 AM"))
                    {
                        // Example: an accepted press at 10:00:00 and another at 10:00:03 give 3
                        // seconds, under 5, so the second is ignored and the stored time is not
                        // updated.
                        if (DateTime.Now.Subtract(checkStatusButtonDelay) < TimeSpan.Parse("00:00:05"))
                        {
                            buttonTimerExpired = true;
                        }
                    }

                    if (!buttonTimerExpired)
                    {
                        checkStatusButtonDelay = DateTime.Now;

                        if (checkGPSEnabled())
                        {
                            string networkDebugText = NetworkDebugText;

                            //  check Connection to the internet
                            if (canConnectToServer())
                            {
                                bool onlySelectReset = false;
                                if (open)
                                {
                                    appReport();
                                    // Code "0" with report status "NM" during an open ends the
                                    // open flow without a new status call.
                                    if (branchClearCode == "0" && _reportedBranchStatus == "NM")
                                    {
                                        onlySelectReset = true;
                                    }
                                }

                                if (onlySelectReset)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        open = false;
                                        _safeExitSuccessful = false;
                                        switchScreens = true;
                                        launchActivity = false;
                                        openReturn = false;
                                        openBtnClick = false;

                                        status = "Timer Expired";
                                        resultTextView.Text = status;
                                        branchNamed.Text = "  " + branchName;
                                        resultTextView.Text = status;

                                        _checkStatusDisplay = true;
                                        checkStatusBtn.Background.SetAlpha(100);
                                        checkStatusBtn.Clickable = false;
                                        grayOutButtons();

                                        _countDisplay = 10;
                                        _statusDisplayed = true;
                        System.Console.WriteLine("checkBranchSatus_Click: StatusDisplayed 3139");
                                        safeExitClicked = false;

                                        unlaunchSafeExitActivity();
                                    });
                                }
                                else
                                {

                                    // Coordinates of exactly 0,0 mean no reading; once the
                                    // dialog's OK sets popupDisplayed, the repeated check goes
                                    // ahead without coordinates.
                                    if (sendLat == 0 && sendLong == 0 && !popupDisplayed)
                                    {
                                        popUpForCheckStatusWithNoGps();
                                    }
                                    else
                                    {
                                        popupDisplayed = false;
                                        if (empExcluded == false)
                                        {
                                            checkBranchActivity();
                                        }
                                        else
                                        {
                                            RunOnUiThread(() =>
                                            {
                                                status = "Emp Not Authorized";
                                                branchNamed.Text = " ";
                                                resultTextView.Text = status;

                                                _checkStatusDisplay = true;
                                                checkStatusBtn.Background.SetAlpha(100);
                                                checkStatusBtn.Clickable = false;
                                                grayOutButtons();

                                                _countDisplay = 10;
                                                _statusDisplayed = true;
                                System.Console.WriteLine("checkBranchStatus_Click: StatusDisplayed 3171");
                            });
                                        }
                                    }
                                }


                            }
                            else
                            {
                                cannotConnectCheck();
                                WriteDiagLog(networkDebugText, "checkBranchStatus_Click", false, false);
                            }
                        }
                        else
                        {
                            displayGPSMessage();
                        }
                    }

                });
                stopLoadingOverlay();
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "checkBranchStatus_Click error: " + e.ToString());
                WriteDiagLog("checkBranchStatus_Click error: " + e.ToString(), "checkBranchStatus_Click", true, false);
            }
        }

        /// <summary>
        /// Decides which status step runs. For employees allowed to open, a pending openReturn goes
        /// to the clear-code screen, an open, close, safe exit or safe entry already under way gets
        /// a plain status refresh with the click flags reset, and a new check goes through
        /// getBranchInfo, after a confirmation when the reading is five or more minutes old. Other
        /// employees refresh the status after a safe exit or otherwise use getBranchInfo with
        /// "CheckStatus".
        /// </summary>
        private void checkBranchActivity()
        {
            
            if (appOpen == "1" && empOpen == "1")
            {
                locationsList();

                if (openReturn)
                {

                    launchClearCodeActivityForOpen();
                }
                else if (openBtnClick || closeOutRange || safeExitClicked || currentlyRunningSafeEntry)
                {
                    webServiceGetBranchStatusCloud();
                    openBtnClick = false;
                    closeOutRange = false;
                    launchActivity = false;
                }
                else
                {
                    typed = "StatusCloud";
                    bool nextSteps = false;
                    if (IsGPSExpired())
                    {
                        // The dialog's Continue runs getBranchInfo itself, so nextSteps stays
                        // false here.
                        displayConfirmationMessageForOldGPS("Old GPS Coordinates", "Your GPS coordinates are at least 5 minutes old. Would you like to continue anyway?");
                    } else {
                        nextSteps = true;
                    }
                    if ( nextSteps == true )
                    {
                        getBranchInfo();
                    }
                }
            }
            else
            {
                locationsList();

                if (safeExitClicked)
                {
                    webServiceGetBranchStatusCloud();
                }
                else
                {
                    typed = "CheckStatus";
                    getBranchInfo();
                }

            }
        }

        /// <summary>
        /// Reads a safe-exit or safe-entry completion reply into status, branchName and
        /// branchClearCode; elements apply in document order, so a Last_Exit_Failed after Status
        /// replaces it. Status NO_COMM shows "No Response" and an empty one "Error, No Status";
        /// Last_Exit_Failed "1" gives "Timer Expired" and another non-zero value while out of range
        /// "Last Exit Failed". Clear_Code "1" sets open.
        /// </summary>
        private void xmlParserCompleteSafeExitCloud(string val)
        {
            try
            {
                System.Console.WriteLine("Complete Safe Entry " + val);

                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));


                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "Status")
                            {
                                status = reader.ReadString();
                                if (status == "NO_COMM")
                                {
                                    status = "No Response";
                                }
                                else if (status == "")
                                {
                                    status = "Error, No Status";
                                    // An empty ReadString leaves the reader on the end tag, which
                                    // this Read steps past.
                                    reader.Read();
                                }
                            }
                            else if (reader.Name == "Last_Exit_Failed")
                            {
                                string lastExitFailed = reader.ReadString();
                                if (lastExitFailed != "0")
                                {
                                    if (lastExitFailed.Equals("1"))
                                    {
                                        status = "Timer Expired";
                                    }
                                    else if (!inRange)
                                    {
                                        status = "Last Exit Failed";
                                    }
                                    
                                }
                            }
                            else if (reader.Name == "Branch_Name")
                            {
                                branchName = reader.ReadString();
                                if (branchName == "")
                                {
                                    reader.Read();
                                }
                            }
                            else if (reader.Name == "Clear_Code")
                            {
                                string branchCode = reader.ReadString();
                                if (branchCode == "1")
                                {
                                    open = true;
                                }

                                branchClearCode = branchCode;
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
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Complete Safe Exit Cloud");
                WriteDiagLog("Error reading xml Complete Safe Exit Cloud " + e.ToString(), "xmlParserCompleteSafeExitCloud", true, false);
            }
        }

        /// <summary>
        /// Refreshes the branch with appReport before asking for the open code. Codes "0" and "1"
        /// open the clear-code screen as request 4 with location and network extras; any other code
        /// ends the "Safe" state and runs a fresh status call, with "2" also clearing openReturn. A
        /// failed report logs and shows the connection alert.
        /// </summary>
        private void launchClearCodeActivityForOpen()
        {
            try
            {
                if (appReport())
                {
                    if (branchClearCode == "0" || branchClearCode == "1")
                    {

                        RunOnUiThread(() =>
                        {
                            System.Console.WriteLine("launchClearCodeActivityForOpen Open ClearCode Entry 3374");
                            stopTimer();
                            switchScreens = true;
                            Intent myIntent = new Intent(this, typeof(clearCode));
                            myIntent.PutExtra("branchID", _BranchID);
                            myIntent.PutExtra("Latitude", sendLat.ToString());
                            myIntent.PutExtra("Longitude", sendLong.ToString());
                            myIntent.PutExtra("inRange", inRange);
                            myIntent.PutExtra("key", _Key);
                            myIntent.PutExtra("gpsAccuracy", phoneAccuracy);
                            myIntent.PutExtra("bandwidths", _bandwidths);
                            myIntent.PutExtra("connections", _connections);
                            myIntent.PutExtra("ssid", _ssid);
                            StartActivityForResult(myIntent, 4);
                        });
                    }
                    else
                    {
                        if (branchClearCode == "2")
                        {
                            openReturn = false;
                        }

                        unlaunchSafeExitActivity();
                        launchActivity = false;
                        branchClearState = false;
                        webServiceGetBranchStatusCloud();
                    }
                }
                else
                {
                    WriteDiagLog("launchClearCodeActivityForOpen, Failed to Connect to Server at " + DateTime.Now.ToString(), "launchClearCodeActivityForOpen", false, false);
                    cannotConnectCheck();
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "launchClearCodeActivityForOpen error: " + e.ToString());
                WriteDiagLog("launchClearCodeActivityForOpen error: " + e.ToString(), "launchClearCodeActivityForOpen", true, false);
            }
        }

        /// <summary>
        /// Opens the clear-code screen for closing as request 5; close is set to "close" so the
        /// panic and emergency rules treat the close as under way until a result clears it.
        /// </summary>
        private void launchClearCodeActivityForClose()
        {
            RunOnUiThread(() =>
            {
                System.Console.WriteLine("launchClearCodeActivityForClose Open ClearCode Entry 3425");
                stopTimer();
                close = "close";
                switchScreens = true;
                Intent myIntent = new Intent(this, typeof(clearCode));
                myIntent.PutExtra("branchID", _BranchID);
                myIntent.PutExtra("Latitude", sendLat.ToString());
                myIntent.PutExtra("Longitude", sendLong.ToString());
                myIntent.PutExtra("inRange", inRange);
                myIntent.PutExtra("key", _Key);
                myIntent.PutExtra("close", close);
                myIntent.PutExtra("gpsAccuracy", phoneAccuracy);
                myIntent.PutExtra("bandwidths", _bandwidths);
                myIntent.PutExtra("connections", _connections);
                myIntent.PutExtra("ssid", _ssid);
                StartActivityForResult(myIntent, 5);
            });
        }

        /// <summary>
        /// Warns that the branch has a status and asks whether to clear it. Yes clears the status
        /// display and opens the clear-code screen as request 4 with clear, status and dlyCode
        /// extras; OnActivityResult restores the buttons when the result carries dlyCode "dlyCode".
        /// No restarts the ten-tick countdown.
        /// </summary>
        private void launchClearCodeActivityForClear()
        {
            RunOnUiThread(() =>
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("WARNING: BRANCH STATUS ALERT");
                alert.SetMessage("The branch currently has a status of " + status + "! You should be positive that the branch is safe before clearing this status. Would you like to clear the current status?");

                alert.SetCancelable(false);

                alert.SetPositiveButton("Yes", delegate (object sender, DialogClickEventArgs e)
                {
                    switchScreens = true;
                    System.Console.WriteLine("SET STATUS TEXT - launchClearCodeActivityForClear");
                    resultTextView.Text = " ";
                    branchNamed.Text = " ";
                    checkStatusBtn.Background.SetAlpha(255);
                    checkStatusBtn.Clickable = true;
                    if (!launchActivity)
                    {
                        unlaunchSafeExitActivity();
                    }
                    _statusDisplayed = false;
                    _checkStatusDisplay = false;
                    _countDisplay = 0;

                    System.Console.WriteLine("launchClearCodeActivityForClear Open ClearCode Entry 3470");
                    stopTimer();
                    Intent myIntent = new Intent(this, typeof(clearCode));
                    myIntent.PutExtra("branchID", _BranchID);
                    myIntent.PutExtra("Latitude", sendLat.ToString());
                    myIntent.PutExtra("Longitude", sendLong.ToString());
                    myIntent.PutExtra("inRange", inRange);
                    myIntent.PutExtra("key", _Key);
                    myIntent.PutExtra("clear", "clear");
                    myIntent.PutExtra("status", status);
                    myIntent.PutExtra("dlyCode", "dlyCode");
                    myIntent.PutExtra("gpsAccuracy", phoneAccuracy);
                    myIntent.PutExtra("bandwidths", _bandwidths);
                    myIntent.PutExtra("connections", _connections);
                    myIntent.PutExtra("ssid", _ssid);
                    StartActivityForResult(myIntent, 4);
                });

                alert.SetNegativeButton("No", delegate (object sender, DialogClickEventArgs e)
                {
                    _countDisplay = 10;
                    _statusDisplayed = true;
                });

                alert.Create().Show();
            });

        }

        /// <summary>
        /// Confirms before putting the branch into active-shooter status. Yes clears the status
        /// display, stops the timer and opens the clear-code screen with ActiveShooter true as
        /// request 4; No restores the buttons.
        /// </summary>
        private void launchClearCodeActivityForActiveShooter()
        {
            RunOnUiThread(() =>
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("ACTIVE SHOOTER ALERT: PLEASE CONFIRM!");
                alert.SetMessage("Are you sure you want to place the branch " + branchName + " into an Active Shooter status?");

                alert.SetCancelable(false);

                alert.SetPositiveButton("Yes", delegate (object sender, DialogClickEventArgs e)
                {
                    switchScreens = true;
                    status = "";
                    System.Console.WriteLine("SET STATUS TEXT - launchClearCodeActivityForActiveShooter");
                    resultTextView.Text = " ";
                    branchNamed.Text = " ";
                    checkStatusBtn.Background.SetAlpha(255);
                    checkStatusBtn.Clickable = true;
                    _statusDisplayed = false;
                    _checkStatusDisplay = false;
                    _countDisplay = 0;

                    System.Console.WriteLine("launchClearCodeActivityForActiveShooter Open ClearCode Entry 3517");
                    stopTimer();
                    Intent myIntent = new Intent(this, typeof(clearCode));
                    myIntent.PutExtra("branchID", _BranchID);
                    myIntent.PutExtra("Latitude", sendLat.ToString());
                    myIntent.PutExtra("Longitude", sendLong.ToString());
                    myIntent.PutExtra("inRange", inRange);
                    myIntent.PutExtra("key", _Key);
                    myIntent.PutExtra("ActiveShooter", true);
                    myIntent.PutExtra("gpsAccuracy", phoneAccuracy);
                    myIntent.PutExtra("bandwidths", _bandwidths);
                    myIntent.PutExtra("connections", _connections);
                    myIntent.PutExtra("ssid", _ssid);

                    StartActivityForResult(myIntent, 4);
                });

                alert.SetNegativeButton("No", delegate (object sender, DialogClickEventArgs e)
                {
                    unlaunchSafeExitActivity();
                });

                alert.Create().Show();
            });

        }

        /// <summary>
        /// Picks the branch for a status check. Several in-range rows, outside safe entry, open the
        /// branch list with typed as the Activity, request 2. Otherwise the last row becomes the
        /// branch, and employees who may open go through OpenPrompt while others get the status
        /// call; with no rows _BranchID keeps its earlier value. A running safe entry always goes
        /// straight to the status call.
        /// </summary>
        private void getBranchInfo()
        {
            
                // & evaluates both sides; both are plain field reads, so it acts like &&.
                if (dtResult.Rows.Count > 1 & !currentlyRunningSafeEntry)
                {
                    RunOnUiThread(() =>
                    {
                        stopTimer();
                        switchScreens = true;
                        Intent myIntent = new Intent(this, typeof(BranchListActivity));
                        myIntent.PutExtra("institutionName", _institutionName);
                        myIntent.PutExtra("Latitude", sendLat.ToString());
                        myIntent.PutExtra("Longitude", sendLong.ToString());
                        myIntent.PutExtra("Activity", typed);
                        StartActivityForResult(myIntent, 2);
                    });
                }
                else
                {
                    if (!currentlyRunningSafeEntry)
                    {
                        foreach (DataRow row in dtResult.Rows)
                        {
                            branchName = row["BranchName"].ToString();
                            _BranchID = row["BranchID"].ToString();
                        }
                        if (appOpen == "1" && empOpen == "1")
                        {
                          OpenPrompt();
                        }
                        else
                        {
                            webServiceGetBranchStatusCloud();
                        }

                    }
                    else
                    {
                        webServiceGetBranchStatusCloud();
                    }
                }
        }

        //  Check the status of an individual branch by ID.
        private void webServiceGetBranchStatusCloud()
        {
            // Central status step, run on pool threads. It refreshes the in-range rows, decides
            // whether safe entry starts or is being confirmed, and sets inRange. It then sends the
            // safe-exit or safe-entry completion, sends App_Safe_Entry, or sends a close
            // completion or status query with up to three tries, parses the reply and shows the
            // result with the buttons dimmed.
            try
            {
                locationsList();

                bool beginningSafeEntry = false;

                // With safe entry enabled and nothing under way, a report status of "AC" starts
                // safe entry for this call.
                if(mobileSafeEntry.Equals("1") && !currentlyRunningSafeEntry && !open) {
                    appReport();
                    if(_reportedBranchStatus.Equals("AC")) {
                        currentlyRunningSafeEntry = true;
                    }
                }
                else if(currentlyRunningSafeEntry) {
                    // A safe entry already running means this call is its completing pass.
                    beginningSafeEntry = true;
                    safeEntryConfirmed = true;
                }

                // Open and close flows count as in range wherever the device is.
                if ((dtResult.Rows.Count > 0) || closeOutRange || openBtnClick)
                {
                    inRange = true;
                }
                else
                {
                    inRange = false;
                }

                // Example: checkAcc of 1500 is worse than 1000 m, so a normal check is sent as out
                // of range even with rows in range.
                if (!openBtnClick && !closeOutRange && !safeExitClicked && deviceAccuracyIsInaccurate())
                {
                    inRange = false;
                }

                // Without a successful insert the completion is dropped; when beginningSafeEntry
                // is set the next block then does nothing.
                if ((_safeExitSuccessful || beginningSafeEntry))
                {
                    if (!exitSuccess)
                    {
                        _safeExitSuccessful = false;
                        currentlyRunningSafeEntry = false;
                    }
                }

                if ((_safeExitSuccessful | beginningSafeEntry ))
                {
                    if (exitSuccess)
                    {
                        // Checked with ConnectivityManager; without a connected network the
                        // no-internet popup replaces the completion.
                        NetworkInfo networkInfo = cm.ActiveNetworkInfo;
                        if (networkInfo != null && networkInfo.IsConnected)
                        {
                            string val = "";
                            for (int i = 0; i < 3; i++)
                            {
                                try
                                {
                                    updateNetworkInfo();
                                    helper.LogOutput(_Key, "App_Complete_Safe_Exit_Cloud_1_5: " + _Key + ", " + _BranchID + ", " + sendLong.ToString() + ", " + sendLat.ToString() + ", " +  inRange + ", " + phoneAccuracy.ToString() + ", " + _ssid + ", " + _connections + ", " + _bandwidths);
                                    // Sent with false here, while webServiceExit passes true.
                                    val = webServ.App_Complete_Safe_Exit_Cloud_1_5(
                                        _Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), false, Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);
                                }
                                catch (Exception e)
                                {
                                    helper.LogOutput(_Key, "App_Complete_Safe_Exit_Cloud_1_5 web server timeout: " + e.ToString());
                                    WriteDiagLog("App_Complete_Safe_Exit_Cloud_1_5 web server timeout: " + e.ToString(), "webServiceGetBranchStatusCloud", true, false);
                                    if (i < 2)
                                    {
                                        System.Threading.Thread.Sleep(2000);
                                    }
                                }
                                if (val != "")
                                {
                                    xmlParserCompleteSafeExitCloud(val);
                                    helper.LogOutput(_Key, "xmlParserCompleteSafeExitCloud, App_Complete_Safe_Exit_Cloud_1_5: " + val.ToString());
                                    break;
                                }
                            }
                            // After completion the "Safe" state ends and the result is shown;
                            // AckEvent starts the countdown once any prompt is answered.
                            RunOnUiThread(() =>
                           {
                               exitSuccess = false;
                               _safeExitSuccessful = false;
                               unlaunchSafeExitActivity();
                               resultTextView.Text = status;
                               branchNamed.Text = "  " + branchName;
                               _checkStatusDisplay = true;
                               checkStatusBtn.Background.SetAlpha(100);
                               checkStatusBtn.Clickable = false;
                               grayOutButtons();

                               _countDisplay = 10;
                                AckEvent(true, false, false);
                         System.Console.WriteLine("AckEvent - 3678");
                        safeExitClicked = false;
                           });
                        }
                        else
                        {
                            displayPopUps();
                        }
                    }

                }
                else if(currentlyRunningSafeEntry && !beginningSafeEntry && inRange) { 
                    // Safe entry was started in this call and the device is in range, so the entry
                    // itself is sent.
                    webServiceSafeEntry();
                }
                else
                {
                    // Ordinary status step; with no connected network the no-internet popup is
                    // shown instead.
                    NetworkInfo networkInfo = cm.ActiveNetworkInfo;
                    if (networkInfo != null && networkInfo.IsConnected)
                    {
                        if (inRange)
                        {

                            string val = "";
                            for (int i = 0; i < 3; i++)
                            {
                                try
                                {

                                    helper.LogOutput(_Key, "CloseOutOfRange: " + closeOutRange.ToString());
                                    updateNetworkInfo();

                                    if (closeOutRange)
                                    {
                                        helper.LogOutput(_Key, "App_Complete_Close_1_1: " + _Key + ", " + _BranchID + ", " + sendLong.ToString() + ", " + sendLat.ToString() + ", " +  inRange + ", " + phoneAccuracy.ToString()  + ", " + _ssid + ", " + _connections + ", " + _bandwidths);
                                        val = webServ.App_Complete_Close_1_1(_Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), inRange, Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);
                                    }
                                    else
                                    {
                                        // checkOpenTimerExpired runs first and replaces status and
                                        // branchClearCode from its reply, so the "101" test reads
                                        // the fresh code; on a match the stored status is shown,
                                        // the open ends and the loop stops without a status query.
                                        if (open && checkOpenTimerExpired() && branchClearCode.Equals("101"))
                                        {
                                            RunOnUiThread(() =>
                                            {
                                                branchNamed.Text = "  " + branchName;
                                                resultTextView.Text = status;
                                                _checkStatusDisplay = true;
                                                checkStatusBtn.Background.SetAlpha(100);
                                                checkStatusBtn.Clickable = false;
                                                grayOutButtons();
                                                _countDisplay = 10;
                                                _statusDisplayed = true;
                                    System.Console.WriteLine("webServiceGetBranchStatusCloud: StatusDisplayed 3735");
                                    open = false;
                                                makeActiveShooterAvailable();
                                            });
                                            break;
                                        }
                                        else
                                        {
                                            helper.LogOutput(_Key, "App_Get_Branch_Status_Cloud_1_8: " + _Key + ", " + _BranchID + ", " + sendLong.ToString() + ", " + sendLat.ToString() + ", " +  inRange + ", " + phoneAccuracy.ToString() + ", " + _ssid + ", " + _connections + ", " + _bandwidths);
                                            // A new ServiceTest object serves each try of the
                                            // status query.
                                            RALNONO.DrateDor.ServiceTest servTest = new RALNONO.DrateDor.ServiceTest();
                                            val = servTest.App_Get_Branch_Status_Cloud_1_8(_Key, _BranchID, Decimal.Parse(sendLong.ToString()),
                                                Decimal.Parse(sendLat.ToString()), inRange, Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);
                                        }

                                    }


                                }
                                catch (Exception e)
                                {
                                    helper.LogOutput(_Key, "webServiceGetBranchStatusCloud web server timeout: " + e.ToString());
                                    WriteDiagLog("webServiceGetBranchStatusCloud web server timeout: " + e.ToString(), "webServiceGetBranchStatusCloud", true, false);
                                    if (i < 2)
                                    {
                                        System.Threading.Thread.Sleep(2000);
                                    }
                                }
                                if (val != "")
                                {
                                    xmlParserCheckBranchStatusCloud(val);
                                    helper.LogOutput(_Key, "webServiceGetBranchStatusCloud: " + val.ToString());
                                    break;
                                }
                                // Tested after the reply check, so a reply on the third try is
                                // parsed rather than shown as a timeout.
                                if (i == 2)
                                {
                                    displayMessageForTimeout();
                                    break;
                                }
                            }


                            // Code "3" was already shown by the parser through AckEvent. For "2",
                            // branchClearState and dlyCoded are set so the next check with
                            // empClear "1" offers to clear the status.
                            if (branchClearCode != "3")
                            {

                                if (branchClearCode == "2")
                                {
                                    branchClearState = true;
                                    dlyCoded = true;
                                }
                                if (closeOutRange)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        checkStatusBtn.Text = "Enter Facility";
                                    });
                                }
                                RunOnUiThread(() =>
                                {

                                    if (branchName != null)
                                    {
                                        branchNamed.Text = "  " + branchName;
                                    }
                                    resultTextView.Text = status;

                                    _checkStatusDisplay = true;
                                    checkStatusBtn.Background.SetAlpha(100);
                                    checkStatusBtn.Clickable = false;
                                    grayOutButtons();
                                    _countDisplay = 10;
                                    // For "0" and "2" the countdown is left to the parser's own
                                    // paths.
                                    if (branchClearCode != "0" && branchClearCode != "2")
                                    {
                                        _statusDisplayed = true;
                                    }
                                    makeActiveShooterAvailable();
                                });
                            }

                        }
                        else
                        {
                            // Out of range: excluded employees get "Emp Not Authorized", others
                            // are logged with logOutOfRange and see "Out of Range".
                            if (empExcluded)
                            {
                                RunOnUiThread(() =>
                                {
                                    status = "Emp Not Authorized";
                                    branchNamed.Text = " ";
                                    resultTextView.Text = status;

                                    _checkStatusDisplay = true;
                                    checkStatusBtn.Background.SetAlpha(100);
                                    checkStatusBtn.Clickable = false;
                                    grayOutButtons();

                                    _countDisplay = 10;
                                    _statusDisplayed = true;
                                    System.Console.WriteLine("webServiceGetBranchStatusCloud: StatusDisplayed 3814");
                                });
                            }
                            else
                            {
                                logOutOfRange(checkLat, checkLong, checkAcc);

                                RunOnUiThread(() =>
                                {
                                    status = "Out of Range";
                                    branchNamed.Text = " ";
                                    resultTextView.Text = status;

                                    _checkStatusDisplay = true;
                                    checkStatusBtn.Background.SetAlpha(100);
                                    checkStatusBtn.Clickable = false;
                                    grayOutButtons();

                                    _countDisplay = 10;
                                    _statusDisplayed = true;
                                    System.Console.WriteLine("webServiceGetBranchStatusCloud: StatusDisplayed 3833");
                                });
                            }


                        }

                    }
                    else
                    {
                        displayPopUps();
                    }

                }


            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "webServiceGetBranchStatusCloud error: " + e.ToString());
                WriteDiagLog("webServiceGetBranchStatusCloud error: " + e.ToString(), "webServiceGetBranchStatusCloud", true, false);
            }
        }


        /// <summary>
        /// Reads the status reply and acts on Clear_Code while parsing, so elements before it
        /// (Branch_Name, Status, BranchID) must already have set what it shows. Most code branches
        /// close the reader, which ends the loop, and post the result with the ten-tick countdown
        /// or AckEvent. After the loop a failed last exit on a close with INSERT_FALSE becomes
        /// "Timer Expired".
        /// </summary>
        public void xmlParserCheckBranchStatusCloud(string val)
        {
            try
            {
                int lastExitFailed = 0;
                bool insertFalseStatus = false;
                
                // This local shadows the field, so the name parsed here is shown but not stored.
                string branchName = "";
                var ms = new MemoryStream(Encoding.ASCII.GetBytes(val));
                // Create an XmlReader
                XmlReader reader = XmlReader.Create(ms);

                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            // Self-closing elements are skipped first, so only
                            // <BranchID></BranchID> reaches the empty-id test below.
                            if (reader.IsEmptyElement)
                            {
                                reading = reader.Read();
                            }
                            else if (reader.Name == "Branch_Name")
                            {
                                branchName = reader.ReadString();
                            }
                            else if (reader.Name == "Status")
                            {
                                status = reader.ReadString();
                                // Remembered for the "Timer Expired" rule after the loop.
                                if(status == "INSERT_FALSE") {
                                    insertFalseStatus = true;
                                }
                            }
                            //  An empty BranchID means the server has no identifier for the location.
                            else if (reader.Name == "BranchID")
                            {
                                string setBranchId = reader.ReadString();
                                if (setBranchId == "")
                                {
                                    // Relies on Status having been read before BranchID.
                                    if (status == "EMP_EXCL" || status == "NO_EMP")
                                    {
                                        status = "Emp Not Authorized";
                                        empExcluded = true;
                                    }
                                    else if (inRange)
                                    {
                                        status = "No Response";
                                    }
                                    else
                                    {
                                        status = "No Branch ID";
                                    }
                                }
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
                                // A non-integer range throws, and the rest of the reply is ignored
                                // after logging.
                                _DistanceRange = Int32.Parse(reader.ReadString());
                            }
                            else if (reader.Name == "Change_Time")
                            {
                                reader.ReadString();
                            }
                            else if (reader.Name == "Last_Exit_Failed")
                            {
                                lastExitFailed = Int32.Parse(reader.ReadString());
                            }
                            else if (reader.Name == "Clear_Code")
                            {
                                branchClearCode = reader.ReadString();
                                empExcluded = false;

                                // Code "2" during an open or close means it failed: the flow ends
                                // and openCloseFailed makes the following "2" check only show the
                                // status.
                                if (branchClearCode == "2" && open)
                                {

                                    open = false;
                                    openBtnClick = false;
                                    unlaunchSafeExitActivity();
                                    openCloseFailed = true;
                                }
                                else if (branchClearCode == "2" && close == "close")
                                {
                                    close = "";
                                    unlaunchSafeExitActivity();
                                    openCloseFailed = true;
                                    
                                }
                                else if (open && branchClearCode != "0" && branchClearCode != "3")
                                {
                                    // Any other code during an open, except "0" and "3", asks for
                                    // the open code; that path makes its own report call.
                                    reader.Close();
                                    launchClearCodeActivityForOpen();
                                }

                                // Code "1" on a branch not yet open starts the open flow and
                                // enters the "Safe" state through AckEvent.
                                if (branchClearCode == "1")
                                {
                                    if (!open)
                                    {
                                        reader.Close();
                                        RunOnUiThread(() =>
                                        {
                                            branchNamed.Text = "  " + branchName;
                                            resultTextView.Text = status;
                                            _checkStatusDisplay = true;
                                            checkStatusBtn.Background.SetAlpha(100);
                                            checkStatusBtn.Clickable = false;
                                            _countDisplay = 10;
                                            _statusDisplayed = true;
                                            System.Console.WriteLine("xmlParserCheckBranchStatusCloud: StatusDisplayed 3990");

                                            //  Open branch
                                            open = true;
                                            openBtnClick = true;

                                            launchSafeExitActivity(false);
                                            dlyCoded = false;
                                        });
                                    }
                                    else
                                    {
                                        open = true;
                                    }
                                }
                                else if (branchClearCode == "2" && empClear == "1")
                                {
                                    // Code "2" for employees who may clear: after a failed open or
                                    // close only show it; after an earlier "Not Clear" or clear
                                    // code prompt to clear; the first time show it, mark
                                    // branchClearState and run AckEvent.
                                    if (openCloseFailed)
                                    {
                                        RunOnUiThread(() =>
                                        {
                                            branchNamed.Text = "  " + branchName;
                                            resultTextView.Text = status;
                                            _checkStatusDisplay = true;
                                            checkStatusBtn.Background.SetAlpha(100);
                                            checkStatusBtn.Clickable = false;
                                            grayOutButtons();
                                            _countDisplay = 10;
                                            _statusDisplayed = true;
                                            System.Console.WriteLine("xmlParserCheckBranchStatusCloud: StatusDisplayed 4015");
                                            dlyCoded = false;
                                        });
                                    }
                                    else if (branchClearState || dlyCoded)
                                    {
                                        reader.Close();
                                        launchClearCodeActivityForClear();
                                    }
                                    else
                                    {
                                        reader.Close();
                                        RunOnUiThread(() =>
                                        {
                                            branchClearState = true;
                                            branchNamed.Text = "  " + branchName;
                                            resultTextView.Text = status;
                                            _checkStatusDisplay = true;
                                            checkStatusBtn.Background.SetAlpha(100);
                                            checkStatusBtn.Clickable = false;
                                            grayOutButtons();
                                            _countDisplay = 10;
                                            AckEvent(true, false, false);
                                    System.Console.WriteLine("AckEvent - 4055");
                                        });

                                    }
                                    openCloseFailed = false;
                                }
                                else if (branchClearCode == "3")

                                {
                                    // Code "3" shows the status and lets AckEvent start the
                                    // countdown.
                                    RunOnUiThread(() =>
                                    {
                                        reader.Close();
                                        branchNamed.Text = "  " + branchName;
                                        resultTextView.Text = status;
                                        _checkStatusDisplay = true;
                                        checkStatusBtn.Background.SetAlpha(100);
                                        checkStatusBtn.Clickable = false;
                                        grayOutButtons();
                                        _countDisplay = 10;
                                        AckEvent(true, false, false);
                                        System.Console.WriteLine("AckEvent - 4080");
                                        dlyCoded = false;
                                    });
                                }
                                else if (branchClearCode == "0")
                                {
                                    // Code "0" shows the status with the countdown left to
                                    // AckEvent, and ends any open or close flow.
                                    reader.Close();
                                    RunOnUiThread(() =>
                                    {
                                        branchNamed.Text = "  " + branchName;
                                        resultTextView.Text = status;
                                        _checkStatusDisplay = true;
                                        checkStatusBtn.Background.SetAlpha(100);
                                        checkStatusBtn.Clickable = false;
                                        grayOutButtons();
                                        _countDisplay = 10;
                                        _statusDisplayed = false;
                                        AckEvent(true, false, false);
                                        System.Console.WriteLine("AckEvent - 4104");
                                        dlyCoded = false;
                                    });
                                    if (open || close == "close")
                                    {
                                        dlyCoded = false;
                                        close = "";
                                        exitSuccess = false;
                                        open = false;
                                        openBtnClick = false;

                                        unlaunchSafeExitActivity();
                                        openCloseFailed = false;
                                    }
                                }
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

                helper.LogOutput(_Key, "lastExitFailed: " + lastExitFailed.ToString());
                helper.LogOutput(_Key, "insertFalseStatus: " + insertFalseStatus.ToString());
                // Example: Last_Exit_Failed 1, a close completion (closeOutRange) and Status
                // INSERT_FALSE together show "Timer Expired".
                if (lastExitFailed == 1 && closeOutRange && insertFalseStatus)
                {
                    status = "Timer Expired";

                    RunOnUiThread(() =>
                    {
                        resultTextView.Text = status;
                    });
                }


            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "xmlParserCheckBranchStatusCloud error: " + e.ToString());
                WriteDiagLog("xmlParserCheckBranchStatusCloud error: " + e.ToString() + System.Environment.NewLine + val, "xmlParserCheckBranchStatusCloud", true, false);
            }
        }
        /// <summary>
        /// Asks for the current branch report with the raw coordinates and inRange, up to three
        /// tries with two-second pauses. A reply is parsed into _reportedBranchStatus,
        /// branchClearCode and the in-flight fields and gives true; three empty or failed tries
        /// give false and leave those fields unchanged.
        /// </summary>
        public bool appReport()
        {
            bool bOut = false;
            try
            {

                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = webServ.App_Report_Branch_Status_1_3(_Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), inRange);
                    }
                    catch (Exception e)
                    {
                        val = "";
                        helper.LogOutput(_Key, "appReport web service call failed: " + e.ToString());
                        WriteDiagLog("appReport web service call failed: " + e.ToString(), "appReport", true, true);
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        xmlParserReport(val);
                        helper.LogOutput(_Key, "appReport: " + val.ToString());
                        bOut = true;
                        break;
                    }
                    else
                    {
                        bOut = false;
                    }
                }
            }
            catch (Exception e)
            {
                bOut = false;
                helper.LogOutput(_Key, "appReport error: " + e.ToString());
                WriteDiagLog("appReport error: " + e.ToString(), "appReport", true, true);
            }

            return bOut;
        }

        /// <summary>
        /// Reads the report reply. Status goes to _reportedBranchStatus, Clear_Code to
        /// branchClearCode, and an empty BranchID sets an error status and ends the parse.
        /// Entry_Type sets currInFlightTrans and, for the five known types, copies the BranchID
        /// read earlier into _BranchID; the parse always stops there.
        /// </summary>
        private void xmlParserReport(string val)
        {
            try
            {
                string branchID = "";

                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));


                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "Status") {
                                _reportedBranchStatus = reader.ReadString();
                            }
                            if (reader.Name == "Branch_Name")
                            {
                                reader.ReadString();
                            }
                            else if (reader.Name == "BranchID")
                            {
                                branchID = reader.ReadString();
                                if (branchID == "")
                                {

                                    if (status == "EMP_EXCL" || status == "NO_EMP")
                                    {
                                        status = "Emp Not Authorized";
                                        empExcluded = true;
                                    }
                                    else if (inRange)
                                    {
                                        status = "No Response";
                                    }
                                    else
                                    {
                                        status = "No Branch ID";
                                    }
                                    reader.Close();
                                }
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
                                _DistanceRange = Int32.Parse(reader.ReadString());
                            }
                            else if (reader.Name == "Change_Time")
                            {
                                reader.ReadString();
                            }
                            else if (reader.Name == "Clear_Code")
                            {
                                empExcluded = false;
                                branchClearCode = reader.ReadString();
                                if (reader.IsEmptyElement)
                                {
                                    reader.Skip();
                                }
                            }
                            else if (reader.Name == "Entry_Type")
                            {
                                string entryType = reader.ReadString();

                                switch (entryType)
                                {
                                    case "NONE":
                                        currInFlightTrans = InFlightTransaction.None;
                                        // Needs BranchID before Entry_Type; otherwise the empty
                                        // initial value is copied.
                                        _BranchID = branchID;
                                        break;
                                    case "Safe_Entry":
                                        currInFlightTrans = InFlightTransaction.SafeEntry;
                                        _BranchID = branchID;
                                        break;
                                    case "Safe_Exit":
                                        currInFlightTrans = InFlightTransaction.SaveExit;
                                        _BranchID = branchID;
                                        break;
                                    case "In_Process_Open":
                                        currInFlightTrans = InFlightTransaction.Open;
                                        _BranchID = branchID;
                                        break;
                                    case "In_Process_Close":
                                        currInFlightTrans = InFlightTransaction.Close;
                                        _BranchID = branchID;
                                        break;
                                    default:
                                        // An unknown type clears the in-flight action but keeps
                                        // _BranchID.
                                        currInFlightTrans = InFlightTransaction.None;
                                        break;
                                }
                                if (reader.IsEmptyElement)
                                {
                                    reader.Skip();
                                }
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
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Report");
                WriteDiagLog("Error reading xml Report " + e.ToString(), "xmlParserReport", true, true);

            }
        }
        /// <summary>
        /// Dialog shown when three status tries fail or a panic or active-shooter send throws; OK
        /// only closes it.
        /// </summary>
        private void displayMessageForTimeout()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Unexpected Response");
                    alert.SetMessage("We are unable to proces your request due to an unexpected response from MelriTec. Wait a moment and retry your previous command.");
                    alert.SetCancelable(false);

                    alert.SetPositiveButton("OK", delegate (object sender, DialogClickEventArgs e)
                    {

                    });

                    alert.Show();

                });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "displayMessageForTimeout error: " + e.ToString());
                WriteDiagLog("displayMessageForTimeout error: " + e.ToString(), "displayMessageForTimeout", true, true);
            }
        }

        /// <summary>
        /// Empty override: the back button does nothing on this screen.
        /// </summary>
        public override void OnBackPressed()
        {

        }

        /// <summary>
        /// Decides where the branch list comes from. When the server's last-update stamp equals the
        /// stored one and the cache file exists, can be opened and is not empty, the file is parsed
        /// into dt; otherwise webServiceGetBranches downloads it. locationsList always runs
        /// afterwards so dtResult matches the list.
        /// </summary>
        public void checkDateWebService()
        {
            try
            {

                System.Console.WriteLine("Check Date of last list update.");

                string val = "";
                bool update = false;

                try
                {
                    // Retries only on an empty reply, without pauses; an exception leaves the loop
                    // for the catch below.
                    for (int i = 0; i < 3; i++)
                    {
                        val = webServ.App_Get_LastDate(_Key);
                        if (val != "")
                        {
                            xmlParserCheckDate(val);
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    helper.LogOutput(_Key, "Error: App_Get_LastDate: " + e.ToString());

                    DateTime start = new DateTime(1900, 01, 01);

                    // A fixed old stamp normally differs from the stored one and so forces a
                    // download.
                    _lastDates = start.ToString();
                }

                if (_lastDates == dateUpdated)
                {
                    if (System.IO.File.Exists(filename))
                    {
                        System.IO.FileInfo info = new System.IO.FileInfo(filename);
                        bool fileLocked = false;
                        // Checks up to three times and stops at the first check that finds the
                        // file locked.
                        for (int count = 0; !fileLocked && count < 3; count++)
                        {
                            fileLocked = IsFileLocked(info);
                        }

                        //  If the file is locked nothing is loaded.
                        if (!fileLocked)
                        {
                            string readText = System.IO.File.ReadAllText(filename);
                            // An empty cache file counts as missing and leads to a download.
                            if (readText != "")
                            {
                                xmlParserLoadBranches(readText);
                            }
                            else
                            {
                                update = true;
                            }
                        }
                    }
                    else
                    {
                        update = true;
                    }

                }
                else
                {
                    update = true;
                }

                if (update)
                {
                    webServiceGetBranches();
                }
                locationsList();
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "checkDateWebService error: " + e.ToString());
                WriteDiagLog("checkDateWebService error: " + e.ToString(), "checkDateWebService", true, true);
            }
        }

        /// <summary>
        /// Tries to open the file for reading with no sharing; any IOException counts as locked,
        /// other exceptions reach the caller.
        /// </summary>
        protected virtual bool IsFileLocked(System.IO.FileInfo file)
        {
            try
            {
                using (System.IO.FileStream stream
                   = file.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (System.IO.IOException)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes the LastDate element into _lastDates; a reply without it keeps the earlier value.
        /// </summary>
        private void xmlParserCheckDate(string val)
        {
            try
            {
                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));

                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "LastDate")
                            {

                                _lastDates = reader.ReadString();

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
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Check Date");
                WriteDiagLog("Error reading xml Check Date " + e.ToString(), "xmlParserCheckDate", true, true);

            }
        }

        //  Builds dtResult with the branches within range of the device location
        private void locationsList()
        {
            // Rebuilds dtResult from dt using the last reading. Coordinates are rounded to six
            // decimals, about 0.1 m, so 40.12345678 becomes 40.123457, and accuracy is truncated.
            // Every row whose distance is within its GPSRange metres is copied, so
            // dtResult.Rows.Count is the in-range count the button flows use. A parse failure
            // stops the loop and keeps the rows found so far.
            try
            {
                //  Generate table containing branches in device location
                InitializeLocationTable();
                // Rounds to 6 decimal places
                checkLat = decimal.Round(Convert.ToDecimal(sendLat), 6);
                checkLong = decimal.Round(Convert.ToDecimal(sendLong), 6);
                checkAcc = (int)phoneAccuracy;

                //  Loop through the branches
                foreach (DataRow row in dt.Rows)
                {
                    //  Container for result of calculation
                    float[] results = new float[1];
                    System.Double latDbl = Double.Parse(row["Latitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    System.Double longDbl = Double.Parse(row["Longitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    double range = Double.Parse(row["GPSRange"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    Android.Locations.Location.DistanceBetween(
                        latDbl, longDbl, (System.Convert.ToDouble(checkLat)), (System.Convert.ToDouble(checkLong)), results);

                    foreach (float result in results)
                    {
                        // results holds one distance, so each branch is added at most once.
                        if (result <= range)
                        {
                            string bID = row["BranchID"].ToString();
                            string bName = row["BranchName"].ToString();
                            string lat = row["Latitude"].ToString();
                            string lon = row["Longitude"].ToString();
                            string gpsRange = row["GPSRange"].ToString();
                            string branchLogTypeOut = row["BranchLogType"].ToString();

                            dtResult.Rows.Add(bID, bName, lat, lon, gpsRange, branchLogTypeOut);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "locationsList Error");
                WriteDiagLog("locationsList Error " + e.ToString(), "locationList", true, true);
            }


        }

        /// <summary>
        /// Replaces dtResult with an empty table of dt's six columns in the same order; code
        /// holding the old table keeps its rows.
        /// </summary>
        public void InitializeLocationTable()
        {
            try
            {
                dtResult = new DataTable();

                dtResult.Columns.Add("BranchID");
                dtResult.Columns.Add("BranchName");
                dtResult.Columns.Add("Latitude");
                dtResult.Columns.Add("Longitude");
                dtResult.Columns.Add("GPSRange");
                dtResult.Columns.Add("BranchLogType");

            }
            catch (Exception e)
            {
                WriteDiagLog("InitializeLocationTable Error " + e.ToString(), "InitializeLocationTable", true, true);
            }

        }

        // This hits a webservice
        public void webServiceGetBranches()
        {
            // Downloads the branch list. The new stamp is saved to preferences before the
            // download, so it is stored even when all three tries return nothing. A reply is
            // parsed into dt and written to the cache file unless the file is found locked.
            try
            {
                dateUpdated = _lastDates;
                lastDateSharedPrefEditor = lastDate.Edit();
                lastDateSharedPrefEditor.PutString("LastDate", dateUpdated);
                lastDateSharedPrefEditor.Commit();

                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = webServ.App_Get_Branches(_Key);
                        helper.LogOutput(_Key, "GET BRANCHES");
                        helper.LogOutput(_Key, val);
                    }
                    catch
                    {
                        val = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    // Only a non-empty reply replaces dt and the cache file.
                    if (val != "")
                    {
                        xmlParserLoadBranches(val);
                        bool fileLocked = false;
                        System.IO.FileInfo info = new System.IO.FileInfo(filename);
                        
                        for (int count = 0; !fileLocked && count < 3; count++)
                        {
                            fileLocked = IsFileLocked(info);
                        }
                        if (!fileLocked)
                        {
                            System.IO.File.WriteAllText(filename, val);
                        }
                        break;
                    }
                }


            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "webServiceGetBranches error: " + e.ToString());
                WriteDiagLog("webServiceGetBranches error: " + e.ToString(), "webServiceGetBranches", true, true);
            }

        }

        //  This parses a WebService Branch List
        private void xmlParserLoadBranches(string val)
        {
            // Clears dt and rebuilds it from the reply, decoded as UTF-8. Values are kept in
            // locals and a row is added when ActivityLogType is read, so each branch must list
            // that element last, and a missing element carries the previous branch's value into
            // the row. A parse error leaves the rows added so far.
            try
            {
                dt.Clear();
                string bID = "";
                string bName = "";
                string lat = "";
                string lon = "";
                string gpsRange = "";
                string branchLogTypeIn = "";

                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(val)));
                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "Branch_Name")
                            {
                                bName = reader.ReadString();
                                if (bName == "")
                                {
                                    reader.Close();
                                    errorReturnReader(bID);
                                }
                                if (reader.ReadString() == "EMPTY" || reader.ReadString() == "ERROR")
                                {
                                    continue;
                                }
                            }
                            else if (reader.Name == "BranchID")
                            {
                                bID = reader.ReadString();
                            }
                            else if (reader.Name == "Latitude")
                            {
                                lat = reader.ReadString();
                            }
                            else if (reader.Name == "Longitude")
                            {
                                lon = reader.ReadString();
                            }
                            else if (reader.Name == "GPS_Range")
                            {
                                gpsRange = reader.ReadString();
                            }
                            else if (reader.Name == "ActivityLogType")
                            {
                                branchLogTypeIn = reader.ReadString();

                                dt.Rows.Add(bID, bName, lat, lon, gpsRange, branchLogTypeIn);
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
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Load Branches");
                WriteDiagLog("Error reading xml Load Branches: " + e.ToString(), "xmlParserLoadBranches", true, true);

            }
        }

        /// <summary>
        /// Time of the last emergency press, shared by panic and active shooter. A press acts only
        /// when the previous one was at most four seconds earlier; after acting it is set an hour
        /// back, so the next press only arms again. Example: presses at t=0 and t=3 send once, and
        /// a third at t=5 only arms.
        /// </summary>
        DateTime whenPanicClicked;

        /// <summary>
        /// Sends a panic after the double press, on a pool task behind the overlay, once GPS and
        /// the server are available. It then starts the ten-tick emergency countdown, shows the
        /// reply's status and branch, ends any open, close or safe-exit flow, and sets
        /// panicJustSent so the emergency button switches to Active Shooter or hides.
        /// </summary>
        public async void panic_Click()
        {
            if ((DateTime.Now - whenPanicClicked).TotalSeconds <= 4)
            {
                whenPanicClicked = DateTime.Now.AddHours(-1);
                startLoadingOverlay();

                await Task.Run(() =>
                {

                    if (checkGPSEnabled())
                    {
                        //  get gps network
                        string networkDebugText = NetworkDebugText;

                        //  check Connection to the internet
                        if (canConnectToServer())
                        {
                            locationsList();

                            //  If only one branch exist, assume this is the branch the user is trying to send panic from.
                            //  Otherwise send a generic panic.
                            bool useOnlyBranch = false;

                            // One in-range branch is used for the panic; with any other count the
                            // current _BranchID is sent, or "DEFAULT" when it is empty.
                            if (dtResult.Rows.Count == 1)
                            {
                                _BranchID = dtResult.Rows[0]["BranchID"].ToString();
                                useOnlyBranch = true;
                            }
                            panicWebService();

                            // Restores the empty id so the branch picked here does not stick.
                            if (useOnlyBranch)
                            {
                                _BranchID = "";
                            }

                            _panicTimerStarted = true;
                            _panicCounter = 10;

                            if( !open && close == "" ) {
                                grayOutButtons();
                                RunOnUiThread(() =>
                                {
                                    checkStatusBtn.Background.SetAlpha(100);
                                    checkStatusBtn.Clickable = false;
                                });
                            }

                            RunOnUiThread(() =>
                            {
                                resultTextView.Text = status;
                                branchNamed.Text = "  " + branchName;
                                close = "";
                                open = false;
                                _safeExitSuccessful = false;
                                switchScreens = true;
                                panicJustSent = true;
                                // unlaunchSafeExitActivity runs on the UI thread here, so its
                                // makeActiveShooterAvailable sees panicJustSent set just above.
                                unlaunchSafeExitActivity();
                                openReturn = false;

                                resultTextView.Text = status;

                                _checkStatusDisplay = true;
                                checkStatusBtn.Background.SetAlpha(100);
                                checkStatusBtn.Clickable = false;
                                grayOutButtons();

                                _countDisplay = 10;
                                _statusDisplayed = true;
                                System.Console.WriteLine("panic_Click: StatusDisplayed 4799");
                                safeExitClicked = false;
                                openBtnClick = false;
                                closeOutRange = false;
                                launchActivity = false;
                            });

                        }
                        else
                        {
                            cannotConnectCheck();
                            WriteDiagLog(networkDebugText, "panic_Click", false, false);
                        }
                    }
                    else
                    {
                        displayGPSMessage();
                    }
                });
                stopLoadingOverlay();
            }
            else
            {
                whenPanicClicked = DateTime.Now;
            }
        }

        /// <summary>
        /// Sends App_Panic_1_1 up to three times with two-second pauses; an empty _BranchID goes
        /// out as "DEFAULT" and is restored afterwards. A reply is parsed into status and
        /// branchName; an exception outside the tries shows the timeout dialog.
        /// </summary>
        private void panicWebService()
        {
            string val = "";
            if (_BranchID == "")
            {
                _BranchID = "DEFAULT";
            }
            try
            {
                for (var i = 0; i < 3; i++)
                {
                    try
                    {
                        updateNetworkInfo();

                        helper.LogOutput(_Key, "App_Panic_1_1: " +  _Key + ", " + _BranchID + ", " + sendLong.ToString() + ", " + sendLat.ToString() + ", " + phoneAccuracy.ToString() + ", " + _ssid + ", " + _connections + ", " + _bandwidths);
                        val = webServ.App_Panic_1_1(_Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);

                    }
                    catch
                    {
                        val = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        helper.LogOutput(_Key, "panic: " + val);
                        panicWebServiceParser(val); 
                        break;
                    }
                }
            }
            catch
            {
                displayMessageForTimeout();
            }
            if (_BranchID == "DEFAULT")
            {
                _BranchID = "";
            }
        }

        /// <summary>
        /// SQLInsert other than SUCCESS closes the reader and maps EMP_EXCL and NO_EMP to "Emp Not
        /// Authorized", NO_BRANCH to "No Branch", TIMER_EXPIRED to "Timer Expired", and anything
        /// else to the raw text. StatusValue replaces status, Branch_Name updates the field and
        /// label, and AlarmDelay is skipped.
        /// </summary>
        private void panicWebServiceParser(string val)
        {
            try
            {
                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));


                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "SQLInsert")
                            {
                                var text = reader.ReadString();

                                if (text != "SUCCESS")
                                {
                                    reader.Close();

                                    if (text == "EMP_EXCL" || text == "NO_EMP")
                                        status = "Emp Not Authorized";
                                    else if (text == "NO_BRANCH")
                                        status = "No Branch";
                                    else if(text.Equals("TIMER_EXPIRED")) {
                                        status = "Timer Expired";
                                    }
                                    else
                                        status = text;
                                }
                                if (reader.IsEmptyElement)
                                {
                                    reader.Skip();
                                }

                            }
                            else if (reader.Name == "StatusValue")
                            {
                                status = reader.ReadString();
                            }
                            else if (reader.Name == "Branch_Name")
                            {
                                branchName = reader.ReadString();
                                RunOnUiThread(() =>
                                {
                                    branchNamed.Text = "  " + branchName;
                                });
                            }
                            else if (reader.Name == "AlarmDelay")
                            {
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
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Panic: " + e.ToString());
                WriteDiagLog("Error reading xml Panic: " + e.ToString(), "panicWebServiceParser", true, false);

            }
        }

        /// <summary>
        /// Same double-press rule as panic. No rows or several in range, or accuracy of 1000 m or
        /// worse, clear the status display, stop the timer and open the branch list with Activity
        /// "ActiveShooter" as request 2, with displayFive true when none are in range or accuracy
        /// is poor. Exactly one row goes straight to the confirmation dialog.
        /// </summary>
        public void ActiveShooter_Click()
        {
            if ((DateTime.Now - whenPanicClicked).TotalSeconds <= 4)
            {
                whenPanicClicked = DateTime.Now.AddHours(-1);

                locationsList();

                int numInRange;

                numInRange = dtResult.Rows.Count;
                if (numInRange > 1 || numInRange == 0 || phoneAccuracy >= 1000)
                {
                        RunOnUiThread(() =>
                        {
                            switchScreens = true;
                            status = "";
                            System.Console.WriteLine("SET STATUS TEXT - Active Shooter Click");
                            resultTextView.Text = " ";
                            branchNamed.Text = " ";
                            checkStatusBtn.Background.SetAlpha(255);
                            checkStatusBtn.Clickable = true;
                            _statusDisplayed = false;
                            _checkStatusDisplay = false;
                            _countDisplay = 0;
                            stopTimer();
                            Intent myIntent = new Intent(this, typeof(BranchListActivity));
                            myIntent.PutExtra("institutionName", _institutionName);
                            myIntent.PutExtra("Latitude", sendLat.ToString());
                            myIntent.PutExtra("Longitude", sendLong.ToString());
                            myIntent.PutExtra("Activity", "ActiveShooter");

                            myIntent.PutExtra("gpsAccuracy", phoneAccuracy);
                            myIntent.PutExtra("bandwidths", _bandwidths);
                            myIntent.PutExtra("connections", _connections);
                            myIntent.PutExtra("ssid", _ssid);

                            if (numInRange == 0 || phoneAccuracy >= 1000)
                            {
                                myIntent.PutExtra("displayFive", true);
                            }
                            else
                            {
                                myIntent.PutExtra("displayFive", false);
                            }
                            StartActivityForResult(myIntent, 2);
                        });
                    }

                else
                {
                    foreach (DataRow row in dtResult.Rows)
                    {
                        _BranchID = row["BranchID"].ToString();
                        branchName = row["BranchName"].ToString();
                    }

                    launchClearCodeActivityForActiveShooter();
                }
            }
            else
            {
                whenPanicClicked = DateTime.Now;
            }
        }

        /// <summary>
        /// Reached through activityParser when a child screen returns Type "ActiveShooter". It
        /// sends the response, starts the ten-tick emergency countdown and shows the status and
        /// branch, and outside open and close flows it also dims the buttons.
        /// </summary>
        public async Task ActiveShooter()
        {
            startLoadingOverlay();

            await Task.Run(() =>
            {
                if (checkGPSEnabled())
                {
                    //  get gps network
                    string networkDebugText = NetworkDebugText;

                    //  check Connection to the internet
                    if (canConnectToServer())
                    {
                        activeShooterWebService();

                        _panicTimerStarted = true;
                        _panicCounter = 10;

                        if (!open && close == "")
                        {
                            grayOutButtons();
                            RunOnUiThread(() =>
                            {
                                checkStatusBtn.Background.SetAlpha(100);
                                checkStatusBtn.Clickable = false;
                            });
                        }

                        RunOnUiThread(() =>
                        {
                            resultTextView.Text = status;
                            branchNamed.Text = branchName;
                        });
                    }
                    else
                    {

                        cannotConnectCheck();
                        WriteDiagLog(networkDebugText, "ActiveShooter", false, false);
                    }

                }
                else
                {
                    displayGPSMessage();
                }
            });
            stopLoadingOverlay();
        }

        /// <summary>
        /// Same send pattern as panicWebService with Active_Shooter_Response: three tries,
        /// two-second pauses and "DEFAULT" for an empty branch id, restored afterwards; an
        /// exception outside the tries shows the timeout dialog and is logged.
        /// </summary>
        private void activeShooterWebService()
        {
            string val = "";

            if (_BranchID == "")
            {
                _BranchID = "DEFAULT";
            }
            try
            {
                for (var i = 0; i < 3; i++)
                {
                    try
                    {
                        updateNetworkInfo();

                        helper.LogOutput(_Key, _Key + _BranchID + Decimal.Parse(sendLong.ToString()) + Decimal.Parse(sendLat.ToString()) + Int32.Parse(phoneAccuracy.ToString()));
                        val = webServ.Active_Shooter_Response(_Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);
                    }
                    catch (Exception)
                    {
                        val = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        helper.LogOutput(_Key, "activeShooter: " + val);
                        activeShooterWebServiceParser(val);
                        break;
                    }
                }

            }
            catch (Exception e)
            {

                displayMessageForTimeout();
                WriteDiagLog("Error ActiveShooterWebService: " + e.ToString(), "activeShooterWebService", true, false);
            }
            if (_BranchID == "DEFAULT")
            {
                _BranchID = "";
            }

        }



        /// <summary>
        /// SUCCESS and ALREADY_ACTIVE are both accepted; other SQLInsert values close the reader,
        /// and only EMP_EXCL, NO_EMP and NO_BRANCH change status. A Status element replaces status.
        /// </summary>
        private void activeShooterWebServiceParser(string val)
        {
            try
            {
                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));

                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "SQLInsert")
                            {
                                var text = reader.ReadString();

                                if (text != "SUCCESS" && text != "ALREADY_ACTIVE")
                                {
                                    reader.Close();

                                    if (text == "EMP_EXCL" || text == "NO_EMP")
                                    {
                                        status = "Emp Not Authorized";
                                    }
                                    else if (text == "NO_BRANCH")
                                    {
                                        status = "No Branch";
                                    }

                                }
                                if (reader.IsEmptyElement)
                                {
                                    reader.Skip();
                                }

                            }
                            else if (reader.Name == "AlarmDelay")
                            {
                                reader.Skip();
                            }
                            else if (reader.Name == "Status")
                            {
                                status = reader.ReadString();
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
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Active Shooter Response" + e);
                WriteDiagLog("Error reading xml Active Shooter Response: " + e.ToString(), "activeShooterWebServiceParser", true, false);

            }
        }

        /// <summary>
        /// Retry path of the no-GPS dialog: on a pool task it checks once a second whether a
        /// reading has arrived, then runs checkBranchStatus_Click again on the UI thread whether or
        /// not one did.
        /// </summary>
        public async void threadForCoordinates()
        {
            try
            {
                startLoadingOverlay();

                await Task.Run(() =>
                {
                    // i runs from 0 to 10, so up to eleven one-second waits.
                    for (int i = 0; i <= 10; i++)
                    {
                        returnValue = false;
                        System.Threading.Thread.Sleep(1000);
                        returnValue = checkGPS();

                        if (returnValue)
                        {
                            break;
                        }
                    }

                    RunOnUiThread(() =>
                    {
                        checkBranchStatus_Click();
                    });
                });
                stopLoadingOverlay();
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "threadForCoordinates error: " + e.ToString());
                WriteDiagLog("Error reading xml Active Shooter Response: " + e.ToString(), "threadForCoordinates", true, true);
            }
        }

        /// <summary>
        /// A reading counts only when both coordinates are non-zero, so a coordinate of exactly 0
        /// reads as missing.
        /// </summary>
        public bool checkGPS()
        {
            bool gpsAvail = false;

            if (sendLat != 0 && sendLong != 0)
            {

                gpsAvail = true;
            }
            return gpsAvail;
        }

        /// <summary>
        /// OK sets popupDisplayed so the repeated check skips this dialog and goes on without
        /// coordinates; RETRY waits for a reading through threadForCoordinates.
        /// </summary>
        private void popUpForCheckStatusWithNoGps()
        {
            try
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder builder = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);


                    builder.SetTitle("No GPS Available!");
                    builder.SetMessage("There are no GPS coordinates available! Click OK to proceed with No GPS, or click RETRY to re-attempt obtaining GPS coordinates.");
                    builder.SetCancelable(false);
                    builder.SetPositiveButton("OK", delegate (object sender, DialogClickEventArgs e)
                    {
                        popupDisplayed = true;
                        checkBranchStatus_Click();
                    });

                    builder.SetNegativeButton("RETRY", delegate (object sender, DialogClickEventArgs e)
                    {
                        builder.Dispose();
                        threadForCoordinates();
                    });
                    builder.Show();
                });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "popUpForCheckStatusWithNoGPS error: " + e.ToString());
                WriteDiagLog("popUpForCheckStatusWithNoGPS error: " + e.ToString(), "popUpForCheckStatusWithNoGps", true, true);
            }

        }

        /// <summary>
        /// Generic one-button dialog posted to the UI thread, so background code can call it.
        /// </summary>
        public void displayCustomAlert(String title, String message)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                    alert.SetTitle(title);
                    alert.SetMessage(message);
                    alert.SetCancelable(false);

                    alert.SetPositiveButton("Ok", delegate (object sender, DialogClickEventArgs e)
                    {

                    });

                    alert.Show();

                });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "displayCustomAlert error: " + e.ToString());
                WriteDiagLog("displayCustomAlert error: " + e.ToString(), "displayCustomAlert", true, true);
            }
        }
        //  branchID, longitude, latitude, 
        public bool logOutOfRange(decimal lt, decimal lg, int acc)
        {
            // Reports an out-of-range attempt with the given rounded coordinates and accuracy,
            // sending the id in the first row of dt. Up to three tries with two-second pauses; an
            // empty dt makes every try throw and the result false. The reply gives true only when
            // an element named exactly SQLINSERT holds SUCCESS; an empty element met first, or no
            // reply, gives false.
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        helper.LogOutput(_Key, _Key + _BranchID + Decimal.Parse(sendLong.ToString()) + Decimal.Parse(sendLat.ToString()) + Int32.Parse(phoneAccuracy.ToString()));
                        val = webServ.App_Out_Of_Range_1_0(_Key, dt.Rows[0].ItemArray[0].ToString(), lg, lt, acc);

                    }
                    catch
                    {
                        helper.LogOutput(_Key, "Timeout");
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        break;
                    }
                }
                helper.LogOutput(_Key, val);
                if (val != "")
                {
                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));
                    using (reader)
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.IsEmptyElement)
                                {
                                    return false;
                                }

                                if (reader.Name == "SQLINSERT")
                                {
                                    if (reader.ReadString() == "SUCCESS")
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    reader.Read();
                                }
                            }
                            else
                            {
                                reading = reader.Read();
                            }
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error in logOutOfRange: " + e.ToString());
                WriteDiagLog("Error in logOutOfRange: " + e.ToString(), "logOutOfRange", true, true);
                return false;
            }
            return false;
        }

        // Phone Accuracy Checker
        public bool deviceAccuracyIsInaccurate()
        {
            // Uses checkAcc from the last locationsList, not the live reading: up to 1000 m counts
            // as accurate, 1001 m as inaccurate, and 0 for no reading as accurate.
            try
            {
                if (checkAcc <= 1000)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e) {
                helper.LogOutput(_Key, "accuracyInaccurate error: " + e.ToString());
                WriteDiagLog("accuracyInaccurate error: " + e.ToString(), "deviceAccuracyIsInaccurate", true, true);
                return true;
            }
        }

        //  Displays and hides loading overlay.
        public void startLoadingOverlay()
        {

            // Creates the non-cancelable dialog once and shows it again on later calls; the async
            // handlers call it on the UI thread before their first await.
            try
            {
                System.Console.WriteLine("startLoadingOverlay");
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
                helper.LogOutput(_Key, "startLoadingOverlay error: " + e.ToString());
                WriteDiagLog("startLoadingOverlay error: " + e.ToString(), "startLoadingOverlay", true, true);
            }

        }

        /// <summary>
        /// Does not hide the overlay at once: a pool task waits while phoneAccuracy is 0, retitles
        /// it "Fetching GPS Coordinates..." and restarts location updates every ten seconds,
        /// starting on the first pass. Without location permission it stops waiting. Once a reading
        /// exists it posts Dismiss, so with permission granted the overlay stays until a first
        /// reading arrives.
        /// </summary>
        public void stopLoadingOverlay()
        {
            try
            {
                System.Console.WriteLine("stopLoadingOverlay");

                Task.Run(() =>
                {
                    bool launchedWaitingForGps = false;
                    int waitForGPS = 10;
                    while (phoneAccuracy == 0)
                    {
                        // waitForGPS starts at 10, so the first pass restarts updates at once and
                        // later passes every ten sleeps.
                        if(waitForGPS > 9) {
                            StopLocationUpdates();
                            if(CheckPermissions()) {
                                StartLocationUpdates();
                            } else {
                                break;
                            }
                            waitForGPS = 0;
                        }

                        if (!launchedWaitingForGps)
                        {
                            RunOnUiThread(() =>
                            {
                                loadingOverlay.SetTitle("Fetching GPS Coordinates...");
                            });
                            launchedWaitingForGps = true;
                        }
                        System.Threading.Thread.Sleep(1000);
                        waitForGPS++;
                    }
                    waitForGPS = 0;
                    if(loadingOverlay != null) {
                        if(loadingOverlay.IsShowing) {
                            RunOnUiThread(() =>
                            {
                                try
                                {
                                    loadingOverlay.Dismiss();
                                }
                                catch(Exception e) {
                                    Console.WriteLine(e.ToString());
                                }
                            });
                        }
                    }
                });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "stopLoadingOverlay error: " + e.ToString());
                WriteDiagLog("stopLoadingOverlay error: " + e.ToString(), "stopLoadingOverlay", true, true);
            }

        }

        /// <summary>
        /// Builds NetworkDebugText from currInfo and the connectivity plugin and decides the
        /// connection type and SSID. Wi-Fi gives the SSID without quotes and mobile gives
        /// ExtraInfo; the fields are then set on the UI thread, with bandwidths kept only for
        /// Wi-Fi. Bandwidths are joined with ", ", so values 72 and 144 give "72, 144".
        /// </summary>
        public void updateNetworkInfo()
        {
            try
            {
                string DbgTxt = "---------- Info ----------";

                DbgTxt += System.Environment.NewLine + DateTime.Now;

                DbgTxt += System.Environment.NewLine + "DeviceKey: " + currInfo.DeviceKey;
                DbgTxt += System.Environment.NewLine + "AndroidSDKVersion: " + currInfo.AndroidSDKVersion;
                DbgTxt += System.Environment.NewLine + "CodeBuild: " + currInfo.CodeBuild;
                DbgTxt += System.Environment.NewLine + "CodeVersion: " + currInfo.CodeVersion;
                DbgTxt += System.Environment.NewLine + "DeviceModel: " + currInfo.DeviceModel;
                DbgTxt += System.Environment.NewLine + "DeviceType: " + currInfo.DeviceType;
                DbgTxt += System.Environment.NewLine + "OperatingSystem: " + currInfo.OperatingSystem;

                string connBandwidths = "";
                foreach (UInt64 bd in CrossConnectivity.Current.Bandwidths)
                {
                    // A separator is added only when there are several values and one is already
                    // written, so a single value has no comma.
                    if (CrossConnectivity.Current.Bandwidths.Count() > 1 && !string.IsNullOrWhiteSpace(connBandwidths))
                    {
                        connBandwidths += ", ";
                    }
                    connBandwidths += bd.ToString();
                }

                DbgTxt += System.Environment.NewLine + System.Environment.NewLine + "---------- CrossConnectivity ----------";

                DbgTxt += System.Environment.NewLine + connBandwidths + System.Environment.NewLine;

                string connectionTypes = "";
                string ssid = "";
                var networkInfo = cm.ActiveNetworkInfo;
                if (networkInfo != null)
                {

                    DbgTxt += System.Environment.NewLine + "---------- NetworkInfo ----------";

                    DbgTxt += System.Environment.NewLine + "Type: " + networkInfo.Type.ToString();
                    DbgTxt += System.Environment.NewLine + "TypeName: " + networkInfo.TypeName;
                    DbgTxt += System.Environment.NewLine + "Subtype: " + networkInfo.Subtype.ToString();
                    DbgTxt += System.Environment.NewLine + "SubtypeName: " + networkInfo.SubtypeName;

                    System.Console.WriteLine(networkInfo.Type.ToString());
                    System.Console.WriteLine(networkInfo.TypeName);

                    if (networkInfo.IsConnected)
                    {
                        // The type name is compared in lower case, so "WIFI" and "wifi" both
                        // match.
                        if (networkInfo.Type.ToString().ToLower() == "wifi")
                        {
                            connectionTypes = networkInfo.Type.ToString();
                            WifiInfo wifiData = ((WifiManager)GetSystemService(Context.WifiService)).ConnectionInfo;
                            if (wifiData != null && !TextUtils.IsEmpty(wifiData.SSID))
                            {
                                ssid = wifiData.SSID;
                                ssid = ssid.Replace("\"", "");
                            }
                        }
                    }
                    if (networkInfo.IsConnected)
                    {
                        if (networkInfo.Type.ToString().ToLower() == "mobile")
                        {
                            connectionTypes = networkInfo.Type.ToString();
                            ssid = networkInfo.ExtraInfo;
                        }
                    }
                }

                RunOnUiThread(() =>
                {
                    // A type that is neither Wi-Fi nor mobile clears both connection flags and the
                    // bandwidths.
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
                    maSSID.Text = networkSSID;

                    connections = connectionTypes;
                });


                helper.LogOutput(_Key, "Bandwidths: " + connBandwidths + ", Connection Types: " + connectionTypes + ", SSID: " + ssid);

                DbgTxt += System.Environment.NewLine + "networkSSID: " + ssid;
                NetworkDebugText = DbgTxt;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }


        /// <summary>
        /// Adds a diagnostic entry made of the text, NetworkDebugText and the variable dump,
        /// creating DI on first use. With empty text only the source decides: "canConnectToServer"
        /// is added for upload and every other source is kept without upload, whatever skipUpload
        /// says. With text, skipUpload picks between the two. Failures go only to the console.
        /// </summary>
        public void WriteDiagLog(string textToLog, string whereLogIsFrom, bool exception, bool skipUpload)
        {
            try
            {
                if (DI == null)
                {
                    DI = new DiagInfo(webServ, _Key, ViewNetworkDiagnostics);
                    DI.InitDiagEntries();
                }

                string newLn = System.Environment.NewLine;
                if (string.IsNullOrEmpty(textToLog))
                {
                    if (whereLogIsFrom.Equals("canConnectToServer"))
                    {
                        DI.AddDiagInfo(
                        NetworkDebugText +
                        newLn +
                        newLn +
                        LogVariablesForDiag(whereLogIsFrom)
                        , exception);
                    }
                    else
                    {
                        DI.AddDiagInfoSkipUpload(
                        NetworkDebugText +
                        newLn +
                        newLn +
                        LogVariablesForDiag(whereLogIsFrom)
                        , exception);
                    }
                }
                else
                {
                    if (!skipUpload)
                    {
                        DI.AddDiagInfo(
                        textToLog +
                        newLn +
                        newLn +
                        NetworkDebugText +
                        newLn +
                        newLn +
                        LogVariablesForDiag(whereLogIsFrom)
                        , exception);
                    }
                    else
                    {
                        DI.AddDiagInfoSkipUpload(
                        textToLog +
                        newLn +
                        newLn +
                        NetworkDebugText +
                        newLn +
                        newLn +
                        LogVariablesForDiag(whereLogIsFrom)
                        , exception);
                    }
                }
               
            }
            catch (Exception e)
            {
                System.Console.WriteLine("WriteDiagLog Error: " + e.ToString());
            }
        }


        /// <summary>
        /// Returns a dump of location and flow flags under the given source name, creating DI if
        /// needed; an error returns whatever was built so far.
        /// </summary>
        public string LogVariablesForDiag(string whereLogIsFrom)
        {
            string retValue = "";
            try
            {
                if (DI == null)
                {
                    DI = new DiagInfo(webServ, _Key, ViewNetworkDiagnostics);
                    DI.InitDiagEntries();
                }
                string newLn = System.Environment.NewLine;
                retValue = "----- LogVariablesForDiag -----" + newLn;
                retValue = retValue + whereLogIsFrom + newLn;
                retValue = retValue + "GPS Acc: " + phoneAccuracy.ToString() + newLn;
                retValue = retValue + "GPS Lt: " + sendLong.ToString() + newLn;
                retValue = retValue + "GPS Lg: " + sendLat.ToString() + newLn;
                retValue = retValue + "GPS DateTime: " + gpsSignal.ToString() + newLn;
                retValue = retValue + "launchActivity: " + launchActivity.ToString() + newLn;
                retValue = retValue + "openCloseFailed: " + openCloseFailed.ToString() + newLn;
                retValue = retValue + "dlyCoded: " + dlyCoded.ToString() + newLn;
                retValue = retValue + "safeExitClicked: " + safeExitClicked.ToString() + newLn;
                retValue = retValue + "exitSuccess: " + exitSuccess.ToString() + newLn;
                retValue = retValue + "closeSuccess: " + closeSuccess.ToString() + newLn;
                retValue = retValue + "_safeExitSuccessful: " + _safeExitSuccessful.ToString() + newLn;
                retValue = retValue + "_onCreate: " + _onCreate.ToString() + newLn;
                retValue = retValue + "open: " + open.ToString() + newLn;
                retValue = retValue + "openBtnClick: " + openBtnClick.ToString() + newLn;
                retValue = retValue + "closeOutRange: " + closeOutRange.ToString() + newLn;
                retValue = retValue + "panicTimerStarted: " + _panicTimerStarted.ToString() + newLn;
                retValue = retValue + "branchClearCode: " + branchClearCode + newLn;
                retValue = retValue + "branchName: " + branchName + newLn;
                retValue = retValue + "_branchId: " + _BranchID + newLn;
                retValue = retValue + "close: " + close + newLn;
                retValue = retValue + "currentlyRunningSafeEntry: " + currentlyRunningSafeEntry.ToString() + newLn;
                retValue = retValue + "safeEntryConfirmed: " + safeEntryConfirmed.ToString() + newLn;
                retValue = retValue + "panicJustSent: " + panicJustSent.ToString() + newLn;
                retValue = retValue + "isConnectedToWifi: " + isConnectedToWifi.ToString() + newLn;
                retValue = retValue + "bandwidths: " + _bandwidths + newLn;
            }
            catch (Exception e)
            {
                System.Console.WriteLine("LogVariableForDiag Error: " + e.ToString());
            }
            return retValue;
        }

        /// <summary>
        /// Picks the message from isConnectedToWifi as last set by updateNetworkInfo; on Wi-Fi it
        /// names the network by its SSID.
        /// </summary>
        public void cannotConnectCheck()
        {
            if (isConnectedToWifi)
            {
                displayCustomAlert("Cannot connect to the Internet", "You are connected to "+ networkSSID + " WiFi network and we are unable to connect – please disconnect or disable WiFi and try again.");
            }
            else
            {
                displayCustomAlert("Cannot connect to the Internet", "Unable to connect over cellular data. Please verify your connection and try again.");
            }
        }

        /// <summary>
        /// Builds the device description from Build, package info and screen metrics, makes it the
        /// currInfo that updateNetworkInfo reads, and sends it with StoreDeviceInfo on a pool task
        /// whose failures are only logged.
        /// </summary>
        public void UploadDeviceInfo()
        {
            try
            {
                System.Console.WriteLine("Upload device information.");
                clsDeviceInfo devInfo;
                devInfo = new clsDeviceInfo();
                devInfo.DeviceKey = _Key;
                devInfo.AndroidSDKVersion = Build.VERSION.Sdk + ", " + Build.VERSION.SdkInt.ToString();
                Context context = this.ApplicationContext;
                devInfo.CodeBuild = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
                devInfo.CodeVersion = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode.ToString();

                devInfo.DeviceModel = Build.Model;
                devInfo.DeviceType = "Android";
                devInfo.OperatingSystem = Build.VERSION.Release;
                DisplayMetrics dm = this.Resources.DisplayMetrics;
                devInfo.ScreenWidth = dm.WidthPixels;
                devInfo.ScreenHeight = dm.HeightPixels;

                currInfo = devInfo;
                Task.Run(() =>
                {
                    try
                    {
                        webServ.StoreDeviceInfo(devInfo);
                    }
                    catch (Exception e)
                    {
                        helper.LogOutput(_Key, e.ToString());
                    }
                });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, e.ToString());
                WriteDiagLog("UploadDeviceInfo error: " + e.ToString(), "UploadDeviceInfo", true, true);
            }
        }

        //checkStatusBtn, travelBtn, exitBtn, safeExitBtn, closeBtn, panicBtn
        public void DisableButtonsByFlags()
        {
            // Runs on the UI thread. "0" hides a button, "1" shows it, and any other value such as
            // empty leaves it as it was; Invisible keeps the button's space in the layout. The
            // travel button follows activityLogEnabled.
            RunOnUiThread(() =>
            {
                if (empClose == "0")
                {
                    closeBtn.Visibility = ViewStates.Invisible;
                }
                else if (empClose == "1")
                {
                    closeBtn.Visibility = ViewStates.Visible;
                }


                if (mobileCheckOut == "0")
                {
                    exitBtn.Visibility = ViewStates.Invisible;
                }
                else if (mobileCheckOut == "1")
                {
                    exitBtn.Visibility = ViewStates.Visible;
                }

                if (!activityLogEnabled)
                {
                    travelBtn.Visibility = ViewStates.Invisible;
                }
                else if (activityLogEnabled)
                {
                    travelBtn.Visibility = ViewStates.Visible;
                }
            });
        }

        /// <summary>
        /// Action a confirmation may be asked for; PromptAfterLunch decides by time of day.
        /// </summary>
        public enum PromptType : int
        {
            Leave,
            Open,
            Close
        }
        /// <summary>
        /// In-flight action named by the report's Entry_Type; SaveExit stands for "Safe_Exit".
        /// </summary>
        private enum InFlightTransaction : int {
            None,
            SafeEntry,
            SaveExit,
            Open,
            Close
        }


        /// <summary>
        /// Leave and Close are prompted at or before 12:00:00 local time; Open is prompted at or
        /// after noon, or at any time when alwaysPromptOpenClear is "1". Example: Close at 11:30
        /// gives true, Leave at 13:00 false, and exactly 12:00:00 gives true for all three.
        /// </summary>
        public bool PromptAfterLunch(PromptType type)
        {
            bool retVal = false;
            try
            {
                System.DateTime theTime = System.DateTime.Now;
                System.DateTime noonTime = new System.DateTime(theTime.Year, theTime.Month, theTime.Day, 12, 0, 0);

                bool isAlwaysPromptOpenClear = alwaysPromptOpenClear.Equals("1");

                helper.LogOutput(_Key, "Always Prompt!");
                if (theTime <= noonTime && (type == PromptType.Close || type == PromptType.Leave))
                {
                    retVal = true;
                }
                else if ((theTime >= noonTime || isAlwaysPromptOpenClear) && type == PromptType.Open)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;

        }

        public void OpenPrompt()
        {
            // For an employee who may open, with accurate location, at least one branch in range
            // and the prompt time rule met, a report status of "NM" asks "Do you want to clear
            // ...?" before the status call, and other statuses call at once. Otherwise poor
            // accuracy outside an ongoing flow marks the attempt out of range, after a Wi-Fi hint
            // when Wi-Fi is off, and any remaining case makes the status call.
            if (PromptAfterLunch(PromptType.Open) && appOpen == "1" && empOpen == "1" && deviceAccuracyIsInaccurate() == false && dtResult.Rows.Count != 0)
            {
                appReport();
                if (_reportedBranchStatus == "NM")
                {
                    RunOnUiThread(() =>
                    {

                        AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                        alert.SetTitle("Confirm Clear");
                        alert.SetMessage("Do you want to clear " + branchName + "?");
                        alert.SetCancelable(false);
                        alert.SetPositiveButton("YES", delegate (object sender, DialogClickEventArgs e)
                        {
                            Task.Run(() => {
                                webServiceGetBranchStatusCloud();
                            });
                        });
                        alert.SetNegativeButton("NO", delegate (object sender, DialogClickEventArgs e)
                        {
                            branchNamed.Text = "";
                            // Moving the delay a day back lets the next check press through the
                            // five-second rule.
                            checkStatusButtonDelay = DateTime.Now.AddDays(-1);
                        });
                        alert.Show();
                    });
                }
                else
                {                    
                    webServiceGetBranchStatusCloud();
                }
            }
            else
            {
                if (!wifiEnabled() && deviceAccuracyIsInaccurate() && !openBtnClick && !closeOutRange && !safeExitClicked)
                {
                    RunOnUiThread(() =>
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                        alert.SetTitle("WiFi Disabled");
                        alert.SetMessage("GPS accuracy can be improved by enabling WIFI. Please go to your device settings and enable WiFi for more accurate GPS calculations.");

                        alert.SetCancelable(false);

                        alert.SetPositiveButton("Ok", delegate (object sender, DialogClickEventArgs e)
                        {
                            Task.Run(() => {
                                logOutOfRange(checkLat, checkLong, checkAcc);
                            });
                            RunOnUiThread(() =>
                            {
                                status = "Out of Range";
                                branchNamed.Text = " ";
                                resultTextView.Text = status;

                                _checkStatusDisplay = true;
                                checkStatusBtn.Background.SetAlpha(100);
                                checkStatusBtn.Clickable = false;
                                grayOutButtons();

                                _countDisplay = 10;
                                _statusDisplayed = true;
                                System.Console.WriteLine("OpenPrompt: StatusDisplayed 6090");
                            });
                        });

                        alert.Show();

                    });
                }
                else if( deviceAccuracyIsInaccurate() && !openBtnClick && !closeOutRange && !safeExitClicked)
                {

                    logOutOfRange(checkLat, checkLong, checkAcc);

                    RunOnUiThread(() =>
                    {
                        status = "Out of Range";
                        branchNamed.Text = " ";
                        resultTextView.Text = status;

                        _checkStatusDisplay = true;
                        checkStatusBtn.Background.SetAlpha(100);
                        checkStatusBtn.Clickable = false;
                        grayOutButtons();

                        _countDisplay = 10;
                        _statusDisplayed = true;
                        System.Console.WriteLine("OpenPrompt: StatusDisplayed 6113");
                    });
                }
                else
                {
                    webServiceGetBranchStatusCloud();
                }


            }
        }

        public void Emergency_Click()
        {
            if (activeShooterCurrentlyAvailable)
            {
                WriteDiagLog("", "Active Shooter Button Press", false, false);
                ActiveShooter_Click();
            }
            else if (panicCurrentlyAvailable)
            {
                WriteDiagLog("", "Panic Button Press", false, false);
                panic_Click();
            }
        }

        public void setupEmergencyButton()
        {
            RunOnUiThread(() =>
            {
                helper.LogOutput(_Key, "setupEmergencyButton");

                if (isOpenClearCodeCancel)
                {
                    helper.LogOutput(_Key, "isOpenClearCodeCancel");
                    makePanicAvailable();
                }
                else
                {
                    helper.LogOutput(_Key, "not isOpenClearCodeCancel");
                    makeActiveShooterAvailable();
                }
                isOpenClearCodeCancel = false;
            });
        }

        public void makePanicAvailable()
        {
            RunOnUiThread(() =>
            {
                helper.LogOutput(_Key, "TELDETRA makePanicAvailable, panicNeeded: " + panicNeeded + ", close: " + close + ", _safeExitSuccessful: " + _safeExitSuccessful + ", activeShooterNeeded: " + activeShooterNeeded + ", open: " + open + ", existSuccess: " + exitSuccess + ", panicCurrentlyAvailable: " + panicCurrentlyAvailable
                    + ", safeEntryConfirmed: " + safeEntryConfirmed + ", branchClearCode: " + branchClearCode + ", checkStatusBtn.Text: " + checkStatusBtn.Text + ", closeSuccess: " + closeSuccess);


                if (panicNeeded == "1")
                {
                    helper.LogOutput(_Key, "TELDETRA make panic visible");
                    panicBtn.Visibility = ViewStates.Visible;
                    panicBtn.Text = "Panic";
                    panicCurrentlyAvailable = true;
                    activeShooterCurrentlyAvailable = false;
                }
                else if (!String.IsNullOrWhiteSpace(close) && !_safeExitSuccessful && !closeSuccess)
                {
                    helper.LogOutput(_Key, "TELDETRA make active shooter invisible");

                    panicBtn.Visibility = ViewStates.Invisible;
                    panicCurrentlyAvailable = false;
                    activeShooterCurrentlyAvailable = false;
                }
            });
        }

        public void makeActiveShooterAvailable()
        {
            RunOnUiThread(() =>
            {
                helper.LogOutput(_Key, "TELDETRA makeActiveShooterAvailable, activeShooterNeeded: " + activeShooterNeeded + ", close: " + close + ", open: " + open + ", existSuccess: " + exitSuccess + ", panicCurrentlyAvailable: " + panicCurrentlyAvailable
                    + ", safeEntryConfirmed: " + safeEntryConfirmed + ", branchClearCode: " + branchClearCode + ", checkStatusBtn.Text: " + checkStatusBtn.Text + ", closeSuccess: " + closeSuccess);

                if (panicJustSent)
                {
                    if (activeShooterNeeded == "1")
                    {
                        panicBtn.Text = "Active Shooter";
                        activeShooterCurrentlyAvailable = true;
                    }
                    else
                    {
                        panicBtn.Visibility = ViewStates.Invisible;
                    }
                    panicCurrentlyAvailable = false;
                    panicJustSent = false;

                }
                else if (activeShooterNeeded == "1" && String.IsNullOrWhiteSpace(close) && !open && !exitSuccess)
                {
                    helper.LogOutput(_Key, "TELDETRA make active shooter visible");
                    panicBtn.Visibility = ViewStates.Visible;
                    panicBtn.Text = "Active Shooter";
                    activeShooterCurrentlyAvailable = true;
                    panicCurrentlyAvailable = false;
                }
                else if ((!panicCurrentlyAvailable || safeEntryConfirmed
                    || (exitSuccess && (branchClearCode.Contains("3") || branchClearCode.Contains("0")) && !checkStatusBtn.Text.Contains("Safe"))
                    || (open && branchClearCode.Contains("0") || branchClearCode.Contains("3") && !checkStatusBtn.Text.Contains("Safe")))
                    && !(open && branchClearCode.Contains("1"))
                    && !(activeShooterNeeded == "1" && (panicNeeded == "0") && open && branchClearCode.Contains("0"))
                    && (!exitSuccess && activeShooterNeeded == "0"))
                {

                    helper.LogOutput(_Key, "TELDETRA make panic invisible");
                    panicBtn.Visibility = ViewStates.Invisible;
                    panicCurrentlyAvailable = false;
                    activeShooterCurrentlyAvailable = false;
                }
                else if (activeShooterNeeded == "0" && !open && (branchClearCode.Contains("0") || branchClearCode.Contains("2")) && !exitSuccess && !close.Equals("close"))
                {
                    helper.LogOutput(_Key, "TELDETRA make panic invisible");
                    panicBtn.Visibility = ViewStates.Invisible;
                    panicCurrentlyAvailable = false;
                    activeShooterCurrentlyAvailable = false;
                }
            });
        }

        public void webServiceSafeEntry()
        {
            try
            {

                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        updateNetworkInfo();
                        helper.LogOutput(_Key, "App_Safe_Entry_1_0: " + _Key + ", " + _BranchID + ", " + sendLong.ToString() + ", " + sendLat.ToString() + ", " +  phoneAccuracy.ToString() + ", " + _ssid + ", " + _connections + ", " + _bandwidths);
                        val = webServ.App_Safe_Entry_1_0(
                            _Key, _BranchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), _ssid, _connections, _bandwidths);


                    }
                    catch
                    {
                        val = "";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        xmlParserSafeEntry(val);
                        helper.LogOutput(_Key, "webServiceSafeEntry, App_Safe_Entry_1_0: " + val.ToString());
                        break;
                    }
                    else if(i == 2)
                    {
                        cannotConnectCheck();
                        currentlyRunningSafeEntry = false;
                    }
                }

            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "webServiceSafeEntry error: " + e.ToString());
                WriteDiagLog("webServiceSafeEntry error: " + e.ToString(), "webServiceSafeEntry", true, false);
            }
        }

        public void xmlParserSafeEntry(string val)
        {
            try
            {
                bool returnValBool = false;

                XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));


                using (reader)
                {
                    bool reading = reader.Read();
                    while (reading)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "SQLInsert")
                            {
                                string returnVal = reader.ReadString();
                                if (returnVal != "SUCCESS")
                                {
                                    reader.Close();
                                    RunOnUiThread(() =>
                                    {

                                        if (returnVal == "EMP_EXCL" || returnVal == "NO_EMP")
                                        {
                                            status = "EMP Not Authorized";
                                        }
                                        else if (returnVal == "OUT_RANGE")
                                        {
                                            status = "Out of Range, SE Failed";
                                        }
                                        else
                                        {
                                            status = returnVal;
                                        }
                                        resultTextView.Text = status;

                                        _checkStatusDisplay = true;
                                        checkStatusBtn.Background.SetAlpha(100);
                                        checkStatusBtn.Clickable = false;
                                        grayOutButtons();

                                        _countDisplay = 10;
                                        _statusDisplayed = true;
                                        System.Console.WriteLine("xmlParserSafeEntry: StatusDisplayed 6350");
                                        empExcluded = true;

                                    });
                                }
                                else
                                {
                                    returnValBool = true;
                                    exitSuccess = true;
                                    empExcluded = false;
                                }
                            }
                            else if (reader.Name == "StatusValue")
                            {
                                status = reader.ReadString();
                            }
                            else if (reader.Name == "AlarmDelay")
                            {
                                reading = reader.Read();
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
                if (returnValBool)
                {
                    launchSafeEntryActivity();
                }

            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error reading xml Safe Exit: " + e.ToString());
                WriteDiagLog("Error reading xml Safe Exit: " + e.ToString(), "xmlParserSafeEntry", true, false);
            }
        }

        public bool checkOpenTimerExpired()
        {
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = webServ.App_Check_Open_Timer_Expired(_Key, _BranchID);
                    }
                    catch
                    {
                        status = "SERVICE_TIMEOUT";
                        if (i < 2)
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }
                    if (val != "")
                    {
                        break;
                    }
                }
                helper.LogOutput(_Key, "Check Open Timer Expired: " + val);
                if (val != "")
                {
                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));
                    using (reader)
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.IsEmptyElement)
                                {
                                    reading = reader.Read();
                                }
                                else if (reader.Name == "Status")
                                {
                                    status = reader.ReadString();
                                }
                                else if (reader.Name == "Clear_Code")
                                {
                                    branchClearCode = reader.ReadString();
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
                else
                {
                    helper.LogOutput(_Key, "Error: Val is empty");
                    return false;
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "Error with checkOpenTimerExpired process" + e.ToString());
                WriteDiagLog("Error with checkOpenTimerExpired process: " + e.ToString(), "checkOpenTimerExpired", true, false);
                return false;
            }
            return true;
        }

        public void launchSafeEntryActivity()
        {
            RunOnUiThread(() =>
            {
                launchActivity = true;
                grayOutButtons();
                checkStatusBtn.Background.SetAlpha(100);
                checkStatusBtn.Clickable = false;
                checkStatusBtn.Text = "Safe";

                resultTextView.Text = status;
                branchNamed.Text = branchName;
                _countDisplay = 10;
                AckEvent(true, false, false);
                System.Console.WriteLine("AckEvent - 6524");
                makePanicAvailable();
            });
        }

        public void RequestPermissions()
        {
            //  Requires the ACCESS_FINE_LOCATION permission in the manifest

            if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.AccessFineLocation))
            {
                Log.Info(Tag, "Displaying permission rationale to provide additional context.");
                ShowSnackbar(Resource.String.permission_location_rationale, Android.Resource.String.Ok, new RequestPermissionsOnClickListener() { FinActivity = this, CurrActivity = "F" });
            }
            else
            {
                Log.Info(Tag, "Requesting permission");
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.AccessFineLocation }, RequestPermissionsRequestCode);
            }
        }


        public class OnRequestPermissionsResultOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            public MenuActivity Activity { get; set; }
            public void OnClick(View v)
            {
                Intent si = new Intent();
                si.SetAction(Android.Provider.Settings.ActionApplicationDetailsSettings);
                Android.Net.Uri uri = Android.Net.Uri.FromParts("package", Android.App.Application.Context.PackageName, null);
                si.SetData(uri);
                si.SetFlags(ActivityFlags.NewTask);
                Android.App.Application.Context.StartActivity(si);
            }
        }

        public void ShowSnackbar(int mainTextStringId, int actionStringId, View.IOnClickListener listener)
        {
            Snackbar.Make(
                FindViewById(Android.Resource.Id.Content),
                GetString(mainTextStringId),
                Snackbar.LengthIndefinite)
                .SetAction(GetString(actionStringId), listener)
                .Show();
        }

        public void StartLocationUpdates()
        {
            try
            {
                int count = 0;
                bool passCheckSettingsCheck = false;
                System.Console.WriteLine("Start Fused Location Updates " + DateTime.Now.ToString());

                while (!passCheckSettingsCheck && count < 5)
                {
                    if (mLocationSettingsRequest == null)
                    {
                        BuildLocationSettingsRequest();
                        System.Threading.Thread.Sleep(1000);
                    }

                    var settingsTask = mSettingsClient.CheckLocationSettings(mLocationSettingsRequest);
                    settingsTask.AddOnSuccessListener(this, new StartLocationUpdatesOnSuccessListener() { FinActivity = this, CurrActivity = "F" });
                    settingsTask.AddOnFailureListener(this, new StartLocationUpdatesOnFailureListener() { FinActivity = this, CurrActivity = "F" });
                    passCheckSettingsCheck = true;
                    count++;
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "startFusedLocationUpdates error: " + e.ToString());
                WriteDiagLog("startFusedLocationUpdates error: " + e.ToString(), "StartLocationUpdates", true, true);
            }
        }

        public void StopLocationUpdates()
        {
            try
            {
                helper.LogOutput(_Key, "Stop Fused Location Updates");
                if (!mRequestingLocationUpdates)
                {
                    Log.Debug(Tag, "stopLocationUpdates: updates never requested, no-op.");

                    return;
                }

                // It is a good practice to remove location requests when the activity is in a paused or
                // stopped state. Doing so helps battery performance and is especially
                // recommended in applications that request frequent location updates.
                mFusedLocationClient.RemoveLocationUpdates(mLocationCallback).AddOnCompleteListener(this, new StopLocationUpdatesOnCompleteListener() { FinActivity = this, CurrActivity = "F" });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "stopFusedLocationUpdates error: " + e.ToString());
                WriteDiagLog("stopFusedLocationUpdates error: " + e.ToString(), "StopLocationUpdates", true, true);
            }
        }

        public bool CheckPermissions()
        {
            var permissionState = ContextCompat.CheckSelfPermission(this, Manifest.Permission.AccessFineLocation);
            try
            {
                if (permissionState != Android.Content.PM.Permission.Granted)
                {
                    WriteDiagLog("App does not have permission to access GPS: " + permissionState.ToString(), "CheckPermission", true, true);
                    System.Console.WriteLine("GPS permissions not granted.");
                }
                else 
                { 
                    System.Console.WriteLine("GPS permissions have been granted.");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return permissionState == Android.Content.PM.Permission.Granted;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,[GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                Log.Info(Tag, "onRequestPermissionResult");

                if (requestCode == RequestPermissionsRequestCode)
                {
                    if (grantResults.Length <= 0)
                    {
                        Log.Info(Tag, "User interaction was cancelled.");
                        WriteDiagLog("Permission denied, cannot start location updates", "Permission Request Denied", true, true);
                    }
                    else if (grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        WriteDiagLog("Permission granted, updates requested, starting location updates", "Permission Request", false, true);
                        mRequestingLocationUpdates = true;
                        StartLocationUpdates();
                    }
                    else
                    {
                        ShowSnackbar(Resource.String.configure_device, Resource.String.enable, new OnRequestPermissionsResultOnClickListener() { Activity = this });
                    }
                }
            }
            catch (Exception e)
            {
                WriteDiagLog("OnRequestPermissionsResult error: " + e.ToString(), "OnRequestPermissionResult", true, true);
            }
        }

        public void CreateLocationRequest()
        {
            try
            {
                mLocationRequest = new LocationRequest();
                mLocationRequest.SetInterval(UpdateIntervalInMilliseconds);
                mLocationRequest.SetFastestInterval(FastestUpdateIntervalInMilliseconds);
                mLocationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);
            }
            catch (Exception e) {
                WriteDiagLog("CreateLocationRequest error: " + e.ToString(), "CreateLocationRequest", true, true);
            }
        }

        public void CreateLocationCallback()
        {
            try
            {
                mLocationCallback = new LocationCallbackClass() { FinActivity = this, CurrActivity = "F" };
            }
            catch (Exception e)
            {
                WriteDiagLog("CreateLocationCallback error: " + e.ToString(), "CreateLocationCallback", true, true);
            }
        }

        public void BuildLocationSettingsRequest()
        {
            try
            {
                LocationSettingsRequest.Builder builder = new LocationSettingsRequest.Builder();
                builder.AddLocationRequest(mLocationRequest);
                mLocationSettingsRequest = builder.Build();
            }
            catch (Exception e)
            {
                WriteDiagLog("BuildLocationSettingsRequest error: " + e.ToString(), "BuildLocationSettingsRequest", true, true);
            }
        }

        // Saves state (values of mRequestingLocationUpdates, mCurrentLocation, mLastUpdateTime)
        protected override void OnSaveInstanceState(Bundle savedInstanceState)
        {
            try
            {
                // Save whether the Activity is requesting location updates.
                savedInstanceState.PutBoolean(KeyRequestingLocationUpdates, mRequestingLocationUpdates);

                // Save the last known location.
                savedInstanceState.PutParcelable(KeyLocation, mCurrentLocation);

                // Save the time of last location update.
                savedInstanceState.PutString(KeyLastUpdatedTimeString, mLastUpdateTime);
                base.OnSaveInstanceState(savedInstanceState);
            }
            catch (Exception e)
            {
                WriteDiagLog("OnSaveInstanceState error: " + e.ToString(), "OnSaveInstanceState", true, true);
            }
        }

        // Restores state (values of mRequestingLocationUpdates, mCurrentLocation, mLastUpdateTime)
        public void UpdateValuesFromBundle(Bundle savedInstanceState)
        {
            try
            {
                if (savedInstanceState == null)
                    return;

                // Update the value of mRequestingLocationUpdates from the Bundle.
                if (savedInstanceState.KeySet().Contains(KeyRequestingLocationUpdates))
                {
                    mRequestingLocationUpdates = savedInstanceState.GetBoolean(KeyRequestingLocationUpdates);
                }

                // Update the value of mCurrentLocation from the Bundle.
                if (savedInstanceState.KeySet().Contains(KeyLocation))
                {
                    mCurrentLocation = (Android.Locations.Location)savedInstanceState.GetParcelable(KeyLocation);
                }

                // Update the value of mLastUpdateTime from the Bundle.
                if (savedInstanceState.KeySet().Contains(KeyLastUpdatedTimeString))
                {
                    mLastUpdateTime = savedInstanceState.GetString(KeyLastUpdatedTimeString);
                }
            }
            catch (Exception e)
            {
                WriteDiagLog("UpdateValuesFromBundle error: " + e.ToString(), "UpdateValuesFromBundle", true, true);
            }

        }

        public void OnLocationChanged(Android.Locations.Location location)
        {
            try
            {
                System.Console.WriteLine("OnLocationChanged: " + DateTime.Now.ToString());
                updateNetworkInfo();

                if (location != null)
                {
                    gpsSignal = DateTime.Now;
                    phoneAccuracy = Math.Round(location.Accuracy, 0);
                    sendLat = location.Latitude;
                    sendLong = location.Longitude;

                    int inRange = numBranchesInRange();
                    System.Console.WriteLine("Phone Acc: " + phoneAccuracy.ToString() + ", Branches In Range: " + inRange + " : " + DateTime.Now.ToString());

                    if (phoneAccuracy <= 0 || phoneAccuracy > 500)
                    {

                        gpsAccuracy.SetTextColor(Android.Graphics.Color.Red);
                        gpsCoords.SetTextColor(Android.Graphics.Color.Red);
                        timeUpdated.SetTextColor(Android.Graphics.Color.Red);
                    }
                    else if (phoneAccuracy >= 300 && phoneAccuracy <= 500)
                    {
                        gpsAccuracy.SetTextColor(Android.Graphics.Color.Orange);
                        gpsCoords.SetTextColor(Android.Graphics.Color.Orange);
                        timeUpdated.SetTextColor(Android.Graphics.Color.Orange);
                    }
                    else
                    {
                        if (inRange > 0)
                        {
                            gpsAccuracy.SetTextColor(Android.Graphics.Color.Green);
                            gpsCoords.SetTextColor(Android.Graphics.Color.Green);
                            timeUpdated.SetTextColor(Android.Graphics.Color.Green);
                        }
                        else
                        {
                            gpsAccuracy.SetTextColor(Android.Graphics.Color.Yellow);
                            gpsCoords.SetTextColor(Android.Graphics.Color.Yellow);
                            timeUpdated.SetTextColor(Android.Graphics.Color.Yellow);
                        }
                    }

                    gpsAccuracy.Text = "  Acc: " + phoneAccuracy.ToString();
                    gpsCoords.Text = "  Lt: " + sendLat.ToString() + " Lg: " + sendLong.ToString() + "   " + location.Provider.ToString();
                    timeUpdated.Text = "  GPS Date/Time: " + gpsSignal.ToString();
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "OnLocationChanged error: " + e.ToString());
                WriteDiagLog("OnLocationChanged error: " + e.ToString(), "OnLocationChanged", true, true);
            }
        }

        public void AckEvent(bool clrStatusFlg, bool forLaunchSafeExitActivity, bool forInFlightLSEA)
        {
            string branchLogTypeAE = GetCurrentBranchLogType();

            System.Console.WriteLine("AckEvent - AckEventPromptEnabled: " + AckEventPromptEnabled.ToString() + ", Log Branch Type: " + BranchLogType + ", Log Type: " + branchLogTypeAE);

            if (branchLogTypeAE.Equals("1") && AckEventPromptEnabled && !status.Equals("Timer Expired"))
            {

                if (CheckAckLogOld())
                {
                    if (AckEventAgreeVal != String.Empty && AckEventDisagreeVal != String.Empty && AckEventPromptText != String.Empty)
                    {
                        RunOnUiThread(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                            alert.SetTitle("Acknowledge");
                            alert.SetMessage(AckEventPromptText);
                            alert.SetCancelable(false);
                            alert.SetPositiveButton(AckEventAgreeVal, delegate (object sender, DialogClickEventArgs e)
                            {

                                SubmitAckLogOld(AckEventAgreeVal);
                                if (forLaunchSafeExitActivity)
                                {
                                    launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                                }
                                else
                                {
                                    _statusDisplayed = clrStatusFlg;
                                }

                            });
                            alert.SetNegativeButton(AckEventDisagreeVal, delegate (object sender, DialogClickEventArgs e)
                            {
                                SubmitAckLogOld(AckEventDisagreeVal);
                                if (forLaunchSafeExitActivity)
                                {
                                    launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                                }
                                else
                                {
                                    _statusDisplayed = clrStatusFlg;
                                }
                            });
                            alert.Show();
                        });
                    }
                    else
                    {
                        if (forLaunchSafeExitActivity)
                        {
                            launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                        }
                        else
                        {
                            _statusDisplayed = clrStatusFlg;
                        }
                    }
                }
                else
                {
                    if (forLaunchSafeExitActivity)
                    {
                        launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                    }
                    else
                    {
                        _statusDisplayed = clrStatusFlg;
                    }
                }
            }
            else if (branchLogTypeAE.Equals("2") && !status.Equals("Timer Expired"))
            {
                if (CheckAckLog())
                {
                    if (SOPEntryPromptAText != String.Empty && SOPEntryPromptBText != String.Empty && SOPEntryPromptText != String.Empty)
                    {
                        RunOnUiThread(() =>
                        {
                            AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                            alert.SetTitle("Acknowledge");
                            alert.SetMessage(SOPEntryPromptText);
                            alert.SetCancelable(false);
                            alert.SetPositiveButton(SOPEntryPromptAText, delegate (object sender, DialogClickEventArgs e)
                            {
                                SubmitAckLog(SOPEntryPromptAResp);
                                if (forLaunchSafeExitActivity)
                                {
                                    launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                                }
                                else
                                {
                                    _statusDisplayed = clrStatusFlg;
                                }

                            });
                            alert.SetNegativeButton(SOPEntryPromptBText, delegate (object sender, DialogClickEventArgs e)
                            {
                                SubmitAckLog(SOPEntryPromptBResp);
                                if (forLaunchSafeExitActivity)
                                {
                                    launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                                }
                                else
                                {
                                    _statusDisplayed = clrStatusFlg;
                                }
                            });
                            alert.Show();
                        });
                    }
                }
                else
                {
                    if (forLaunchSafeExitActivity)
                    {
                        launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                    }
                    else
                    {
                        _statusDisplayed = clrStatusFlg;
                    }
                }
            }
            else
            {
                if (forLaunchSafeExitActivity)
                {
                    launchSafeExitActivityAfterAckEvent(forInFlightLSEA);
                }
                else
                {
                    _statusDisplayed = clrStatusFlg;
                }
            }
        }



        public bool SubmitAckLogOld(string ackResp)
        {
            bool aOut = false;
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = webServ.App_ActivityLogAckPromptResponse_0_1(InstitutionCode, _Key, _BranchID, ackResp);
                    }
                    catch
                    {
                        Console.WriteLine("Timeout");
                    }
                    if (val != "")
                    {
                        break;
                    }
                }

                Console.WriteLine("SubmitAckLog Data: " + val);
                if (val != "" && val.Contains("True"))
                {
                    aOut = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return aOut;
        }


        public bool SubmitAckLog(string ackResp)
        {
            bool aOut = false;
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = webServ.App_CompleteSOPEveryEntry_1_0(InstitutionCode, _Key, _BranchID, ackResp, SOPEntryItem.ToString(), SOPEntryBranch.ToString());
                    }
                    catch
                    {
                        Console.WriteLine("Timeout");
                    }
                    if (val != "")
                    {
                        break;
                    }
                }

                Console.WriteLine("SubmitAckLog Data: " + val + System.Environment.NewLine + " Vars: " + InstitutionCode + ", " + _Key + ", " + _BranchID + ", " + ackResp + ", " + SOPEntryItem + ", " + SOPEntryBranch);
                if (val != "")
                {
                    bool isError = true;
                    bool isSuccess = false;

                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));

                    using (reader)
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.IsEmptyElement)
                                {
                                    reader.Read();
                                }
                                else if (reader.Name == "Error_Text")
                                {
                                    reader.ReadElementContentAsString();
                                }
                                else if (reader.Name == "Is_Success")
                                {
                                    isSuccess = reader.ReadElementContentAsBoolean();
                                }
                                else if (reader.Name == "Is_Error")
                                {
                                    isError = reader.ReadElementContentAsBoolean();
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

                    if (isSuccess && !isError)
                    {
                        aOut = true;
                    }
                    else if (isError)
                    {
                        WriteDiagLog("App_CompleteSOPEveryEntry_1_0 Error: " + System.Environment.NewLine + val + System.Environment.NewLine + " Vars: " + InstitutionCode + ", " + _Key + ", " + _BranchID + ", " + ackResp + ", " + SOPEntryItem + ", " + SOPEntryBranch, "", true, true);
                        aOut = false;
                    }
                    else
                    {
                        aOut = false;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return aOut;
        }


        public bool CheckAckLogOld()
        {
            bool aOut = false;
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = webServ.App_ActivityLogAckCheckEntries_0_1(InstitutionCode, _Key, _BranchID);
                    }
                    catch
                    {
                        Console.WriteLine("Timeout");
                    }
                    if (val != "")
                    {
                        break;
                    }
                }

                Console.WriteLine("CheckAckLog Data: " + val);
                if (val != "" && val.Contains("True"))
                {
                    aOut = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return aOut;
        }

        public bool CheckAckLog()
        {
            bool aOut = false;
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = webServ.App_CheckForSOPEveryEntry_1_0(InstitutionCode, _Key, _BranchID);
                    }
                    catch
                    {
                        Console.WriteLine("Timeout");
                    }
                    if (val != "")
                    {
                        break;
                    }
                }

                Console.WriteLine("CheckAckLog Data: " + val + System.Environment.NewLine + " Vars: " + InstitutionCode + ", " + _Key + ", " + _BranchID);

                if (val != "")
                {
                    bool should_Prompt = false;
                    bool is_Error = true;

                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));

                    SOPEntryPromptAText = "A Default";
                    SOPEntryPromptAResp = "A Default";
                    SOPEntryPromptBText = "B Default";
                    SOPEntryPromptBResp = "B Default";
                    using (reader)
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.IsEmptyElement)
                                {
                                    reader.Read();
                                }
                                else if (reader.Name == "SOP_Item")
                                {
                                    SOPEntryItem = reader.ReadElementContentAsInt();
                                }
                                else if (reader.Name == "SOP_Branch")
                                {
                                    SOPEntryBranch = reader.ReadElementContentAsInt();
                                }
                                else if (reader.Name == "Text")
                                {
                                    SOPEntryPromptText = reader.ReadElementContentAsString();
                                }
                                else if (reader.Name == "Resp_Type")
                                {
                                    reading = reader.Read();
                                }
                                else if (reader.Name == "Option_A_Text")
                                {
                                    SOPEntryPromptAText = reader.ReadElementContentAsString();
                                }
                                else if (reader.Name == "Option_A_Resp")
                                {
                                    SOPEntryPromptAResp = reader.ReadElementContentAsString();
                                }
                                else if (reader.Name == "Option_B_Text")
                                {
                                    SOPEntryPromptBText = reader.ReadElementContentAsString();
                                }
                                else if (reader.Name == "Option_B_Resp")
                                {
                                    SOPEntryPromptBResp = reader.ReadElementContentAsString();
                                }
                                else if (reader.Name == "Should_Prompt")
                                {
                                    should_Prompt = reader.ReadElementContentAsBoolean();
                                }
                                else if (reader.Name == "Is_Error")
                                {
                                    is_Error = reader.ReadElementContentAsBoolean();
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
                    if (should_Prompt && !is_Error)
                    {
                        aOut = true;
                    }
                    else if (is_Error)
                    {
                        WriteDiagLog("App_CheckForSOPEveryEntry_1_0 Error: " + System.Environment.NewLine + val + System.Environment.NewLine + " Vars: " + InstitutionCode + ", " + _Key + ", " + _BranchID, "", true, true);
                        aOut = false;
                    }
                    else
                    {
                        aOut = false;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return aOut;
        }

        public string GetCurrentBranchLogType()
        {
            string aOut = "";
            try
            {

                if (dtResult.Rows.Count > 0 && dtResult.Rows[0]["BranchID"].ToString().Equals(_BranchID))
                {
                    return dtResult.Rows[0]["BranchLogType"].ToString();
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["BranchID"].ToString().Equals(_BranchID))
                        {
                            return row["BranchLogType"].ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(String.Format("GetCurrentBranchLogType Error: {0}", e));
            }
            return aOut;
        }
    }


}
