using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Linq;
using System.Data.SqlClient;
using System.Timers;
using System.Xml;
using System.Text;
using Android.App;
using Android.Support;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.Design.Widget;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Gms.Location;
using Android.Gms.Tasks;
using Android.Telephony;
using Android.Graphics;
using Android.Net;
using Android.Net.Wifi;
using Android.Text;
using Android.Provider;
using Android.Widget;
using Java.Util;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Task = System.Threading.Tasks.Task;


namespace RALNONO
{
    [Activity(Label = "commercialApplication", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public partial class commercialApplication : Activity
    {
        //Google Fused Location Updates
        public readonly string Tag = typeof(commercialApplication).Name;
        /// <summary>
        /// Request code passed to ActivityCompat.RequestPermissions. OnRequestPermissionsResult
        /// acts only on results that carry this same value, so the two must stay in step.
        /// </summary>
        public readonly int RequestPermissionsRequestCode = 34;
        public int RequestCheckSettings = 1;

        //Fused Location Updates
        public static long UpdateIntervalInMilliseconds = 10000;
        /// <summary>
        /// Computed once per instance from the static interval when the instance is built. With the
        /// default 10000 it is 5000 ms. Changing UpdateIntervalInMilliseconds later does not change
        /// this value for an existing instance, although CreateLocationRequest would read the new
        /// interval.
        /// </summary>
        public readonly long FastestUpdateIntervalInMilliseconds = UpdateIntervalInMilliseconds / 2;

        //bundle strings, bundle contains data being saved
        public readonly string KeyRequestingLocationUpdates = "requesting-location-updates";
        /// <summary>
        /// These Bundle keys are written by OnSaveInstanceState and read back by
        /// UpdateValuesFromBundle. Both sides must use the same strings, or a re-created activity
        /// silently keeps its defaults.
        /// </summary>
        public readonly string KeyLocation = "location";
        public readonly string KeyLastUpdatedTimeString = "last-updated-time-string";

        /// <summary>
        /// Shared service proxy. OnCreate gives it a 10000 ms timeout. webServiceGetBranches,
        /// logOutOfRange, webServiceGetInstitution and UploadDeviceInfo create their own instances
        /// instead, and only the one in webServiceGetBranches is given a timeout.
        /// </summary>
        RALNONO.JalreZa.Service service;
        string needsBothCoords;
        string typeGPS;
        /// <summary>
        /// Accuracy of the latest fix in metres, rounded to a whole number by OnLocationChanged. It
        /// stays 0 until the first fix arrives, and stopLoadingOverlay waits on that 0 before it
        /// dismisses the overlay.
        /// </summary>
        double phoneAccuracy;
        /// <summary>
        /// Coordinates of the latest fix. Both start at 0, which beginEnter treats as no fix at
        /// all, while checkGPS needs both to be non-zero.
        /// </summary>
        double sendLat;
        double sendLong;
        /// <summary>
        /// Position rounded to six decimals, captured each time xmlParserLoadBranches runs. The
        /// out-of-range reports send these captured values, not the live sendLat and sendLong.
        /// </summary>
        decimal checkLat;
        decimal checkLong;
        /// <summary>
        /// Whole-metre accuracy captured alongside checkLat and checkLong.
        /// deviceAccuracyIsInaccurate compares it with 1000, and beginEnter fills it from
        /// phoneAccuracy only while it is still 0.
        /// </summary>
        int checkAcc;
        /// <summary>
        /// Countdowns measured in ticks of the one-second _timer. The code that arms them sets 10,
        /// and CallTimerEvents acts once a counter reaches 0 or below. _enterCounter and
        /// _exitCounter each serve both the waiting block and the finished block of their action.
        /// </summary>
        int _enterCounter;
        int _exitCounter;
        int _statusCounter;
        int _nightCounter;
        int _panicCounter;
        /// <summary>
        /// Seconds left before alarmDelay drops by one minute. CallTimerEvents checks it with == 0
        /// and reloads it with 60.
        /// </summary>
        int _secondCounter;
        /// <summary>
        /// Whole minutes shown on _timerDisplay for the enter or exit deadline, rounded up from
        /// alarmVal by the conversion used in the enter and exit flows.
        /// </summary>
        int alarmDelay;
        /// <summary>
        /// Ticks until the second notification sound, armed with 4 when alarmDelay reaches 2.
        /// </summary>
        int soundTimer;
        /// <summary>
        /// Set once an enter request has been accepted and the button reads Safe. The next enter
        /// press then completes the entry instead of starting a new one, and the deadline path
        /// reports Did Not Enter On Time.
        /// </summary>
        bool enterClicked;
        /// <summary>
        /// Exit counterpart of enterClicked. While it is set, the next exit press completes the
        /// exit, and when the deadline passes the exit is reported as late.
        /// </summary>
        bool exitClicked;
        /// <summary>
        /// Raised by the enter, exit and panic parsers on a SUCCESS SQLInsert. It is lowered by a
        /// non-empty Status element, by OnActivityResult for requests 1 and 2, and by the
        /// completion parser. Enter and exit share this one flag.
        /// </summary>
        bool _exitSuccess;
        bool _enterTimerStarted;
        bool _enterFinished;
        bool _exitTimerStarted;
        bool _exitFinished;
        /// <summary>
        /// True once branchName and _branchID hold a chosen branch. The enter, exit and
        /// active-shooter flows go through branch selection first while it is false, and the
        /// finished-reset countdowns clear it again.
        /// </summary>
        bool _loadList;
        /// <summary>
        /// True while a child screen started from here is open. OnResume then skips
        /// checkDateWebService, and OnActivityResult clears the flag for most request codes.
        /// </summary>
        bool switchScreen;
        /// <summary>
        /// Arms the 10-tick reset that clears status text such as Out of Range or an active-shooter
        /// reply.
        /// </summary>
        bool _statusDisplayed;
        bool returnValue;
        /// <summary>
        /// Set when an enter or exit reply carries OPEN_EXIT. The next pass through beginExit or
        /// singleBranchEnterService shows the in-progress state and clears the flag.
        /// </summary>
        bool _exitInProgress;
        bool _panicClicked;
        bool _ndStep1;
        bool _ndStep2;
        /// <summary>
        /// Set by the remaining-time parser on a REMAINDER reply, which makes ifTimeRemaining and
        /// setTimerValueWhenReturning rebuild the countdown. beginExit also sets it before branch
        /// selection, and the NO button of the leave confirmation clears it.
        /// </summary>
        bool exitInProgress;
        bool _nightTimerStarted;
        bool _panicTimerStarted;
        bool _displayTimerStarted;
        bool _soundTimerStarted;
        bool _nightTimerFinished;
        /// <summary>
        /// When true, a branch picked on a list screen re-runs exit_Click or enter_Click with the
        /// branch preselected instead of sending the request directly. OnActivityResult clears it
        /// on that path.
        /// </summary>
        bool comeBack;
        /// <summary>
        /// Time of the first tap while the button reads Panic. A second tap within 4 seconds of it
        /// fires the alert.
        /// </summary>
        DateTime whenPanicClicked;
        /// <summary>
        /// Time of the last non-null fix, stamped by OnLocationChanged, shown on screen and written
        /// to the diagnostics dump.
        /// </summary>
        DateTime gpsSignal;
        DateTime networkGPSUpdated;
        /// <summary>
        /// Registration key read from shared preferences in OnCreate. Every service call in this
        /// class sends it.
        /// </summary>
        string _Key = "";
        String _name = "";
        /// <summary>
        /// Branch-list date saved in the LastDate preference. checkDateWebService compares it with
        /// _lastDates from the server to decide whether the cached file is still current.
        /// </summary>
        string dateUpdated = "";
        string _lastDates = "";
        /// <summary>
        /// Path of the cache file that holds the raw branch XML written by webServiceGetBranches.
        /// </summary>
        string _fileName = "";
        string path = "";
        string _branchID = "";
        string _status = "";
        string branchName = "";
        string activity = "";
        /// <summary>
        /// Deadline in seconds, as the text of an AlarmDelay element. The countdown code divides it
        /// by 60 to get minutes.
        /// </summary>
        string alarmVal = "";
        /// <summary>
        /// Read from the remaining-time reply. ifTimeRemaining restores an exit countdown for 0 and
        /// an enter countdown for 1.
        /// </summary>
        string timerType = "";
        TextView _institutionNameTextView;
        TextView _selectTime;
        TextView gpsCoords;
        TextView gpsAccuracy;
        TextView timeUpdated;
        TextView resultTextView;
        TextView branchNamed;
        TextView _timerDisplay;
        Button _exitBtn;
        Button _enterBtn;
        Button _panicBtn;
        Button _activeShooterBtn;
        AlertDialog dialoged;
        /// <summary>
        /// Every branch from the branch XML, with one row per branch. Rows are added by position,
        /// so the column order set in OnCreate must match the Rows.Add calls.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Rows of dt that lie within range of the last fix. locationsList rebuilds it with the
        /// same six columns.
        /// </summary>
        DataTable dtResult = new DataTable();
        /// <summary>
        /// One-second timer created in initialLoadForm and stopped in OnDestroy. Its Elapsed
        /// handler runs on a thread-pool thread, not on the UI thread.
        /// </summary>
        System.Timers.Timer _timer;
        string locationProvider = "";
        ConnectivityManager cm;
        ISharedPreferences lastDate;
        ISharedPreferencesEditor lastDateSharedPrefEditor;

        bool isSearching = true; //GPS Tracker Variables
        string _bandwidths;
        string _connections;
        string _ssid;
        bool _isConnectedToWifi;
        /// <summary>
        /// Times of the previous press of each button. Because they start far in the past, the
        /// first press of each button passes the time-gap checks.
        /// </summary>
        DateTime lastPanic = new DateTime(1990, 1, 1);
        DateTime lastEF = new DateTime(1990, 1, 1);
        DateTime lastSE = new DateTime(1990, 1, 1);

        bool _activeShooterClicked;
        DateTime _whenActiveShooterClicked;
        string _institutionCode = ""; //Used in App_CheckForSOP WebMethods

        public string connections { get { return _connections; } set { _connections = value; } }
        public string bandwidths { get { return _bandwidths; } set { _bandwidths = value; } }
        /// <summary>
        /// The setter also writes maSSID.Text, so it may only run on the UI thread after OnCreate
        /// has found maSSID. updateNetworkInfo sets it inside RunOnUiThread for this reason.
        /// </summary>
        public string networkSSID { get { return _ssid; } set { _ssid = value; maSSID.Text = value.ToString(); } }
        public bool isConnectedToWifi { get { return _isConnectedToWifi; } set { _isConnectedToWifi = value; } }
        public bool activeShooterClicked { get { return _activeShooterClicked; } set { _activeShooterClicked = value; } }
        public DateTime whenActiveShooterClicked { get { return _whenActiveShooterClicked; } set { _whenActiveShooterClicked = value; } }
        TextView maSSID;
        string panicNeeded;
        string activeShooterNeeded;
        /// <summary>
        /// Single progress dialog that startLoadingOverlay creates once and reuses, and that
        /// stopLoadingOverlay dismisses.
        /// </summary>
        ProgressDialog loadingOverlay;
        ProgressDialog loadingOverlayForDelay;
        /// <summary>
        /// True from OnCreate until the first resume refresh ends. It forces that first refresh
        /// even though less than a second has passed since timePaused was stamped.
        /// </summary>
        bool appInitialLaunch;
        System.Timers.Timer loadingDelayTimer;
        DateTime currentPanic;
        DateTime currentEF;
        DateTime currentSE;

        //Fused Location Updates
        public Android.Gms.Location.FusedLocationProviderClient mFusedLocationClient; //The heart of the new API.
        public Android.Gms.Location.SettingsClient mSettingsClient; //Provides access to the device's location settings.
        public Android.Gms.Location.LocationRequest mLocationRequest; //Stores parameters for requests to the FusedLocationProviderApi.
        public Android.Gms.Location.LocationSettingsRequest mLocationSettingsRequest; //Stores the types of location services the client is interested in using. Used for checking settings to determine if the device has optimal location settings.
        public Android.Gms.Location.LocationCallback mLocationCallback; //Callback for Location events.
        public Android.Locations.Location mCurrentLocation; //Represents a geographic location.

        public bool mRequestingLocationUpdates; //Track whether the user requested location updates.
        public string mLastUpdateTime; //Time when the location was updated represented as a String.

        //Diagnostics
        private bool activityLogEnabled { get; set; }
        /// <summary>
        /// Set after an active-shooter alert is sent. When the status countdown then expires, the
        /// enter and exit buttons get their normal captions back.
        /// </summary>
        private bool activeShooterStarted { get; set; }
        private bool ViewNetworkDiagnostics { get; set; }
        private string NetworkDebugText { get; set; }
        /// <summary>
        /// Created by LogVariablesForDiag when missing, or re-created on resume after a successful
        /// institution lookup.
        /// </summary>
        private DiagInfo DI { get; set; }
        DebugHelper helper;
        public RALNONO.JalreZa.clsDeviceInfo currInfo;
        /// <summary>
        /// Pause and resume times. OnResume refreshes the screen only when more than one second
        /// separates them.
        /// </summary>
        public DateTime timePaused;
        public DateTime timeResumed;
        private double LastGlobalButtonPress { get; set; }
        //This is for the Count down timers
        private DateTime CurrentGlobalPress { get; set; }
        /// <summary>
        /// Shared by the enter, exit and panic buttons through CheckLastButtonPress. It starts at
        /// DateTime.MinValue, so the first gap it measures is huge.
        /// </summary>
        private DateTime LastGlobalPress { get; set; }

        /// <summary>
        /// When true, completing an enter or exit opens the clear-code screen. When false,
        /// caPerformEnterExitWithoutCC completes the action directly.
        /// </summary>
        public bool EnterExitCCRequired { get; set; }


        /// <summary>
        /// Settings for the older acknowledgement prompt, used when a branch's log type is 1. They
        /// are first taken from the Intent and later overwritten by the institution reply.
        /// </summary>
        public bool AckEventPromptEnabled { get; set; }
        public string AckEventPromptText { get; set; }
        public string AckEventAgreeVal { get; set; }
        public string AckEventDisagreeVal { get; set; }

        //Properties for new log acknowledge endpoint
        public string BranchLogType { get; set; }
        /// <summary>
        /// Identifiers of the SOP entry returned by CheckAckLog. SubmitAckLog sends them back with
        /// the chosen answer.
        /// </summary>
        public int SOPEntryItem { get; set; }
        public int SOPEntryBranch { get; set; }
        /// <summary>
        /// Prompt text plus the two option labels and their response values for log type 2.
        /// CheckAckLog resets the option values to defaults before it parses each reply.
        /// </summary>
        public string SOPEntryPromptText { get; set; }
        public string SOPEntryPromptAText { get; set; }
        public string SOPEntryPromptAResp { get; set; }
        public string SOPEntryPromptBText { get; set; }
        public string SOPEntryPromptBResp { get; set; }
        /// <summary>
        /// Reads the launch settings, starts location updates, wires the four buttons and defines
        /// the branch tables, then hands off to initialLoadForm. The order matters: the location
        /// callback and request exist before StartLocationUpdates runs, and the views and table
        /// columns exist before the background work in initialLoadForm reads them.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            appInitialLaunch = true;
            // Stamping both times now means the first OnResume sees a gap of under a second, so
            // appInitialLaunch is what forces that first refresh.
            timePaused = System.DateTime.Now;
            timeResumed = System.DateTime.Now;
            base.OnCreate(savedInstanceState);

            // Hide the action bar.
            ActionBar.Hide();

            //Initialize Debug helper
            helper = new DebugHelper(true, true);

            //Initial GPS stuffs
            service = new RALNONO.JalreZa.Service();
            // Timeout in milliseconds for calls made through this shared instance. Its callers add
            // up to three attempts on top of it.
            service.Timeout = 10000;

            //DeviceInfo
            currInfo = new RALNONO.JalreZa.clsDeviceInfo();

            // Restores the location-update flag, last location and update time when the activity
            // is being re-created. A null Bundle leaves the defaults untouched.
            UpdateValuesFromBundle(savedInstanceState);

            // Set our view from the "main" layout resource  
            SetContentView(RALNONO.Resource.Layout.commercialApplicationActivity);

            //MARK: Start Activity
            var prefs = GetSharedPreferences("Registration", FileCreationMode.Private);
            var activeShooterPrefs = GetSharedPreferences("NeedsCoords", FileCreationMode.Private);
            needsBothCoords = activeShooterPrefs.GetString("NeedsCoordinates", "");
            // Missing extras become empty strings, so the later Equals("1") checks on these fields
            // never run on null.
            activeShooterNeeded = Intent.GetStringExtra("activeShooterNeeded") ?? "";
            panicNeeded = Intent.GetStringExtra("panicNeeded") ?? "";
            ViewNetworkDiagnostics = Intent.GetBooleanExtra("ViewNetworkDiagnostics", false);
            activityLogEnabled = Intent.GetBooleanExtra("ActivityLogEnabled", false);
            EnterExitCCRequired = Intent.GetBooleanExtra("EnterExitCCRequired", false);

            //Get our key from prefs
            _Key = prefs.GetString("RegistrationKey", "");

            // Stored branch-list date from the previous run. It is empty on the first run, so
            // checkDateWebService then fetches the branches.
            lastDate = GetSharedPreferences("LastDate", FileCreationMode.Private);
            dateUpdated = lastDate.GetString("LastDate", "");

            path = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.MyDocuments);
            _fileName = System.IO.Path.Combine(path, "myfile.txt");

            // Connectivity manager used by updateNetworkInfo, webServiceGetBranches and
            // webServiceGetInstitution to check the active network.
            cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);

            _institutionNameTextView = FindViewById<TextView>(RALNONO.Resource.Id.insitutionNameCA);
            _name = Intent.GetStringExtra("institutionName") ?? "";
            _institutionNameTextView.Text = " " + _name;

            // Can be null when the extra is missing. webServiceGetInstitution later replaces it
            // with the server value, which the acknowledgement calls send.
            _institutionCode = Intent.GetStringExtra("InstitutionCode");

            AckEventPromptEnabled = Intent.GetBooleanExtra("AckEventPromptEnabled", false);
            AckEventPromptText = Intent.GetStringExtra("AckEventPromptText");
            AckEventAgreeVal = Intent.GetStringExtra("AckEventAgreeVal");
            AckEventDisagreeVal = Intent.GetStringExtra("AckEventDisagreeVal");

            //Fused Location Updates
            mRequestingLocationUpdates = true;
            mLastUpdateTime = "";
            //Get new Google GPS Client
            mFusedLocationClient = Android.Gms.Location.LocationServices.GetFusedLocationProviderClient(this);
            mSettingsClient = Android.Gms.Location.LocationServices.GetSettingsClient(this);
            // Order matters: BuildLocationSettingsRequest wraps mLocationRequest, so
            // CreateLocationRequest must run first.
            CreateLocationCallback();
            CreateLocationRequest();
            BuildLocationSettingsRequest();

            // Without fine-location permission, updates wait until initialLoadForm asks for it and
            // OnRequestPermissionsResult starts them after the user grants it.
            if (CheckPermissions())
            {
                StartLocationUpdates();
            }

            //Upload the device info
            UploadDeviceInfo();


            _selectTime = FindViewById<TextView>(RALNONO.Resource.Id.selectTime);
            gpsCoords = FindViewById<TextView>(RALNONO.Resource.Id.gpsCoords);
            gpsCoords.Text = "";
            timeUpdated = FindViewById<TextView>(RALNONO.Resource.Id.timeUpdated);
            timeUpdated.Text = "";
            gpsAccuracy = FindViewById<TextView>(RALNONO.Resource.Id.gpsAccuracy);
            gpsAccuracy.Text = "";
            // Looks up the same selectTime view as _selectTime, so both fields refer to one
            // TextView.
            resultTextView = FindViewById<TextView>(RALNONO.Resource.Id.selectTime);
            resultTextView.Text = "";
            branchNamed = FindViewById<TextView>(RALNONO.Resource.Id.branchNamedCA);
            branchNamed.Text = "";
            _timerDisplay = FindViewById<TextView>(RALNONO.Resource.Id.timerDisplayCA);
            _timerDisplay.Text = "";
            maSSID = FindViewById<TextView>(RALNONO.Resource.Id.maSSID);

            _exitBtn = FindViewById<Button>(RALNONO.Resource.Id.ExitBtn);
            // Each handler only forwards to its debounce or double-tap check. No network work
            // starts directly from a click.
            _exitBtn.Click += delegate {
                exit_ButtonCheck();
            };

            _enterBtn = FindViewById<Button>(RALNONO.Resource.Id.EnterBtn);
            _enterBtn.Click += delegate
            {
                enter_ButtonCheck();
            };

            _activeShooterBtn = FindViewById<Button>(RALNONO.Resource.Id.ActiveShooterBtn);
            _activeShooterBtn.Click += delegate
            {
                ActiveShooter_Click();
            };

            _panicBtn = FindViewById<Button>(RALNONO.Resource.Id.PanicBtn);
            _panicBtn.Click += delegate
            {
                panic_ButtonCheck();
            };

            // Both tables need these six columns in this order, because rows are added by position
            // in xmlParserLoadBranches and locationsList.
            dt.Columns.Add("BranchID");
            dt.Columns.Add("BranchName");
            dt.Columns.Add("Latitude");
            dt.Columns.Add("Longitude");
            dt.Columns.Add("GPSRange");
            dt.Columns.Add("BranchLogType");

            dtResult.Columns.Add("BranchID");
            dtResult.Columns.Add("BranchName");
            dtResult.Columns.Add("Latitude");
            dtResult.Columns.Add("Longitude");
            dtResult.Columns.Add("GPSRange");
            dtResult.Columns.Add("BranchLogType");
            // Runs after every view and both tables are ready.
            initialLoadForm();
        }

