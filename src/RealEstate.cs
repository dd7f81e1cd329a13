using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text;
using System.Data;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Locations;
using Android.Provider;
using Android.Graphics;
using System.Threading;
using System.Timers;
using System.Threading.Tasks;
using System.IO;
using Java.IO;
using System.Net.NetworkInformation;
using Android.Net;
using Android.Net.Wifi;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;

using Android;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Gms.Extensions;
using Android.Gms.Location;

namespace RALNONO
{
	[Activity(Label = "RealEstate", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
	public partial class RealEstate : Activity
	{
        /// <summary>
        /// Registration key read from the "Registration" preferences in OnCreate. It is the first
        /// argument of every service call and of every helper.LogOutput call, and it is an empty
        /// string when no key was stored.
        /// </summary>
        string _Key = "";
        private string needsBothCoords;
        /// <summary>
        /// Status text shown in _branchName. It is set from the launching intent, from child-screen
        /// results and by reCompleteExitWebServiceParser, which turns a SUCCESS reply into
        /// "Complete", or into "Ready" after a panic; dataWebService compares it with "Complete".
        /// </summary>
        string _status = "";
        string typeGPS;
        string name;
		bool keyBoardShown;
		/// <summary>
		/// File path of the last picked image, resolved in OnActivityResult; dataWebService deletes
		/// that file after an upload if it still exists.
		/// </summary>
		string path = "";
        /// <summary>
        /// Branch ID sent with every showing, exit, panic and document call; OnCreate sets it
        /// before any of those calls can run.
        /// </summary>
        string _BranchID = "";
        /// <summary>
        /// Seconds string from the AlarmDelay element of the last parsed reply. The showing and
        /// exit timers turn it into whole minutes plus leftover seconds, so it must hold a number
        /// before those paths run.
        /// </summary>
        string alarmVal;
        /// <summary>
        /// Failure flag shared between the service helpers and their callers.
        /// displayMessageForTimeout and the empty-reply branch of reExitWebServiceParser set it;
        /// startShowing and exitSafely_Click read it right after a call to decide whether to stop,
        /// then clear it.
        /// </summary>
        bool noInternet;
        /// <summary>
        /// True while a camera or realEstateClearCode screen launched from here is in front.
        /// OnPause then keeps location updates running, and OnResume skips its network and timer
        /// checks once before clearing the flag.
        /// </summary>
        bool switchScreen;
		/// <summary>
		/// Together with soundTimer, schedules one extra notification sound four ticks after the
		/// two-minutes-left sound.
		/// </summary>
		bool soundTimerStarted;
		bool errorShown;
		/// <summary>
		/// Holds "panic" after a panic call got any reply, so reCompleteExitWebServiceParser
		/// reports SUCCESS as "Ready" and clears the flag.
		/// </summary>
		string panic = "";
		/// <summary>
		/// Set by exitWebService when both coordinates are still zero. If a fix has arrived by the
		/// time the exit timer expires, OnTimedEvent sends a panic call with it.
		/// </summary>
		bool noGPS;
        /// <summary>
        /// Latest fix from OnLocationChanged. Zero means no fix yet, which is how checkGPS,
        /// showAProperty_Click and exitWebService detect missing GPS.
        /// </summary>
        double sendLat { get; set; }
        double sendLong { get; set; }
        /// <summary>
        /// Accuracy of the latest fix in meters, rounded to a whole number so the service calls can
        /// convert its string form with int.Parse. It stays zero until the first fix, and
        /// stopLoadingOverlay waits on that.
        /// </summary>
        double phoneAccuracy { get; set; }
		/// <summary>
		/// Set by the first panic tap; whenpanicClick holds the tap time, and a second tap within
		/// four seconds sends the panic.
		/// </summary>
		bool _panicClicked;
		/// <summary>
		/// Set when an exit starts. While it is true, each timer tick reloads timeDisplay from
		/// alarmDelay, grays the buttons and counts _countDown down; it is cleared when _countDown
		/// reaches zero.
		/// </summary>
		bool _exitClicked;
		/// <summary>
		/// True while an exit is in progress, so the next Enter/Exit tap opens the clear-code
		/// screen instead of starting another exit.
		/// </summary>
		bool _exitValue;
		/// <summary>
		/// While true, each timer tick takes one from _countDown. Setting it together with
		/// _countDown = 10 clears the status line and restores the buttons about ten seconds later.
		/// </summary>
		bool _comeBack;
		/// <summary>
		/// Showing countdown is running; OnTimedEvent decrements secondsCount and displayTime while
		/// it is set.
		/// </summary>
		bool _timerStarted;
		/// <summary>
		/// A showing is active. Enter/Exit then acts as Extend Time, Start Timer acts as Stop
		/// Timer, and the Photo and Enter Info buttons can be used.
		/// </summary>
		bool _showingStarted;
		/// <summary>
		/// Exit countdown is running on exitSecondsCount and timeDisplay. When the exit timer
		/// expires, its cleared value is written to the "inProgress" preferences.
		/// </summary>
		bool _exitTimerStarted;
		/// <summary>
		/// Set by a reply that reports an open showing: OPEN_EXIT or REMAINDER to the showing call,
		/// or TimerType 0. startShowing then rebuilds the countdown with leftover seconds and
		/// clears the flag.
		/// </summary>
		bool openShowing;
		/// <summary>
		/// Set by OPEN_EXIT or REMAINDER from the exit call, or by TimerType 1. exitSafely_Click
		/// and OnResume then resume the remaining time instead of starting a new exit.
		/// </summary>
		bool openExit;
		/// <summary>
		/// Strings that loadTimeList binds to _timeList.
		/// </summary>
		List<string> _timeValues = new List<string>();
		/// <summary>
		/// Branch table whose columns are added in OnCreate; numBranchesInRange measures the
		/// current fix against each row.
		/// </summary>
		DataTable dt = new DataTable();
		DataTable dtResult = new DataTable();
		bool returnValue;
		/// <summary>
		/// Set when the remainder query in OnResume reports an open timer, which makes OnResume
		/// rebuild the countdown. It is cleared when an exit or a stop-timer screen completes.
		/// </summary>
		bool timerRunning;
		int soundTimer;
		/// <summary>
		/// Minutes chosen in the time picker and sent with the showing call. startShowing then
		/// overwrites it with the minutes derived from alarmVal.
		/// </summary>
		int _timeForExit;
        /// <summary>
        /// Minutes left on the showing timer as shown on screen; secondsCount counts the seconds of
        /// the current minute down from 60.
        /// </summary>
        int displayTime;
        /// <summary>
        /// Minutes left on the exit timer; exitSecondsCount counts the seconds of the current
        /// minute.
        /// </summary>
        int timeDisplay;
        /// <summary>
        /// Minutes picked to extend a showing. They are passed to the extend screen and added to
        /// displayTime when that screen returns "Complete".
        /// </summary>
        int extendTime;
        int secondsCount;
        /// <summary>
        /// Starting minutes for the exit timer, worked out in exitSafely_Click and copied into
        /// timeDisplay by OnTimedEvent.
        /// </summary>
        int alarmDelay;
        int exitSecondsCount;
        /// <summary>
        /// Dialog shown during a photo upload or a GPS retry; popUpForData and the upload error
        /// path dismiss it.
        /// </summary>
        private AlertDialog progressDialog;
		DateTime networkGPSUpdated;
		DateTime lastUpdated;
		/// <summary>
		/// Time of the last fix. Its default, DateTime.MinValue, makes IsGPSExpired return true
		/// until a fix arrives.
		/// </summary>
		DateTime gpsSignal;
		/// <summary>
		/// Time of the tap that armed the panic button.
		/// </summary>
		DateTime whenpanicClick;
        Bitmap bmp;
        Android.Net.Uri selectedImageUri;
        ListView _timeList;
		TextView _institutionNameTextView;
		TextView _resultTexted;
		TextView _selectTime;
		TextView _gpsLatLong;
		TextView _gpsAccuracy;
		TextView _gpsTime;
		TextView _resultText;
		TextView _branchName;
		TextView _timerDisplay;
		Button _exitSafely;
		Button _showAProperty;
        Button _travel;
		Button _panic;
		Button _markLocation;
		EditText input;
		ISharedPreferences exitInProgress;
		ISharedPreferencesEditor exitInProgressEditor;
        /// <summary>
        /// One-second System.Timers.Timer. Its Elapsed handler runs on a thread-pool thread, which
        /// is why OnTimedEvent wraps its view changes in RunOnUiThread.
        /// </summary>
        System.Timers.Timer _timer;
        /// <summary>
        /// Connectivity service, read for the active network before service calls and in
        /// updateNetworkInfo.
        /// </summary>
        ConnectivityManager cm;
        /// <summary>
        /// Created once by startLoadingOverlay and reused; stopLoadingOverlay dismisses it only
        /// after a fix arrives.
        /// </summary>
        ProgressDialog loadingOverlay;
        ProgressDialog loadingOverlayForDelay;
        /// <summary>
        /// True until the first OnResume finishes, so that first pass runs its checks even though
        /// no pause came before it.
        /// </summary>
        bool appInitialLaunch;
        System.Timers.Timer loadingDelayTimer;

        TextView maBandwidths;
        TextView maConnections;
        TextView maSSID;

        string _bandwidths = "";
        string _connections = "";
        string _ssid = "";

        /// <summary>
        /// The setter also writes the value to maConnections. It must therefore run on the UI
        /// thread after OnCreate has found the view, and a null value throws on ToString.
        /// </summary>
        public string connections
        {
            get
            {
                return _connections;
            }
            set
            {
                _connections = value;
                maConnections.Text = value.ToString();
            }
        }

        /// <summary>
        /// Same contract as connections: the setter updates maBandwidths, so it needs the UI thread
        /// and a non-null value.
        /// </summary>
        public string bandwidths
        {
            get
            {
                return _bandwidths;
            }
            set
            {
                _bandwidths = value;
                maBandwidths.Text = value.ToString();
            }
        }

        /// <summary>
        /// Same contract: the setter updates maSSID on the UI thread.
        /// </summary>
        public string networkSSID
        {
            get
            {
                return _ssid;
            }
            set
            {
                _ssid = value;
                maSSID.Text = value.ToString();
            }
        }

        bool _isConnectedToWifi = false;
        /// <summary>
        /// Set by updateNetworkInfo; cannotConnectCheck reads it to choose between the Wi-Fi and
        /// the cellular message.
        /// </summary>
        public bool isConnectedToWifi
        {
            get
            {
                return _isConnectedToWifi;
            }
            set
            {
                _isConnectedToWifi = value;
            }
        }

        bool _isConnectedToCellular = false;
        public bool isConnectedToCellular
        {
            get
            {
                return _isConnectedToCellular;
            }
            set
            {
                _isConnectedToCellular = value;
            }
        }

        //GPS Code

        public readonly string Tag = typeof(MainActivity).Name;
        /// <summary>
        /// Request code matched in OnRequestPermissionsResult to pick out the location permission
        /// result.
        /// </summary>
        public readonly int RequestPermissionsRequestCode = 34;
        public FusedLocationProviderClient mFusedLocationClient;
        public SettingsClient mSettingsClient;
        public LocationRequest mLocationRequest;
        public LocationSettingsRequest mLocationSettingsRequest;
        /// <summary>
        /// Callback made by CreateLocationCallback with this activity attached; StopLocationUpdates
        /// removes it from the fused client.
        /// </summary>
        public LocationCallback mLocationCallback;
        public Android.Locations.Location mCurrentLocation;
        /// <summary>
        /// Saved and restored with the instance state; StopLocationUpdates does nothing while it is
        /// false.
        /// </summary>
        public bool mRequestingLocationUpdates;
        public string mLastUpdateTime;
        public int RequestCheckSettings = 4;
        public static long UpdateIntervalInMilliseconds = 10000; //Rate that you get the locaiton
        /// <summary>
        /// Half the normal interval, which is 5000 ms with the default of 10000 ms.
        /// </summary>
        public readonly long FastestUpdateIntervalInMilliseconds = UpdateIntervalInMilliseconds / 2; //Rate that you get the locaiton
        /// <summary>
        /// Bundle keys used by both OnSaveInstanceState and UpdateValuesFromBundle; the two must
        /// use the same strings.
        /// </summary>
        public readonly string KeyRequestingLocationUpdates = "requesting-location-updates";
        public readonly string KeyLocation = "location";
        public readonly string KeyLastUpdatedTimeString = "last-updated-time-string";
        string locationProvider = "";

        DebugHelper helper;
        
        bool isSearching = true;

        /// <summary>
        /// Ticks left before the status line is cleared and the buttons are restored. -1 means
        /// idle, and the check in OnTimedEvent fires only when the value lands exactly on 0.
        /// </summary>
        int _countDown = -1;

        /// <summary>
        /// Set in OnPause and in OnResume; OnResume reruns its checks only when more than one
        /// second passed between the two.
        /// </summary>
        public DateTime timePaused;
        public DateTime timeResumed;

        /// <summary>
        /// Reads the stored key, finds the views and builds the location request and its settings
        /// request in that order. It starts updates if permission is already granted, wires the
        /// five buttons, and finally starts the one-second timer through initialLoadForm.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
		{

            appInitialLaunch = true;
            timePaused = DateTime.Now;
            timeResumed = DateTime.Now;

            // Stored registration key, or an empty string when none was saved.
            ISharedPreferences registrationPrefs = this.GetSharedPreferences("Registration", FileCreationMode.Private);

            _Key = registrationPrefs.GetString("RegistrationKey", "");

            ISharedPreferences settingsNeedsCoords = this.GetSharedPreferences("NeedsCoords", FileCreationMode.Private);
            needsBothCoords = settingsNeedsCoords.GetString("NeedsCoordinates", "");


			base.OnCreate(savedInstanceState);



            ActionBar.Hide();

            // The DebugHelper is created before any location start or log call below uses helper.
            helper = new DebugHelper(true, true);
            // Restores the location-update state that OnSaveInstanceState saved when the activity
            // is recreated; on a fresh start the bundle is null and nothing changes.
            UpdateValuesFromBundle(savedInstanceState);

			SetContentView(Resource.Layout.realestate);

            //Needed for Wifi, cellular, and bandwidths 
            cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);


            //assigned variables 
			_institutionNameTextView = FindViewById<TextView>(Resource.Id.institutionNameText);
			// The institution name comes from the launching intent; a missing extra becomes an
			// empty string.
			name = Intent.GetStringExtra("name") ?? "";
			_institutionNameTextView.Text = " " + name;
			_selectTime = FindViewById<TextView>(Resource.Id.selectTime);
			_gpsLatLong = FindViewById<TextView>(Resource.Id.realGPSLatLong);
			_gpsTime = FindViewById<TextView>(Resource.Id.realGPSTime);
			_gpsAccuracy = FindViewById<TextView>(Resource.Id.realGPSAccuracy);
			_timeList = FindViewById<ListView>(Resource.Id.timeList);
            _branchName = FindViewById<TextView>(Resource.Id.branchName);
			_resultTexted = FindViewById<TextView>(Resource.Id.resultText);
			_timerDisplay = FindViewById<TextView>(Resource.Id.realTimerNumbers);

            //Needed for Wifi, cellular, and bandwidths
            maBandwidths = FindViewById<TextView>(Resource.Id.mainActivityBandwidths);
            maConnections = FindViewById<TextView>(Resource.Id.mainActivityConnections);
            maSSID = FindViewById<TextView>(Resource.Id.mainActivitySSID);


            // Network labels start blank; updateNetworkInfo fills them through the property
            // setters.
            maBandwidths.Text = "";
            maConnections.Text = "";
            maSSID.Text = "";

            //GPS Code

            mRequestingLocationUpdates = true;
            mLastUpdateTime = string.Empty;
            // The clients are created before the request objects so StartLocationUpdates has
            // everything it needs.
            mFusedLocationClient = LocationServices.GetFusedLocationProviderClient(this);

            mSettingsClient = LocationServices.GetSettingsClient(this);

            // Order matters here. BuildLocationSettingsRequest adds mLocationRequest, so
            // CreateLocationRequest must run before it, and StartLocationUpdates needs the
            // finished settings request.
            CreateLocationCallback();
            CreateLocationRequest();
            BuildLocationSettingsRequest();
            // Without permission no updates start here. initialLoadForm asks for permission, and
            // OnRequestPermissionsResult starts the updates once it is granted.
            if(CheckPermissions()){
                StartLocationUpdates();
            }

            //end GPS code
            _status = Intent.GetStringExtra("status") ?? "";
            // A status passed in by the launching screen is shown and then cleared ten ticks later
            // through _comeBack and _countDown.
            if (_status != "" && _status != null)
            {
                _branchName.Text = _status;

                _countDown = 10;

                _comeBack = true;
            }

            _exitSafely = FindViewById<Button>(Resource.Id.exitSafely);
            _exitSafely.Click += (object sender, EventArgs e) =>
            {
                exitSafely_Click();
            };

            _showAProperty = FindViewById<Button>(Resource.Id.showAProperty);
            _showAProperty.Click += (object sender, EventArgs e) =>
            {
                showAProperty_Click();
            };

            _panic = FindViewById<Button>(Resource.Id.panic);
            _panic.Click += (object sender, EventArgs e) =>
            {
                panic_Clicked();
            };

            _markLocation = FindViewById<Button>(Resource.Id.markLocation);
            _markLocation.Click += (object sender, EventArgs e) =>
            {
                markLocation_Click();
            };
            // The Photo and Enter Info buttons start invisible and ignore taps. startShowing
            // reveals them, and every path that ends a showing hides them again.
            _markLocation.Background.SetAlpha(0);
            _markLocation.Clickable = false;
            _markLocation.Text = " ";

            _travel = FindViewById<Button>(Resource.Id.travel);
            _travel.Click += (object sender, EventArgs e) =>
            {
                travel_Click();
            };
            _travel.Background.SetAlpha(0);
            _travel.Clickable = false;
            _travel.Text = " ";

			// Placeholder EditText, so OnPause can read input.WindowToken before any info dialog
			// has replaced it.
			input = new EditText(this);

			// numBranchesInRange reads these columns by name, so rows must hold parseable numbers
			// in Latitude, Longitude and GPSRange.
			dt.Columns.Add("BranchID");
			dt.Columns.Add("BranchName");
			dt.Columns.Add("Latitude");
			dt.Columns.Add("Longitude");
			dt.Columns.Add("GPSRange");

			// Fixed branch ID used by every service call made from this screen.
			_BranchID = "0001";

            // Runs the system checks, starts the one-second timer and requests location permission
            // if it is missing.
            initialLoadForm();

		}

        /// <summary>
        /// Declared async void so the checks can run on a background task while the loading overlay
        /// is up. Exceptions are caught and logged here because an async void method has no caller
        /// to receive them.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();

            try
            {
                // Restarts location updates, which OnPause stops unless a child screen was opened.
                StartLocationUpdates();

                timeResumed = DateTime.Now;
                TimeSpan timeSpan = timeResumed - timePaused;

                double seconds = timeSpan.TotalSeconds;

                System.Console.WriteLine("Seconds since pause: " + seconds.ToString());

                // A brief pause skips the checks: a 0.4 second pause does nothing, while the first
                // launch or a 3 second pause shows the overlay and runs them.
                if(seconds > 1 || appInitialLaunch){
                    if(appInitialLaunch)
                    {
                        startLoadingOverlay();
                    }
                    else
                    {
                        startLoadingOverlay();
                    }

                    // The blocking service calls run off the UI thread; everything in here that
                    // touches views goes through RunOnUiThread or through helpers that do.
                    await Task.Run(() =>
                                   {
                        performSystemChecks();

                        // When returning from a child screen the checks are skipped once, and
                        // switchScreen is cleared at the end of the task.
                        if(switchScreen == false)
                        {
                            updateNetworkInfo();

                            UploadDeviceInfo();

                            // Remainder query with whichValue 3. An OPEN_EXIT or REMAINDER reply
                            // sets timerRunning, while AlarmDelay and TimerType update alarmVal,
                            // openShowing and openExit.
                            checkTimeWebService(3);

                            if (timerRunning == true)
                            {
                                // Converts the remaining seconds to minutes with two decimals,
                                // rounds the minute up when there is a fraction, and turns the
                                // fraction into the seconds of the current minute. For alarmVal
                                // "150", 2.5 gives val 2 and val2 "5", so 3 minutes are shown and
                                // 0.5 × 60 = 30 seconds remain; "120" has no fraction and gives 2
                                // minutes.
                                double alarm = double.Parse(alarmVal);

                                alarm /= 60;

                                alarm = Math.Round(alarm, 2);

                                // The invariant culture keeps the decimal separator a period, so
                                // the split on '.' works in every locale.
                                string[] splits = alarm.ToString(CultureInfo.InvariantCulture).Split('.');
                                string val = "";
                                string val2 = "";

                                if (splits.Length >= 2)
                                {
                                    val = splits[0];
                                    val2 = splits[1];
                                }
                                else
                                {
                                    val = splits[0];
                                    val2 = "";
                                }

                                alarm = int.Parse(val.ToString());

                                if (val2 != "")
                                {
                                    alarm += 1;

                                    double breakL = double.Parse(val2.ToString());

                                    // Scales the digits after the point back to a fraction by
                                    // their count: "5" becomes 0.5, which is 30 seconds, and "75"
                                    // becomes 0.75, which is 45 seconds.
                                    breakL /= Math.Pow(10, val2.Length);

                                    breakL *= 60;

                                    breakL = Math.Round(breakL);

                                    // Only a timer that is already running receives the rebuilt
                                    // values. If neither flag is set, an open showing gets its
                                    // timer from startShowing below.
                                    if (_exitTimerStarted)
                                    {
                                        exitSecondsCount = int.Parse(breakL.ToString());
                                        timeDisplay = int.Parse(alarm.ToString());
                                    }
                                    if (_timerStarted)
                                    {
                                        secondsCount = int.Parse(breakL.ToString());
                                        displayTime = int.Parse(alarm.ToString());
                                    }

                                    // An open showing reported by the service is resumed through
                                    // startShowing, which calls the showing service again. An open
                                    // exit instead puts the screen into the exit-in-progress
                                    // state, with Enter/Exit reading "Safe".
                                    if (timerRunning && openShowing && !openExit)
                                    {
                                        startShowing();
                                    }
                                    else if (timerRunning && openExit == true)
                                    {
                                        noInternet = false;

                                        _exitValue = true;

                                        _countDown = 10;

                                        RunOnUiThread(() =>
                                                      {
                                            _exitSafely.Text = "Safe";
                                            _showAProperty.Background.SetAlpha(100);
                                            _showAProperty.Clickable = false;


                                        });
                                    }
                                }
                                else
                                {
                                    // With a whole-minute remainder the current minute starts at a
                                    // full 60 seconds; a remainder of zero leaves the counters as
                                    // they are.
                                    if (alarm != 0)
                                    {
                                        if (_exitTimerStarted)
                                        {
                                            exitSecondsCount = 60;
                                            timeDisplay = int.Parse(alarm.ToString());
                                        }
                                        if (_timerStarted)
                                        {
                                            secondsCount = 60;
                                            displayTime = int.Parse(alarm.ToString());
                                        }
                                    }
                                }

                                RunOnUiThread(() =>
                                {
                                    _timerDisplay.Text = alarm.ToString() + " Minute(s)";
                                });
                            }



                            //End Timer stuff

                            if (mRequestingLocationUpdates && CheckPermissions())
                            {
                                StartLocationUpdates();
                            }
                        }

                        switchScreen = false;
                    });

                    // Both branches stop the overlay; stopLoadingOverlay itself waits in the
                    // background for a first fix before dismissing it.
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
            catch(Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Collects the SDK level, app version name and code, model, OS release and screen size on
        /// the calling thread, then sends them with StoreDeviceInfo on a background task. Failures
        /// on either side are only logged.
        /// </summary>
        public void UploadDeviceInfo(){

            try{

                JalreZa.clsDeviceInfo di = new RALNONO.JalreZa.clsDeviceInfo();

                di.DeviceKey = _Key;
                di.AndroidSDKVersion = Android.OS.Build.VERSION.Sdk + ", " + Android.OS.Build.VERSION.SdkInt.ToString();
                Context ctx = this.ApplicationContext;
                di.CodeBuild = (ctx.PackageManager.GetPackageInfo(ctx.PackageName, 0)).VersionName;
                di.CodeVersion = (ctx.PackageManager.GetPackageInfo(ctx.PackageName, 0)).VersionCode.ToString();
                di.DeviceModel = Android.OS.Build.Model;
                di.DeviceType = "Android";
                di.OperatingSystem = Android.OS.Build.VERSION.Release;

                DisplayMetrics displayMetrics = Resources.DisplayMetrics;

                di.ScreenWidth = displayMetrics.WidthPixels;
                di.ScreenHeight = displayMetrics.HeightPixels;


                // The caller does not wait for this task, so a failed upload is only written to
                // the console.
                Task.Run(()=>
                         {
                             try{
                                 RALNONO.JalreZa.Service webservice = new RALNONO.JalreZa.Service();

                                 webservice.StoreDeviceInfo(di);
                             }
                             catch(Exception e1){
                                 System.Console.WriteLine(e1.ToString());
                             }
                });
            }
            catch(Exception e){
                System.Console.WriteLine(e.ToString());
            }

        }


		/// <summary>
		/// Overridden with an empty body, so the back button never closes this screen.
		/// </summary>
		public override void OnBackPressed()
		{
		}


		/// <summary>
		/// Records the pause time for OnResume and hides the keyboard if an info dialog opened it.
		/// It stops location updates unless a child screen launched from here is coming to the
		/// front.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();
			try
			{
                timePaused = DateTime.Now;
				if (keyBoardShown == true)
				{
					InputMethodManager inputManager = (InputMethodManager)this.GetSystemService(Context.InputMethodService);

					inputManager.HideSoftInputFromWindow(input.WindowToken, HideSoftInputFlags.None);

				}

				// Location updates keep running while a child screen launched from this activity
				// is in front.
				if(switchScreen == false)
				{
                    StopLocationUpdates();
				}
			}
			catch (Exception e)
			{
                System.Console.WriteLine(e.ToString());
			}
		}

        #region Keyboard Prompts

        /// <summary>
        /// Focuses the view and forces the soft keyboard open. The caller sets keyBoardShown so
        /// that OnPause and the dialog buttons can hide the keyboard again.
        /// </summary>
        private void initializeKeyboard(TextView view)
		{
			view.RequestFocus();
			InputMethodManager inputMethodManager = this.GetSystemService(Context.InputMethodService) as InputMethodManager;
			inputMethodManager.ShowSoftInput(view, ShowFlags.Forced);
			inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
		}

        /// <summary>
        /// Hides the keyboard attached to the given view's window.
        /// </summary>
        private void hideKeyboard(TextView view)
		{
			InputMethodManager inputManager = (InputMethodManager)this.GetSystemService(Context.InputMethodService);
			inputManager.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);

		}

        #endregion

        #region FormLoads

        /// <summary>
        /// Called once from OnCreate. The timer created here runs for the life of the activity and
        /// drives every countdown in OnTimedEvent.
        /// </summary>
        private void initialLoadForm()
		{
            performSystemChecks();

			_timer = new System.Timers.Timer();
			_timer.Interval = 1000;
			_timer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);
			_timer.Start();

			if (!CheckPermissions())
			{
				RequestPermissions();
			}
		}

        #endregion

        #region Start Webservice Calls

        #region Other Stuff

        /// <summary>
        /// Builds comma-separated lists of bandwidths and connection types from CrossConnectivity
        /// and derives an SSID or cellular description from the active network. It then publishes
        /// all of it on the UI thread through the properties that update the labels, so background
        /// callers may use it.
        /// </summary>
        public void updateNetworkInfo()
        {
            string connBandwidths = "";

            foreach (ulong bandwidth in CrossConnectivity.Current.Bandwidths)
            {

                // A comma is added only between entries: bandwidths 54 and 72 give "54, 72".
                if (connBandwidths.Length > 0)
                {
                    connBandwidths += ", ";
                }
                connBandwidths += bandwidth.ToString();
            }

            string connectionTypes = "";

            foreach (var connectionType in CrossConnectivity.Current.ConnectionTypes)
            {

                if (connectionTypes.Length > 0)
                {
                    connectionTypes += ", ";
                }
                connectionTypes += connectionType.ToString();
            }

            string ssid = "";

            NetworkInfo networkInfo = cm.ActiveNetworkInfo;

            if (networkInfo != null)
            {
            
                // Connection types are matched as lowercase text, so a type list that contains
                // WiFi counts as Wi-Fi whatever its case.
                if (networkInfo.IsConnected && connectionTypes.ToLower().Contains("wifi"))
                {
                    var wifiManager = (WifiManager)GetSystemService(Context.WifiService);
                    var wifiInfo = wifiManager.ConnectionInfo;

                    if (wifiInfo != null && !Android.Text.TextUtils.IsEmpty(wifiInfo.SSID))
                    {
                        ssid = wifiInfo.SSID;
                        // The platform reports the SSID wrapped in double quotes; they are removed
                        // for display.
                        ssid = ssid.Replace("\"", "");
                    }
                }
                else if (networkInfo.IsConnected && connectionTypes.ToLower().Contains("cellular"))
                {
                    // On cellular the label combines the network's extra info with its subtype
                    // name.
                    ssid = networkInfo.ExtraInfo + ", " + networkInfo.SubtypeName;
                }
            }

            RunOnUiThread(()=>{

                // Wi-Fi wins when both types are present, and bandwidths are shown only for Wi-Fi.
                if(connectionTypes.ToLower().Contains("wifi")){
                    isConnectedToWifi = true;
                    isConnectedToCellular = false;
                    bandwidths = connBandwidths;
                }else if(connectionTypes.ToLower().Contains("cellular")){
                    isConnectedToWifi = false;
                    isConnectedToCellular = true;
                    bandwidths = "";
                }else{
                    isConnectedToWifi = false;
                    isConnectedToCellular = false;
                    bandwidths = "";
                }

                networkSSID = ssid;
                connections = connectionTypes;

            });
        }

        /// <summary>
        /// Chooses its message from isConnectedToWifi as last set by updateNetworkInfo. The Wi-Fi
        /// message names the SSID; any other state gets the cellular message.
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

        /// <summary>
        /// Runs once a second on a timer thread and advances every countdown: the exit timer, the
        /// showing timer, the delayed second sound and _countDown. _countDown restores buttons and
        /// clears the status line when it reaches exactly 0. Each minute counter drops by one when
        /// its seconds counter reaches 0, and the seconds counter then restarts at 60.
        /// </summary>
        public void OnTimedEvent(object sender, ElapsedEventArgs e)
        {
            // For about ten ticks after an exit starts, with _countDown set to 10 in
            // exitSafely_Click, timeDisplay is reloaded from alarmDelay and Enter/Exit and Start
            // Timer stay grayed. The exit timer itself is switched on from the first tick.
            if (_exitClicked)
            {
                _countDown -= 1;

                timeDisplay = alarmDelay;
                RunOnUiThread(() =>
                {
                    _exitSafely.Background.SetAlpha(100);
                    _exitSafely.Clickable = false;
                    _showAProperty.Background.SetAlpha(100);
                    _showAProperty.Clickable = false;
                    _timerDisplay.Text = timeDisplay.ToString() + " Minute(s)";

                });
                _exitTimerStarted = true;
            }

            if (_exitTimerStarted)
            {
                // Exit seconds count down within the current minute. With 30 seconds left and 3
                // minutes shown, the display drops to 2 thirty ticks later.
                exitSecondsCount -= 1;

                if (exitSecondsCount == 0)
                {
                    timeDisplay -= 1;
                    RunOnUiThread(() =>
                    {
                        _timerDisplay.Text = timeDisplay.ToString() + " Minute(s)";

                    });
                    exitSecondsCount = 60;

                    // At two minutes left a sound plays, and soundTimer schedules a second one
                    // four ticks later; at five minutes left a single sound plays. Every
                    // notification here uses ID 0, so each one replaces the last.
                    if (timeDisplay == 2)
                    {
                        Notification notification = new Notification.Builder(this)
                                    .SetDefaults(NotificationDefaults.Sound)
                                    .Build();

                        ((NotificationManager)GetSystemService(NotificationService)).Notify(0, notification);

                        soundTimer = 4;

                        soundTimerStarted = true;

                    }

                    if (timeDisplay == 5)
                    {
                        Notification notification = new Notification.Builder(this)
                                    .SetDefaults(NotificationDefaults.Sound)
                                    .Build();

                        ((NotificationManager)GetSystemService(NotificationService)).Notify(0, notification);
                    }

                    // When the exit expires, the screen returns to the idle Enter/Exit state and
                    // the cleared exit flag is stored under "inProgress". The "Timer Expired"
                    // status clears ten ticks later.
                    if (timeDisplay == 0)
                    {

                        _status = "Timer Expired";

                        RunOnUiThread(() =>
                        {
                            _comeBack = true;

                            _countDown = 10;

                            _timerDisplay.Text = " ";

                            _exitSafely.Text = "Enter/Exit";
                            _showAProperty.Background.SetAlpha(255);
                            _showAProperty.Clickable = true;
                            _branchName.Text = _status;
                            _exitTimerStarted = false;
                            _exitClicked = false;
                            _exitValue = false;

                            try
                            {
                                exitInProgress = GetSharedPreferences("inProgress", FileCreationMode.Private);
                                exitInProgressEditor = exitInProgress.Edit();
                                exitInProgressEditor.PutString("inProgressValue", _exitTimerStarted.ToString());
                                exitInProgressEditor.Commit();
                            }
                            catch(Exception e1)
                            {
                                System.Console.WriteLine(e1.ToString());
                            }

                            // An exit that began without a fix sends a panic if coordinates exist
                            // by the time it expires; noGPS is cleared either way.
                            if (noGPS == true)
                            {
                                if (sendLat != 0 && sendLong != 0)
                                {
                                    panic_Click();
                                }
                                noGPS = false;
                            }

                        });

                    }
                    else
                    {
                        secondsCount = 60;
                    }
                }
            }

            // Counts the status countdown down while _comeBack is set, in addition to the
            // decrement for _exitClicked above.
            if (_comeBack)
            {
                _countDown -= 1;
            }

            // Showing countdown, using the same scheme as the exit timer: secondsCount ticks,
            // displayTime drops every full minute, and sounds play at five and two minutes left.
            if (_timerStarted)
            {
                secondsCount -= 1;

                if (secondsCount == 0)
                {
                    displayTime -= 1;
                    RunOnUiThread(() =>
                    {
                        _timerDisplay.Text = displayTime.ToString() + " Minute(s)";

                    });
                    secondsCount = 60;

                    if (displayTime == 2)
                    {
                        Notification notification = new Notification.Builder(this)
                                    .SetDefaults(NotificationDefaults.Sound)
                                    .Build();

                        ((NotificationManager)GetSystemService(NotificationService)).Notify(0, notification);

                        soundTimerStarted = true;

                        soundTimer = 4;

                    }

                    if (displayTime == 5)
                    {
                        Notification notification = new Notification.Builder(this)
                                    .SetDefaults(NotificationDefaults.Sound)
                                    .Build();

                        ((NotificationManager)GetSystemService(NotificationService)).Notify(0, notification);
                    }

                    // When the showing expires, Photo and Enter Info are hidden and the buttons go
                    // back to Enter/Exit and Start Timer. "Timer Expired" stays on the status line
                    // until the countdown clears it.
                    if (displayTime == 0)
                    {

                        _status = "Timer Expired";

                        RunOnUiThread(() =>
                        {
                            _showingStarted = false;

                            _travel.Text = " ";
                            _travel.Clickable = false;
                            _travel.Background.SetAlpha(0);

                            _markLocation.Text = " ";
                            _markLocation.Clickable = false;
                            _markLocation.Background.SetAlpha(0);

                            _exitSafely.Background.SetAlpha(255);
                            _exitSafely.Clickable = true;

                            _exitSafely.Text = "Enter/Exit";
                            _showAProperty.Text = "Start Timer";
                            _comeBack = true;

                            _countDown = 10;

                            _timerDisplay.Text = " ";

                            _branchName.Text = _status;

                            _timerStarted = false;

                        });
                    }
                    else
                    {
                        secondsCount = 60;
                    }
                }
            }

            // Second sound of the two-minute warning, played when soundTimer reaches 0 four ticks
            // after the first.
            if (soundTimerStarted)
            {
                soundTimer -= 1;

                if (soundTimer == 0)
                {
                    Notification notification = new Notification.Builder(this)
                                .SetDefaults(NotificationDefaults.Sound)
                                .Build();

                    ((NotificationManager)GetSystemService(NotificationService)).Notify(0, notification);

                    soundTimerStarted = false;
                }
            }

                // Fires only on exactly 0 and then parks the counter at -1. While an exit timer
                // runs, only Enter/Exit is re-enabled and Start Timer stays grayed until the exit
                // ends; otherwise all three main buttons are restored and the status line is
                // blanked.
                if (_countDown == 0)
                {
                    if (_exitTimerStarted)
                    {
                        RunOnUiThread(() =>
                        {
                            _exitSafely.Background.SetAlpha(255);
                            _exitSafely.Clickable = true;
                        });
                        _countDown = -1;
                        _exitClicked = false;
                        _comeBack = false;
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            unGrayOutButtonsForPanic();

                            _branchName.Text = " ";

                        });
                        _countDown = -1;
                        _exitClicked = false;
                        _comeBack = false;
                    }

                }
            

        }

        /// <summary>
        /// Asks the service for any open timer for this key, trying up to three times with a 10
        /// second timeout each, and passes the reply to reExitWebServiceParser with the given
        /// whichValue. If all three attempts fail, a timeout message is shown and errorShown is
        /// set, so the parser's empty-reply branch skips its own alert and resets the flag.
        /// </summary>
        private void checkTimeWebService(int value)
		{
            JalreZa.Service webservice = new JalreZa.Service();
            webservice.Timeout = 10000;
            var val = "";

            try
            {
                val = webservice.App_RE_Showing_Remainder_1_1(_Key);
            }
            catch
            {
                try
                {
                    val = webservice.App_RE_Showing_Remainder_1_1(_Key);
                }
                catch
                {
                    try
                    {
                        val = webservice.App_RE_Showing_Remainder_1_1(_Key);
                    }
                    catch
                    {
                        displayMessageForTimeout();

                        errorShown = true;

                        // Clearing noInternet right after the message lets the next failure show
                        // its message instead of being held back by the flag in
                        // displayMessageForTimeout.
                        noInternet = false;
                    }
                }
            }

            reExitWebServiceParser(val, value);
		}

        #endregion

        #region PanicGrayOut

        /// <summary>
        /// Alpha 100 out of 255 dims the buttons and Clickable = false ignores taps;
        /// unGrayOutButtonsForPanic undoes both for the same three buttons.
        /// </summary>
        private void grayOutButtonsForPanic()
        {
            _panic.Background.SetAlpha(100);
            _panic.Clickable = false;
            _exitSafely.Background.SetAlpha(100);
            _exitSafely.Clickable = false;
            _showAProperty.Background.SetAlpha(100);
            _showAProperty.Clickable = false;
        }