        /// <summary>
        /// async void: OnCreate regains control at the first await. Shows the overlay, loads or
        /// refreshes the branch cache, then runs system checks, button setup, the one-second timer
        /// and the remaining-time lookup on a background task. Afterwards it asks for location
        /// permission if that is still missing.
        /// </summary>
        private async void initialLoadForm()
        {
            if (appInitialLaunch)
            {
                startLoadingOverlay();
            }
            else
            {
                startLoadingOverlay();
            }

            // Runs before the background task, so dt is filled before performSystemChecks counts
            // the branches in range.
            checkDateWebService();

            await Task.Run(new System.Action(() =>
            {
                try
                {
                    performSystemChecks();
                    if (activeShooterNeeded.Equals("1"))
                    {
                        makeActiveShooterAvailable();
                    }
                    else
                    {
                        makeActiveShooterUnavailable();
                    }
                    // Panic starts hidden; makePanicUnavailable may show the same button as Log
                    // instead.
                    makePanicUnavailable();

                    // Created after the button state is set, so the first tick sees counters that
                    // are already initialised.
                    _timer = new System.Timers.Timer(1000);
                    _timer.Elapsed += OnTimedEvent;
                    _timer.Start();

                    // Restores any countdown the server still has running for this key, for
                    // example after the app was closed during a pending exit.
                    checkRemainingTimeWebService();
                }
                catch (Exception e)
                {
                    helper.LogOutput(_Key, $"onCreate error: {e.ToString()}");
                }
            }));

            // After the await the method is back on the UI thread, so the permission request and
            // any rationale snackbar come from there.
            if (!CheckPermissions())
            {
                RequestPermissions();
            }
        }

        /// <summary>
        /// Returns the seconds since the previous call, whichever button made it, and records now
        /// as the new previous press. Example: counted presses at 10.0 s and 10.3 s give 0.3, so an
        /// enter or exit press needing 0.5 is ignored. Callers whose first test fails never reach
        /// the &amp;&amp; and do not move LastGlobalPress.
        /// </summary>
        public double CheckLastButtonPress()
        {
            /* 
             * Fix for allowing the webservice to even have time to run 
             * Even adding 1 second to it can mess things up greatly.
             */
            CurrentGlobalPress = System.DateTime.Now;
            LastGlobalButtonPress = (CurrentGlobalPress - LastGlobalPress).TotalSeconds;
            LastGlobalPress = System.DateTime.Now;
            return LastGlobalButtonPress;
        }