        private void unGrayOutButtonsForPanic()
        {
            _panic.Background.SetAlpha(255);
            _panic.Clickable = true;
            _exitSafely.Background.SetAlpha(255);
            _exitSafely.Clickable = true;
            _showAProperty.Background.SetAlpha(255);
            _showAProperty.Clickable = true;
        }

        #endregion

        /// <summary>
        /// Applies results from the screens launched here. Code 0 is the camera, whose photo is
        /// scaled and uploaded; codes 1, 2 and 3 are the extend, exit and stop-timer clear-code
        /// screens, and each returns a "status" extra. Every branch clears switchScreen so the next
        /// pause and resume behave normally.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (requestCode == 0)
			{
				switchScreen = false;

                progressDialog = new ProgressDialog(this, AlertDialog.ThemeHoloDark);
                progressDialog.SetTitle("Please Wait....");
                progressDialog.Show();

                // Decoding, scaling and upload run on a background task while the progress dialog
                // is up; popUpForData or the catch below dismisses the dialog.
                Task.Run(() =>
                     {
                         try
                         {

                             // Any failure in this block, including a result with no intent, falls
                             // to the catch below, which dismisses the dialog and shows the
                             // not-uploaded warning.
                             selectedImageUri = data.Data;

                         if (selectedImageUri != null)
                         {
                             if (selectedImageUri != null)
                             {
                                 try
                                 {
                                     // getFilePathFromContentUri returns an empty string on any
                                     // error of its own.
                                     path = getFilePathFromContentUri(selectedImageUri, ContentResolver);
                                 }
                                 catch
                                 {
                                 }
                             }

                             // An empty path means no image file was found, so only the dialog is
                             // dismissed and nothing is uploaded.
                             if (path != "")
                             {
                                 bmp = BitmapFactory.DecodeFile(path);


                                 double height = bmp.Height;
                                 double width = bmp.Width;

                                 // Scales to a fixed height of 500 pixels and keeps the aspect
                                 // ratio. A photo 3000 wide and 4000 high gives a ratio of 0.125
                                 // and a 375 × 500 bitmap; a 200-pixel-high thumbnail is enlarged
                                 // 2.5 times.
                                 double ratio = 500 / height;

                                 height = height * ratio;
                                 width = width * ratio;

                                 Bitmap bmp2 = Bitmap.CreateScaledBitmap(bmp, Convert.ToInt32(width), Convert.ToInt32(height), true);

                                 MemoryStream outStream = new System.IO.MemoryStream();

                                 // PNG ignores the quality value. The bytes are Base64 encoded and
                                 // sent as document type 1, which dataWebService reports as a
                                 // photo.
                                 bmp2.Compress(Bitmap.CompressFormat.Png, 100, outStream);

                                 byte[] sData = outStream.ToArray();

                                 bmp.Dispose();

                                 bmp2.Dispose();

                                 outStream.Close();

                                 outStream.Dispose();

                                 string dArray = System.Convert.ToBase64String(sData);

                                 dataWebService(dArray, 1);
                             }
                             else
                             {
                                 progressDialog.Dismiss();
                             }
                         }
                         else
                         {
                             // Without a content URI, the camera's small thumbnail in the "data"
                             // extra is used, with the same scaling and upload.
                             Bitmap photo = (Bitmap)data.Extras.Get("data");

                             double height = photo.Height;
                             double width = photo.Width;

                             double ratio = 500 / height;

                             height = height * ratio;
                             width = width * ratio;

                             Bitmap bmp2 = Bitmap.CreateScaledBitmap(photo, Convert.ToInt32(width), Convert.ToInt32(height), true);

                             MemoryStream outStream = new System.IO.MemoryStream();

                             bmp2.Compress(Bitmap.CompressFormat.Png, 100, outStream);

                             byte[] sData = outStream.ToArray();

                             photo.Dispose();

                             bmp2.Dispose();

                             outStream.Close();

                             outStream.Dispose();

                             string dArray = System.Convert.ToBase64String(sData);

                             dataWebService(dArray, 1);

                         }

                         }
                         catch (Exception)
                         {
                             if (progressDialog.IsShowing)
                             {
                                 progressDialog.Dismiss();
                             }

                             popUpForData("Warning! The photo or information has NOT been successfully uploaded!", "Warning!");
                             
                         }
                     });

			}

			else if (requestCode == 1)
			{
				switchScreen = false;
				// Extend result. "Complete" adds extendTime to the minutes shown, so 12 minutes
				// left plus a 20-minute extension shows 32. Any other non-empty status ends the
				// showing and grays Enter/Exit and Start Timer until the countdown restores them.
				_status = data.GetStringExtra("status");
				if (_status != "")
				{
					if (_status == "Complete")
					{
						_comeBack = true;
						_countDown = 10;
                        _branchName.Text = " Time Increased By: " + extendTime.ToString() + " Minute(s)";
                        displayTime += extendTime;

                        _timerDisplay.Text = displayTime.ToString() + " Minute(s)";
                    }
					else
					{
						_showingStarted = false;

						_travel.Text = " ";
						_travel.Clickable = false;
						_travel.Background.SetAlpha(0);

						_markLocation.Text = " ";
						_markLocation.Clickable = false;
						_markLocation.Background.SetAlpha(0);

                        _exitSafely.Text = "Enter/Exit";
						_showAProperty.Text = "Start Timer";
						_showAProperty.Background.SetAlpha(100);
						_showAProperty.Clickable = false;

						_exitSafely.Background.SetAlpha(100);
						_exitSafely.Clickable = false;

						_comeBack = true;
						_countDown = 10;

						_timerDisplay.Text = " ";

						_timerStarted = false;

						_branchName.Text = _status;

						_exitTimerStarted = false;
						_timerStarted = false;

					}

				}
			}

			else if (requestCode == 2)
			{
				switchScreen = false;
				// Exit clear-code result. A non-empty status ends the exit and is shown on the
				// status line. Enter/Exit is grayed only when no showing is active, and the
				// countdown restores it ten ticks later.
				_status = data.GetStringExtra("status");
				if (_status != "")
				{

                    _exitSafely.Text = "Enter/Exit";
					_comeBack = true;
					_countDown = 10;

                    if(!_showingStarted)
                    {
                        _exitSafely.Background.SetAlpha(100);
                        _exitSafely.Clickable = false;
                    }

					_exitClicked = false;
					_exitValue = false;

                    _branchName.Text = _status;

                    _timerDisplay.Text = " ";

                    _exitTimerStarted = false;

					_timerStarted = false;

					openExit = false;
					timerRunning = false;
				}
			}