        /// <summary>
        /// Empty override, so the back key does nothing on this screen.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The task is not awaited; its own try/catch logs any error.
            PerformResumeBackgroundTaskAsync();
        }

        /// <summary>
        /// Restarts location updates on every resume. The refresh of branches, diagnostics, button
        /// state and countdown happens only when more than a second passed since OnPause, or on
        /// first launch. Example: a return after 0.4 s only restarts location; after 5 s the full
        /// refresh runs behind the overlay.
        /// </summary>
        public async System.Threading.Tasks.Task PerformResumeBackgroundTaskAsync()
        {
            try
            {
                if (CheckPermissions())
                {
                    StartLocationUpdates();
                }

                timeResumed = System.DateTime.Now;
                TimeSpan diff = timeResumed - timePaused;
                double sec = diff.TotalSeconds;
                System.Console.WriteLine($"Seconds since pause: {sec.ToString()}");
                if (sec > 1 || appInitialLaunch)
                {
                    startLoadingOverlay();

                    await Task.Run(new System.Action(() =>
                    {
                        // Skipped when returning from a child screen opened here, so the branch
                        // cache is not rechecked on every such return.
                        if (!switchScreen)
                            checkDateWebService();
                        performSystemChecks();
                        UploadDeviceInfo();


                        // Diagnostics are rebuilt and uploaded unless the institution lookup
                        // returned empty on all three attempts.
                        if (webServiceGetInstitution())
                        {
                            DI = new DiagInfo(service, _Key, ViewNetworkDiagnostics);
                            DI.InitDiagEntries();
                            DI.UploadDiagErrors();
                        }


                        //MARK: Revert to starting buttons from any if they should be
                        if (!exitInProgress)
                        {
                            if (activeShooterNeeded.Equals("1"))
                            {
                                makeActiveShooterAvailable();
                            }
                            else
                            {
                                makeActiveShooterUnavailable();
                            }

                            if (!(_enterBtn.Text.Contains("Safe") || _exitBtn.Text.Contains("Safe")))
                            {
                                makePanicUnavailable();
                            }
                        }
                        else
                        {
                            // With a pending countdown and a button reading Safe, panic is offered
                            // and active shooter is hidden.
                            if (_enterBtn.Text.Contains("Safe") || _exitBtn.Text.Contains("Safe"))
                            {
                                makePanicAvailable();
                                makeActiveShooterUnavailable();
                            }
                        }

                        // Resyncs the countdown from the server; this also refreshes
                        // exitInProgress for the next resume.
                        setTimerValueWhenReturning();
                        switchScreen = false;
                    }));
                    // Both branches end the same way: the overlay is dismissed and
                    // appInitialLaunch is cleared, so later resumes depend only on elapsed time.
                    if (appInitialLaunch)
                    {
                        stopLoadingOverlay();
                        appInitialLaunch = false;
                    }
                    else
                    {

                        stopLoadingOverlay();
                        appInitialLaunch = false;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error in OnResume: {e.ToString()}");
                WriteDiagLog($"Error in OnResume: {e.ToString()}", "OnResume", true);
            }
        }

        /// <summary>
        /// timePaused feeds the elapsed-time test in OnResume. Location updates stay stopped until
        /// the next resume restarts them.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            timePaused = System.DateTime.Now;

            try
            {
                //Fused Location Updates
                StopLocationUpdates();
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error in OnPause: {e.ToString()}");
                WriteDiagLog($"Error in OnPause: {e.ToString()}", "OnPause", true);
            }
        }

        /// <summary>
        /// Resumes the flow that launched a child screen, keyed by request code. 1 and 2 are the
        /// enter and exit clear-code screens, 3 and 4 the exit and enter branch lists, 9 the
        /// active-shooter branch list, 10 the active-shooter clear-code screen, 25 the log page and
        /// 26 the log branch list. A non-OK result only clears switchScreen for 3 and 4.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {

            base.OnActivityResult(requestCode, resultCode, data);


            if (resultCode == Result.Ok)
            {
                if (requestCode == 1)
                {
                    switchScreen = false;
                    // A null status, when the extra is absent, leaves the screen as it is.
                    _status = data.GetStringExtra("status");
                    if (_status != null)
                    {
                        // A non-empty status without Cancel means the entry was closed. The status
                        // is shown, Enter is disabled and renamed, and _enterFinished resets the
                        // screen after 10 ticks while the minute countdown stops.
                        if (_status != "" && !_status.Contains("Cancel"))
                        {
                            resultTextView.Text = _status;
                            branchNamed.Text = branchName;
                            _enterBtn.Background.SetAlpha(100);
                            _enterBtn.Clickable = false;
                            _enterBtn.Text = "Enter Facility";
                            _enterFinished = true;
                            _enterCounter = 10;
                            _displayTimerStarted = false;
                            _timerDisplay.Text = " ";
                            _exitSuccess = false;
                        }
                        else
                        {
                            // On cancel the countdown keeps running, so panic stays available
                            // while Enter still reads Safe.
                            if (_enterBtn.Text.Contains("Safe"))
                            {
                                makePanicAvailable();
                            }
                        }
                    }
                }
                else if (requestCode == 2)
                {
                    // Same handling as request 1, applied to the exit button and the exit
                    // counters.
                    switchScreen = false;
                    _status = data.GetStringExtra("status");
                    if (_status != "" && !_status.Contains("Cancel"))
                    {
                        resultTextView.Text = _status;
                        branchNamed.Text = branchName;
                        _exitBtn.Background.SetAlpha(100);
                        _exitBtn.Clickable = false;
                        _exitBtn.Text = "Leave Facility";
                        _exitFinished = true;
                        _exitCounter = 10;
                        _displayTimerStarted = false;
                        _timerDisplay.Text = " ";
                        _exitSuccess = false;
                    }
                    else
                    {
                        if (_exitBtn.Text.Contains("Safe"))
                        {
                            makePanicAvailable();
                        }
                    }
                }
                else if (requestCode == 3)
                {
                    switchScreen = false;
                    // Branch picked for an exit. With comeBack false, the exit request is sent at
                    // once for that branch; otherwise exit_Click runs again with the branch
                    // preselected and exitClicked set, so it goes on to completion.
                    if (!comeBack)
                    {
                        branchName = data.GetStringExtra("BranchName");
                        _branchID = data.GetStringExtra("BranchID");
                        exitWithNoBranchesInRange();
                    }
                    else
                    {
                        branchName = data.GetStringExtra("BranchName");
                        _branchID = data.GetStringExtra("BranchID");
                        _loadList = true;
                        exitClicked = true;
                        comeBack = false;
                        exit_Click();
                    }
                }
                else if (requestCode == 4)
                {
                    switchScreen = false;
                    // Branch picked for an entry. Unless Enter already reads Safe, AckEvent may
                    // show an acknowledgement prompt first; every route ends in
                    // enterWithMultipleBranchesInRange.
                    if (!comeBack)
                    {
                        branchName = data.GetStringExtra("BranchName");
                        _branchID = data.GetStringExtra("BranchID");
                        if (!_enterBtn.Text.Equals("Safe"))
                        {
                            AckEvent(true);
                        }
                        else
                        {
                            enterWithMultipleBranchesInRange();
                        }
                    }
                    else
                    {
                        branchName = data.GetStringExtra("BranchName");
                        _branchID = data.GetStringExtra("BranchID");
                        _loadList = true;
                        enterClicked = true;
                        comeBack = false;
                        if (!_enterBtn.Text.Equals("Safe"))
                        {
                            AckEvent(false);
                        }
                        else
                        {
                            enter_Click();
                        }
                    }
                }
                else if (requestCode == 9) //Coming back from selections during ActiveShooter
                {
                    // The picked branch goes straight to the confirmation dialog that precedes the
                    // active-shooter clear-code screen.
                    branchName = data.GetStringExtra("BranchName");
                    _branchID = data.GetStringExtra("BranchID");
                    launchClearCodeActivityForActiveShooter();
                }
                else if (requestCode == 10) //ActiveShooter screen Returns 
                {
                    // This screen returns the name under the key branchName, with a lowercase b,
                    // unlike the list screens' BranchName.
                    _status = data.GetStringExtra("status") ?? "";
                    branchName = data.GetStringExtra("branchName") ?? "";
                    if (string.IsNullOrEmpty(_status))
                    {
                        _status = "";
                    }
                    // Ready means the alert was not started. NOT STARTED is shown and the buttons
                    // are greyed out for 10 ticks of the status countdown.
                    if (_status.Contains("Ready"))
                    {
                        exitButtonGrayOut();
                        resultTextView.Text = "NOT STARTED";
                        branchNamed.Text = branchName;
                        _statusDisplayed = true;
                        _statusCounter = 10;
                    }
                    else if (_status.Contains("Cancel"))
                    {
                        // Cancel just clears the two status lines.
                        resultTextView.Text = "";
                        branchNamed.Text = "";
                    }
                    else
                    {
                        // Any other status sends the active-shooter alert through ActiveShooter.
                        ActiveShooter();
                    }
                }
                else if (requestCode == 26)
                {
                    // The log screens need no follow-up beyond clearing the flag.
                    switchScreen = false;
                }
                else if (requestCode == 25)
                {
                    switchScreen = false;
                }
            }
            else
            {
                // Back pressed on a branch list, so the pending action is dropped.
                if (requestCode == 3)
                {
                    Console.WriteLine("Back button pressed for Exit");
                    switchScreen = false;
                }
                if (requestCode == 4)
                {
                    Console.WriteLine("Back button pressed for Enter");
                    switchScreen = false;
                }
            }
        }
        #region Timers
        /// <summary>
        /// Runs on a thread-pool thread each second. The counter arithmetic in CallTimerEvents
        /// happens there, and view changes are posted to the UI thread.
        /// </summary>
        public void OnTimedEvent(Object sender, ElapsedEventArgs e)
        {
            CallTimerEvents();
        }

        /// <summary>
        /// Advances every armed countdown by one tick. Each block decrements its own counter and,
        /// at 0 or below, posts a reset to the UI thread; the flag that arms the block is cleared
        /// inside that posted action. The display block steps _secondCounter and alarmDelay, plays
        /// sounds at 5 and 2 minutes left, and at 0 marks the pending enter or exit as late.
        /// </summary>
        public void CallTimerEvents()
        {
            #region enter timers
            if (_enterTimerStarted)
            {
                // Enter wait: after 10 ticks the Enter button is usable again and the prompt text
                // is cleared.
                _enterCounter--;
                if (_enterCounter <= 0)
                {
                    RunOnUiThread(() =>
                    {
                        _enterBtn.Background.SetAlpha(255);
                        _enterBtn.Clickable = true;
                        _enterTimerStarted = false;
                        resultTextView.Text = " ";
                        WriteDiagLog("Enter Timer Reset Display after timer experation.", "CallTimerEvents", true);
                    });
                }
            }
            // After an entry completes or goes late, the screen is reset 10 ticks later, panic is
            // hidden again and the chosen branch is released through _loadList.
            if (_enterFinished)
            {
                _enterCounter--;
                if (_enterCounter <= 0)
                {
                    RunOnUiThread(() =>
                    {
                        makePanicUnavailable();
                        exitButtonUnGray();
                        enterClicked = false;
                        _enterFinished = false;
                        resultTextView.Text = " ";
                        branchNamed.Text = " ";
                        _loadList = false;
                        WriteDiagLog("Enter Timer Reset Display after timer experation.", "CallTimerEvents", true);
                    });
                }
            }
            // Re-enables panic and both buttons 10 ticks after a panic or a refused request.
            if (_panicTimerStarted)
            {
                _panicCounter--;
                if (_panicCounter <= 0)
                {
                    RunOnUiThread(() =>
                    {
                        _panicBtn.Background.SetAlpha(255);
                        _panicBtn.Clickable = true;
                        exitButtonUnGray();
                        _panicTimerStarted = false;
                        resultTextView.Text = " ";
                        branchNamed.Text = " ";
                        WriteDiagLog("Panic Timer Reset Display.", "CallTimerEvents", true);
                    });
                }
            }
            #endregion

            #region exit timer
            // Exit wait: mirrors the enter wait for the exit button.
            if (_exitTimerStarted)
            {
                _exitCounter--;
                if (_exitCounter <= 0)
                {
                    RunOnUiThread(() =>
                    {
                        _exitBtn.Background.SetAlpha(255);
                        _exitBtn.Clickable = true;
                        _exitTimerStarted = false;
                        resultTextView.Text = " ";
                        WriteDiagLog("Exit Timer Reset Display after timer experation.", "CallTimerEvents", true);
                    });
                }
            }
            // After an exit completes or goes late, this does the same reset as the enter-finished
            // block and also re-enables the panic button directly.
            if (_exitFinished)
            {
                _exitCounter--;
                if (_exitCounter <= 0)
                {
                    RunOnUiThread(() =>
                    {
                        makePanicUnavailable();
                        exitButtonUnGray();
                        _panicBtn.Background.SetAlpha(255);
                        _panicBtn.Clickable = true;
                        exitClicked = false;
                        _exitFinished = false;
                        resultTextView.Text = " ";
                        branchNamed.Text = " ";
                        _loadList = false;
                        WriteDiagLog("Exit Timer Reset Display after timer experation.", "CallTimerEvents", true);
                    });
                }
            }
            #endregion

            #region status
            // Clears a status message after 10 ticks. After an active-shooter alert it also
            // restores the button captions and releases the branch.
            if (_statusDisplayed)
            {
                _statusCounter--;
                if (_statusCounter <= 0)
                {
                    RunOnUiThread(() =>
                    {
                        exitButtonUnGray();
                        _statusDisplayed = false;
                        resultTextView.Text = " ";
                        branchNamed.Text = " ";
                        if (activeShooterStarted)
                        {
                            _timerDisplay.Text = " ";
                            _loadList = false;
                            activeShooterStarted = false;
                            _enterBtn.Text = "Enter Facility";
                            _exitBtn.Text = "Leave Facility";
                        }
                        WriteDiagLog("Status Displayed, Reset Display.", "CallTimerEvents", true);
                    });
                }
            }
            #endregion

            #region timer

            // Example with alarmDelay 3 and _secondCounter 30: after 30 ticks the display shows 2
            // Minute(s) and a sound plays, 4 ticks later a second sound plays, 60 ticks after that
            // it shows 1, and 60 more reach 0 and the late status.
            if (_displayTimerStarted)
            {
                _secondCounter--;
                // Tested with == 0, so the counter must hold a positive value before
                // _displayTimerStarted is raised.
                if (_secondCounter == 0)
                {
                    alarmDelay--;
                    RunOnUiThread(() =>
                    {
                        _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                    });
                    _secondCounter = 60;
                    // Two minutes left: one sound now, and soundTimer arms a second sound 4 ticks
                    // later.
                    if (alarmDelay == 2)
                    {
                        // Notification id 0 is reused, so each sound replaces the previous
                        // notification instead of piling up.
                        Notification notification = new Notification.Builder(this)
                               .SetDefaults(NotificationDefaults.Sound) //notification sound
                               .Build();
                        (this.GetSystemService(Context.NotificationService) as NotificationManager).Notify(0, notification);
                        _soundTimerStarted = true;
                        soundTimer = 4;
                    }

                    if (alarmDelay == 5)
                    {
                        Notification notification = new Notification.Builder(this)
                               .SetDefaults(NotificationDefaults.Sound) //notification sound
                               .Build();
                        (this.GetSystemService(Context.NotificationService) as NotificationManager).Notify(0, notification);
                    }

                    // Deadline reached: the pending action is reported late and its finished-reset
                    // countdown is armed for 10 ticks.
                    if (alarmDelay == 0)
                    {
                        if (enterClicked)
                        {
                            _status = "Did Not Enter On Time";
                        }
                        // If both flags were set, the exit message is kept, because it is assigned
                        // last.
                        if (exitClicked)
                        {
                            _status = "Did Not Exit On Time";
                        }
                        RunOnUiThread(() =>
                        {
                            _timerDisplay.Text = " ";
                            branchNamed.Text = _status;
                            _displayTimerStarted = false;
                            if (exitClicked)
                            {
                                exitClicked = false;
                                _exitFinished = true;
                                _exitCounter = 10;
                                _exitBtn.Text = "Leave Facility";
                            }
                            if (enterClicked)
                            {
                                enterClicked = false;
                                _enterFinished = true;
                                _enterCounter = 10;
                                _enterBtn.Text = "Enter Facility";
                            }

                            WriteDiagLog("Alarm Reached 0, status: " + _status, "CallTimerEvents", true);
                        });
                    }
                    else
                    {
                        _secondCounter = 60;
                    }
                }
            }

            // Plays the delayed second sound once soundTimer counts down from 4 to 0.
            if (_soundTimerStarted)
            {
                soundTimer--;
                if (soundTimer == 0)
                {
                    Notification notification = new Notification.Builder(this)
                           .SetDefaults(NotificationDefaults.Sound) //notification sound
                           .Build();
                    (this.GetSystemService(Context.NotificationService) as NotificationManager).Notify(0, notification);
                    _soundTimerStarted = false;
                }
            }

            #endregion
        }
        #endregion

        #region exit
        /// <summary>
        /// Chooses the branch for an exit. With exactly one branch in range, that one is used. With
        /// none or several, the list screen opens (request 3) when dt holds more than one branch;
        /// otherwise dt's rows supply the branch. Either direct path re-enters beginExit with
        /// _loadList set.
        /// </summary>
        private void loadListForExit()
        {
            if (dtResult.Rows.Count > 1 || dtResult.Rows.Count == 0)
            {
                if (dt.Rows.Count > 1)
                {
                    var nextScreen = new Intent(this, typeof(cABranchListActivity));
                    nextScreen.PutExtra("institutionName", _name);
                    nextScreen.PutExtra("activity", activity);
                    nextScreen.PutExtra("Latitude", sendLat.ToString());
                    nextScreen.PutExtra("Longitude", sendLong.ToString());
                    switchScreen = true;
                    // Posted because this runs on beginExit's background task.
                    RunOnUiThread(() => {
                        StartActivityForResult(nextScreen, 3);
                    });
                }
                else
                {
                    // dt holds at most one row here, so the loop takes it when it exists.
                    foreach (DataRow row in dt.Rows)
                    {
                        branchName = row["BranchName"].ToString();
                        _branchID = row["BranchID"].ToString();
                        _loadList = true;
                    }
                    beginExit();
                }
            }
            else
            {
                foreach (DataRow row in dtResult.Rows)
                {
                    branchName = row["BranchName"].ToString();
                    _branchID = row["BranchID"].ToString();
                    _loadList = true;
                }
                beginExit();
            }
        }

        /// <summary>
        /// Sends the enter request for the branch picked on the list screen. On success it starts
        /// the Safe countdown derived from alarmVal; a refusal with a status shows that status
        /// instead. Reached from OnActivityResult or from a dialog handler, so views are set
        /// directly.
        /// </summary>
        private void enterWithMultipleBranchesInRange()
        {
            _loadList = true;
            enterWebservice();
            if (_exitSuccess)
            {
                makePanicAvailable();
                _enterBtn.Text = "Safe";
                exitButtonGrayOut();
                _enterTimerStarted = true;
                _enterCounter = 10;
                resultTextView.Text = "Please Enter";
                branchNamed.Text = branchName;
                enterClicked = true;
                // Converts alarmVal seconds into minutes rounded up, plus the seconds left in the
                // first minute. Example: 150 gives 2.5, split into 2 and 5. The minutes become 3
                // and 0.5 × 60 gives 30 seconds, so the display starts at 3 Minute(s) and drops to
                // 2 after 30 ticks.
                double x = Double.Parse(alarmVal);
                x = x / 60;
                x = Math.Round(x, 2);
                // Invariant culture guarantees a '.' separator for the split below, whatever the
                // device locale.
                string valTime = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string[] arr = new string[2];
                arr = valTime.Split('.');
                string firstValue = "";
                string decimalValue = "";
                if (arr.Length >= 2)
                {
                    firstValue = arr[0];
                    decimalValue = arr[1];
                }
                else
                {
                    firstValue = arr[0];
                    decimalValue = "";
                }
                x = Int32.Parse(firstValue);
                if (decimalValue != "")
                {
                    x = x + 1;
                    double decimalResult = Double.Parse(decimalValue);
                    // The fraction digits are scaled back by their count. Example: alarmVal 5
                    // gives 0.08, so 08 becomes 0.08, times 60 is 4.8, which rounds to 5 seconds
                    // with alarmDelay 1.
                    decimalResult = decimalResult / Math.Pow(10, decimalValue.Length);
                    decimalResult = decimalResult * 60;
                    decimalResult = Math.Round(decimalResult, 0);
                    alarmDelay = Int32.Parse(x.ToString());
                    _secondCounter = Int32.Parse(decimalResult.ToString());
                }
                else
                {
                    // Whole minutes, e.g. 120 giving 2, start a full 60-second minute. A value of
                    // 0 leaves alarmDelay and _secondCounter as they were.
                    if (x != 0)
                    {
                        _secondCounter = 60;
                        alarmDelay = Int32.Parse(x.ToString());
                    }
                }

                _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                _displayTimerStarted = true;
            }
            else
            {
                // A refusal with a Status message arms the panic reset for 10 ticks and shows that
                // message.
                if (_status.Length > 0)
                {
                    exitButtonGrayOut();
                    _panicTimerStarted = true;
                    _panicCounter = 10;
                    resultTextView.Text = _status;
                    branchNamed.Text = branchName;
                    _loadList = false;
                    _timerDisplay.Text = "";
                    _displayTimerStarted = true;
                }
            }
        }

        /// <summary>
        /// Picks the branch for an entry from dtResult. Several in range open the list screen
        /// (request 4), none marks the device out of range and reports the captured position, and
        /// exactly one goes straight to enter_Click with _loadList set.
        /// </summary>
        private void loadListForEnter()
        {
            if (dtResult.Rows.Count > 1)
            {
                var nextScreen = new Intent(this, typeof(cABranchListActivity));
                nextScreen.PutExtra("institutionName", _name);
                nextScreen.PutExtra("activity", activity);
                nextScreen.PutExtra("Latitude", sendLat.ToString());
                nextScreen.PutExtra("Longitude", sendLong.ToString());
                switchScreen = true;
                RunOnUiThread(() => {
                    StartActivityForResult(nextScreen, 4);
                });
            }
            else if (dtResult.Rows.Count == 0)
            {
                RunOnUiThread(() =>
                {
                    _enterBtn.Background.SetAlpha(100);
                    _enterBtn.Clickable = false;
                    _exitBtn.Background.SetAlpha(100);
                    _exitBtn.Clickable = false;

                    resultTextView.Text = "Out of Range";
                });
                _statusDisplayed = true;
                _statusCounter = 10;
                // Reports the position captured at the last branch parse, not the live one.
                logOutOfRange(checkLat, checkLong, checkAcc);
            }
            else if (dtResult.Rows.Count == 1)
            {
                foreach (DataRow row in dtResult.Rows)
                {
                    branchName = row["BranchName"].ToString();
                    _branchID = row["BranchID"].ToString();
                    _loadList = true;
                }
                enter_Click();
            }
        }

        /// <summary>
        /// Reached when the exit branch list returns. It sends the exit for the picked branch and,
        /// on success, starts the Please Exit countdown; a refused reply changes nothing on screen.
        /// </summary>
        private void exitWithNoBranchesInRange()
        {
            _loadList = true;
            exitWebservice();
            if (_exitSuccess)
            {
                makePanicAvailable();
                exitButtonGrayOut();
                _exitBtn.Text = "Safe";
                _exitCounter = 10;
                _exitTimerStarted = true;
                resultTextView.Text = "Please Exit";
                branchNamed.Text = branchName;
                exitClicked = true;
                // Same seconds-to-minutes split as in enterWithMultipleBranchesInRange, e.g. 150
                // gives 3 minutes with 30 seconds in the first.
                double x = Double.Parse(alarmVal);
                x = x / 60;
                x = Math.Round(x, 2);
                string valTime = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string[] arr = new string[2];
                arr = valTime.Split('.');
                string firstValue = "";
                string decimalValue = "";
                if (arr.Length >= 2)
                {
                    firstValue = arr[0];
                    decimalValue = arr[1];
                }
                else
                {
                    firstValue = arr[0];
                    decimalValue = "";
                }
                x = Int32.Parse(firstValue);
                if (decimalValue != "")
                {
                    x = x + 1;
                    double decimalResult = Double.Parse(decimalValue);
                    decimalResult = decimalResult / Math.Pow(10, decimalValue.Length);
                    decimalResult = decimalResult * 60;
                    decimalResult = Math.Round(decimalResult, 0);
                    alarmDelay = Int32.Parse(x.ToString());
                    _secondCounter = Int32.Parse(decimalResult.ToString());
                }
                else
                {
                    if (x != 0)
                    {
                        _secondCounter = 60;
                        alarmDelay = Int32.Parse(x.ToString());
                    }
                }

                _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                _displayTimerStarted = true;
            }
        }

        /// <summary>
        /// Debounces the exit button. A press counts only if 2 seconds passed since the previous
        /// exit press and 0.5 seconds since any counted press. lastSE is updated even for ignored
        /// presses, so tapping once a second never gets through.
        /// </summary>
        public void exit_ButtonCheck()
        {
            currentSE = System.DateTime.Now;
            // Because && short-circuits, CheckLastButtonPress runs only when the 2-second test
            // passes.
            if (((currentSE - lastSE).TotalSeconds >= 2d) && CheckLastButtonPress() >= 0.5)
            {

                //Log it in diag
                WriteDiagLog("", LogVariablesForDiag(_exitBtn.Text + " Press"), false);

                exit_Click();
            }


            lastSE = System.DateTime.Now;
        }

        /// <summary>
        /// Checks the GPS provider and server reachability first. Then it either asks for
        /// confirmation, before noon with no exit pending, or goes straight to beginExit.
        /// </summary>
        private void exit_Click()
        {
            try
            {
                if (checkGPSEnabled())
                {
                    if (canConnectToServer())
                    {
                        // PromptAfterLunch is true only for Leave or Close at or before 12:00
                        // local time.
                        if (PromptAfterLunch(PromptType.Leave) && !exitInProgress)
                        {

                            RunOnUiThread(() => {

                                var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                                alert.SetTitle("Confirm Leave");
                                alert.SetMessage("Do you want to Leave?");
                                alert.SetCancelable(false);
                                alert.SetPositiveButton("YES", (send, args) =>
                                {
                                    // beginExit is async void; Task.Run just moves the call off
                                    // the dialog's handler.
                                    Task.Run(new System.Action(() =>
                                    {
                                        beginExit();
                                    }));
                                });

                                alert.SetNegativeButton("NO", (send, args) =>
                                {
                                    // Declining clears the pending flag that beginExit sets before
                                    // branch selection.
                                    exitInProgress = false;
                                });

                                alert.Show();

                            });

                        }
                        else
                        {
                            beginExit();
                        }
                    }
                    else
                    {
                        cannotConnectCheck();
                    }
                }
                else
                {
                    displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Exit Click Error: {e.ToString()}");
                WriteDiagLog($"Exit Click Error: {e.ToString()}", "exit_Click", true);
            }
        }

        /// <summary>
        /// Names the action PromptAfterLunch is asked about; Open never yields true.
        /// </summary>
        public enum PromptType
        {
            Leave = 0,
            Open = 1,
            Close = 2
        }

        /// <summary>
        /// Compares the local clock with noon of the same day. Example: at 11:59 Leave or Close
        /// returns true, at 12:01 every type returns false, and Open returns false at any time. Any
        /// exception also gives false.
        /// </summary>
        public bool PromptAfterLunch(PromptType type)
        {
            bool retVal = false;

            try
            {
                DateTime currtime = System.DateTime.Now;
                DateTime lunchtime = new DateTime(currtime.Year, currtime.Month, currtime.Day, 12, 0, 0);

                if (currtime <= lunchtime)
                {
                    if (type == PromptType.Close || type == PromptType.Leave)
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                    }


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

        /// <summary>
        /// Shows the overlay, then on a background task recomputes the branches in range and takes
        /// one of three steps. Without a chosen branch it goes to branch selection. With a branch
        /// and no exit yet, it sends the exit and starts the countdown. With an exit already
        /// accepted, the button reads Safe and the exit is completed through the clear-code screen
        /// or directly.
        /// </summary>
        public async void beginExit()
        {
            try
            {
                startLoadingOverlay();

                await Task.Run(new System.Action(() =>
                {
                    // Passed to the list screen as the activity extra.
                    activity = "exit";
                    _enterBtn.Background.SetAlpha(100);
                    _enterBtn.Clickable = false;
                    _exitBtn.Background.SetAlpha(100);
                    _exitBtn.Clickable = false;
                    // Refreshes dtResult from the current fix before any branch decision is made.
                    locationsList();
                    if (_loadList)
                    {
                        if (!exitClicked)
                        {
                            // Fills _exitSuccess, _status, alarmVal and _exitInProgress from the
                            // reply, which the branches below read.
                            exitWebservice();
                            if (_exitSuccess)
                            {
                                makePanicAvailable();
                                exitButtonGrayOut();
                                RunOnUiThread(() =>
                                {
                                    _exitBtn.Text = "Safe";
                                    resultTextView.Text = "Please Exit";
                                    branchNamed.Text = branchName;
                                });
                                // Arms the 10-tick exit wait alongside the minute countdown;
                                // exitClicked makes the next press a completion.
                                _exitCounter = 10;
                                _exitTimerStarted = true;
                                exitClicked = true;
                                // alarmVal seconds to rounded-up minutes plus first-minute
                                // seconds, e.g. 150 gives 3 and 30.
                                double x = Double.Parse(alarmVal);
                                x = x / 60;
                                x = Math.Round(x, 2);
                                string valTime = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                string[] arr = new string[2];
                                arr = valTime.Split('.');
                                string firstValue = "";
                                string decimalValue = "";
                                if (arr.Length >= 2)
                                {
                                    firstValue = arr[0];
                                    decimalValue = arr[1];
                                }
                                else
                                {
                                    firstValue = arr[0];
                                    decimalValue = "";
                                }
                                x = Int32.Parse(firstValue);
                                if (decimalValue != "")
                                {
                                    x = x + 1;
                                    double decimalResult = Double.Parse(decimalValue);
                                    decimalResult = decimalResult / Math.Pow(10, decimalValue.Length);
                                    decimalResult = decimalResult * 60;
                                    decimalResult = Math.Round(decimalResult, 0);
                                    alarmDelay = Int32.Parse(x.ToString());
                                    _secondCounter = Int32.Parse(decimalResult.ToString());
                                }
                                else
                                {
                                    if (x != 0)
                                    {
                                        _secondCounter = 60;
                                        alarmDelay = Int32.Parse(x.ToString());
                                    }
                                }
                                RunOnUiThread(() =>
                                {
                                    _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                                });
                                _displayTimerStarted = true;
                            }
                            else if (_status.Length > 0)
                            {
                                // A refusal still arms the panic reset and also starts a countdown
                                // from alarmVal.
                                exitButtonGrayOut();
                                _panicTimerStarted = true;
                                _panicCounter = 10;
                                RunOnUiThread(() =>
                                {
                                    resultTextView.Text = _status;
                                    branchNamed.Text = branchName;
                                });
                                // Same conversion as above; the refusal reply also supplies
                                // alarmVal.
                                double x = Double.Parse(alarmVal);
                                x = x / 60;
                                x = Math.Round(x, 2);
                                string valTime = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                                string[] arr = new string[2];
                                arr = valTime.Split('.');
                                string firstValue = "";
                                string decimalValue = "";
                                if (arr.Length >= 2)
                                {
                                    firstValue = arr[0];
                                    decimalValue = arr[1];
                                }
                                else
                                {
                                    firstValue = arr[0];
                                    decimalValue = "";
                                }
                                x = Int32.Parse(firstValue);
                                if (decimalValue != "")
                                {
                                    x = x + 1;
                                    double decimalResult = Double.Parse(decimalValue);
                                    decimalResult = decimalResult / Math.Pow(10, decimalValue.Length);
                                    decimalResult = decimalResult * 60;
                                    decimalResult = Math.Round(decimalResult, 0);
                                    alarmDelay = Int32.Parse(x.ToString());
                                    _secondCounter = Int32.Parse(decimalResult.ToString());
                                }
                                else
                                {
                                    if (x != 0)
                                    {
                                        _secondCounter = 60;
                                        alarmDelay = Int32.Parse(x.ToString());
                                    }
                                }
                                RunOnUiThread(() =>
                                {
                                    _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                                });
                                _displayTimerStarted = true;
                            }
                            // OPEN_EXIT from the service: show an exit already in progress and
                            // make the next press complete it.
                            if (_exitInProgress)
                            {
                                exitButtonGrayOut();
                                RunOnUiThread(() =>
                                {
                                    _exitBtn.Text = "Safe";
                                    resultTextView.Text = "Exit In Progress";
                                    branchNamed.Text = branchName;
                                });
                                _exitCounter = 10;
                                _exitTimerStarted = true;
                                exitClicked = true;
                                _exitInProgress = false;
                            }
                        }
                        else
                        {
                            // Exit already accepted: complete it with a clear code (request 2)
                            // when the institution requires one.
                            if (EnterExitCCRequired)
                            {

                                RunOnUiThread(() =>
                                {
                                    var nextScreen = new Intent(this, typeof(commercialAppClearCode));
                                    nextScreen.PutExtra("Latitude", sendLat.ToString());
                                    nextScreen.PutExtra("Longitude", sendLong.ToString());
                                    nextScreen.PutExtra("key", _Key);
                                    nextScreen.PutExtra("branchID", _branchID);
                                    nextScreen.PutExtra("branchName", branchName);
                                    //New WifiInfo
                                    nextScreen.PutExtra("netSSID", networkSSID);
                                    nextScreen.PutExtra("conn", connections);
                                    nextScreen.PutExtra("band", bandwidths);
                                    // switchScreen keeps OnResume from rechecking the branch cache
                                    // when the clear-code screen returns.
                                    switchScreen = true;
                                    StartActivityForResult(nextScreen, 2);
                                });
                            }
                            else
                            {
                                caPerformEnterExitWithoutCC();
                            }
                        }
                    }
                    else
                    {
                        // Marks an exit as pending while the branch is being chosen.
                        exitInProgress = true;
                        loadListForExit();
                    }
                }));
                // Runs once the task ends; stopLoadingOverlay itself waits for a GPS fix before it
                // dismisses the overlay.
                stopLoadingOverlay();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in beginExit");
                WriteDiagLog($"Error in beginExit: {e.ToString()}", "beginExit", true);
            }
        }
        #endregion

        #region enter
        /// <summary>
        /// Same debounce as exit_ButtonCheck: 2 seconds since the previous enter press and 0.5
        /// seconds since any counted press, with lastEF updated on every press.
        /// </summary>
        public void enter_ButtonCheck()
        {
            currentEF = System.DateTime.Now;
            if (((currentEF - lastEF).TotalSeconds >= 2d) && CheckLastButtonPress() >= 0.5)
            {
                //Log it in diag
                WriteDiagLog("", LogVariablesForDiag(_enterBtn.Text + " Press"), false);

                enter_Click();
            }

            lastEF = System.DateTime.Now;
        }

        /// <summary>
        /// Checks the GPS provider and server reachability before beginEnter. Entries never ask for
        /// a noon confirmation.
        /// </summary>
        private void enter_Click()
        {
            try
            {
                if (checkGPSEnabled())
                {
                    if (canConnectToServer())
                    {
                        beginEnter();
                    }
                    else
                    {
                        cannotConnectCheck();
                    }
                }
                else
                {
                    displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"Enter Click Error: {e.ToString()}");
                WriteDiagLog($"Enter Click Error: {e.ToString()}", "enter_Click", true);
            }
        }

        /// <summary>
        /// Background flow for an enter press. It checks Wi-Fi and accuracy first, then whether any
        /// fix exists, then goes to branch choice and the enter request, or to completion when the
        /// button already reads Safe. Out-of-range outcomes disable both buttons, show Out of Range
        /// for 10 ticks and report the captured position.
        /// </summary>
        public async void beginEnter()
        {
            try
            {
                startLoadingOverlay();

                await Task.Run(new System.Action(() =>
                {
                    // Fills checkAcc from the live accuracy only while no branch parse has set it;
                    // phoneAccuracy is already whole, e.g. 38.
                    if (checkAcc == 0)
                    {
                        checkAcc = Int32.Parse(Math.Round(phoneAccuracy).ToString());
                    }
                    // Wi-Fi off together with accuracy worse than 1000 m refuses a new entry. A
                    // pending entry, whose button reads Safe, is not blocked here.
                    if (!wifiEnabled() && deviceAccuracyIsInaccurate() && !(_enterBtn.Text.Contains("Safe")))
                    {
                        Console.WriteLine(DateTime.Now.ToString() + " wifi disabled");
                        displayCustomAlert("WiFi Disabled", "GPS accuracy can be improved by enabling WIFI. Please go to your device settings and enable WiFi for more accurate GPS calculations.");
                        _enterBtn.Background.SetAlpha(100);
                        _enterBtn.Clickable = false;
                        _exitBtn.Background.SetAlpha(100);
                        _exitBtn.Clickable = false;
                        RunOnUiThread(() =>
                        {
                            resultTextView.Text = "Out of Range";
                        });
                        _statusDisplayed = true;
                        _statusCounter = 10;
                        logOutOfRange(checkLat, checkLong, checkAcc);
                    }
                    else
                    {
                        if (!deviceAccuracyIsInaccurate())
                        {
                            // 0,0 means no fix yet. The user may retry, which polls for up to
                            // about 11 seconds before calling enter_Click again.
                            if (sendLat == 0 && sendLong == 0)
                            {
                                popUpForEnterWithNoGps();
                            }
                            else
                            {
                                activity = "enter";
                                locationsList();
                                if (_loadList)
                                {
                                    if (!enterClicked)
                                    {
                                        // A new entry may first need an acknowledgement from
                                        // AckEvent. When the button already reads Safe, the
                                        // request goes out directly.
                                        if (!_enterBtn.Text.Equals("Safe"))
                                        {
                                            AckEvent(false);
                                        }
                                        else
                                        {
                                            singleBranchEnterService();
                                        }
                                       
                                    }
                                    else
                                    {
                                        // Entry already accepted: complete it through the
                                        // clear-code screen (request 1) when one is required,
                                        // otherwise directly.
                                        if (EnterExitCCRequired)
                                        {
                                            RunOnUiThread(() =>
                                            {
                                                var nextScreen = new Intent(this, typeof(commercialAppClearCode));
                                                nextScreen.PutExtra("Latitude", sendLat.ToString());
                                                nextScreen.PutExtra("Longitude", sendLong.ToString());
                                                nextScreen.PutExtra("key", _Key);
                                                nextScreen.PutExtra("branchID", _branchID);
                                                //New WifiInfo
                                                nextScreen.PutExtra("netSSID", networkSSID);
                                                nextScreen.PutExtra("conn", connections);
                                                nextScreen.PutExtra("band", bandwidths);
                                                switchScreen = true;
                                                StartActivityForResult(nextScreen, 1);
                                            });
                                        }
                                        else
                                        {
                                            caPerformEnterExitWithoutCC();
                                        }
                                    }
                                }
                                else
                                {
                                    // No branch chosen yet: pick one from dtResult or report out
                                    // of range.
                                    loadListForEnter();
                                }
                            }
                        }
                        else
                        {
                            // Accuracy worse than 1000 m with Wi-Fi on: treated as out of range as
                            // well.
                            _enterBtn.Background.SetAlpha(100);
                            _enterBtn.Clickable = false;
                            _exitBtn.Background.SetAlpha(100);
                            _exitBtn.Clickable = false;
                            RunOnUiThread(() =>
                            {
                                resultTextView.Text = "Out of Range";
                            });
                            _statusDisplayed = true;
                            _statusCounter = 10;
                            logOutOfRange(checkLat, checkLong, checkAcc);
                        }

                    }
                }));
                stopLoadingOverlay();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in beginEnter");
                WriteDiagLog($"Error in beginEnter: {e.ToString()}", "beginEnter", true);
            }
        }

        /// <summary>
        /// Sends the enter request for _branchID and updates the screen. Success shows Please Enter
        /// with the Safe button and the countdown, a refusal with a Status shows that status, and
        /// OPEN_EXIT shows Enter In Progress. It runs from background tasks and dialog handlers, so
        /// view changes are posted.
        /// </summary>
        public void singleBranchEnterService()
        {
            enterWebservice();
            if (_exitSuccess)
            {
                makePanicAvailable();
                exitButtonGrayOut();
                RunOnUiThread(() =>
                {
                    _enterBtn.Text = "Safe";
                    resultTextView.Text = "Please Enter";
                    branchNamed.Text = branchName;
                });
                _enterTimerStarted = true;
                _enterCounter = 10;
                enterClicked = true;
                // Same seconds-to-minutes split as the other flows, e.g. alarmVal 150 gives 3
                // Minute(s) with 30 seconds left in the first minute.
                double x = Double.Parse(alarmVal);
                x = x / 60;
                x = Math.Round(x, 2);
                string valTime = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string[] arr = new string[2];
                arr = valTime.Split('.');
                string firstValue = "";
                string decimalValue = "";
                if (arr.Length >= 2)
                {
                    firstValue = arr[0];
                    decimalValue = arr[1];
                }
                else
                {
                    firstValue = arr[0];
                    decimalValue = "";
                }
                x = Int32.Parse(firstValue);
                if (decimalValue != "")
                {
                    x = x + 1;
                    double decimalResult = Double.Parse(decimalValue);
                    decimalResult = decimalResult / Math.Pow(10, decimalValue.Length);
                    decimalResult = decimalResult * 60;
                    decimalResult = Math.Round(decimalResult, 0);
                    alarmDelay = Int32.Parse(x.ToString());
                    _secondCounter = Int32.Parse(decimalResult.ToString());
                }
                else
                {
                    if (x != 0)
                    {
                        _secondCounter = 60;
                        alarmDelay = Int32.Parse(x.ToString());
                    }
                }
                RunOnUiThread(() =>
                {
                    _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                });
                _displayTimerStarted = true;
            }
            else
            {
                if (_status.Length > 0)
                {
                    exitButtonGrayOut();
                    _panicTimerStarted = true;
                    _panicCounter = 10;
                    RunOnUiThread(() =>
                    {
                        resultTextView.Text = _status;
                        branchNamed.Text = branchName;
                        _timerDisplay.Text = "";
                    });
                    _displayTimerStarted = true;
                }
            }

            // The in-progress display is applied after the success or refusal display, so its text
            // wins.
            if (_exitInProgress)
            {
                exitButtonGrayOut();
                RunOnUiThread(() =>
                {
                    _enterBtn.Text = "Safe";
                    resultTextView.Text = "Enter In Progress";
                    branchNamed.Text = branchName;
                });
                _enterTimerStarted = true;
                _enterCounter = 10;
                enterClicked = true;
                _exitInProgress = false;

            }
        }
        #endregion

        #region logging
        /// <summary>
        /// Routes the shared Panic/Log button. While it reads Panic, a press within 4 seconds of
        /// the previous press goes to panic_Click; any press at least 1 second after the previous
        /// one and after the last counted press also does. Example: the first tap, after a long
        /// gap, reaches panic_Click through the second test and arms whenPanicClicked; a second tap
        /// 2 seconds later passes the first test and fires the alert.
        /// </summary>
        public void panic_ButtonCheck()
        {

            bool isPanicText = _panicBtn.Text.Equals("Panic");

            currentPanic = System.DateTime.Now;
            var timeDiff = (currentPanic - lastPanic).TotalSeconds;
            // Called unconditionally here, so every press of this button moves LastGlobalPress.
            var clickCheck = CheckLastButtonPress();
            if (isPanicText && timeDiff <= 4)
            {
                //Log it in diag
                WriteDiagLog("", LogVariablesForDiag("Panic Press"), false);

                panic_Click();
            }
            else if (timeDiff >= 1 && clickCheck >= 1)
            {
                //Log it in diag
                WriteDiagLog("", LogVariablesForDiag("Log Press"), false);

                panic_Click();
            }

            lastPanic = System.DateTime.Now;
        }

        /// <summary>
        /// With the Panic caption, the first tap records the time and a second tap within 4 seconds
        /// starts beginPanic. With the Log caption, the branch for the activity log is chosen from
        /// range and accuracy and the matching screen opens.
        /// </summary>
        private void panic_Click()
        {
            try
            {
                if (_panicBtn.Text.Equals("Panic"))
                {
                    if ((System.DateTime.Now - whenPanicClicked).TotalSeconds <= 4)
                    {
                        // Pushed an hour back, so a third quick tap starts a new pair instead of
                        // sending a second alert.
                        whenPanicClicked = System.DateTime.Now.AddHours(-1);
                        beginPanic();
                    }
                    else
                    {
                        _panicClicked = false;
                        whenPanicClicked = System.DateTime.Now;
                    }
                }
                else
                {
                    locationsList();
                    int numBranches = dtResult.Rows.Count;
                    // Several branches in range, or accuracy of 1000 m or worse, let the user
                    // choose on the list screen (request 26).
                    if (numBranches > 1 || phoneAccuracy >= 1000)
                    {
                        activity = "LogActivity";
                        RunOnUiThread(() =>
                        {
                            var nextScreen = new Intent(this, typeof(cABranchListActivity));
                            nextScreen.PutExtra("institutionName", _name);
                            nextScreen.PutExtra("activity", activity);
                            nextScreen.PutExtra("Latitude", sendLat.ToString());
                            nextScreen.PutExtra("Longitude", sendLong.ToString());
                            switchScreen = true;
                            // displayFive is requested when no branches are loaded or accuracy is
                            // poor.
                            if (dt.Rows.Count == 0 || phoneAccuracy >= 1000)
                            {
                                nextScreen.PutExtra("displayFive", true);
                            }
                            else
                            {
                                nextScreen.PutExtra("displayFive", false);
                            }

                            StartActivityForResult(nextScreen, 26);
                        });
                    }
                    else if (numBranches == 0)
                    {
                        _enterBtn.Background.SetAlpha(100);
                        _enterBtn.Clickable = false;
                        _exitBtn.Background.SetAlpha(100);
                        _exitBtn.Clickable = false;
                        RunOnUiThread(() =>
                        {
                            resultTextView.Text = "Out of Range";
                        });
                        _statusDisplayed = true;
                        _statusCounter = 10;
                        logOutOfRange(checkLat, checkLong, checkAcc);
                    }
                    else
                    {
                        // Exactly one branch in range: its ID and log type go to the log page
                        // (request 25).
                        foreach (DataRow row in dtResult.Rows)
                        {
                            _branchID = row["BranchID"].ToString();
                            branchName = row["BranchName"].ToString();
                            BranchLogType = row["BranchLogType"].ToString();
                        }
                        var nextScreen = new Intent(this, typeof(LogWebActivity));

                        nextScreen.PutExtra("devicekey", _Key);
                        nextScreen.PutExtra("branch", _branchID);
                        nextScreen.PutExtra("BranchLogType", BranchLogType);

                        StartActivityForResult(nextScreen, 25);
                    }
                }
            }
            catch (Exception e)
            {
                _panicClicked = false;
                Console.WriteLine($"Enter Click Error: {e.ToString()}");
                WriteDiagLog($"Enter Click Error: {e.ToString()}", "panic_Click", true);
            }
        }

        /// <summary>
        /// Shows the overlay, then on a background task checks GPS and reachability, sends the
        /// panic and shows its result for 10 ticks. Any countdown display is stopped and the chosen
        /// branch released.
        /// </summary>
        public async void beginPanic()
        {
            try
            {
                startLoadingOverlay();

                await Task.Run(new System.Action(() =>
                {
                    if (checkGPSEnabled())
                    {
                        if (canConnectToServer())
                        {
                            _panicClicked = true;
                            // panicWebService also greys out the buttons and drops a pending enter
                            // or exit.
                            panicWebService();
                            _panicTimerStarted = true;
                            _panicCounter = 10;
                            RunOnUiThread(() =>
                            {
                                resultTextView.Text = _status;
                                branchNamed.Text = branchName;
                                _timerDisplay.Text = " ";
                            });
                            _displayTimerStarted = false;
                            _loadList = false;
                            // Hides panic, which can bring the button back as Log.
                            makePanicUnavailable();
                        }
                        else
                        {
                            _panicClicked = false;
                            cannotConnectCheck();
                        }
                    }
                    else
                    {
                        _panicClicked = false;
                        displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                    }
                }));
                stopLoadingOverlay();
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in beginPanic");
                WriteDiagLog($"Error in beginPanic: {e.ToString()}", "beginPanic", true);
            }
        }
        #endregion

        /// <summary>
        /// The positive button is labelled Cancel and does nothing. RETRY polls for coordinates and
        /// then runs enter_Click again.
        /// </summary>
        private void popUpForEnterWithNoGps()
        {
            RunOnUiThread(() =>
            {
                var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                alert.SetTitle("No GPS Available!");
                alert.SetMessage("There are no GPS coordinates available! Click RETRY to re-attempt obtaining GPS coordinates, or Cancel to stop your attempt.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("Cancel", (send, args) =>
                {
                });
                alert.SetNegativeButton("RETRY", (send, args) =>
                {
                    alert.Dispose();
                    threadForCoordinates();
                });
                alert.Show();
            });
        }

        /// <summary>
        /// Makes up to three attempts, and a call that throws counts as an empty reply. The first
        /// non-empty reply is parsed; three empty ones show the timeout alert.
        /// </summary>
        private void enterWebservice()
        {
            string val = "";
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        // Longitude is passed before latitude. Both go through ToString and
                        // Decimal.Parse in the current culture, and the accuracy parses as an int
                        // because OnLocationChanged rounds it.
                        val = service.App_CA_Safe_Entrance_1_3(_Key, _branchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), networkSSID, connections, bandwidths);
                    }
                    catch
                    {
                        val = "";
                    }
                    if (val != "")
                    {
                        Console.WriteLine(_branchID + ": " + val);
                        enterWebserviceParser(val);
                        break;
                    }
                    else if (val == "" && i == 2)
                    {
                        displayMessageForTimeout();
                    }
                }
            }
            catch
            {
                displayMessageForTimeout();
            }
        }

        /// <summary>
        /// Walks the reply XML and updates shared state. SQLInsert SUCCESS raises _exitSuccess,
        /// OPEN_EXIT raises _exitInProgress, and other codes only end the walk. A non-empty Status
        /// lowers _exitSuccess and becomes _status, and AlarmDelay becomes alarmVal. A parse error
        /// is printed, and the values read so far are kept.
        /// </summary>
        private void enterWebserviceParser(string val)
        {
            if (val != "")
            {
                //pass
                try
                {
                    XmlReader reader;
                    // Encoding.ASCII turns any non-ASCII character into '?' before parsing.
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                    {
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "SQLInsert")
                                {
                                    string success = reader.ReadString();
                                    if (success != "SUCCESS")
                                    {
                                        // Once the reader is closed, its next read ends the loop,
                                        // so nothing after a non-SUCCESS SQLInsert is read.
                                        reader.Close();
                                        if (success == "EMP_EXCL")
                                        {

                                        }
                                        else if (success == "NO_EMP")
                                        {

                                        }
                                        else if (success == "OPEN_EXIT")
                                        {
                                            _exitInProgress = true;
                                        }
                                    }
                                    else
                                    {
                                        _exitSuccess = true;
                                    }
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Skip();
                                    }
                                }
                                else if (reader.Name == "Status")
                                {
                                    string tempStatus = reader.ReadString();
                                    if (tempStatus.Length > 0)
                                    {
                                        _exitSuccess = false;
                                        _status = tempStatus;
                                    }
                                }
                                else if (reader.Name == "AlarmDelay")
                                {
                                    alarmVal = reader.ReadString();
                                }
                                else
                                {
                                    // Any other element: step into it and skip the following node.
                                    _continue = reader.Read();
                                    reader.Skip();
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("Error reading xml");
                }
            }
            else
            {
                //fail
                RunOnUiThread(() =>
                {
                    var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                    alert.SetTitle("Network Connection Error");
                    alert.SetMessage("A network connection could not be established. Operation canceled.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (send, args) =>
                    {

                    });
                    alert.Show();
                });
            }
        }

        /// <summary>
        /// Exit counterpart of enterWebservice: up to three attempts, with the first non-empty
        /// reply going to exitWebserviceParser.
        /// </summary>
        private void exitWebservice()
        {
            string val = "";
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        val = service.App_CA_Safe_Exit_1_3(_Key, _branchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), networkSSID, connections, bandwidths);
                    }
                    catch
                    {
                        val = "";
                    }
                    if (val != "")
                    {
                        Console.WriteLine(_branchID + ": " + val);
                        exitWebserviceParser(val);
                        break;
                    }
                    else if (val == "" && i == 2)
                    {
                        displayMessageForTimeout();
                    }
                }
            }
            catch
            {
                displayMessageForTimeout();
            }
        }

        /// <summary>
        /// Same rules as enterWebserviceParser: SUCCESS, OPEN_EXIT, Status and AlarmDelay update
        /// the shared fields. Unlike its enter twin, this one also writes parse errors to the
        /// diagnostics log.
        /// </summary>
        private void exitWebserviceParser(string val)
        {
            if (val != "")
            {
                //pass
                try
                {
                    XmlReader reader;
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                    {
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "SQLInsert")
                                {
                                    string success = reader.ReadString();
                                    if (success != "SUCCESS")
                                    {
                                        reader.Close();
                                        if (success == "EMP_EXCL")
                                        {

                                        }
                                        else if (success == "NO_EMP")
                                        {

                                        }
                                        else if (success == "OPEN_EXIT")
                                        {
                                            _exitInProgress = true;
                                        }
                                    }
                                    else
                                    {
                                        _exitSuccess = true;
                                    }
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Skip();
                                    }
                                }
                                else if (reader.Name == "Status")
                                {
                                    string tempStatus = reader.ReadString();
                                    if (tempStatus.Length > 0)
                                    {
                                        _exitSuccess = false;
                                        _status = tempStatus;
                                    }
                                }
                                else if (reader.Name == "AlarmDelay")
                                {
                                    alarmVal = reader.ReadString();
                                }
                                else
                                {
                                    _continue = reader.Read();
                                    reader.Skip();
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error reading xml");
                    WriteDiagLog($"Error reading xml: {e.ToString()}", "exitWebServiceParser", true);
                }
            }
            else
            {
                //fail
                RunOnUiThread(() =>
                {
                    var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                    alert.SetTitle("Network Connection Error");
                    alert.SetMessage("A network connection could not be established. Operation canceled.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (send, args) =>
                    {

                    });
                    alert.Show();
                });
            }
        }

        /// <summary>
        /// Asks the server whether a countdown is still running for this key, trying up to three
        /// times, then restores it through ifTimeRemaining. exitInProgress is cleared first, so
        /// only a REMAINDER reply sets it again.
        /// </summary>
        private void checkRemainingTimeWebService()
        {
            string val = "";
            try
            {
                val = service.App_CA_Remainder_1_0(_Key);
            }
            catch
            {
                try
                {
                    val = service.App_CA_Remainder_1_0(_Key);
                }
                catch
                {
                    try
                    {
                        val = service.App_CA_Remainder_1_0(_Key);
                    }
                    catch
                    {
                        displayMessageForTimeout();
                    }
                }
            }
            exitInProgress = false;
            Console.WriteLine(val);
            checkRemainingTimeWebServiceParser(val);

            ifTimeRemaining();
        }

        /// <summary>
        /// Everything is posted to the UI thread. It rebuilds the countdown from alarmVal and,
        /// according to timerType, restores the Safe exit state (0) or enter state (1) with panic
        /// available.
        /// </summary>
        private void ifTimeRemaining()
        {
            if (exitInProgress)
            {
                RunOnUiThread(() =>
                {
                    _loadList = true;
                    // Same split as elsewhere, e.g. alarmVal 90 gives 1.5, so 2 Minute(s) with 30
                    // seconds left in the first minute.
                    double x = Double.Parse(alarmVal);
                    x = x / 60;
                    x = Math.Round(x, 2);
                    string valTime = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    string[] arr = new string[2];
                    arr = valTime.Split('.');
                    string firstValue = "";
                    string decimalValue = "";
                    if (arr.Length >= 2)
                    {
                        firstValue = arr[0];
                        decimalValue = arr[1];
                    }
                    else
                    {
                        firstValue = arr[0];
                        decimalValue = "";
                    }
                    x = Int32.Parse(firstValue);
                    if (decimalValue != "")
                    {
                        x = x + 1;
                        double decimalResult = Double.Parse(decimalValue);
                        decimalResult = decimalResult / Math.Pow(10, decimalValue.Length);
                        decimalResult = decimalResult * 60;
                        decimalResult = Math.Round(decimalResult, 0);
                        alarmDelay = Int32.Parse(x.ToString());
                        _secondCounter = Int32.Parse(decimalResult.ToString());
                    }
                    else
                    {
                        if (x != 0)
                        {
                            _secondCounter = 60;
                            alarmDelay = Int32.Parse(x.ToString());
                        }
                    }
                    _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                    _displayTimerStarted = true;
                    if (timerType == "0")
                    {
                        exitButtonGrayOut();
                        _exitBtn.Text = "Safe";
                        resultTextView.Text = "Please Exit";
                        branchNamed.Text = branchName;
                        _exitCounter = 10;
                        _exitTimerStarted = true;
                        exitClicked = true;
                        makePanicAvailable();
                    }

                    if (timerType == "1")
                    {
                        exitButtonGrayOut();
                        _enterBtn.Text = "Safe";
                        _enterTimerStarted = true;
                        _enterCounter = 10;
                        resultTextView.Text = "Please Enter";
                        branchNamed.Text = branchName;
                        enterClicked = true;
                        makePanicAvailable();
                    }
                });
            }
        }

        /// <summary>
        /// Same server query as checkRemainingTimeWebService, used on resume. When a countdown is
        /// running it resets the minute display. When none is, it sets alarmDelay and
        /// _secondCounter to 1 and runs one timer tick on the UI thread, so a running display
        /// countdown hits 0 at once and takes its late-status path.
        /// </summary>
        private void setTimerValueWhenReturning()
        {
            string val = "";
            try
            {
                val = service.App_CA_Remainder_1_0(_Key);
            }
            catch
            {
                try
                {
                    val = service.App_CA_Remainder_1_0(_Key);
                }
                catch
                {
                    try
                    {
                        val = service.App_CA_Remainder_1_0(_Key);
                    }
                    catch
                    {
                        displayMessageForTimeout();
                    }
                }
            }
            exitInProgress = false;
            Console.WriteLine(val);
            checkRemainingTimeWebServiceParser(val);

            if (exitInProgress)
            {
                // Seconds to rounded-up minutes plus first-minute seconds, as in the other flows.
                double x = Double.Parse(alarmVal);
                x = x / 60;
                x = Math.Round(x, 2);
                string valTime = x.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string[] arr = new string[2];
                arr = valTime.Split('.');
                string firstValue = "";
                string decimalValue = "";
                if (arr.Length >= 2)
                {
                    firstValue = arr[0];
                    decimalValue = arr[1];
                }
                else
                {
                    firstValue = arr[0];
                    decimalValue = "";
                }
                x = Int32.Parse(firstValue);
                if (decimalValue != "")
                {
                    x = x + 1;
                    double decimalResult = Double.Parse(decimalValue);
                    decimalResult = decimalResult / Math.Pow(10, decimalValue.Length);
                    decimalResult = decimalResult * 60;
                    decimalResult = Math.Round(decimalResult, 0);
                    alarmDelay = Int32.Parse(x.ToString());
                    _secondCounter = Int32.Parse(decimalResult.ToString());
                }
                else
                {
                    if (x != 0)
                    {
                        _secondCounter = 60;
                        alarmDelay = Int32.Parse(x.ToString());
                    }
                }
                RunOnUiThread(() =>
                {
                    _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
                });
                _displayTimerStarted = true;
            }
            else
            {
                RunOnUiThread(() =>
                {
                    _timerDisplay.Text = "";
                    // With _secondCounter 1 the tick below takes it to 0 and alarmDelay to 0. That
                    // extra tick also advances every other armed counter by one.
                    alarmDelay = 1;
                    _secondCounter = 1;
                    CallTimerEvents();
                });

            }

            // Records the flag and the raw reply in diagnostics on every resume refresh.
            WriteDiagLog($"ExitInProgress: {exitInProgress.ToString()}{System.Environment.NewLine}", $"{val.ToString()}{System.Environment.NewLine}", true);

        }

        /// <summary>
        /// Disables both enter and exit, despite the name. It is posted to the UI thread, so
        /// background callers can use it.
        /// </summary>
        private void exitButtonGrayOut()
        {
            RunOnUiThread(() =>
            {
                _enterBtn.Background.SetAlpha(100);
                _enterBtn.Clickable = false;
                _exitBtn.Background.SetAlpha(100);
                _exitBtn.Clickable = false;
            });
        }
        /// <summary>
        /// Not posted, so it must run on the UI thread; CallTimerEvents calls it inside
        /// RunOnUiThread.
        /// </summary>
        private void exitButtonUnGray()
        {
            _enterBtn.Background.SetAlpha(255);
            _enterBtn.Clickable = true;
            _exitBtn.Background.SetAlpha(255);
            _exitBtn.Clickable = true;
        }
        /// <summary>
        /// alarmVal is cleared first, so a stale deadline cannot survive this query. SQLInsert
        /// REMAINDER raises exitInProgress. Reading TimerType closes the reader, so elements after
        /// it are not read.
        /// </summary>
        private void checkRemainingTimeWebServiceParser(string val)
        {
            if (val != "")
            {
                try
                {
                    XmlReader reader;
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                    {
                        alarmVal = "";
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "SQLInsert")
                                {
                                    string success = reader.ReadString();
                                    if (success != "REMAINDER")
                                    {
                                        if (success == "EMP_EXCL")
                                        {

                                        }
                                        else if (success == "NO_EMP")
                                        {

                                        }
                                    }
                                    else
                                    {
                                        exitInProgress = true;
                                    }
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Skip();
                                    }
                                }
                                else if (reader.Name == "AlarmDelay")
                                {
                                    alarmVal = reader.ReadString();
                                }
                                else if (reader.Name == "TimerType")
                                {
                                    timerType = reader.ReadString();
                                    reader.Close();
                                }
                                else
                                {
                                    _continue = reader.Read();
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("Error reading xml");
                }
            }
            else
            {
                //fail
                RunOnUiThread(() =>
                {
                    var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                    alert.SetTitle("Network Connection Error");
                    alert.SetMessage("A network connection could not be established. Operation canceled.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (send, args) =>
                    {

                    });
                    alert.Show();
                });
            }
        }

        /// <summary>
        /// Refreshes network info before each of up to three attempts. A throw ends the attempts
        /// and shows the timeout alert. The reply is parsed even when empty, which shows the
        /// connection-error dialog. Afterwards panic and both buttons are disabled and any pending
        /// enter or exit is dropped.
        /// </summary>
        private void panicWebService()
        {
            string val = "";
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    updateNetworkInfo();
                    // Longitude first, then latitude, then the whole-number accuracy and the
                    // network fields set by updateNetworkInfo.
                    val = service.App_CA_Panic_1_1(_Key, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), networkSSID, connections, bandwidths);
                    if (val != "")
                    {
                        Console.WriteLine(val);
                        break;
                    }
                    else if (val == "" && i == 2)
                    {
                        displayMessageForTimeout();
                    }
                }
            }
            catch
            {
                displayMessageForTimeout();
            }
            panicWebServiceParser(val);
            RunOnUiThread(() =>
            {
                _panicBtn.Background.SetAlpha(100);
                _panicBtn.Clickable = false;
                exitButtonGrayOut();
                if (enterClicked)
                {
                    _enterTimerStarted = false;
                    enterClicked = false;
                    _enterBtn.Text = "Enter Facility";
                }
                if (exitClicked)
                {
                    _exitTimerStarted = false;
                    exitClicked = false;
                    _exitBtn.Text = "Leave Facility";
                }
            });
        }

        /// <summary>
        /// SUCCESS becomes the status Ready and raises _exitSuccess. NO_BRANCH becomes No Branch,
        /// and other codes end the parse with _status unchanged. AlarmDelay is read and discarded.
        /// </summary>
        private void panicWebServiceParser(string val)
        {
            if (val != "")
            {
                //pass
                try
                {
                    XmlReader reader;
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                    {
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "SQLInsert")
                                {
                                    string success = reader.ReadString();
                                    if (success != "SUCCESS")
                                    {
                                        reader.Close();
                                        if (success == "NO_BRANCH")
                                        {
                                            _status = "No Branch";
                                        }
                                    }
                                    else
                                    {
                                        _status = success;
                                        if (_status == "SUCCESS")
                                        {
                                            _status = "Ready";
                                        }
                                        _panicClicked = false;
                                        _exitSuccess = true;
                                    }
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Skip();
                                    }
                                }

                                else if (reader.Name == "AlarmDelay")
                                {
                                    reader.ReadString();
                                }
                                else
                                {

                                    _continue = reader.Read();
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("Error reading xml");
                }
            }
            else
            {
                //fail
                RunOnUiThread(() =>
                {
                    var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                    alert.SetTitle("Network Connection Error");
                    alert.SetMessage("A network connection could not be established. Operation canceled.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (send, args) =>
                    {

                    });
                    alert.Show();
                });
            }
        }

        /// <summary>
        /// Shows the no-internet dialog. Unlike the other alerts, it is not posted to the UI
        /// thread.
        /// </summary>
        private void displayPopUps()
        {
            string message = "There is no internet connection available.";
            var alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            alert.SetTitle("Internet Connection Error");
            alert.SetMessage(message);
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (send, args) =>
            {

            });
            //Create the alert dialog box
            Dialog dialog = alert.Create();
            //Place the dialog box on the screen
            dialog.Show();
        }

        /// <summary>
        /// Decides whether the cached branch XML is current. When the server date equals the stored
        /// date and the cache file has content, dt is loaded from the file; otherwise the list is
        /// fetched again. In every case dtResult is then rebuilt for the current fix.
        /// </summary>
        private void checkDateWebService()
        {
            string val = "";
            try
            {
                val = service.App_Get_LastDate(_Key);
            }
            catch
            {
                try
                {
                    val = service.App_Get_LastDate(_Key);
                }
                catch
                {
                    try
                    {
                        val = service.App_Get_LastDate(_Key);
                    }
                    catch
                    {
                        displayMessageForTimeout();
                    }
                }
            }
            // Sets _lastDates from the reply; an empty reply shows the connection-error dialog and
            // leaves it unchanged.
            xmlParserCheckDate(val);
            if (_lastDates == dateUpdated)
            {
                if (System.IO.File.Exists(_fileName))
                {
                    string text = System.IO.File.ReadAllText(_fileName);
                    if (text != "")
                    {
                        xmlParserLoadBranches(text);
                        locationsList();
                    }
                    else
                    {
                        //No Data In Database                     
                        webServiceGetBranches();
                        locationsList();
                    }
                }
                else
                {
                    //No Data In Database                     
                    webServiceGetBranches();
                    locationsList();
                }
            }
            else
            {
                webServiceGetBranches();
                locationsList();
            }
        }

        /// <summary>
        /// Posted to the UI thread, so the retry loops on background tasks can raise it.
        /// </summary>
        private void displayMessageForTimeout()
        {
            RunOnUiThread(() =>
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetTitle("Unexpected Response");
                alert.SetMessage("We are unable to proces your request due to an unexpected response from MelriTec. Wait a moment and retry your previous command.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", (send, args) =>
                {
                    return;
                });
                alert.Show();
            });
        }

        /// <summary>
        /// Keeps only the text of the LastDate element, in _lastDates. Every other node is stepped
        /// over.
        /// </summary>
        private void xmlParserCheckDate(string val)
        {
            //pass
            if (val != "")
            {
                try
                {
                    XmlReader reader;
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                    {
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "LastDate")
                                {
                                    _lastDates = reader.ReadString();
                                }
                                else
                                {
                                    _continue = reader.Read();
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }
                    }
                }
                catch
                {
                    Console.WriteLine("Error reading xml");

                }
            }
            else
            {
                //fail
                RunOnUiThread(() =>
                {
                    var alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                    alert.SetTitle("Network Connection Error");
                    alert.SetMessage("A network connection could not be established. Operation canceled.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (send, args) =>
                    {

                    });
                    alert.Show();
                });
            }
        }

        /// <summary>
        /// Stores _lastDates as the cached date, then, when a network is connected, fetches the
        /// branch XML with its own Service, up to three tries. It loads the reply into dt and
        /// writes it to the cache file.
        /// </summary>
        public void webServiceGetBranches()
        {
            dateUpdated = _lastDates;
            lastDateSharedPrefEditor = lastDate.Edit();
            lastDateSharedPrefEditor.PutString("LastDate", dateUpdated);
            // Commit writes the preference synchronously before the fetch starts.
            lastDateSharedPrefEditor.Commit();
            var state = cm.ActiveNetworkInfo;
            if (state != null && state.IsConnected)
            {
                try
                {
                    RALNONO.JalreZa.Service service = new RALNONO.JalreZa.Service();

                    service.Timeout = 10000;
                    string val = "";
                    try
                    {
                        val = service.App_Get_Branches(_Key);
                    }
                    catch
                    {
                        try
                        {
                            val = service.App_Get_Branches(_Key);
                        }
                        catch
                        {
                            try
                            {
                                val = service.App_Get_Branches(_Key);
                            }
                            catch
                            {
                                displayMessageForTimeout();
                            }
                        }
                    }

                    Console.WriteLine(val);
                    xmlParserLoadBranches(val);
                    // An empty reply is written as well; checkDateWebService treats an empty cache
                    // file as missing and fetches again next time.
                    System.IO.File.WriteAllText(_fileName, val);
                }
                catch
                {
                    displayMessageForTimeout();
                }
            }
            else
            {
                displayPopUps();
            }
        }

        /// <summary>
        /// Rebuilds dt from branch XML and captures the position into checkLat, checkLong and
        /// checkAcc. Each branch's fields collect in temporaries, and a row is added only when its
        /// ActivityLogType element is reached, so that element must come last in each record. A
        /// field missing from a record keeps the previous branch's value.
        /// </summary>
        private void xmlParserLoadBranches(string val)
        {
            //pass
            if (val != "")
            {
                try
                {
                    dt.Clear();

                    //GPS Fix - Round the values to the last 6 decimals
                    checkLat = decimal.Round(Convert.ToDecimal(sendLat), 6);
                    checkLong = decimal.Round(Convert.ToDecimal(sendLong), 6);
                    checkAcc = (int)phoneAccuracy;

                    string _tempBranchID = "";
                    string _tempBranchName = "";
                    string _tempLatitude = "";
                    string _tempLongitude = "";
                    string _tempDateModified = _lastDates;
                    string _tempGPSRange = "";
                    string _tempASLogType = "";
                    XmlReader reader;
                    // UTF-8 here, where the other parsers in this class use ASCII.
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(val))))
                    {
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "Branch_Name")
                                {
                                    _tempBranchName = reader.ReadString();
                                    // An empty Branch_Name closes the reader, which ends the parse
                                    // with the rows added so far.
                                    if (_tempBranchName == "") reader.Close();
                                    if (reader.ReadString() != "EMPTY" && reader.ReadString() != "ERROR")
                                    {

                                    }
                                }
                                else if (reader.Name == "BranchID")
                                {
                                    _tempBranchID = reader.ReadString();
                                }
                                else if (reader.Name == "Latitude")
                                {
                                    _tempLatitude = reader.ReadString();
                                }
                                else if (reader.Name == "Longitude")
                                {
                                    _tempLongitude = reader.ReadString();
                                }
                                else if (reader.Name == "GPS_Range")
                                {
                                    _tempGPSRange = reader.ReadString();
                                }
                                else if (reader.Name == "ActivityLogType")
                                {
                                    _tempASLogType = reader.ReadString();
                                    //MAKE SURE YOU ADD THE PROPERTIES OR MAKE THEM NONACCEPTANCE WONT WORK CORRECTLY!!!

                                    dt.Rows.Add(_tempBranchID, _tempBranchName, _tempLatitude, _tempLongitude, _tempGPSRange, _tempASLogType);
                                }
                                else
                                {
                                    _continue = reader.Read();
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }

                        }

                    }

                }
                catch (Exception e){
                    Console.WriteLine("Error reading xml");
                    WriteDiagLog($"Error reading xml: {e.ToString()}", "xmlParserLoadBranches", true);
                }
            }
            else
            {
                //fail
                RunOnUiThread(() =>
                {
                    var alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                    alert.SetTitle("Network Connection Error");
                    alert.SetMessage("A network connection could not be established. Operation canceled.");
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("OK", (send, args) =>
                    {

                    });
                    alert.Show();
                });
            }

        }

        /// <summary>
        /// Rebuilds dtResult with every dt row whose straight-line distance from the fix, in metres
        /// from Location.DistanceBetween, is within its GPSRange. Example: a range of 150 with a
        /// distance of 120 keeps the row, while 160 drops it. A row that fails to parse stops the
        /// rebuild, and the rows added so far stay.
        /// </summary>
        private void locationsList()
        {
            try
            {
                
                dtResult.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    // A one-element array asks DistanceBetween for the distance only, without
                    // bearings.
                    float[] results = new float[1];
                    // Invariant culture matches the '.'-separated numbers in the branch XML on any
                    // device locale.
                    double BranchLa = Double.Parse(row["Latitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    double BranchLo = Double.Parse(row["Longitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    double BranchGPSRange = Double.Parse(row["GPSRange"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    Location.DistanceBetween(BranchLa, BranchLo, sendLat, sendLong, results);
                    foreach (float result in results)
                    {
                        if (result <= BranchGPSRange)
                        {
                            string BranchID = row["BranchID"].ToString();
                            string BranchName = row["BranchName"].ToString();
                            string Latitude = row["Latitude"].ToString();
                            string Longitude = row["Longitude"].ToString();
                            string GPSRange = row["GPSRange"].ToString();
                            string BranchLogType = row["BranchLogType"].ToString();
                            dtResult.Rows.Add(BranchID, BranchName, Latitude, Longitude, GPSRange, BranchLogType);
                        }
                    }
                }
            }
            catch (Exception e){
                Console.WriteLine($"locationsList error: {e.ToString()}");
                WriteDiagLog($"locationsList error: {e.ToString()}", "locationList", true);
            }
        }
        /// <summary>
        /// Shows a progress dialog and, on a new thread, polls checkGPS once a second for up to 11
        /// tries. On success or after the last try, it dismisses the dialog and runs enter_Click
        /// again on the UI thread.
        /// </summary>
        private void threadForCoordinates()
        {
            dialoged = new ProgressDialog(this, AlertDialog.ThemeDeviceDefaultDark);
            dialoged.SetTitle("Obtaining GPS....");
            dialoged.Show();
            new System.Threading.Thread(() =>
            {
                for (int i = 0; i <= 10; i++)
                {
                    returnValue = false;
                    System.Threading.Thread.Sleep(1000);
                    returnValue = checkGPS();
                    if (returnValue)
                    {
                        RunOnUiThread(() =>
                        {
                            dialoged.Dismiss();
                            enter_Click();
                        });
                        return;
                    }
                }
                RunOnUiThread(() =>
                {
                    dialoged.Dismiss();
                    enter_Click();
                });
            }).Start();
        }

        /// <summary>
        /// True only when both coordinates are non-zero.
        /// </summary>
        public bool checkGPS()
        {
            bool returnValue = false;
            if (sendLat != 0 && sendLong != 0)
            {
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Posted to the UI thread, so it can be raised from background tasks; the Ok button just
        /// closes the dialog.
        /// </summary>
        public void displayCustomAlert(string title, string message)
        {
            try
            {
                RunOnUiThread(() =>
                {
                    var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                    alert.SetTitle(title);
                    alert.SetMessage(message);
                    alert.SetCancelable(false);
                    alert.SetPositiveButton("Ok", (send, args) =>
                    {
                        return;
                    });
                    alert.Show();
                });
            }
            catch (Exception e)
            {
                Console.WriteLine($"displayCustomAlert error: {e.ToString()}");
                WriteDiagLog($"displayCustomAlert error: {e.ToString()}", "displayCustomAlert", true);
            }
        }
        /// <summary>
        /// Returns false only when the GPS provider is off, after showing an alert, or when an
        /// error occurs. When no branch is in range and accuracy is 300 m or worse, or 0, it also
        /// warns if the network location provider is off.
        /// </summary>
        public bool performSystemChecks()
        {
            bool returnValue = false;
            try
            {
                Console.WriteLine($"{DateTime.Now.ToString()} performSystemChecks");
                if (checkGPSEnabled())
                {
                    Console.WriteLine($"{DateTime.Now.ToString()} Cellular GPS Enabled");
                    if (numBranchesInRange() == 0)
                    {
                        Console.WriteLine($"{DateTime.Now.ToString()} 0 branches in range");
                        if (phoneAccuracy >= 300 || phoneAccuracy == 0)
                        {
                            Console.WriteLine($"{DateTime.Now.ToString()} phone accuracy is more than 300 or equal to 0");
                            if (checkNetworkEnabled())
                            {
                                Console.WriteLine($"{DateTime.Now.ToString()} Network GPS Enabled");
                            }
                            else
                            {
                                Console.WriteLine($"{DateTime.Now.ToString()} Network GPS Disabled");
                                displayCustomAlert("Location Services", "GPS accuracy can be improved by changing the GPS Settings to use WIFI and Cellular Data! Please go to your device settings and allow GPS to use WiFi and Cellular Data for more accurate GPS calculations.");
                            }
                            returnValue = true;
                        }
                        else
                        {
                            Console.WriteLine($"{DateTime.Now.ToString()} phone accuracy is less than 300");
                            returnValue = true;
                        }
                    }
                    else
                    {
                        Console.WriteLine($"{DateTime.Now.ToString()} there are branches in range");
                        returnValue = true;
                    }
                }
                else
                {
                    Console.WriteLine($"{DateTime.Now.ToString()} Cellular GPS Disabled");
                    displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                    returnValue = false;
                }
            }

            catch (Exception e)
            {
                returnValue = false;
                Console.WriteLine($"performSystemChecks error: {e.ToString()}");
                WriteDiagLog($"performSystemChecks error: {e.ToString()}", "performSystemChecks", true);
            }
            return returnValue;
        }

        /// <summary>
        /// Tests only the GPS provider, so network-only location counts as disabled; an error also
        /// gives false.
        /// </summary>
        public bool checkGPSEnabled()
        {
            try
            {
                LocationManager locationManager = (LocationManager)GetSystemService(Context.LocationService);
                if (locationManager.IsProviderEnabled(LocationManager.GpsProvider))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e){
                Console.WriteLine($"checkGPSEnabled error: {e.ToString()}");
                WriteDiagLog($"checkGPSEnabled error: {e.ToString()}", "checkGPSEnabled", true);
                return false;
            }
        }
        public void displayGPSMessage()
        {
            try
            {
                displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
            }
            catch (Exception e){
                Console.WriteLine($"displayGPSMessage error: {e.ToString()}");
                WriteDiagLog($"displayGPSMessage error: {e.ToString()}", "displayGPSMessage", true);
            }
        }

        /// <summary>
        /// Tests the network location provider, which performSystemChecks uses to suggest better
        /// accuracy.
        /// </summary>
        public bool checkNetworkEnabled()
        {
            try
            {
                LocationManager locationManager = (LocationManager)GetSystemService(Context.LocationService);
                if (locationManager.IsProviderEnabled(LocationManager.NetworkProvider))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e){
                Console.WriteLine($"checkNetworkEnabled error: {e.ToString()}");
                WriteDiagLog($"checkNetworkEnabled error: {e.ToString()}", "checkNetworkEnabled", true);
                return false;
            }
        }

        /// <summary>
        /// True when the Wi-Fi radio is on, whether or not a network is connected.
        /// </summary>
        public bool wifiEnabled()
        {
            bool returnVal = false;
            try
            {
                WifiManager wifiManager = (WifiManager)GetSystemService(Context.WifiService);
                if (wifiManager.IsWifiEnabled)
                {
                    returnVal = true;
                }
                else
                {
                    returnVal = false;
                }
            }
            catch (Exception e){
                Console.WriteLine($"wifiEnabled error: {e.ToString()}");
                WriteDiagLog($"wifiEnabled error: {e.ToString()}", "wifiEnabled", true);
                returnVal = false;
            }
            return returnVal;
        }

        /// <summary>
        /// Counts the same way locationsList filters, without storing rows; an error returns the
        /// count reached so far.
        /// </summary>
        public int numBranchesInRange()
        {
            int returnVal = 0;
            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    float[] results = new float[1];
                    double BranchLa = Double.Parse(row["Latitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    double BranchLo = Double.Parse(row["Longitude"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    double BranchGPSRange = Double.Parse(row["GPSRange"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    Location.DistanceBetween(BranchLa, BranchLo, sendLat, sendLong, results);
                    foreach (float result in results)
                    {
                        if (result <= BranchGPSRange)
                        {
                            returnVal++;
                        }
                    }
                }
            }
            catch (Exception e){
                Console.WriteLine($"numBranchesInRange error: {e.ToString()}");
                WriteDiagLog($"numBranchesInRange error: {e.ToString()}", "numBranchesInRange", true);
            }
            return returnVal;
        }

        /// <summary>
        /// Reports an out-of-range attempt with the captured position and accuracy, making up to
        /// three attempts with a new Service each time and sending the BranchID of dt's first row.
        /// An empty dt throws, which yields false. The result is true only when an SQLINSERT
        /// element holds SUCCESS, and an empty element met before it gives false.
        /// </summary>
        public bool logOutOfRange(decimal lt, decimal lg, int acc)
        {
            try
            {
                string val = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        RALNONO.JalreZa.Service service = new RALNONO.JalreZa.Service();

                        // Longitude is passed before latitude in this call.
                        val = service.App_Out_Of_Range_1_0(_Key, dt.Rows[0].ItemArray[0].ToString(), Convert.ToDecimal(lg), Convert.ToDecimal(lt), acc);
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
                Console.WriteLine(val);
                if (val != "")
                {
                    XmlReader reader;
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                    {
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.IsEmptyElement)
                                {
                                    return false;
                                }
                                else if (reader.Name == "SQLINSERT")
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
                                _continue = reader.Read();
                            }
                        }
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error in logOutOfRange: " + e.ToString());
                WriteDiagLog($"Error in logOutOfRange: {e.ToString()}", "logOutOfRange", true);
                return false;
            }
        }
        /// <summary>
        /// Confirms with the user, then opens the clear-code screen in active-shooter mode for
        /// branchName and _branchID, with the result returning as request 10. The dialog can be
        /// cancelled, and No does nothing.
        /// </summary>
        private void launchClearCodeActivityForActiveShooter()
        {
            RunOnUiThread(() =>
            {
                var alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("ACTIVE SHOOTER ALERT: PLEASE CONFIRM!");
                alert.SetMessage($"Are you sure you want to place branch {branchName} into an Active Shooter status?");
                alert.SetCancelable(true);
                alert.SetPositiveButton("Yes", (send, args) =>
                {
                    switchScreen = true;
                    var nextScreen = new Intent(this, typeof(commercialAppClearCode));
                    nextScreen.PutExtra("branchID", _branchID);
                    nextScreen.PutExtra("Latitude", sendLat.ToString());
                    nextScreen.PutExtra("Longitude", sendLong.ToString());
                    nextScreen.PutExtra("branchName", branchName);
                    nextScreen.PutExtra("key", _Key);
                    nextScreen.PutExtra("ActiveShooter", true);
                    nextScreen.PutExtra("netSSID", networkSSID);
                    nextScreen.PutExtra("conn", connections);
                    nextScreen.PutExtra("band", bandwidths);
                    StartActivityForResult(nextScreen, 10);
                });
                alert.SetNegativeButton("No", (send, args) =>
                {

                });
                //Create the alert dialog box
                Dialog dialog = alert.Create();
                //Place the dialog box on the screen
                dialog.Show();
            });
        }

        /// <summary>
        /// Needs two taps within 4 seconds. The first records the time and a second within the
        /// window starts beginActiveShooter, while a later tap only disarms, so the next tap starts
        /// over. The armed flag is cleared by the service reply, not here.
        /// </summary>
        public void ActiveShooter_Click()
        {
            var secondsSinceClick = (DateTime.Now - whenActiveShooterClicked).TotalSeconds;
            if (activeShooterClicked)
            {
                if (secondsSinceClick <= 4)
                {
                    beginActiveShooter();
                }
                else
                {
                    activeShooterClicked = false;
                }
            }
            else
            {

                activeShooterClicked = true;
                whenActiveShooterClicked = DateTime.Now;
            }
        }
        /// <summary>
        /// _loadList decides between confirming for the chosen branch, which uses up that choice,
        /// and branch selection.
        /// </summary>
        public async void beginActiveShooter()
        {
            try
            {
                startLoadingOverlay();
                await Task.Run(new System.Action(() =>
                {
                    activity = "activeShooter";
                    locationsList();
                    if (_loadList)
                    {
                        _loadList = false;
                        RunOnUiThread(() =>
                        {
                            launchClearCodeActivityForActiveShooter();
                        });
                    }
                    else
                    {
                        loadListForActiveShooter();
                    }
                }));
                stopLoadingOverlay();
            }
            catch (Exception e){
                Console.WriteLine("Error in beginActiveShooter");
                WriteDiagLog($"Error in beginActiveShooter: {e.ToString()}", "beginActiveShooter", true);
            }
        }

        /// <summary>
        /// Runs on the background task. With accuracy of 1000 m or worse, or anything but exactly
        /// one branch in range, the list screen opens (request 9), unless dt holds exactly one
        /// branch and accuracy is better than 1000 m. In that case, or with a single in-range
        /// branch, that branch is chosen and ActiveShooter_Click runs again, which restarts
        /// beginActiveShooter while still inside the 4-second window.
        /// </summary>
        public void loadListForActiveShooter()
        {
            if (dtResult.Rows.Count > 1 || dtResult.Rows.Count == 0 || phoneAccuracy >= 1000)
            {
                if (dt.Rows.Count > 1 || dt.Rows.Count == 0 || phoneAccuracy >= 1000)
                {
                    activity = "activeShooter";
                    var nextScreen = new Intent(this, typeof(cABranchListActivity));
                    nextScreen.PutExtra("institutionName", _name);
                    nextScreen.PutExtra("activity", activity);
                    nextScreen.PutExtra("Latitude", sendLat.ToString());
                    nextScreen.PutExtra("Longitude", sendLong.ToString());
                    switchScreen = true;
                    // displayFive is requested when no branches are loaded or accuracy is poor.
                    if (dt.Rows.Count == 0 || phoneAccuracy >= 1000)
                    {
                        nextScreen.PutExtra("displayFive", true);
                    }
                    else
                    {
                        nextScreen.PutExtra("displayFive", false);
                    }
                    StartActivityForResult(nextScreen, 9);
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        branchName = row["BranchName"].ToString();
                        _branchID = row["BranchID"].ToString();
                        _loadList = true;
                    }
                    ActiveShooter_Click();
                }
            }
            else
            {
                foreach (DataRow row in dtResult.Rows)
                {
                    branchName = row["BranchName"].ToString();
                    _branchID = row["BranchID"].ToString();
                    _loadList = true;
                }
                ActiveShooter_Click();
            }
        }

        /// <summary>
        /// Sends the alert and shows the reply for 10 ticks, stopping any minute countdown.
        /// activeShooterStarted makes the status reset restore the button captions. It is called
        /// from OnActivityResult, so it runs on the UI thread.
        /// </summary>
        public void ActiveShooter()
        {
            if (checkGPSEnabled())
            {
                if (canConnectToServer())
                {
                    activeShooterWebService();
                    exitButtonGrayOut();
                    resultTextView.Text = _status;
                    branchNamed.Text = branchName;
                    _statusDisplayed = true;
                    _statusCounter = 10;
                    _displayTimerStarted = false;
                    makePanicUnavailable();
                    activeShooterStarted = true;
                }
                else
                {
                    cannotConnectCheck();
                }
            }
            else
            {
                displayGPSMessage();
            }
        }

        /// <summary>
        /// An empty _branchID is sent as DEFAULT and restored afterwards. Up to three attempts are
        /// made, and the first non-empty reply is logged and parsed.
        /// </summary>
        private void activeShooterWebService()
        {
            string val = "";
            if (_branchID == "")
            {
                _branchID = "DEFAULT";
            }
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        Console.WriteLine(_Key + _branchID + Decimal.Parse(sendLong.ToString()).ToString() + Decimal.Parse(sendLat.ToString()).ToString() + Int32.Parse(phoneAccuracy.ToString()).ToString());
                        val = service.App_CA_ActiveShooter_1_1(_Key, _branchID, Decimal.Parse(sendLong.ToString()), Decimal.Parse(sendLat.ToString()), Int32.Parse(phoneAccuracy.ToString()), networkSSID, connections, bandwidths);
                    }
                    catch
                    {
                        val = "";
                    }
                    if (val != "")
                    {
                        Console.WriteLine("activeShooterWebService, App_CA_ActiveShooter_1_1: " + val);
                        WriteDiagLog($"activeShooterWebService, App_CA_ActiveShooter_1_1: {val}", "activeShooterWebService", true);

                        activeShooterWebServiceParser(val);
                        break;
                    }
                }
            }
            catch
            {
                displayMessageForTimeout();
            }

            if (_branchID == "DEFAULT")
            {
                _branchID = "";
            }
        }

        /// <summary>
        /// SUCCESS or ALREADY_ACTIVE disarms the double-tap flag, NO_BRANCH sets No Branch, and
        /// other codes end the parse. A Status element, when read, replaces _status.
        /// </summary>
        private void activeShooterWebServiceParser(string val)
        {
            try
            {
                XmlReader reader;
                using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                {
                    bool _continue = reader.Read();
                    while (_continue)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "SQLInsert")
                            {
                                string success = reader.ReadString();
                                if (success != "SUCCESS" && success != "ALREADY_ACTIVE")
                                {
                                    reader.Close();
                                    if (success == "EMP_EXCL")
                                    {

                                    }
                                    else if (success == "NO_EMP")
                                    {

                                    }
                                    else if (success == "NO_BRANCH")
                                    {
                                        _status = "No Branch";
                                    }
                                }
                                else
                                {
                                    _activeShooterClicked = false;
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
                                _status = reader.ReadString();
                            }
                            else
                            {

                                _continue = reader.Read();

                            }
                        }
                        else
                        {
                            _continue = reader.Read();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error reading xml");
                WriteDiagLog($"Error reading xml: {val.ToString()}", "activeShooterWebServiceParser", true);
                

            }
        }

        #region Fused Location Updates

        /*
 * ########################
 * ## Fused Location API ##
 * ########################
 */

        public void StartLocationUpdates()
        {
            // Checks the device location settings against mLocationSettingsRequest and hands the
            // outcome to the success and failure listener classes, which keep a reference to this
            // activity. If the settings request is missing, it is rebuilt and the loop retries
            // after a one-second sleep, up to five times in all.
            try
            {
                helper.LogOutput(_Key, $"Start Fused Location Updates");
                //Request location updates
                bool startGPS = false;
                for (int ctr = 0; ((startGPS == false) && (ctr < 5)); ctr++)
                {
                    if (mLocationSettingsRequest != null)
                    {
                        Android.Gms.Tasks.Task task = mSettingsClient.CheckLocationSettings(mLocationSettingsRequest);
                        task.AddOnSuccessListener(this, new StartLocationUpdatesOnSuccessListener { CommActivity = this, CurrActivity = "C" });
                        task.AddOnFailureListener(this, new StartLocationUpdatesOnFailureListener { CommActivity = this, CurrActivity = "C" });
                        startGPS = true;
                    }
                    else
                    {
                        WriteDiagLog("startFusedLocationUpdates mLocationSettingsRequest is null", "StartLocationUpdates", false);
                        BuildLocationSettingsRequest();
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, $"startFusedLocationUpdates error: {e.ToString()}");
                WriteDiagLog($"startFusedLocationUpdates error: {e.ToString()}", "StartLocationUpdates", true);
            }
        }

        /*
         * ##################################
         * ##Removing Fused Location Updates##
         * ##################################
         * 
         * Removing location updates is done when the UI leaves the screen.
         * This conserves the battery as well as frees the resources for
         * when it needs to be used again.
         * 
         */
        public void StopLocationUpdates()
        {
            // Returns early when updates were never requested. Otherwise it removes
            // mLocationCallback and reports completion to StopLocationUpdatesOnCompleteListener.
            try
            {
                helper.LogOutput(_Key, $"Stop Fused Location Updates");
                if (!mRequestingLocationUpdates)
                {
                    Log.Debug(Tag, "stopLocationUpdates: updates never requested, no-op.");
                    return;
                }
                mFusedLocationClient.RemoveLocationUpdates(mLocationCallback).AddOnCompleteListener(this, new StopLocationUpdatesOnCompleteListener { CommActivity = this, CurrActivity = "C" });
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, $"stopFusedLocationUpdates error: {e.ToString()}");
                WriteDiagLog($"stopFusedLocationUpdates error: {e.ToString()}", "stopFusedLocationUpdates", true);
            }
        }

        /// <summary>
        /// Check for permission to access Location.
        /// </summary>
        public bool CheckPermissions()
        {
            // Only fine location is checked, so a grant of coarse location alone reads as not
            // granted.
            return Android.Support.V4.Content.ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted;
        }

        /*
         * ###################################
         * ## Location Permission Procedure ##
         * ###################################
         * 1) Check for Location Permission
         * 2) If not granted, show if user granted perimission
         * 3) If not see an explanation to grant
         * 4) If do not show a prompt for the user to grant the permissions    
         */

        /// <summary>
        /// Shows a <see cref="Snackbar"/> if the user has not given the app permission to access the device's location.
        /// If the user has denied the request previously (but not permanently with the "Don't ask again" checkbox),
        /// a rationale is displayed. Otherwise, the permission is requested.
        /// </summary>
        public void RequestPermissions()
        {
            var shouldProvideRationale = ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.AccessFineLocation);

            if (shouldProvideRationale) //If shouldProvideRationale is true, show a snack bar with an option to let the user enable location access
            {
                Log.Info(Tag, "Displaying permission rationale to provide additional context.");
                ShowSnackbar(Resource.String.permission_rationale, Android.Resource.String.Ok, new RequestPermissionsOnClickListener { CommActivity = this, CurrActivity = "C" });
            }
            else //if shouldProvideRationale == false, request permission without showing a message. (First time user is calling this method).
            {
                Log.Info(Tag, "Requesting permission");
                // The matching result arrives in OnRequestPermissionsResult under
                // RequestPermissionsRequestCode.
                ActivityCompat.RequestPermissions(this, new[] { Android.Manifest.Permission.AccessFineLocation }, RequestPermissionsRequestCode);
            }
        }

        /// <summary>
        /// Shows a <see cref="Snackbar" />.
        /// </summary>
        /// <param name="mainTextStringId">The id for the string resource for the Snackbar text.</param>
        /// <param name="actionStringId">The text of the action item.</param>
        /// <param name="listener">The listener associated with the Snackbar action.</param>
        public void ShowSnackbar(int mainTextStringId, int actionStringId, View.IOnClickListener listener)
        {
            // LengthIndefinite keeps the snackbar on screen until its action is tapped or it is
            // replaced.
            Snackbar.Make(FindViewById(Android.Resource.Id.Content), GetString(mainTextStringId), Snackbar.LengthIndefinite)
                    .SetAction(GetString(actionStringId), listener).Show();
        }

        /// <summary>
        /// Callback received when a permissions request has been completed.
        /// </summary>
        /// <param name="requestCode">The request code passed into ActivityCompat.RequestPermissions</param>
        /// <param name="permissions">The requested permissions. Never null</param>
        /// <param name="grantResults">The grant results for the corresponding permissions which is either Android .Content.PM.Permission.Granted or Android.Content.PM.Permission.Denied.
        /// Never null</param>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Log.Info(Tag, "onRequestPermissionResult");
            if (requestCode == RequestPermissionsRequestCode)
            {
                if (grantResults.Length <= 0) //If user interaction was intterupted, the permission request is cancelled and this.grantResults is empty
                {
                    WriteDiagLog("Permission denied, cannot start location updates", "Permission Request Denied", true);
                }
                else if (grantResults[0] == Android.Content.PM.Permission.Granted) //Permission was granted
                {
                    WriteDiagLog("Permission granted, updates requested, starting location updates", "Permission Request", false);
                    // Set so that StopLocationUpdates later removes the callback.
                    mRequestingLocationUpdates = true;
                    StartLocationUpdates();
                }
                else //Permission denied
                {
                    // Permission denied.
		    
            		/*
                     * #########################
                     * ## Location Disclousure ##
                     * #########################
                     * This example keeps it simple and doesn't invole any of the contextual code to be executed.
                     * But this document discribes the use case that Google had intended.
                     * https://developer.android.com/training/location/receive-location-updates
                     * 
                     * The following is from the document:
                     * Here are best practices for using location:
                     * Don't request location permissions until you need to. Otherwise, users might wonder why your app needs this information and deny the permission.
                     * Always clearly show users when your app is collecting or using their location.
                     * Make your users feel in control. Give users a way to control how much location data is shared with your app. For example, provide a configuration screen, or allow a user to set up "safe places" where no location is collected.
                     * Continually monitoring location can drain the battery. So it's critical that you stop location updates as soon as you don't need them.
                     * Delay intensive location requests until the app is in the foreground. The exception is apps that are running a foreground service.
                     * If the accuracy of your app's location requests is important for proper functioning of the app, disabling the location permission can cause your app to work incorrectly. If the location permissions are disabled, an exception will be thrown.       
                     */

                    //Notify user to allow the request permission and take them to the devices app settings
                    ShowSnackbar(Resource.String.permission_denied_explanation, Resource.String.settings, new OnRequestPermissionsResultOnClickListener { Activity = this });
                }
            }
        }

        /// <summary>
        /// Click handler for the denied-permission snackbar. It opens this app's system settings
        /// page so the user can grant location there.
        /// </summary>
        public class OnRequestPermissionsResultOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            public commercialApplication Activity { get; set; }

            public void OnClick(View v)
            {
                //Build intent to take the user to the Application Settings (next step)
                Intent intent = new Intent();
                intent.SetAction(Android.Provider.Settings.ActionApplicationDetailsSettings);

                //Convert string of the package name into a URI object
                var uri = Android.Net.Uri.FromParts("package", Activity.PackageName, null);

                //Assign uri to intent's action
                intent.SetData(uri);
                // NewTask lets the settings screen start as its own task.
                intent.SetFlags(ActivityFlags.NewTask);

                //Start application details activity
                Activity.StartActivity(intent);
            }
        }

        /// <summary>
        /// Creates a <see cref="LocationRequest" /> to ask for a quality level and set an interval within which the location updates will be requested.
        /// </summary>
        public void CreateLocationRequest()
        {
            //Initialize the LocationRequest, with and call all the setter methods to create the request

            //Set the desires interval for active location updates, the fastest rate at which this app can handle updates.
            mLocationRequest = new LocationRequest();
            // 10000 ms preferred interval, 5000 ms fastest, with high-accuracy priority.
            mLocationRequest.SetInterval(UpdateIntervalInMilliseconds);
            mLocationRequest.SetFastestInterval(FastestUpdateIntervalInMilliseconds);

            //Establish the type of location priority
            mLocationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);
        }

        /// <summary>
        /// Creates a callback for receiving location events.
        /// </summary>
        public void CreateLocationCallback()
        {
            // The callback object holds a reference to this activity, through which location
            // results reach this class.
            mLocationCallback = new LocationCallbackClass { CommActivity = this, CurrActivity = "C" };
        }

        /// <summary>
        /// Uses a <see cref="LocationSettingsRequest.Builder"/> to build a <see cref="LocationSettingsRequest"/> that is used for checking
        /// if a device has the needed location settings.
        /// </summary>
        public void BuildLocationSettingsRequest()
        {
            // Needs mLocationRequest first; StartLocationUpdates rebuilds this when it is null.
            LocationSettingsRequest.Builder builder = new LocationSettingsRequest.Builder();
            builder.AddLocationRequest(mLocationRequest);
            mLocationSettingsRequest = builder.Build();
        }

        /// <summary>
        /// Stores activity data in the Bundle.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle savedInstanceState)
        {
            // Saves the three location values under the keys that UpdateValuesFromBundle reads
            // back.
            savedInstanceState.PutBoolean(KeyRequestingLocationUpdates, mRequestingLocationUpdates);
            savedInstanceState.PutParcelable(KeyLocation, mCurrentLocation);
            savedInstanceState.PutString(KeyLastUpdatedTimeString, mLastUpdateTime);
            base.OnSaveInstanceState(savedInstanceState);
        }

        /// <summary>
        /// Updates fields based of the data stored in the bundle
        /// </summary>
        public void UpdateValuesFromBundle(Bundle savedInstanceState)
        {
            // Each value is restored only when its key is present, so a partial Bundle keeps the
            // remaining defaults.
            if (savedInstanceState == null)
            {
                return;
            }

            // Update the value of mRequestingLocationUpdates from the Bundle.
            if (savedInstanceState.KeySet().Contains(KeyRequestingLocationUpdates))
            {
                mRequestingLocationUpdates = savedInstanceState.GetBoolean(KeyRequestingLocationUpdates);
            }
            // Update the value of mCurrentLocation from the Bundle.
            if (savedInstanceState.KeySet().Contains(KeyLocation))
            {
                mCurrentLocation = (Location)savedInstanceState.GetParcelable(KeyLocation);
            }
            // Update the value of mLastUpdateTime from the Bundle.
            if(savedInstanceState.KeySet().Contains(KeyLastUpdatedTimeString))
            {
                mLastUpdateTime = savedInstanceState.GetString(KeyLastUpdatedTimeString);
            }
        }

        /// <summary>
        /// If the GPS lat and long have not been updated in over 5 minutes,
        /// exit in progress will be prompted and wait until the GPS provides lat/long
        /// </summary>
        /// <returns></returns>
        public bool IsGPSExpired()
        {
            // gpsSignal is stamped on each non-null fix; before the first fix it holds
            // DateTime.MinValue.
            if (System.DateTime.Now.Subtract(gpsSignal).Minutes > 4)
            {
                return true;
            }
            return false;
        }

        /*
        * #####################################################
        * ## Location Callback - Parse event data into proper variables ##
        * #####################################################
        */

        public void OnLocationChanged(Android.Locations.Location location)
        {      
            // Stores the fix into sendLat, sendLong, phoneAccuracy and gpsSignal, counts the
            // branches in range and colours the three GPS labels. Red means accuracy 0 or beyond
            // 500 m, orange 300 to 500, green a branch in range, and yellow everything else.
            // Example: 45 m with no branch in range is yellow. It writes views directly, so it
            // must run on the UI thread.
            try
            {
                // Network info is refreshed on every callback, even when the location is null.
                updateNetworkInfo();

                if (location != null)
                {
                    gpsSignal = System.DateTime.Now;
                    // Rounded, so the later Int32.Parse(phoneAccuracy.ToString()) calls always see
                    // a whole number.
                    phoneAccuracy = Math.Round(location.Accuracy, 0);
                    sendLat = location.Latitude;
                    sendLong = location.Longitude;
                    
                    int branchesInRange = numBranchesInRange();
                    Console.WriteLine("Phone Acc: " + phoneAccuracy.ToString() + ", Branches In Range: " + branchesInRange.ToString());

                    if (phoneAccuracy <= 0 || phoneAccuracy > 500)
                    {
                        gpsAccuracy.SetTextColor(Color.Red);
                        gpsCoords.SetTextColor(Color.Red);
                        timeUpdated.SetTextColor(Color.Red);
                    }
                    else if (phoneAccuracy >= 300 && phoneAccuracy <= 500)
                    {
                        gpsAccuracy.SetTextColor(Color.Orange);
                        gpsCoords.SetTextColor(Color.Orange);
                        timeUpdated.SetTextColor(Color.Orange);
                    }
                    else if (branchesInRange > 0)
                    {
                        gpsAccuracy.SetTextColor(Color.Green);
                        gpsCoords.SetTextColor(Color.Green);
                        timeUpdated.SetTextColor(Color.Green);
                    }
                    else
                    {
                        gpsAccuracy.SetTextColor(Color.Yellow);
                        gpsCoords.SetTextColor(Color.Yellow);
                        timeUpdated.SetTextColor(Color.Yellow);
                    }
                    gpsAccuracy.Text = "  Acc: " + phoneAccuracy.ToString();
                    gpsCoords.Text = "  Lt: " + sendLat.ToString() + " Lg: " + sendLong.ToString() + "   " + location.Provider;
                    timeUpdated.Text = "  GPS Date/Time: " + gpsSignal;
                }
            }
            catch (Exception e){
                helper.LogOutput(_Key, $"OnLocationChanged error: {e.ToString()}");
                WriteDiagLog($"OnLocationChanged error: {e.ToString()}", "OnLocationChanged", true);
            }

        }
        #endregion

        #region Network Diagnostics

        /// <summary>
        /// Collects device and connection details into local text, works out the connection type
        /// and SSID, and publishes them on the UI thread to isConnectedToWifi, bandwidths,
        /// networkSSID and connections. The enter, exit, panic, active-shooter and completion calls
        /// send those values. Only a connected Wi-Fi network keeps its bandwidth list.
        /// </summary>
        public void updateNetworkInfo()
        {
            try
            {
                string lineEnding = System.Environment.NewLine;

                string networkInfoText = "---------- Info ----------";
                networkInfoText = networkInfoText + lineEnding + System.DateTime.Now.ToString();
                networkInfoText = networkInfoText + lineEnding + "DeviceKey: " + currInfo.DeviceKey;
                networkInfoText = networkInfoText + lineEnding + "AndroidSDKVersion: " + currInfo.AndroidSDKVersion;
                networkInfoText = networkInfoText + lineEnding + "CodeBuild: " + currInfo.CodeBuild;
                networkInfoText = networkInfoText + lineEnding + "CodeVersion: " + currInfo.CodeVersion;
                networkInfoText = networkInfoText + lineEnding + "DeviceModel: " + currInfo.DeviceModel;
                networkInfoText = networkInfoText + lineEnding + "DeviceType: " + currInfo.DeviceType;
                networkInfoText = networkInfoText + lineEnding + "OperatingSystem: " + currInfo.OperatingSystem;

                string connBandwidths = "";
                // Joined with commas, e.g. values 300 and 150 become 300, 150.
                foreach (ulong bandwidth in CrossConnectivity.Current.Bandwidths)
                {
                    if (CrossConnectivity.Current.Bandwidths.Count() > 1 && !string.IsNullOrWhiteSpace(connBandwidths))
                    {
                        connBandwidths += ", ";
                    }
                    connBandwidths += bandwidth.ToString();
                }
                networkInfoText = networkInfoText + lineEnding + "---------- CrossConnectivity ----------";
                networkInfoText = networkInfoText + lineEnding + connBandwidths + lineEnding;

                string connectionTypes = "";
                string ssid = "";
                NetworkInfo activeNetwork = cm.ActiveNetworkInfo;
                if (activeNetwork != null)
                {
                    networkInfoText = networkInfoText + lineEnding + "---------- NetworkInfo ----------";
                    networkInfoText = networkInfoText + lineEnding + "Type: " + activeNetwork.Type.ToString();
                    networkInfoText = networkInfoText + lineEnding + "TypeName: " + activeNetwork.TypeName;
                    networkInfoText = networkInfoText + lineEnding + "Subtype: " + activeNetwork.Subtype.ToString();
                    networkInfoText = networkInfoText + lineEnding + "SubtypeName: " + activeNetwork.SubtypeName;
                    Console.WriteLine(activeNetwork.Type.ToString());
                    Console.WriteLine(activeNetwork.TypeName);

                    if (activeNetwork.IsConnected && activeNetwork.Type.ToString().ToLower() == "wifi")
                    {
                        connectionTypes = activeNetwork.Type.ToString();
                        WifiInfo wifiInfo = ((WifiManager)GetSystemService(Context.WifiService)).ConnectionInfo;
                        if (wifiInfo != null && !TextUtils.IsEmpty(wifiInfo.SSID))
                        {
                            ssid = wifiInfo.SSID;
                            // Android returns the SSID wrapped in double quotes, and they are
                            // stripped here.
                            ssid = ssid.Replace("\"", "");
                        }
                    }
                    else if (activeNetwork.IsConnected && activeNetwork.Type.ToString().ToLower() == "mobile")
                    {
                        connectionTypes = activeNetwork.Type.ToString();
                        // For mobile data, the network's ExtraInfo fills ssid, or an empty string
                        // when it is null.
                        ssid = activeNetwork.ExtraInfo ?? "";
                    }
                }

                // Posted because the networkSSID setter writes to a view.
                RunOnUiThread(() =>
                {
                    if (connectionTypes.ToLower().Contains("wifi"))
                    {
                        isConnectedToWifi = true;
                        bandwidths = connBandwidths;
                    }
                    else if (connectionTypes.ToLower().Contains("mobile"))
                    {
                        isConnectedToWifi = false;
                        bandwidths = "";
                    }
                    else
                    {
                        isConnectedToWifi = false;
                        bandwidths = "";
                    }
                    networkSSID = ssid;
                    connections = connectionTypes;
                });

                helper.LogOutput(_Key, "Bandwidths: " + connBandwidths + ", Connection Types: " + connectionTypes + ", SSID: " + ssid);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                WriteDiagLog($"updateNetworkInfo: {e.ToString()}", "updateNetworkInfo", true);
            }
        }

        /// <summary>
        /// Completes the pending enter or exit without the clear-code screen. It sends an empty
        /// code, latitude then longitude, the checkAcc value and _branchID, over up to three
        /// attempts.
        /// </summary>
        public void caPerformEnterExitWithoutCC()
        {
            string val = "";
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    val = service.App_CA_Close_ExitOREntrance_1_4(_Key, "", Decimal.Parse(sendLat.ToString()), Decimal.Parse(sendLong.ToString()), this.checkAcc, networkSSID, connections, bandwidths, _branchID);
                }
                catch
                {
                    val = "";
                }

                if (val != "")
                {
                    caCompleteExitWebServiceParser(val);
                    Console.WriteLine(val);
                    break;
                }
                else
                {
                    if (i == 2)
                    {
                        displayMessageForTimeout();
                    }
                }
            }
        }

        /// <summary>
        /// Maps SUCCESS to Complete and anything else to Ready, then resets whichever button reads
        /// Safe the same way OnActivityResult does for requests 1 and 2. The finished-reset
        /// countdown then clears the screen after 10 ticks.
        /// </summary>
        public void caCompleteExitWebServiceParser(string val)
        {
            try
            {
                XmlReader reader;
                using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                {
                    bool _continue = reader.Read();
                    while (_continue)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "SQLInsert")
                            {
                                string success = reader.ReadString();
                                if (success != "SUCCESS")
                                {
                                    _status = "Ready";
                                }
                                else if (success == "SUCCESS")
                                {
                                    _status = "Complete";
                                }
                                else
                                {
                                    _status = success;
                                }
                                // Posted, so a background caller can change views; _status is read
                                // when the posted action runs.
                                RunOnUiThread(() =>
                                {
                                    if (_enterBtn.Text.Equals("Safe"))
                                    {
                                        resultTextView.Text = _status;
                                        branchNamed.Text = branchName;
                                        _enterBtn.Background.SetAlpha(100);
                                        _enterBtn.Clickable = false;
                                        _enterBtn.Text = "Enter Facility";
                                        _enterFinished = true;
                                        _enterCounter = 10;
                                        _displayTimerStarted = false;
                                        _timerDisplay.Text = " ";
                                        _exitSuccess = false;
                                    }
                                    else if (_exitBtn.Text.Equals("Safe"))
                                    {
                                        resultTextView.Text = _status;
                                        branchNamed.Text = branchName;
                                        _exitBtn.Background.SetAlpha(100);
                                        _exitBtn.Clickable = false;
                                        _exitBtn.Text = "Leave Facility";
                                        _exitFinished = true;
                                        _exitCounter = 10;
                                        _displayTimerStarted = false;
                                        _timerDisplay.Text = " ";
                                        _exitSuccess = false;
                                    }
                                });
                                if (reader.IsEmptyElement)
                                {
                                    reader.Skip();
                                }
                            }

                            else if (reader.Name == "AlarmDelay")
                            {
                                reader.ReadString();
                                if (reader.IsEmptyElement)
                                {
                                    reader.Skip();
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }
                        else
                        {
                            _continue = reader.Read();
                        }
                    }
                }
            }
            catch
            {
                Console.WriteLine("Error reading xml");
            }
        }


        /// <summary>
        /// Decides whether to ask for an acknowledgement before an entry, based on the chosen
        /// branch's log type. Type 1 uses the institution's older prompt when it is enabled and
        /// CheckAckLogOld allows it, type 2 uses the SOP prompt when CheckAckLog allows it, and
        /// anything else skips. Every path ends in enterWithMultipleBranchesInRange when
        /// multiBranch is set, else in singleBranchEnterService; with a dialog, that call runs from
        /// its button handler on the UI thread after the caller has moved on.
        /// </summary>
        public void AckEvent(bool multiBranch)
        {
            var tempBranchLogType = GetCurrentBranchLogType();
            if (tempBranchLogType.Equals("1") && AckEventPromptEnabled) //This is a OLD SOP ENTRY prompt
            {
                if (CheckAckLogOld())
                {
                    // With any of the three prompt texts empty, the entry goes ahead without a
                    // dialog.
                    if (AckEventAgreeVal != string.Empty && AckEventDisagreeVal != string.Empty && AckEventPromptText != string.Empty)
                    {
                        RunOnUiThread(() =>
                        {
                            var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                            alert.SetTitle("Acknowledge");
                            alert.SetMessage(AckEventPromptText);
                            alert.SetCancelable(false);
                            alert.SetPositiveButton(AckEventAgreeVal, (send, args) =>
                            {
                                // The answer is submitted before the entry, and its result is not
                                // checked.
                                SubmitAckLogOld(AckEventAgreeVal);

                                if (multiBranch)
                                {
                                    enterWithMultipleBranchesInRange();
                                }
                                else
                                {
                                    singleBranchEnterService();
                                }

                            });

                            alert.SetNegativeButton(AckEventDisagreeVal, (send, args) =>
                            {
                                SubmitAckLogOld(AckEventDisagreeVal);

                                if (multiBranch)
                                {
                                    enterWithMultipleBranchesInRange();
                                }
                                else
                                {
                                    singleBranchEnterService();
                                }
                            });


                            alert.Show();
                        });

                    }
                    else
                    {
                        if (multiBranch)
                        {
                            enterWithMultipleBranchesInRange();
                        }
                        else
                        {
                            singleBranchEnterService();
                        }
                    }
                }
                else
                {
                    if (multiBranch)
                    {
                        enterWithMultipleBranchesInRange();
                    }
                    else
                    {
                        singleBranchEnterService();
                    }
                }
            }
            else if (tempBranchLogType.Equals("2")) //This is a NEW SOP ENTRY prompt
            {
                if (CheckAckLog()) // returns true if there should be a prompt
                {
                    // CheckAckLog has just filled these texts, or the option defaults, from the
                    // SOP reply.
                    if (SOPEntryPromptAText != string.Empty && SOPEntryPromptBText != string.Empty && SOPEntryPromptText != string.Empty)
                    {
                        RunOnUiThread(() =>
                        {
                            var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                            alert.SetTitle("Acknowledge");
                            alert.SetMessage(SOPEntryPromptText);
                            alert.SetCancelable(false);

                            alert.SetPositiveButton(SOPEntryPromptAText, (send, args) =>
                            {
                                // Sends the response value tied to the chosen option, not the
                                // label shown on the button.
                                SubmitAckLog(SOPEntryPromptAResp);

                                if (multiBranch)
                                {
                                    enterWithMultipleBranchesInRange();
                                }
                                else
                                {
                                    singleBranchEnterService();
                                }

                            });

                            alert.SetNegativeButton(SOPEntryPromptBText, (send, args) =>
                            {
                                SubmitAckLog(SOPEntryPromptBResp);

                                if (multiBranch)
                                {
                                    enterWithMultipleBranchesInRange();
                                }
                                else
                                {
                                    singleBranchEnterService();
                                }
                            });


                            alert.Show();
                        });


                    }
                    else
                    {
                        if (multiBranch)
                        {
                            enterWithMultipleBranchesInRange();
                        }
                        else
                        {
                            singleBranchEnterService();
                        }
                    }
                }
                else
                {
                    if (multiBranch)
                    {
                        enterWithMultipleBranchesInRange();
                    }
                    else
                    {
                        singleBranchEnterService();
                    }
                }
            }
            else
            {
                if (multiBranch)
                {
                    enterWithMultipleBranchesInRange();
                }
                else
                {
                    singleBranchEnterService();
                }
            }
        }

        /// <summary>
        /// True when a non-empty reply from up to three attempts contains the text True; any error
        /// gives false.
        /// </summary>
        public bool CheckAckLogOld()
        {
            bool retVal = false;

            try
            {
                string resp = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        resp = service.App_ActivityLogAckCheckEntries_0_1(_institutionCode, _Key, _branchID);
                    }
                    catch
                    {

                    }

                    if (resp != "")
                    {
                        break;
                    }
                }

                if (resp != "")
                {
                    if (resp.Contains("True"))
                    {
                        retVal = true;
                    }
                }
            }
            catch (Exception er)
            {

            }

            return retVal;
        }

        /// <summary>
        /// Parses the SOP reply into the SOPEntry properties, starting from default option texts.
        /// It returns true only when Should_Prompt is true and Is_Error is false. Is_Error defaults
        /// to true, so a reply without it is logged and produces no prompt.
        /// </summary>
        public bool CheckAckLog()
        {
            bool retVal = false; //This means there should not be a prompt since there were no errors coming back

            try
            {

                string resp = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        resp = service.App_CheckForSOPEveryEntry_1_0(_institutionCode, _Key, _branchID);
                    }
                    catch
                    {

                    }

                    if (resp != "")
                    {
                        break;
                    }
                }

                if (resp != "")
                {
                    bool shouldPrompt = false;
                    bool iserror = true;

                    XmlReader reader;
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(resp))))
                    {
                        bool _continue = reader.Read();

                        //These are default response text and values in case they do not send them
                        SOPEntryPromptAText = "A Default";
                        SOPEntryPromptAResp = "A Default";
                        SOPEntryPromptBText = "B Default";
                        SOPEntryPromptBResp = "B Default";

                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                // Empty elements are stepped over and keep their defaults.
                                if (reader.IsEmptyElement)
                                {
                                    reader.Read();
                                }
                                else
                                {
                                    if (reader.Name == "SOP_Item")
                                    {
                                        // The ReadElementContentAs calls move past the end tag, so
                                        // the loop needs no extra Read after them.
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
                                        _continue = reader.Read();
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
                                        shouldPrompt = reader.ReadElementContentAsBoolean();
                                    }
                                    else if (reader.Name == "Is_Error")
                                    {
                                        iserror = reader.ReadElementContentAsBoolean();
                                    }
                                    else
                                    {
                                        _continue = reader.Read();
                                    }
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }

                    }

                    if (shouldPrompt && !iserror)
                    {
                        retVal = true; //This means there should be a prompt since there were no errors coming back
                    }
                    else if(iserror)
                    {
                        WriteDiagLog($"App_CheckForSOPEveryEntry_1_0 Error: {System.Environment.NewLine}{resp}{System.Environment.NewLine} Vars: {_institutionCode}, {_Key}, {_branchID}", "", true);
                        retVal = false;
                    }
                    else
                    {
                        retVal = false;
                    }
                }
            }
            catch (Exception er)
            {

            }

            return retVal;
        }

        /// <summary>
        /// Sends the old-style acknowledgement response. The result is true when a non-empty reply
        /// contains True.
        /// </summary>
        public bool SubmitAckLogOld(string ackResp)
        {
            bool retVal = false;

            try
            {
                string resp = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        resp = service.App_ActivityLogAckPromptResponse_0_1(_institutionCode, _Key, _branchID, ackResp);
                    }
                    catch
                    {

                    }

                    if (resp != "")
                    {
                        break;
                    }
                }

                if (resp != "")
                {
                    if (resp.Contains("True"))
                    {
                        retVal = true;
                    }
                }


            }
            catch (Exception er)
            {

            }

            return retVal;
        }

        /// <summary>
        /// Sends the chosen response value with the SOP item and branch. The result is true only
        /// when Is_Success is true and Is_Error is false, and an error reply is logged together
        /// with the values sent.
        /// </summary>
        public bool SubmitAckLog(string ackResp)
        {
            bool retVal = false;

            try
            {
                string resp = "";
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        resp = service.App_CompleteSOPEveryEntry_1_0(_institutionCode, _Key, _branchID, ackResp, SOPEntryItem.ToString(), SOPEntryBranch.ToString());
                    }
                    catch
                    {

                    }

                    if (resp != "")
                    {
                        break;
                    }
                }

                if (resp != "")
                {
                    bool iserror = true;
                    bool issuccess = false;
                    XmlReader reader;
                    using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(resp))))
                    {
                        bool _continue = reader.Read();
                        while (_continue)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.IsEmptyElement)
                                {
                                    reader.Read();
                                }
                                else
                                {
                                    if (reader.Name == "Error_Text")
                                    {
                                        reader.ReadElementContentAsString();
                                    }
                                    else if (reader.Name == "Is_Success")
                                    {
                                        issuccess = reader.ReadElementContentAsBoolean();
                                    }
                                    else if (reader.Name == "Is_Error")
                                    {
                                        iserror = reader.ReadElementContentAsBoolean();
                                    }
                                    else
                                    {
                                        _continue = reader.Read();
                                    }
                                }
                            }
                            else
                            {
                                _continue = reader.Read();
                            }
                        }
                    }

                    if (issuccess && !iserror)
                    {
                        retVal = true;
                    }
                    else if(iserror)
                    {
                        WriteDiagLog($"App_CompleteSOPEveryEntry_1_0 Error: {System.Environment.NewLine}{resp}{System.Environment.NewLine} Vars: {_institutionCode}, {_Key}, {_branchID}, {ackResp}, {this.SOPEntryItem}, {this.SOPEntryBranch}", "", true);
                        retVal = false;
                    }
                    else
                    {
                        retVal = false;
                    }
                }
            }
            catch (Exception er)
            {

            }

            return retVal;
        }

        /// <summary>
        /// Looks up the log type for _branchID, trying dtResult's first row and then all of dt, and
        /// returns an empty string when nothing matches. When dtResult is empty, the index error is
        /// caught and dt is not searched.
        /// </summary>
        public string GetCurrentBranchLogType()
        {
            string retVal = ""; //this is returning empty which will make it think the device log is disabled!
            try
            {
                if (dtResult.Rows[0]["BranchID"].ToString().Equals(_branchID))
                {
                    return dtResult.Rows[0]["BranchLogType"].ToString();
                }
                else
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["BranchID"].ToString().Equals(_branchID))
                        {
                            return row["BranchLogType"].ToString();
                        }
                    }
                }
            }
            catch (Exception er)
            {

            }

            return retVal;
        }
        #endregion
        /// <summary>
        /// True when checkAcc is above 1000 m. Example: 1200 is true and 1000 is false.
        /// </summary>
        public bool deviceAccuracyIsInaccurate()
        {
            try
            {
                if (checkAcc > 1000)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e){
                Console.WriteLine($"accuracyInaccurate error: {e.ToString()}");
                WriteDiagLog($"accuracyInaccurate error: {e.ToString()}", "deviceAccuracyIsInaccurate", true);
                return true;
            }
        }

        #region Diagnostics

        /// <summary>
        /// Adds an entry to DI holding the optional text, NetworkDebugText and a dump of the state
        /// variables headed by whereLogIsFrom. The flag is passed through unchanged. Errors are
        /// only printed, so logging cannot throw into callers.
        /// </summary>
        public void WriteDiagLog(string textToLog, string whereLogIsFrom, bool exception)
        {
            try
            {
                string lineEnding = System.Environment.NewLine;

                if (string.IsNullOrEmpty(textToLog))
                {
                    DI.AddDiagInfo($"{NetworkDebugText}{lineEnding}{lineEnding}{LogVariablesForDiag(whereLogIsFrom)}", exception);
                }
                else
                {
                    DI.AddDiagInfo($"{textToLog}{lineEnding}{lineEnding}{NetworkDebugText}{lineEnding}{lineEnding}{LogVariablesForDiag(whereLogIsFrom)}", exception);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"WriteDiagLog Error: {e.ToString()}");
            }
        }

        /// <summary>
        /// Builds a multi-line dump of location, network and every flow flag and counter, headed by
        /// whereLogIsFrom. It first creates and initialises DI when it is null; an error returns
        /// the text built so far.
        /// </summary>
        public string LogVariablesForDiag(string whereLogIsFrom)
        {
            string localLog = "";

            try
            {
                if (DI == null)
                {
                    DI = new DiagInfo(service, _Key, ViewNetworkDiagnostics);
                    DI.InitDiagEntries();
                }

                string lineEnding = System.Environment.NewLine;

                localLog = "----- LogVariablesForDiag -----" + lineEnding;
                localLog = localLog + whereLogIsFrom + lineEnding;

                localLog = localLog + "GPS Acc: " + phoneAccuracy.ToString() + lineEnding;
                localLog = localLog + "GPS Lt: " + sendLong.ToString() + lineEnding;
                localLog = localLog + "GPS Lg: " + sendLat.ToString() + lineEnding;
                localLog = localLog + "GPS DateTime: " + gpsSignal.ToString() + lineEnding;
                localLog = localLog + "panicTimerStarted: " + _panicTimerStarted.ToString() + lineEnding;
                localLog = localLog + "branchName: " + branchName + lineEnding;
                localLog = localLog + "isConnectedToWifi: " + isConnectedToWifi.ToString() + lineEnding;
                localLog = localLog + "bandwidths: " + _bandwidths + lineEnding;

                localLog = localLog + "_enterCounter: " + _enterCounter.ToString() + lineEnding;
                localLog = localLog + "_exitCounter: " + _exitCounter.ToString() + lineEnding;
                localLog = localLog + "_statusCounter: " + _statusCounter.ToString() + lineEnding;
                localLog = localLog + "_nightCounter: " + _nightCounter.ToString() + lineEnding;
                localLog = localLog + "_panicCounter: " + _panicCounter.ToString() + lineEnding;
                localLog = localLog + "_secondCounter: " + _secondCounter.ToString() + lineEnding;
                localLog = localLog + "alarmDelay: " + alarmDelay.ToString() + lineEnding;
                localLog = localLog + "soundTimer: " + soundTimer.ToString() + lineEnding;
                localLog = localLog + "enterClicked: " + enterClicked.ToString() + lineEnding;
                localLog = localLog + "exitClicked: " + exitClicked.ToString() + lineEnding;
                localLog = localLog + "_exitSuccess: " + _exitSuccess.ToString() + lineEnding;
                localLog = localLog + "_enterTimerStarted: " + _enterTimerStarted.ToString() + lineEnding;
                localLog = localLog + "_enterFinished: " + _enterFinished.ToString() + lineEnding;
                localLog = localLog + "_exitTimerStarted: " + _exitTimerStarted.ToString() + lineEnding;
                localLog = localLog + "_exitFinished: " + _exitFinished.ToString() + lineEnding;
                localLog = localLog + "_loadList: " + _loadList.ToString() + lineEnding;
                localLog = localLog + "switchScreen: " + switchScreen.ToString() + lineEnding;
                localLog = localLog + "_statusDisplayed: " + _statusDisplayed.ToString() + lineEnding;
                localLog = localLog + "_exitInProgress: " + _exitInProgress.ToString() + lineEnding;
                localLog = localLog + "_panicClicked: " + _panicClicked.ToString() + lineEnding;
                localLog = localLog + "_ndStep1: " + _ndStep1.ToString() + lineEnding;
                localLog = localLog + "_ndStep2: " + _ndStep2.ToString() + lineEnding;
                localLog = localLog + "exitInProgress: " + exitInProgress.ToString() + lineEnding;
                localLog = localLog + "_nightTimerStarted: " + _nightTimerStarted.ToString() + lineEnding;
                localLog = localLog + "_panicTimerStarted: " + _panicTimerStarted.ToString() + lineEnding;
                localLog = localLog + "_displayTimerStarted: " + _displayTimerStarted.ToString() + lineEnding;
                localLog = localLog + "_soundTimerStarted: " + _soundTimerStarted.ToString() + lineEnding;
                localLog = localLog + "_nightTimerFinished: " + _nightTimerFinished.ToString() + lineEnding;
                localLog = localLog + "comeBack: " + comeBack.ToString() + lineEnding;
                localLog = localLog + "isSearching: " + isSearching.ToString() + lineEnding;
                localLog = localLog + "panicNeeded: " + panicNeeded.ToString() + lineEnding;
                localLog = localLog + "activeShooterStarted: " + activeShooterStarted.ToString() + lineEnding;
                localLog = localLog + "whenPanicClicked: " + whenPanicClicked.ToString() + lineEnding;
                localLog = localLog + "gpsSignal: " + gpsSignal.ToString() + lineEnding;
                localLog = localLog + "networkGPSUpdated: " + networkGPSUpdated.ToString() + lineEnding;
            }
            catch (Exception e)
            {
                Console.WriteLine($"LogVariableForDiag Error: {e.ToString()}");
            }

            return localLog;
        }

        #endregion

        /// <summary>
        /// Picks the message by the last known connection: with Wi-Fi it names the network and
        /// suggests turning Wi-Fi off, otherwise it points to cellular data.
        /// </summary>
        public void cannotConnectCheck()
        {
            if (isConnectedToWifi)
            {
                displayCustomAlert("Cannot connect to the Internet", "You are connected to " + networkSSID + " WiFi network and we are unable to connect – please disconnect or disable WiFi and try again.");
            }
            else
            {
                displayCustomAlert("Cannot connect to the Internet", "Unable to connect over cellular data. Please verify your connection and try again.");
            }
        }

        #region Device Info

        /// <summary>
        /// Builds the device record, keeps it in currInfo for updateNetworkInfo, and uploads it
        /// from a background task with its own Service. Upload failures are only printed.
        /// </summary>
        public void UploadDeviceInfo()
        {
            try
            {
                RALNONO.JalreZa.clsDeviceInfo di = new RALNONO.JalreZa.clsDeviceInfo();
                di.DeviceKey = _Key;
                di.AndroidSDKVersion = Build.VERSION.Sdk + ", " + Build.VERSION.SdkInt.ToString();
                Context appcontext = ApplicationContext;
                di.CodeBuild = appcontext.PackageManager.GetPackageInfo(appcontext.PackageName, 0).VersionName;
                di.CodeVersion = appcontext.PackageManager.GetPackageInfo(appcontext.PackageName, 0).VersionCode.ToString();
                di.DeviceModel = Build.Model;
                di.DeviceType = "Android";
                di.OperatingSystem = Build.VERSION.Release;
                Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
                di.ScreenWidth = metrics.WidthPixels;
                di.ScreenHeight = metrics.HeightPixels;

                currInfo = di;

                global::System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        RALNONO.JalreZa.Service service = new RALNONO.JalreZa.Service();
                        service.StoreDeviceInfo(di);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                WriteDiagLog($"UploadDeviceInfo: {ex.ToString()}", "UploadDeviceInfo", true);
            }
        }
        #endregion

        /// <summary>
        /// Loads the institution settings over up to three attempts, with a new Service each time.
        /// It returns false only when all three come back empty, after showing the connection
        /// message. No network, or an exception, still returns true.
        /// </summary>
        private bool webServiceGetInstitution()
        {
            var state = cm.ActiveNetworkInfo;
            if (state != null && state.IsConnected)
            {
                try
                {
                    string val = "";
                    for (int i = 0; i < 3; i++)
                    {
                        try
                        {
                            Console.WriteLine(_Key);
                            RALNONO.JalreZa.Service service = new RALNONO.JalreZa.Service();
                            val = service.App_Get_Institution_1_7(_Key);
                        }
                        catch
                        {
                            val = "";
                        }
                        if (val != "")
                        {
                            xmlParserGetInstitution(val);
                            Console.WriteLine("webServiceGetInstitution, App_Get_Institution_1_4: " + val);
                            break;
                        }
                        else
                        {
                            if (i == 2)
                            {
                                cannotConnectCheck();
                                return false;
                            }
                        }
                    }


                }
                catch (Exception e){
                    Console.WriteLine("GetInstitution Error");
                    WriteDiagLog($"GetInstitution Error: {e.ToString()}", "webServiceGetInstitution", true);
                }
            }
            else
            {
                displayPopUps();
            }

            return true;
        }

        /// <summary>
        /// Overwrites the settings first taken from the Intent. Flags go through Convert.ToInt16,
        /// and only 1 counts as true; a non-numeric value throws, which ends the parse and keeps
        /// the values read so far.
        /// </summary>
        private void xmlParserGetInstitution(string val)
        {
            try
            {
                XmlReader reader;
                using (reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val))))
                {
                    bool _continue = reader.Read();
                    while (_continue)
                    {
                        if (reader.IsStartElement())
                        {
                            if (reader.Name == "InstitutionCode")
                            {
                                _institutionCode = reader.ReadString();
                            }
                            else if (reader.Name == "Panic_Func")
                            {
                                panicNeeded = reader.ReadString();
                            }
                            else if (reader.Name == "ActiveShtrResponse")
                            {
                                activeShooterNeeded = reader.ReadString();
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
                            else if (reader.Name.Equals("CommEnterExitCCRequired"))
                            {
                                if (Convert.ToInt16(reader.ReadString()) == 1)
                                {
                                    EnterExitCCRequired = true;
                                }
                                else
                                {
                                    EnterExitCCRequired = false;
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
                                _continue = reader.Read();
                            }
                        }
                        else
                        {
                            _continue = reader.Read();
                        }

                    }

                }
            }
            catch(Exception e)
            {
                Console.WriteLine("Error reading xml Get Institution");
                WriteDiagLog($"Error reading xml Get Institution: {e.ToString()}", "xmlParserGetInstitution", true);
            }
        }

        /// <summary>
        /// Shows the button as Panic only when the institution enables panic, meaning panicNeeded
        /// is 1.
        /// </summary>
        public void makePanicAvailable()
        {
            Console.WriteLine("makePanicAvailable");
            RunOnUiThread(() =>
            {
                if (panicNeeded.Equals("1"))
                {
                    _panicBtn.Clickable = true;
                    _panicBtn.Visibility = ViewStates.Visible;
                    _panicBtn.Text = "Panic";
                }
            });
        }

        /// <summary>
        /// Shows the shared button as Log when the activity log is enabled; otherwise it leaves the
        /// button alone.
        /// </summary>
        public void makeActivityLogAvailable()
        {
            Console.WriteLine($"makeActivityLogAvailable, activityLogEnabled: {activityLogEnabled}");
            RunOnUiThread(() =>
            {
                if (activityLogEnabled)
                {
                    _panicBtn.Clickable = true;
                    _panicBtn.Visibility = ViewStates.Visible;
                    _panicBtn.Text = "Log";
                }
            });
        }

        /// <summary>
        /// Hides the button, then makeActivityLogAvailable may show it again as Log. Both actions
        /// are posted in that order, so the Log state wins when the log is enabled.
        /// </summary>
        public void makePanicUnavailable()
        {
            Console.WriteLine("makePanicUnavailable");
            RunOnUiThread(() =>
            {

                _panicBtn.Clickable = false;
                _panicBtn.Visibility = ViewStates.Invisible;
                _panicBtn.Text = "Panic";
            });

            makeActivityLogAvailable();
        }

        /// <summary>
        /// Shows the button only when the institution enables the feature.
        /// </summary>
        public void makeActiveShooterAvailable()
        {
            RunOnUiThread(() =>
            {
                if (activeShooterNeeded.Equals("1"))
                {
                    _activeShooterBtn.Clickable = true;
                    _activeShooterBtn.Visibility = ViewStates.Visible;
                }
            });
        }

        /// <summary>
        /// Hides the button only when the institution does not enable the feature; when it is
        /// enabled, the button stays as it is.
        /// </summary>
        public void makeActiveShooterUnavailable()
        {
            RunOnUiThread(() =>
            {
                if (activeShooterNeeded.Equals("1"))
                {

                }
                else
                {
                    _activeShooterBtn.Clickable = false;
                    _activeShooterBtn.Visibility = ViewStates.Invisible;
                }
            });
        }
        /// <summary>
        /// One ProgressDialog is created and reused. Showing it is posted to the UI thread and
        /// skipped when it is already visible.
        /// </summary>
        public void startLoadingOverlay()
        {
            try
            {
                Console.WriteLine("startLoadingOverlay");
                RunOnUiThread(() =>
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
                        if (!loadingOverlay.IsShowing)
                        {
                            loadingOverlay.Show();
                        }
                    }
                });
            }
            catch (Exception e) {
                Console.WriteLine($"startLoadingOverlay error: {e.ToString()}");
                WriteDiagLog($"startLoadingOverlay error: {e.ToString()}", "startLoadingOverlay", true);
            }
        }

        /// <summary>
        /// Dismisses the overlay on a background task that first waits for a fix. While
        /// phoneAccuracy is 0, it retitles the overlay once and sleeps a second; after every 10
        /// such seconds it restarts location updates, and it gives up waiting if permission is
        /// missing.
        /// </summary>
        public void stopLoadingOverlay()
        {
            try
            {
                Console.WriteLine("stopLoadingOverlay");
                Task.Run(new System.Action(() =>
                {
                    //Checks to see if the GPS Accuracy is 0, which will load a new message.
                    bool loadNewMessage = false;
                    //This int will allow the GPS to be forced to refresh if it takes too long to load coordinates.
                    int newGPSInt = 0;
                    while (phoneAccuracy == 0)
                    {
                        // The check runs after 10 one-second waits, so updates are restarted about
                        // every 10 seconds until a fix arrives.
                        if (newGPSInt > 9)
                        {
                            StopLocationUpdates();
                            if (CheckPermissions())
                            {
                                StartLocationUpdates();
                            }
                            else
                            {
                                break;
                            }
                            newGPSInt = 0;
                        }
                        if (!loadNewMessage)
                        {
                            RunOnUiThread(() =>
                            {
                                loadingOverlay.SetTitle("Fetching GPS Coordinates...");
                            });
                            loadNewMessage = true;
                        }
                        System.Threading.Thread.Sleep(1000);
                        newGPSInt++;
                    }
                    newGPSInt = 0;

                    if ((loadingOverlay != null) && loadingOverlay.IsShowing)
                    {
                        RunOnUiThread(() =>
                        {
                            try
                            {
                                loadingOverlay.Dismiss();
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.ToString());
                            }
                        });
                    }
                }));
            }
            catch (Exception e) {
                Console.WriteLine($"stopLoadingOverlay error: {e.ToString()}");
                WriteDiagLog($"stopLoadingOverlay error: {e.ToString()}", "stopLoadingOverlay", true);
            }
        }

        protected override void OnDestroy()
        {
            // Stops the tick timer before the activity goes away; the null check covers a destroy
            // before initialLoadForm created it.
            _timer?.Stop();
            stopLoadingOverlay();
            base.OnDestroy();
        }
    }
}