			else if (requestCode == 3)
			{
				switchScreen = false;
				// Stop-timer result. A non-empty status ends the showing and any exit, and grays
				// both main buttons until the countdown restores them; a missing extra counts as
				// no status.
				_status = data.GetStringExtra("status") ?? "";
				if (_status != "")
				{
					_showingStarted = false;

					_travel.Text = " ";
					_travel.Clickable = false;
					_travel.Background.SetAlpha(0);

					_markLocation.Text = " ";
					_markLocation.Clickable = false;
					_markLocation.Background.SetAlpha(0);

                    _exitSafely.Text = "Enter/Exit";
					_exitSafely.Clickable = true;
					_exitSafely.Background.SetAlpha(255);

					_showAProperty.Text = "Start Timer";
					_showAProperty.Background.SetAlpha(100);
					_showAProperty.Clickable = false;

					_exitSafely.Background.SetAlpha(100);
					_exitSafely.Clickable = false;

					_comeBack = true;
					_countDown = 10;

                    _timerDisplay.Text = " ";

					_timerStarted = false;

					_branchName.Text = _status;

					_exitTimerStarted = false;
					_timerStarted = false;

					timerRunning = false;
					openExit = false;


				}

			}


		}

		/// <summary>
		/// Queries the content resolver for the MediaStore DATA column of the URI and returns the
		/// value from the first row. A null cursor or any exception gives an empty string, which
		/// OnActivityResult treats as no file.
		/// </summary>
		private string getFilePathFromContentUri(Android.Net.Uri selectedVideoUri,
		ContentResolver contentResolver)
		{
			string filePath;
			string[] filePathColumn = { MediaStore.MediaColumns.Data };

			try
			{
				var cursor = contentResolver.Query(selectedVideoUri, filePathColumn, null, null, null);
				if (cursor != null)
				{
					cursor.MoveToFirst();
					int columnIndex = cursor.GetColumnIndex(filePathColumn[0]);
					filePath = cursor.GetString(columnIndex);
					cursor.Close();
					return filePath;
				}
				else
					return "";
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Cannot be dismissed without tapping OK. It calls Show directly, so it must run on the UI
		/// thread, as it does when called from the click handlers.
		/// </summary>
		private void displayPopUps()
		{
			string message = "There is no internet connection available.";

			AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
			alert.SetTitle("Internet Connection Error");
			alert.SetMessage(message);
			alert.SetCancelable(false);

			alert.SetPositiveButton("OK", (s, e) => { });

			alert.Create().Show();
		}

		/// <summary>
		/// Shows the unexpected-response alert only when noInternet is false, and sets the flag, so
		/// repeated failures produce one dialog; the OK button clears it again. Show is posted to
		/// the UI thread, so background callers may use this method.
		/// </summary>
		private void displayMessageForTimeout()
		{
			if (noInternet == false)
			{
				noInternet = true;
				AlertDialog.Builder alert = new AlertDialog.Builder(this);
				alert.SetTitle("Unexpected Response");
				alert.SetMessage("We are unable to proces your request due to an unexpected response from MelriTec. Wait a moment and retry your previous command.");
				alert.SetCancelable(false);

				alert.SetPositiveButton("OK", (s, e) =>
				{
					noInternet = false;
				});

				RunOnUiThread(() => { alert.Show(); });
			}
		}

		#region Exit Click

		/// <summary>
		/// Handles the Enter/Exit button, which acts as Extend Time during a showing. With GPS on
		/// and canConnectToServer true, it opens the extend picker, starts a new exit through
		/// exitWebService and the exit timer, or, when an exit is already running, opens the
		/// clear-code screen to end it. The service call runs synchronously inside the click
		/// handler.
		/// </summary>
		void exitSafely_Click()
		{
            try
            {
                 
                if (checkGPSEnabled() == true)
                {
                        if(canConnectToServer() == true)
                        {
				
                                if (_showingStarted != false)
                                {

                                    alertDialogForTimeSelectionForExtend();

                                }
                                else
                                {
                                    

                                     {

                                        // Starts the ten-tick countdown that, together with
                                        // _exitClicked, keeps the buttons grayed and then
                                        // re-enables Enter/Exit.
                                        _countDown = 10;

                                        _exitSafely.Text = "Safe";
                                        _showAProperty.Background.SetAlpha(100);
                                        _showAProperty.Clickable = false;

                                        NetworkInfo networkInfo = cm.ActiveNetworkInfo;

					                   if (networkInfo != null && networkInfo.IsConnected)
					                   {

                                            if (_exitValue == false)
						                    {

							                    // A failed call leaves noInternet set by
							                    // displayMessageForTimeout or by the parser; the
							                    // screen is then put back to Enter/Exit and no exit
							                    // starts.
							                    exitWebService();

                                                if (noInternet == true)
                                                {
                                                    noInternet = false;
                                                    _exitSafely.Text = "Enter/Exit";
                                                    _showAProperty.Background.SetAlpha(255);
                                                    _showAProperty.Clickable = true;
                                                    return;
                                                }

							                    noInternet = false;

                                                _exitValue = true;
							
                                                _exitClicked = true;

                                                _exitSafely.Background.SetAlpha(100);
                                                _exitSafely.Clickable = false;

							                    if (openExit == false)
							                    {

								                    // New exit: whole minutes from alarmVal by integer
								                    // division, so "900" and "930" both give 15, each
								                    // starting with a full 60-second minute.
								                    int halfTime = int.Parse(alarmVal);

								                    halfTime /= 60;

								                    alarmDelay = halfTime;

								                    exitSecondsCount = 60;

                                                    _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";

                                                }
                                                else
							                    {
                                                    // Open exit found by the service: the remaining
                                                    // seconds become minutes rounded up plus leftover
                                                    // seconds, so "150" gives 3 minutes with 30 seconds
                                                    // in the current minute. A popup then reports the
                                                    // minutes left, and openExit is cleared.
                                                    double halfTime = double.Parse(alarmVal);

                                                    halfTime /= 60;

                                                    halfTime = Math.Round(halfTime, 2);

                                                    string[] breaks = halfTime.ToString(CultureInfo.InvariantCulture).Split('.');

                                                    string val = "";
                                                    string val2 = "";

                                                    if (breaks.Length >= 2)
                                                    {
                                                        val = breaks[0];
                                                        val2 = breaks[1];
                                                    }
                                                    else
                                                    {
                                                        val = breaks[0];
                                                        val2 = "";
                                                    }
                                                    halfTime = int.Parse(val.ToString());

                                                    if (val2 != "")
                                                    {
                                                        halfTime += 1;

                                                        double breakL = double.Parse(val2.ToString());

                                                        breakL /= Math.Pow(10, val2.Length);

                                                        breakL *= 60;

                                                        breakL = Math.Round(breakL);

                                                        alarmDelay = int.Parse(halfTime.ToString());

                                                        exitSecondsCount = int.Parse(breakL.ToString());
                                                    }
                                                    else
                                                    {
                                                        alarmDelay = int.Parse(halfTime.ToString());

                                                        if (halfTime != 0)
                                                        {
                                                            exitSecondsCount = 60;
						                        }
                                                    }

                                                    displayPopUpForOpenExit();

                                                    openExit = false;
                                                    _timerDisplay.Text = alarmDelay.ToString() + " Minute(s)";
						                        }
					                        }
                                            else
					                        {
						
                                                // An exit is already running, so the clear-code
                                                // screen opens in "exit" mode with the current
                                                // coordinates, key and branch; its result comes back
                                                // as request code 2.
                                                Intent intent = new Intent(this, typeof(realEstateClearCode));
                                                intent.PutExtra("activity", "exit");
                                                intent.PutExtra("Latitude", sendLat.ToString());
                                                intent.PutExtra("Longitude", sendLong.ToString());
						                        intent.PutExtra("key", _Key);
						                        intent.PutExtra("branchID", _BranchID);
						
                                                switchScreen = true;
                                                StartActivityForResult(intent, 2);
					                        }
						                   

					                    }
					                    else
					                    {
                                            displayPopUps();
					                    }

				                    }
                                    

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
            catch (Exception ex)
            {
                System.Console.WriteLine("Exit Click Error: " + ex.ToString());
            }
    
		}

        /// <summary>
        /// Opens the clear-code screen in "extend" mode with the chosen minutes in the "halfTime"
        /// extra; OnActivityResult applies the result under request code 1.
        /// </summary>
        private void startExtend()
        {
            Intent intent = new Intent(this, typeof(realEstateClearCode));
            intent.PutExtra("activity", "extend");
            intent.PutExtra("Latitude", sendLat.ToString());
            intent.PutExtra("Longitude", sendLong.ToString());
            intent.PutExtra("key", _Key);
            intent.PutExtra("branchID", _BranchID);
            intent.PutExtra("halfTime", extendTime.ToString());

            switchScreen = true;
            StartActivityForResult(intent, 1);

        }

        /// <summary>
        /// Reports alarmDelay, so it must be called after alarmDelay has been computed.
        /// </summary>
        private void displayPopUpForOpenExit()
        {

            AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
            alert.SetTitle("Open Exit In Progress!");
            alert.SetMessage("There is an open exit in progress. There are " + alarmDelay.ToString() + " minute(s) remaining!");
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (s, e) =>
            {
            });

            alert.Show();
        }

        /// <summary>
        /// Reports _timeForExit as the number of minutes remaining.
        /// </summary>
        private void displayPopUpForOpenShowing()
        {

            AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
            alert.SetTitle("Open Showing In Progress!");
            alert.SetMessage("There is an open showing in progress. There are " + _timeForExit.ToString() + " minute(s) remaining!");
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (s, e) =>
            {
            });

            alert.Show();
        }

        /// <summary>
        /// Sends the showing start with key, branch, longitude, latitude, the picked minutes and
        /// the accuracy, trying up to three times with a 10 second timeout each. The reply is
        /// parsed with whichValue 0, so OPEN_EXIT or REMAINDER sets openShowing. If all three
        /// attempts fail, the timeout message appears and errorShown is set, while noInternet stays
        /// set for startShowing to see.
        /// </summary>
        private void startShowingService(){

            JalreZa.Service webservice = new JalreZa.Service();
            webservice.Timeout = 10000;
            var val = "";

			try
			{
                // Coordinates pass through their string form into decimal, and the already rounded
                // accuracy passes through its string form into int.
                val = webservice.App_RE_Showing_1_2(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), _timeForExit, int.Parse(phoneAccuracy.ToString()));
			}
			catch
			{
				try
				{
                    val = webservice.App_RE_Showing_1_2(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), _timeForExit, int.Parse(phoneAccuracy.ToString()));
				}
				catch
				{
					try
					{
                        val = webservice.App_RE_Showing_1_2(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), _timeForExit, int.Parse(phoneAccuracy.ToString()));
					}
					catch
					{
						displayMessageForTimeout();
						errorShown = true;

					}
				}

			}

			reExitWebServiceParser(val, 0);

    }

        /// <summary>
        /// Sends the exit event with up to three attempts and an 8 second timeout each, then parses
        /// the reply with whichValue 1. There OPEN_EXIT or REMAINDER sets openExit, and AlarmDelay
        /// sets alarmVal.
        /// </summary>
        private void exitWebService(){

            JalreZa.Service webservice = new JalreZa.Service();
            webservice.Timeout = 8000;
            var val = "";

            // Missing coordinates (both zero) set noGPS, so the exit timer can send a panic if a
            // later fix arrives.
            if(sendLat == 0){
                if(sendLong == 0){
                    noGPS = true;
                }
            }

			try
			{
                val = webservice.App_RE_Safe_Exit_1_2(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), int.Parse(phoneAccuracy.ToString()));
			}
			catch
			{
				try
				{
                    val = webservice.App_RE_Safe_Exit_1_2(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), int.Parse(phoneAccuracy.ToString()));
				}
				catch
				{
					try
					{
                        val = webservice.App_RE_Safe_Exit_1_2(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), int.Parse(phoneAccuracy.ToString()));
					}
					catch
					{
						displayMessageForTimeout();
						errorShown = true;
					}
				}

			}

			reExitWebServiceParser(val, 1);
        }

		/// <summary>
		/// Walks the XML reply element by element. SQLInsert with OPEN_EXIT or REMAINDER sets
		/// openExit, openShowing or timerRunning for whichValue 1, 0 or 3; AlarmDelay stores its
		/// text in alarmVal and stamps lastUpdated; TimerType "0" or "1" sets openShowing or
		/// openExit. An empty reply shows a network error and sets noInternet, unless errorShown
		/// says a timeout message was already shown, in which case only errorShown is reset.
		/// </summary>
		private void reExitWebServiceParser(string val, int whichValue)
		{
			if (val != "")
			{
				try
				{
                        System.Console.WriteLine("reExitWebServiceParser: " + val);

                        // Encoding.ASCII turns any non-ASCII character in the reply into '?'
                        // before parsing.
                        XmlReader xmlReader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));
                    using (xmlReader)
                    {
                        bool continueReading = xmlReader.Read();
                        while (continueReading)
                        {
                            // ReadString moves the reader past the element's text, so the branches
                            // that call it do not also call Read; every other node is advanced
                            // with Read.
                            if (xmlReader.IsStartElement())
                            {
                                if (xmlReader.Name == "SQLInsert")
                                {
                                    string val2 = xmlReader.ReadString();

                                    if (val2 == "SUCCESS")
                                    {

                                    }
                                    else if (val2 == "EMP_EXCL")
                                    {

                                    }
                                    else if (val2 == "NO_EMP")
                                    {

                                    }
                                    else if (val2 == "OPEN_EXIT" || val2 == "REMAINDER")
                                    {
                                        if (whichValue == 1)
                                        {
                                            openExit = true;
                                        }
                                        else if (whichValue == 0)
						                {
							                openShowing = true;
						                }
									else if (whichValue == 3)
									{
										timerRunning = true;
									}
                                    }

                                    // An empty SQLInsert element is skipped past so the loop can
                                    // move on.
                                    if (xmlReader.IsEmptyElement)
                                    {
                                        xmlReader.Skip();
                                    }
                                }
                                else if (xmlReader.Name == "AlarmDelay")
                                {
                                    //updated lastUpdated
                                    lastUpdated = DateTime.Now;

                                    alarmVal = xmlReader.ReadString();
                                    //Open Exits and Showings
                                }
								else if (xmlReader.Name == "TimerType")
								{
									string val2 = xmlReader.ReadString();

									if (val2.Equals("0"))
									{
										openShowing = true;
									}
									else if (val2.Equals("1"))
									{
										openExit = true;
									}
								}
                                else
                                {
                                    continueReading = xmlReader.Read();
                                }
                            }
                            else
                            {
                                continueReading = xmlReader.Read();
                            }
                        }
                    }
                }
                catch
				{
                    // Malformed XML is only logged, and flags set before the error stay set.
                    System.Console.WriteLine("Error reading xml");
				}

			}
			else
			{

				if (errorShown == false)
				{
					noInternet = true;

					AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
					alert.SetTitle("Network Connection Error");
					alert.SetMessage("A network connection could not be established. Operation canceled.");
					alert.SetCancelable(false);

					alert.SetPositiveButton("OK", (s, e) =>
					{
					});

					RunOnUiThread(() => { alert.Show(); });
				}
				else
				{
					errorShown = false;
				}

			}
		}

		/// <summary>
		/// Runs the exit request and then clears noInternet, so the caller sees no failure flag
		/// afterwards.
		/// </summary>
		private void startExitWebService()
        {
            exitWebService();

            noInternet = false;
        }

        /// <summary>
        /// Parses replies to document and panic calls. SQLInsert SUCCESS sets _status to "Ready"
        /// after a panic (clearing panic) or to "Complete" otherwise; EMP_EXCL and NO_EMP leave
        /// _status alone, and any other value closes the reader. AlarmDelay is read past without
        /// being used, and an empty reply shows a network error alert.
        /// </summary>
        private void reCompleteExitWebServiceParser(string val)
		{
			if (val != "")
			{
				try
				{
                    XmlReader xmlReader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));
					using (xmlReader)
					{
						bool continueReading = xmlReader.Read();
						while (continueReading)
						{
							if (xmlReader.IsStartElement())
							{
								if (xmlReader.Name == "SQLInsert")
								{
									string val2 = xmlReader.ReadString();
                                    
                                    if (val2 == "SUCCESS")
                                    {
                                        _status = val2;

                                        if (_status == "SUCCESS")
                                        {
                                            if (panic == "panic")
                                            {
                                                _status = "Ready";
                                                panic = "";
                                            }
                                            else
                                            {
                                                _status = "Complete";
                                            }
                                        }
                                    }
									else if (val2 == "EMP_EXCL")
									{

									}
                                    else if (val2 == "NO_EMP")
                                    {

                                    }
                                    else
                                    {
                                        xmlReader.Close();
                                    }

									if (xmlReader.IsEmptyElement)
									{
										xmlReader.Skip();
									}
								}
                                else if (xmlReader.Name == "AlarmDelay")
                                {
                                    xmlReader.ReadString();
                                }
                                else
								{
									continueReading = xmlReader.Read();
								}
							}
							else
							{
								continueReading = xmlReader.Read();
							}
						}
					}
				}
				catch
				{
                    System.Console.WriteLine("Error reading xml");
                }

			}
			else
			{
				AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
				alert.SetTitle("Network Connection Error");
				alert.SetMessage("A network connection could not be established. Operation canceled.");
				alert.SetCancelable(false);

				alert.SetPositiveButton("OK", (s, e) =>
				{
				});

				RunOnUiThread(() => { alert.Show(); });
			}

		}

		#endregion

		#region MarklocationClick

		/// <summary>
		/// Photo button. After the GPS, server and network checks it opens the camera with request
		/// code 0; switchScreen keeps location updates running while the camera is up, and
		/// OnActivityResult uploads the picture.
		/// </summary>
		void markLocation_Click()
		{
            try
            {
		    
                if (checkGPSEnabled() == true)
			    {

                        if(canConnectToServer() == true){

					        NetworkInfo networkInfo = cm.ActiveNetworkInfo;

					        if (networkInfo != null && networkInfo.IsConnected)
					        {

						        Task.Run(() =>{

        				var intent = new Intent(MediaStore.ActionImageCapture);
                            intent.PutExtra("uri", MediaStore.Images.Media.InternalContentUri);
						        switchScreen = true;
						        StartActivityForResult(intent, 0);

                        });
					        }
					        else
					        {
				                displayPopUps();
					        }
                        }else{
                            cannotConnectCheck();
                        }
			    }
                else
                {
                    displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exit Click Error: " + ex.ToString());
            }


        }

		/// <summary>
		/// Text-entry dialog. Its new EditText replaces the input field so OnPause can hide that
		/// keyboard. OK uploads the text, and both buttons hide the keyboard.
		/// </summary>
		void displayPopUpUpForEnteringInfo()
		{
			var message = "Please enter the information you would like uploaded:";

			AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
			alert.SetTitle("Information");

			EditText input = new EditText(this);
            this.input = input;
			this.input.SetTextColor(Color.White);
			initializeKeyboard(input);
			keyBoardShown = true;

			alert.SetView(input);

			alert.SetMessage(message);
			alert.SetCancelable(true);

			alert.SetPositiveButton("OK", (s, e) =>
			{
                hideKeyboard(this.input);
				keyBoardShown = false;

				sendData(this.input.Text.ToString());
			});

			alert.SetNegativeButton("Cancel", (s, e) =>
			{
                hideKeyboard(this.input);
				keyBoardShown = false;
			});

			alert.Create().Show();


		}

		/// <summary>
		/// Encodes the text as UTF-8 and then Base64 and uploads it as document type 0, so "Hi"
		/// becomes "SGk=". An empty entry is still sent, as an empty Base64 string.
		/// </summary>
		private void sendData(String val)
        {
			byte[] bytes = new UTF8Encoding().GetBytes(val);

			var dArray = System.Convert.ToBase64String(bytes);

            dataWebService(dArray, 0);
  
        }

		/// <summary>
		/// Uploads Base64 data as document type numberVal (1 for a photo, 0 for text), with up to
		/// two attempts and a 10 second timeout. Failures are swallowed and leave the reply empty,
		/// which reCompleteExitWebServiceParser reports as a network error. The success popup needs
		/// _status to be "Complete" afterwards; otherwise the not-uploaded warning is shown.
		/// </summary>
		private void dataWebService(String dArray, int numberVal)
		{
            JalreZa.Service webservice = new JalreZa.Service();
            webservice.Timeout = 10000;
            var val = "";

			try
			{
                val = webservice.App_RE_Document_1_0(_Key, _BranchID, numberVal, dArray);
			}
			catch
			{
				try
				{
                    val = webservice.App_RE_Document_1_0(_Key, _BranchID, numberVal, dArray);

				}
				catch
				{

				}
			}
			reCompleteExitWebServiceParser(val);

			if (_status == "Complete" && numberVal == 1)
			{
				popUpForData("The photo has been successfully uploaded.","");
			}
			else if (_status == "Complete" && numberVal == 0)
			{
				popUpForString("The information has been successfully uploaded.");
			}
			else
			{
				popUpForData("Warning! The photo or information has NOT been successfully uploaded!","Warning!");
			}

			// Whatever the outcome, the picked image is removed from the media store and from disk
			// when path still points at an existing file; errors are ignored.
			try
			{
				if (System.IO.File.Exists(path))
				{
					ContentResolver.Delete(selectedImageUri, null, null);
					System.IO.File.Delete(path);
				}

			}
			catch
			{

			}
		}

		/// <summary>
		/// Dismisses the upload progress dialog and titles the alert "Photo Upload" unless a
		/// non-empty title is passed. It shows the alert through RunOnUiThread because it is
		/// reached from the background upload task.
		/// </summary>
		private void popUpForData(string val, string data)
		{

            if (progressDialog != null && progressDialog.IsShowing)
            {
                progressDialog.Dismiss();
            }

            var title = "Photo Upload";

            if(data != ""){
                title = data;
            }

                var builder = new AlertDialog.Builder(this);
            
                    builder.SetTitle(title);
                    builder.SetMessage(val);
                    builder.SetCancelable(false);

                    builder.SetPositiveButton("OK", (s, e) =>
				    {
				    });

				RunOnUiThread(()=>{

                    builder.Show();

                    });

		}

		/// <summary>
		/// Calls Show directly, so it must run on the UI thread; it is reached from the info
		/// dialog's OK button.
		/// </summary>
		private void popUpForString(string val)
		{
			AlertDialog.Builder alert = new AlertDialog.Builder(this);
			alert.SetTitle("Information Upload");
			alert.SetMessage(val);
			alert.SetCancelable(false);

			alert.SetPositiveButton("OK", (s, e) =>
			{
			});

			alert.Show();
		}

		#endregion

		#region travelclick

		/// <summary>
		/// Enter Info button: opens the text dialog only while a showing is active; otherwise a tap
		/// that passes the checks does nothing.
		/// </summary>
		void travel_Click()
		{
            try
            {
		    
                if (checkGPSEnabled() == true)
			    {

                        if(canConnectToServer() == true){

				                if (_showingStarted == true)
				                {
                            displayPopUpUpForEnteringInfo();

				                }
					

                        }else{
                            cannotConnectCheck();
                        }
			    }
                else
                {
                    displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exit Click Error: " + ex.ToString());
            }

       

        }

        #endregion

        #region panicClick

        /// <summary>
        /// Needs two taps. The first arms the button and records the time, and a second tap within
        /// four seconds sends the panic. Taps at 0 s and 3 s send it; for taps at 0 s and 6 s, the
        /// recursive call re-arms at 6 s, so a further tap at 8 s sends it.
        /// </summary>
        void panic_Clicked()
        {
            try
            {
		    
                if (checkGPSEnabled() == true)
			    {

                        if (canConnectToServer() == true)
                        {

                            if (_panicClicked == true)
						    {
							    if ((DateTime.Now - whenpanicClick).TotalSeconds <= 4)
							    {
								    panic_Click();
							    }
							    else
							    {
								    _panicClicked = false;
								    panic_Clicked();
							    }
						    }
						    else
						    {
							    _panicClicked = true;
                                whenpanicClick = DateTime.Now;
					    	}

                }else{
                    cannotConnectCheck();
                }
			    }
                else
                {
                    displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exit Click Error: " + ex.ToString());
            }

        }

        /// <summary>
        /// Sends the panic event with key, branch, coordinates and accuracy (up to three attempts,
        /// 10 second timeout). Any non-empty reply sets the panic mark, so a SUCCESS becomes
        /// "Ready". It then grays Panic, Enter/Exit and Start Timer for ten ticks and ends any
        /// running exit or showing. It changes views directly, so it must run on the UI thread;
        /// OnTimedEvent calls it inside RunOnUiThread.
        /// </summary>
        void panic_Click()
        {
            JalreZa.Service webservice = new JalreZa.Service();
            webservice.Timeout = 10000;
            var val = "";

			try
			{
                val = webservice.App_RE_Panic_1_1(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), int.Parse(phoneAccuracy.ToString()));
			}
			catch
			{
				try
				{
                    val = webservice.App_RE_Panic_1_1(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), int.Parse(phoneAccuracy.ToString()));
				}
				catch
				{
					try
					{
                        val = webservice.App_RE_Panic_1_1(_Key, _BranchID, decimal.Parse(sendLong.ToString()), decimal.Parse(sendLat.ToString()), int.Parse(phoneAccuracy.ToString()));
					}
					catch
					{
						displayMessageForTimeout();
						errorShown = true;
						noInternet = false;
					}
				}

			}

			if (val != "")
			{
				panic = "panic";
			}
			reCompleteExitWebServiceParser(val);
			grayOutButtonsForPanic();

			_comeBack = true;
			_countDown = 10;

			// An exit in progress is cancelled: its timer stops, the exit flags reset, and Start
			// Timer is enabled again.
			if (_exitValue)
			{
                        _exitSafely.Text = "Enter/Exit";
				_comeBack = true;
				_countDown = 10;
				_exitSafely.Background.SetAlpha(100);
				_exitSafely.Clickable = false;
				_exitClicked = false;
				_exitValue = false;
				_showAProperty.Background.SetAlpha(255);
				_showAProperty.Clickable = true;
				_exitTimerStarted = false;
                _branchName.Text = _status;
                _timerDisplay.Text = " ";
			}

			// A showing in progress is ended, and its Photo and Enter Info buttons are hidden.
			if (_showingStarted)
			{
				_showingStarted = false;

				_travel.Text = " ";
				_travel.Clickable = false;
				_travel.Background.SetAlpha(0);

				_markLocation.Text = " ";
				_markLocation.Clickable = false;
				_markLocation.Background.SetAlpha(0);

                        _exitSafely.Text = "Enter/Exit";
				_showAProperty.Text = "Start Timer";
				_comeBack = true;
				_countDown = 10;

                _timerDisplay.Text = " ";

				_timerStarted = false;

			}

			_branchName.Text = _status;


		}

		#endregion

		#region showAProperyClick

		/// <summary>
		/// Start Timer / Stop Timer button. With no showing it needs a non-zero fix, or else offers
		/// the no-GPS dialog, and then opens the time picker. During a showing it opens the
		/// clear-code screen in "completeExit" mode, whose result arrives as request code 3.
		/// </summary>
		void showAProperty_Click()
		{
            try
            {
		    
                if (checkGPSEnabled() == true)
			    {

                        if(canConnectToServer() == true){

				                if (!_showingStarted)
				                {
					                if (sendLat != 0 && sendLong != 0)
					                {
						                _exitSafely.Background.SetAlpha(255);
						                _exitSafely.Clickable = true;

						                _branchName.Text = " ";

						                alertDialogForTimeSelection();
					                }
					                else
					                {
		                                popUpForShowAPropertyWithNoGps();
					                }

				                }
                                else
					            {
					                    Intent intent = new Intent(this, typeof(realEstateClearCode));
					                    intent.PutExtra("activity", "completeExit");
					                    intent.PutExtra("Latitude", sendLat.ToString());
					                    intent.PutExtra("Longitude", sendLong.ToString());
					                    intent.PutExtra("key", _Key);
					                    intent.PutExtra("branchID", _BranchID);

                                            switchScreen = true;
                                            StartActivityForResult(intent, 3);
					            }

                        }else{
                            cannotConnectCheck();
                        }
			    }
                else
                {
                    displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Exit Click Error: " + ex.ToString());
            }

		}

		/// <summary>
		/// OK continues to the time picker without a fix; RETRY polls for a fix through
		/// threadForCoordinates.
		/// </summary>
		void popUpForShowAPropertyWithNoGps(){

			AlertDialog.Builder builder = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
            builder.SetTitle("No GPS Available!");
            builder.SetMessage("There are no GPS coordinates available! Click OK to proceed with No GPS, or click RETRY to re-attempt obtaining GPS coordinates.");
			builder.SetCancelable(false);
			builder.SetPositiveButton("OK", (s1, e1) =>
		    {
				_exitSafely.Background.SetAlpha(255);
				_exitSafely.Clickable = true;

				_branchName.Text = " ";

				alertDialogForTimeSelection();
			});

			builder.SetNegativeButton("RETRY", (s, e) =>
			{
				builder.Dispose();
				threadForCoordinates();

			});
			builder.Show();


		}

		/// <summary>
		/// On a background task, polls checkGPS once a second for up to 11 seconds (i from 0 to
		/// 10). It then dismisses the dialog and calls showAProperty_Click on the UI thread whether
		/// or not a fix arrived; if there is still no fix, that call shows the no-GPS dialog again.
		/// </summary>
		void threadForCoordinates(){
			progressDialog = new ProgressDialog(this, AlertDialog.ThemeDeviceDefaultDark);
			progressDialog.SetTitle("Obtaining GPS....");
			progressDialog.Show();


			Task.Run(() =>
			{

				for (int i = 0; i <= 10; i++)
				{
					returnValue = false;

					Thread.Sleep(1000);

					returnValue = checkGPS();


					if (returnValue == true)
					{
            			RunOnUiThread(()=>{

							progressDialog.Dismiss();

							showAProperty_Click();
						
						});
						return;
					}

				}
				RunOnUiThread(()=>{
					progressDialog.Dismiss();

					showAProperty_Click();
				
				});
			});
		}

		/// <summary>
		/// A fix counts as present only when both coordinates are non-zero.
		/// </summary>
		public bool checkGPS()
		{
			var val = false;

			if (sendLat != 0 && sendLong != 0)
			{
				val = true;
			}

			return val;
		}

		#endregion

		#region Timer Code

		/// <summary>
		/// Builds two NumberPickers, hours 0 to 8 and minutes 0 to 59 starting at 20. On Continue
		/// it stores hours × 60 + minutes in _timeForExit, so 1 h 20 min gives 80. A total of 0
		/// starts nothing; any other total goes to startShowing.
		/// </summary>
		private void alertDialogForTimeSelection()
		{
			LinearLayout alarmLayout = new LinearLayout(this);
			LinearLayout hourLayout = new LinearLayout(this);
			LinearLayout minLayout = new LinearLayout(this);
			NumberPicker minPicker = new NumberPicker(this);
			NumberPicker hourPicker = new NumberPicker(this);
			TextView hourText = new TextView(this);
			TextView minText = new TextView(this);

			// Blocking descendant focus keeps the pickers' text fields from taking focus and
			// opening the keyboard.
			minPicker.DescendantFocusability = DescendantFocusability.BlockDescendants;
			hourPicker.DescendantFocusability = DescendantFocusability.BlockDescendants;

			hourText.Text = "Hours";
			hourText.SetTextColor(Color.Black);
			hourText.TextSize = 20;
			hourText.SetPadding(2, 250, 2, 0);

			minText.Text = "Minutes";
			minText.SetTextColor(Color.Black);
			minText.TextSize = 20;
			minText.SetPadding(2, 250, 2, 0);


			minPicker.MaxValue = 59;
			minPicker.MinValue = 0;
			minPicker.Value = 20;

			hourPicker.MinValue = 0;
			hourPicker.MaxValue = 8;

			hourLayout.AddView(hourPicker, 0);
			hourLayout.AddView(hourText, 1);

			minLayout.AddView(minPicker, 0);
			minLayout.AddView(minText, 1);

			alarmLayout.AddView(hourLayout, 0);
			alarmLayout.AddView(minLayout, 1);

			alarmLayout.SetPadding(5, 0, 0, 0);

            using (AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.ylAlertDialogCustom1))
			{
				alert.SetTitle("Select a Time");
				alert.SetView(alarmLayout);
				alert.SetCancelable(true);
				alert.SetPositiveButton("Continue", (s, e) =>
				{
					int timePickMin, timePickHour;
					timePickMin = minPicker.Value;
					timePickHour = hourPicker.Value;

					timePickHour *= 60;

					_timeForExit = timePickMin + timePickHour;

					if (_timeForExit != 0)
					{
						startShowing();

					}


				});

				alert.SetNegativeButton("Cancel", (s, e) =>
				{
				});
				alert.Create().Show();
			}
		}

        /// <summary>
        /// Same picker as alertDialogForTimeSelection, but the chosen minutes become extendTime and
        /// go to startExtend; a total of 0 does nothing.
        /// </summary>
        private void alertDialogForTimeSelectionForExtend()
        {
            LinearLayout alarmLayout = new LinearLayout(this);
            LinearLayout hourLayout = new LinearLayout(this);
            LinearLayout minLayout = new LinearLayout(this);
            NumberPicker minPicker = new NumberPicker(this);
            NumberPicker hourPicker = new NumberPicker(this);
            TextView hourText = new TextView(this);
            TextView minText = new TextView(this);

            minPicker.DescendantFocusability = DescendantFocusability.BlockDescendants;
            hourPicker.DescendantFocusability = DescendantFocusability.BlockDescendants;

            hourText.Text = "Hours";
            hourText.SetTextColor(Color.Black);
            hourText.TextSize = 20;
            hourText.SetPadding(2, 250, 2, 0);

            minText.Text = "Minutes";
            minText.SetTextColor(Color.Black);
            minText.TextSize = 20;
            minText.SetPadding(2, 250, 2, 0);


            minPicker.MaxValue = 59;
            minPicker.MinValue = 0;
            minPicker.Value = 20;

            hourPicker.MinValue = 0;
            hourPicker.MaxValue = 8;

            hourLayout.AddView(hourPicker, 0);
            hourLayout.AddView(hourText, 1);

            minLayout.AddView(minPicker, 0);
            minLayout.AddView(minText, 1);

            alarmLayout.AddView(hourLayout, 0);
            alarmLayout.AddView(minLayout, 1);

            alarmLayout.SetPadding(5, 0, 0, 0);

            using (AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.ylAlertDialogCustom1))
            {
                alert.SetTitle("Select a Time");
                alert.SetView(alarmLayout);
                alert.SetCancelable(true);
                alert.SetPositiveButton("Continue", (s, e) =>
                {
                    int timePickMin, timePickHour;
                    timePickMin = minPicker.Value;
                    timePickHour = hourPicker.Value;

                    timePickHour *= 60;

                    _timeForExit = timePickMin + timePickHour;

                    extendTime = _timeForExit;

                    if (extendTime != 0)
                    {
                        startExtend();

                    }


                });

                alert.SetNegativeButton("Cancel", (s, e) =>
                {
                });
                alert.Create().Show();
            }
        }

        /// <summary>
        /// Calls the showing service and, if noInternet stayed false, switches the screen into
        /// showing mode and starts the showing countdown from alarmVal; on failure it only clears
        /// noInternet. The minutes come from the reply's AlarmDelay, not directly from the picker.
        /// </summary>
        private void startShowing(){
			startShowingService();

			if (noInternet == false)
			{
				_showingStarted = true;

				RunOnUiThread(() =>
				{
					_travel.Text = "Enter Info";
					_travel.Clickable = true;
					_travel.Background.SetAlpha(255);

					_markLocation.Text = "Photo";
					_markLocation.Clickable = true;
					_markLocation.Background.SetAlpha(255);

					_exitSafely.Text = "Extend Time";
					_showAProperty.Text = "Stop Timer";
				});

				// New showing: whole minutes by integer division with a full first minute, so
				// "4800" gives 80 minutes.
				if (!openShowing)
				{
					_timeForExit = int.Parse(alarmVal);

					_timeForExit /= 60;

                    displayTime = _timeForExit;

                    RunOnUiThread(() => { _timerDisplay.Text = displayTime.ToString() + " Minute(s)"; });

                    _timerStarted = true;

                    secondsCount = 60;
				}
				else
				{
					// Open showing: minutes rounded up plus leftover seconds, so "90", which is
					// 1.5 minutes, shows 2 with 30 seconds in the current minute; openShowing is
					// then cleared.
					double _timeForExit2 = double.Parse(alarmVal);

					_timeForExit2 /= 60;

							_timeForExit2 = Math.Round(_timeForExit2, 2);

							string[] splits = _timeForExit2.ToString(CultureInfo.InvariantCulture).Split('.');
                            string val = "";
                            string val2 = "";

							if (splits.Length >= 2)
							{
								val = splits[0];
								val2 = splits[1];
							}
							else
							{
								val = splits[0];
								val2 = "";
							}

                            _timeForExit = int.Parse(val);

							if (val2 != "")
							{
								_timeForExit += 1;

								double breakL = double.Parse(val2.ToString());

								breakL /= Math.Pow(10, val2.Length);

								breakL *= 60;

								breakL = Math.Round(breakL);

								secondsCount = int.Parse(breakL.ToString());
							}
							else
							{
								if (_timeForExit != 0)
								{
									secondsCount = 60;
								}
							}

                    displayTime = _timeForExit;

                    RunOnUiThread(() => { _timerDisplay.Text = displayTime.ToString() + " Minute(s)"; });

                    _timerStarted = true;

                    openShowing = false;

				}
			}
			else
			{
				noInternet = false;
			}

		}


		#endregion

		#region LoadUpTimeSelection

		/// <summary>
		/// Binds _timeValues to _timeList with the platform's one-line item layout and puts a
		/// left-aligned prompt on the status line.
		/// </summary>
		void loadTimeList()
		{
			_branchName.Gravity = GravityFlags.Left;
			_branchName.Text = " Select Time: ";

			ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, _timeValues);
			_timeList.Adapter = adapter;


			_timeList.RequestFocus();
		}

		#endregion

        #endregion

		#region SystemChecks

        #region Error Handling

		/// <summary>
		/// Alert with a single Ok button that cannot be cancelled otherwise. It is shown via
		/// RunOnUiThread so background code can call it, and errors while building it are only
		/// logged.
		/// </summary>
		public void displayCustomAlert(string title, string message)
		{
			try
			{

				AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
				alert.SetTitle(title);
				alert.SetMessage(message);
				alert.SetCancelable(false);

				alert.SetPositiveButton("Ok", (s, e) =>
				{
				});
				RunOnUiThread(() => { alert.Show(); });
			}
			catch (Exception ex)
			{
                System.Console.WriteLine("displayCustomAlert error: " + ex.ToString());
			}


		}

        #endregion

        /// <summary>
        /// Returns false only when GPS is off, after showing the GPS message, or when an exception
        /// occurs; otherwise it returns true. When no branch row is in range and accuracy is poor
        /// (300 m or more) or unknown (0), it also suggests network location if that provider is
        /// off.
        /// </summary>
        public bool performSystemChecks()
        {
            bool val = false;
            try
            {
         

                    if (checkGPSEnabled() == true)
                    {

                        if(numBranchesInRange() == 0)
                        {

                            if(phoneAccuracy >= 300 || phoneAccuracy == 0){

                                if(checkNetworkEnabled() == false)
                                {
                                    displayNetworkMessage();
                                }

                                val = true;
                            }else{
                                val = true;
                            }
                        }
                        else
                        {
                val = true;
                        }

                    }
                    else
                    {
                        displayGPSMessage();
                val = false;
                    }
            }
            catch(Exception e)
            {
                val = false;
                System.Console.WriteLine("performSystemChecks error: " + e.ToString());
            }

            return val;
        }

        /// <summary>
        /// Reports whether the GPS location provider is on. Any error counts as off, which stops
        /// the button handlers with the GPS message.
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
            catch(Exception e)
            {
                System.Console.WriteLine("checkGPSEnabled error: " + e.ToString());

                return false;
            }
        }

        /// <summary>
        /// Same check for the network location provider, used by performSystemChecks.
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
            catch(Exception e)
            {
                System.Console.WriteLine("checkNetworkEnabled error: " + e.ToString());

                return false;
            }
        }

        /// <summary>
        /// Reports whether Wi-Fi is switched on, not whether it is connected; errors read as false.
        /// </summary>
        public bool wifiEnabled()
		{
            bool val = false;
            try
            {
			WifiManager wifiManager = (WifiManager)GetSystemService(Context.WifiService);

			if (wifiManager.IsWifiEnabled)
			{
                val = true;
			}
			else
			{
                val = false;
            }
            }
            catch(Exception e)
            {
                System.Console.WriteLine("wifiEnabled error: " + e.ToString());
                val = false;
            }

            return val;
		}

        #endregion

        #region LoadOverlay

        /// <summary>
        /// Creates the overlay on first use, which cannot be cancelled, and otherwise shows the
        /// same one again if it is hidden. The work is posted to the UI thread, so the caller
        /// continues at once.
        /// </summary>
        public void startLoadingOverlay()
        {
            try
            {
                System.Console.WriteLine("startLoadingOverlay");

               RunOnUiThread(()=>{
                    if(loadingOverlay == null){

                        loadingOverlay = new ProgressDialog(this);
                        loadingOverlay.SetTitle("Processing...");
                        loadingOverlay.SetMessage("Please wait.");
                        loadingOverlay.SetCancelable(false);
                        loadingOverlay.Show();

                    }else{

                        if(!loadingOverlay.IsShowing){

                            loadingOverlay.Show();

                        }
                    }
                });

            }
            catch(Exception e)
            {
                System.Console.WriteLine("startLoadingOverlay error: " + e.ToString());
            }
        }

        /// <summary>
        /// Returns at once. A background task keeps the overlay up while phoneAccuracy is 0,
        /// retitles it once, and restarts location updates every ten seconds; it dismisses the
        /// overlay once a fix with non-zero accuracy arrives or permission is found missing.
        /// </summary>
        public void stopLoadingOverlay()
        {

            try
            {

                System.Console.WriteLine("stopLoadingOverlay");

                Task.Run(()=>{

                    bool decided = false;
            
                    // Starting at 10 makes the first pass restart updates immediately; after that
                    // a restart happens on every tenth one-second pass.
                    int runningTime = 10;

                    while(phoneAccuracy == 0){

                        if(runningTime > 9){

                            StopLocationUpdates();
                            if(CheckPermissions()){
                                StartLocationUpdates();
                            } else {
                                break;
                            }

                            runningTime = 0;
                        }

                        if(!decided){
                            RunOnUiThread(()=>{
                                loadingOverlay.SetTitle("Fetching GPS Coordinates...");
                            });
                            decided = true;
                        }

                        System.Threading.Thread.Sleep(1000);

                        runningTime += 1;

                    }

                    runningTime = 0;

                    if(loadingOverlay != null){
                        if(loadingOverlay.IsShowing){
                            RunOnUiThread(()=>{
                                try{
                                    loadingOverlay.Dismiss();
                                }catch(Exception e){
                                    System.Console.WriteLine(e.ToString());
                            }
                            });
                        }
                    }
                });


            }
      		catch (Exception e)
            {
                System.Console.WriteLine("stopLoadingOverlay error: " + e.ToString());
            }

        }

        #endregion

        #region GPSCode

        public void RequestPermissions()
        {
            // Asks only for fine location; the answer arrives in OnRequestPermissionsResult under
            // RequestPermissionsRequestCode.
            var shouldProvideRationale = ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.AccessFineLocation);

            // Provide an additional rationale to the user. This would happen if the user denied the
            // request previously, but didn't check the "Don't ask again" checkbox.
            if (shouldProvideRationale)
            {
                Log.Info(Tag, "Displaying permission rationale to provide additional context.");
                ShowSnackbar(Resource.String.permission_rationale, Android.Resource.String.Ok,
                        new RequestPermissionsOnClickListener(){
                            REActivity = this,
                            CurrActivity = "R"
                        });
            }
            else
            {
                Log.Info(Tag, "Requesting permission");

                // Request permission. It's possible this can be auto answered if device policy
                // sets the permission in a given state or the user denied the permission
                // previously and checked "Never ask again".
                ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.AccessFineLocation },
                        RequestPermissionsRequestCode);
            }
        }

        /// <summary>
        /// Snackbar with one action, anchored on the content root and shown with LengthIndefinite,
        /// so it does not time out.
        /// </summary>
        public void ShowSnackbar(int mainTextStringId, int actionStringId, View.IOnClickListener listener)
        {
            Snackbar.Make(FindViewById(Android.Resource.Id.Content), GetString(mainTextStringId), Snackbar.LengthIndefinite)
                .SetAction(GetString(actionStringId), listener).Show();
        }

        /// <summary>
        /// Checks the location settings against mLocationSettingsRequest and attaches success and
        /// failure listeners that carry this activity and the tag "R". While the settings request
        /// is null, it rebuilds it and sleeps one second, for at most five tries; the Sleep blocks
        /// whichever thread called it.
        /// </summary>
        public void StartLocationUpdates()
        {

            try
            {
                helper.LogOutput(_Key, "Start Fused Location Updates");
                bool success = false;

                int countCheckSettings = 0;

                while (!success && countCheckSettings < 5)
                {
                    if (mLocationSettingsRequest != null)
                    {
                        var task = mSettingsClient.CheckLocationSettings(mLocationSettingsRequest);

                        task.AddOnSuccessListener(this, new StartLocationUpdatesOnSuccessListener(){
                                REActivity = this,
                                CurrActivity = "R"
                            });
                        task.AddOnFailureListener(this, new StartLocationUpdatesOnFailureListener(){
                                REActivity = this,
                                CurrActivity = "R"
                            });

                        success = true;
                    }
                    else
                    {
                        BuildLocationSettingsRequest();
                        Thread.Sleep(1000);
                    }

                    countCheckSettings++;
                }
            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "startFusedLocationUpdates error: " + e.ToString());
            }


        }

        /// <summary>
        /// Removes mLocationCallback from the fused client and attaches a completion listener. It
        /// does nothing while mRequestingLocationUpdates is false, and errors are logged through
        /// helper.
        /// </summary>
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

                mFusedLocationClient.RemoveLocationUpdates(
                    mLocationCallback).AddOnCompleteListener(this, new StopLocationUpdatesOnCompleteListener(){
                        REActivity = this,
                        CurrActivity = "R"
                    });


            }
            catch (Exception e)
            {
                helper.LogOutput(_Key, "stopFusedLocationUpdates error: " + e.ToString());
            }
        }

        /// <summary>
        /// True only when fine location is granted; coarse location alone does not count.
        /// </summary>
        public bool CheckPermissions()
        {
            return ContextCompat.CheckSelfPermission(this,
                                                     Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Log.Info(Tag, "onRequestPermissionResult");

            // Results for any other request code are ignored.
            if (requestCode == RequestPermissionsRequestCode)
            {
                if (grantResults.Length == 0)
                {
                    // If user interaction was interrupted, the permission request is cancelled and you
                    // receive empty arrays.
                    Log.Info(Tag, "User interaction was cancelled.");
                }
                else if (grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    // Permission was granted.
                    Log.Info(Tag, "Permission granted, updates requested, starting location updates");
                    mRequestingLocationUpdates = true;
                    StartLocationUpdates();
                }
                else
                {
                    // Permission denied.
                    // Notify the user via a SnackBar that they have rejected a core permission for the
                    // app, which makes the Activity useless. In a real app, core permissions would
                    // typically be best requested during a welcome-screen flow.

                    // Additionally, it is important to remember that a permission might have been
                    // rejected without asking the user for permission (device policy or "Never ask
                    // again" prompts). Therefore, a user interface affordance is typically implemented
                    // when permissions are denied. Otherwise, your app could appear unresponsive to
                    // touches or interactions which have required permissions.
                    ShowSnackbar(Resource.String.permission_denied_explanation, Resource.String.settings,
                                  new OnRequestPermissionsResultOnClickListener(){
                                      Activity = this
                                  });
                }
            }
        }

        /// <summary>
        /// Opens this app's details page in the system settings as a new task, where the denied
        /// permission can be granted.
        /// </summary>
        public class OnRequestPermissionsResultOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            public RealEstate Activity { get; set; }

            public void OnClick(View v)
            {
                // Build intent that displays the App settings screen.
                var intent = new Intent();
                intent.SetAction(Android.Provider.Settings.ActionApplicationDetailsSettings);

                var uri = Android.Net.Uri.FromParts("package", Activity.PackageName, null);
                intent.SetData(uri);
                intent.SetFlags(ActivityFlags.NewTask);
                Activity.StartActivity(intent);
            }
        }

        /// <summary>
        /// Asks for high-accuracy fixes every 10 seconds and accepts them as often as every 5
        /// seconds.
        /// </summary>
        public void CreateLocationRequest()
        {
            mLocationRequest = new LocationRequest();
            mLocationRequest.SetInterval(UpdateIntervalInMilliseconds);
            mLocationRequest.SetFastestInterval(FastestUpdateIntervalInMilliseconds);
            mLocationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);
        }

        /// <summary>
        /// The callback carries this activity and the tag "R"; it must exist before
        /// StartLocationUpdates and StopLocationUpdates use it.
        /// </summary>
        public void CreateLocationCallback()
        {
            mLocationCallback = new LocationCallbackClass(){
                REActivity = this,
                CurrActivity = "R"
            };
        }

        /// <summary>
        /// Wraps mLocationRequest in a settings request, so mLocationRequest must already be built.
        /// </summary>
        public void BuildLocationSettingsRequest()
        {
            LocationSettingsRequest.Builder builder = new LocationSettingsRequest.Builder();
            builder.AddLocationRequest(mLocationRequest);
            mLocationSettingsRequest = builder.Build();
        }

        /// <summary>
        /// Saves the update flag, the last location and the last update time under the Key
        /// constants; UpdateValuesFromBundle reads them back.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle savedInstanceState)
        {
            savedInstanceState.PutBoolean(KeyRequestingLocationUpdates, mRequestingLocationUpdates);
            savedInstanceState.PutParcelable(KeyLocation, mCurrentLocation);
            savedInstanceState.PutString(KeyLastUpdatedTimeString, mLastUpdateTime);
            base.OnSaveInstanceState(savedInstanceState);
        }

        /// <summary>
        /// Restores only the keys that are present, so a missing key leaves that field's current
        /// value.
        /// </summary>
        public void UpdateValuesFromBundle(Bundle savedInstanceState)
        {
            if (savedInstanceState == null)
            {
                return;
            }

            if (savedInstanceState.KeySet().Contains(KeyRequestingLocationUpdates))
            {
                mRequestingLocationUpdates = savedInstanceState.GetBoolean(KeyRequestingLocationUpdates);
            }

            if (savedInstanceState.KeySet().Contains(KeyLocation))
            {
                // Since KEY_LOCATION was found in the Bundle, we can be sure that mCurrentLocation
                // is not null.
                mCurrentLocation = savedInstanceState.GetParcelable(KeyLocation) as Android.Locations.Location;
            }

            if (savedInstanceState.KeySet().Contains(KeyLastUpdatedTimeString))
            {
                mLastUpdateTime = savedInstanceState.GetString(KeyLastUpdatedTimeString);
            }

        }

        /// <summary>
        /// True when the last fix is five minutes old or more. Before the first fix gpsSignal is
        /// DateTime.MinValue, so the result is true.
        /// </summary>
        public bool IsGPSExpired()
        {
            if (DateTime.Now.Subtract(gpsSignal).TotalMinutes >= 5)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Refreshes the network info, stores the fix's time, coordinates and accuracy, and colors
        /// the three GPS labels by accuracy. It sets view colors and text directly, so it must run
        /// on the UI thread; a null location only refreshes the network info.
        /// </summary>
        public void OnLocationChanged(Android.Locations.Location location)
        {
            try
            {
                updateNetworkInfo();

                    if(location != null){
                        gpsSignal = DateTime.Now;

                        phoneAccuracy = Math.Round(location.Accuracy, 0);
                        sendLat = location.Latitude;
                        sendLong = location.Longitude;

                        System.Console.WriteLine("Phone Acc: " + phoneAccuracy);

                // Color bands by accuracy in meters: 0 or below, or over 500, is red; 300 to 500
                // is orange; anything above 0 and below 300 is green. For example, 120 m is green
                // and 350 m is orange.
                if (phoneAccuracy <= 0 || phoneAccuracy > 500)
                {
                    _gpsAccuracy.SetTextColor(Color.Red);
                            _gpsLatLong.SetTextColor(Color.Red);
                            _gpsTime.SetTextColor(Color.Red);
                        }
                        else if(phoneAccuracy >= 300 && phoneAccuracy <= 500)
                        {
                    _gpsAccuracy.SetTextColor(Color.Orange);
                            _gpsLatLong.SetTextColor(Color.Orange);
                            _gpsTime.SetTextColor(Color.Orange);
                        }
                        else
                        {
                    _gpsAccuracy.SetTextColor(Color.Green);
                            _gpsLatLong.SetTextColor(Color.Green);
                            _gpsTime.SetTextColor(Color.Green);
                        }
                _gpsAccuracy.Text = "  Acc: " + phoneAccuracy.ToString();
                _gpsLatLong.Text = "  Lt: " + sendLat.ToString() + " Lg: " + sendLong.ToString() + "   " + location.Provider;
                _gpsTime.Text = "  GPS Date/Time: " + gpsSignal.ToString();
                
                    }
            }
            catch(Exception e)
            {
                helper.LogOutput(_Key, "OnLocationChanged error: " + e.ToString());
            }
        }

        /// <summary>
        /// Counts the rows of dt whose distance in meters from the current fix is within that row's
        /// GPSRange. The one-element results array receives only the distance from DistanceBetween.
        /// A row that fails to parse stops the count there, and the rows counted so far are
        /// returned after the error is logged.
        /// </summary>
        public int numBranchesInRange()
        {
                int val = 0;

            try
            {

                foreach (DataRow drow in dt.Rows)
                {
                    float[] results = { 1 };
                    double lat = double.Parse(drow["Latitude"].ToString());
                    double lng = double.Parse(drow["Longitude"].ToString());
                    double gpsRange = double.Parse(drow["GPSRange"].ToString());

                    Android.Locations.Location.DistanceBetween(lat, lng, sendLat, sendLong, results);

                    foreach (float f in results)
                    {

                        if (f <= gpsRange)
                        {
                            val += 1;

                        }
                    }

                }
            }
            catch(Exception e)
            {
                helper.LogOutput(_Key, "numBranchesInRange error: " + e.ToString());
            }

            return val;
        }

        public void displayNetworkMessage()
		{
            try
            {
			displayCustomAlert("Location Services", "GPS accuracy can be improved by changing the GPS Settings to use WIFI and Cellular Data! Please go to your device settings and allow GPS to use WiFi and Cellular Data for more accurate GPS calculations.");
            }
            catch(Exception e)
            {
                helper.LogOutput(_Key, "displayNetworkMessage error: " + e.ToString());
            }

		}

        public void displayGPSMessage()
		{
            try
            {
			displayCustomAlert("GPS Disabled", "Your device GPS settings are disabled. Please enable GPS.");
            }
            catch(Exception e)
            {
                helper.LogOutput(_Key, "displayGPSMessage error: " + e.ToString());
            }

		}


        #endregion

    	/// <summary>
    	/// List adapter over a list of strings. Items and the count come straight from the list,
    	/// item IDs are the positions, and GetView reuses convertView or inflates the platform's
    	/// one-line layout without setting its text.
    	/// </summary>
    	private class EventsAdapterClass : BaseAdapter<string>
		{
			List<string> branchNames;
			Activity context;
			public EventsAdapterClass(Activity context, List<string> names) : base()
			{
				this.context = context;
				this.branchNames = names;
			}
			public override long GetItemId(int position)
			{
				return position;
			}
			public override string this[int position]
			{

				get
				{
					return branchNames[position];
				}
			}
			public override int Count
			{
				get
				{
					return branchNames.Count;
				}
			}
			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				View view = convertView; // re-use an existing view, if one is available
				if (view == null)
				{
					// otherwise create a new one
                    view = context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem1, null);
				}
				return view;
			}
		}
	}
}
