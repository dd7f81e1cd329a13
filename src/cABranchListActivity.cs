/*
 * Lets the user pick a branch and hands the choice back to the calling activity. Branch XML comes
 * from a cached file, or from the web service when the file is empty, and is loaded into dt.
 * locationsList then measures each branch's distance from the phone and copies the branches within
 * their GPS range into dtResult. loadBranchesList chooses between the in-range list, the five
 * closest and all branches, and the two filter buttons switch between the last two. branchNames
 * must keep the same row order as the table picked by _loadAll, because a click indexes that table
 * by list position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using System.Data;
using System.Threading;


namespace RALNONO
{
    /// <summary>
    /// The screen is portrait only, and orientation or screen-size changes don't recreate the
    /// activity, so the loaded tables and the list survive rotation.
    /// </summary>
    [Activity(Label = "cABranchListActivity", ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize,
        LaunchMode = LaunchMode.SingleTop)]
    public class cABranchListActivity : Activity
    {
        ListView branchList;
        Button showAllBtn;
        Button showClosestBtn;
        LinearLayout filterButtonsLayout;
        int rowSelectionIndex;
        /// <summary>
        /// The registration key from shared preferences. It is sent to the web service and passed
        /// on to the log and close screens.
        /// </summary>
        String _Key = "", _lastDates = "";
        string branchID = "", branchName = "", activity = "";
        string path = "", filename = "";
        /// <summary>
        /// The phone position from the launching intent; locationsList measures every branch
        /// against it.
        /// </summary>
        double phoneLat, phoneLong;

        /// <summary>
        /// dt holds every parsed branch. dtResult holds the subset that is listed when clicks index
        /// it: the in-range branches or the five closest.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtResult = new DataTable();

        string latitude = "";
        string longitude = "";
        /// <summary>
        /// When close equals "close", a click asks to start the closing process instead of
        /// returning the branch.
        /// </summary>
        string close = "", branchLogType = "";

        /// <summary>
        /// True when the list shows dt sorted by name, false when it shows dtResult. The click
        /// handler uses it to pick the table it indexes.
        /// </summary>
        bool _loadAll;
        /// <summary>
        /// An intent flag that skips the in-range list and goes to the closest or all-branches
        /// view.
        /// </summary>
        bool displayFive = false;

        private ConnectivityManager cm;

        /// <summary>
        /// The names on screen, in the same order as the table the click handler reads. The adapter
        /// keeps this same list object.
        /// </summary>
        List<String> branchNames = new List<string>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ActionBar.Hide();

            SetContentView(Resource.Layout.ManyBranchListForm);
            branchList = FindViewById<ListView>(Resource.Id.branchListView);
            branchList.ItemClick += listView_ItemClick;

            _Key = this.GetSharedPreferences("Registration", FileCreationMode.Private).GetString("RegistrationKey", "");
            cm = (ConnectivityManager)GetSystemService(ConnectivityService);
            String str = this.GetSharedPreferences("Validation", FileCreationMode.Private).GetString("Validation", "");
            // Both coordinates must arrive as numeric strings. A missing extra becomes "", which
            // double.Parse rejects with a FormatException, and the current culture sets the
            // decimal separator.
            phoneLat = double.Parse(Intent.GetStringExtra("Latitude") ?? "");
            phoneLong = double.Parse(Intent.GetStringExtra("Longitude") ?? "");
            activity = Intent.GetStringExtra("activity") ?? "";

            // displayFive is read only when the intent carries it; otherwise it stays false.
            if ((Intent != null) && (Intent.Extras != null) && Intent.Extras.ContainsKey("displayFive"))
            {
                displayFive = Intent.GetBooleanExtra("displayFive", false);
            }

            filterButtonsLayout = FindViewById<LinearLayout>(Resource.Id.filterButtonsLayout);
            // The filter buttons stay hidden unless loadBranchesList falls back to the
            // closest-five view.
            filterButtonsLayout.Visibility = ViewStates.Gone; //set buttons to gone

            showAllBtn = FindViewById<Button>(Resource.Id.showAllBtn);
            showAllBtn.Click += delegate { showAllBranches(); };

            showClosestBtn = FindViewById<Button>(Resource.Id.showClosestBtn);
            showClosestBtn.Click += delegate { showClosestBranches(); };

            path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            filename = (Path.Combine(path, "myfile.txt"));

            dt.Columns.Add("BranchID");
            dt.Columns.Add("BranchName");
            dt.Columns.Add("Latitude");
            dt.Columns.Add("Longitude");
            dt.Columns.Add("GPSRange");
            dt.Columns.Add("BranchLogType");
            // This column is typed Decimal so that sorting on distance is numeric; the other
            // columns are strings. dtResult needs the same columns because rows are copied into it
            // with ImportRow.
            dt.Columns.Add("DistanceToLocation", Type.GetType("System.Decimal"));

            dtResult.Columns.Add("BranchID");
            dtResult.Columns.Add("BranchName");
            dtResult.Columns.Add("Latitude");
            dtResult.Columns.Add("Longitude");
            dtResult.Columns.Add("GPSRange");
            dtResult.Columns.Add("BranchLogType");
            dtResult.Columns.Add("DistanceToLocation", Type.GetType("System.Decimal"));

            // Loading runs only after both tables have their columns, because parsing adds rows by
            // column position.
            initialLoadForm();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // 25 is the request code used when starting LogWebActivity, so when that screen
            // returns, this list closes as well.
            if (requestCode == 25)
            {
                Finish();
            }
        }

        private void initialLoadForm()
        {
            this.GetSharedPreferences("LastDate", FileCreationMode.Private).GetString("LastDate", "");
            // The whole cache file is read. A non-empty file is parsed locally, and the web
            // service is asked only when the file is empty.
            StreamReader sr = new StreamReader(filename);
            string str = sr.ReadToEnd();
            sr.Close();
            if (str != "")
            {
                xmlParserLoadBranches(str);
                locationsList();
            }
            else
            {
                webServiceGetBranches();
                locationsList();
            }
            // Either source leaves dt filled, or empty after a failure, before the list view is
            // chosen.
            loadBranchesList();
        }

        private void locationsList()
        {
            // For each branch, the distance in meters from the phone is stored, rounded to two
            // decimals, in DistanceToLocation. The row is copied to dtResult when that distance is
            // within the branch's GPS range. Example: a range of 150 with a distance of 120.4
            // imports the row, while a distance of 180 does not.
            foreach (DataRow dr in dt.Rows)
            {
                float[] results = new float[1];
                // Invariant culture means the XML values must use a dot as the decimal separator.
                // An empty or non-numeric value throws here and is not caught in this method.
                Double lat = Double.Parse((dr["Latitude"].ToString()), System.Globalization.CultureInfo.InvariantCulture);
                Double lgn = Double.Parse((dr["Longitude"].ToString()), System.Globalization.CultureInfo.InvariantCulture);
                Double gpsRange = Double.Parse((dr["GPSRange"].ToString()), System.Globalization.CultureInfo.InvariantCulture);

                Location.DistanceBetween(lat, lgn, phoneLat, phoneLong, results);
                dt.Rows[dt.Rows.IndexOf(dr)]["DistanceToLocation"] = Math.Round(results[0], 2);

                // results has one element, so this loop runs once per branch and imports a row at
                // most once.
                foreach (float distance in results)
                {
                    if (gpsRange >= distance)
                    {
                        dtResult.ImportRow(dr);
                    }
                }
            }
        }

        private void displayMessageForTimeout()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Attention! Code:027");
            alert.SetMessage("We are unable to proces your request at this time. Wait a moment and retry your previous command. Please check internet connection.");
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (e, s) =>
            {
            });
            alert.Show();
        }

        /// <summary>
        /// If any branch is in range and displayFive is off, the in-range branches are listed in
        /// XML order and _loadAll stays false, so clicks read dtResult. Otherwise the fallback
        /// applies only to the exit, nightDeposit and activeShooter activities or to displayFive.
        /// In that case 0 branches or more than 5 shows the filter buttons and the five closest,
        /// and 1 to 5 branches lists them all by name. Any other activity with nothing in range
        /// leaves the list empty.
        /// </summary>
        private void loadBranchesList()
        {
            //MANY BRANCHES/LOCATIONS LIST-------------------------------------------
            if ((dtResult.Rows.Count > 0) && !displayFive)
            {
                foreach (DataRow dr in dtResult.Rows)
                {
                    branchNames.Add(dr["BranchName"].ToString());
                }
                branchList.Adapter = new EventsAdapterClass(this, branchNames);
            }

            //SINGLE BRANCH IN LIST SHOW ALL BRANCHES----------------------------------------
            else
            {
                if (activity == "exit" || activity == "nightDeposit" || activity == "activeShooter" || displayFive)
                {
                    // Example: with 8 branches, none in range, and activity "exit", the five
                    // nearest are shown; with 3 branches, all three are listed by name. With 0
                    // rows the closest view is empty.
                    if ((dt.Rows.Count == 0) || dt.Rows.Count > 5) //exit
                    {
                        filterButtonsLayout.Visibility = ViewStates.Visible;

                        showClosestBranches();
                    }
                    else if (dt.Rows.Count > 0)
                    {
                        DataView dataView = new DataView(dt);
                        dataView.Sort = "BranchName";
                        // ToTable returns a new sorted table. Replacing dt with it keeps dt's row
                        // order equal to the list order that the click handler indexes.
                        dt = dataView.ToTable();

                        foreach (DataRow dr in dt.Rows)
                        {
                            branchNames.Add(dr["BranchName"].ToString());
                        }

                        branchList.Adapter = new EventsAdapterClass(this, branchNames);
                        _loadAll = true;
                    }
                }
            }
        }

        /// <summary>
        /// Lists up to five branches nearest the phone, with ties broken by name. dt is replaced by
        /// its distance-sorted copy, and its first rows go into a freshly cleared dtResult, so
        /// dtResult row i and list position i name the same branch. Example: 3 branches give count
        /// 3 and a three-item list. Errors are only logged to the console.
        /// </summary>
        public void showClosestBranches()
        {
            try
            {
                branchNames.Clear();
                dtResult.Clear();
                DataView dataView = new DataView(dt);
                dataView.Sort = "DistanceToLocation asc, BranchName";
                dt = dataView.ToTable();
                int count = 5;
                int tablerow = (dt.Rows.Count);
                if (tablerow < 5)
                {
                    count = tablerow;
                }

                for (int i = 0; i < count; i++)
                {
                    dtResult.ImportRow(dt.Rows[i]);
                    branchNames.Add(dtResult.Rows[i]["BranchName"].ToString());
                }
                branchList.Adapter = new EventsAdapterClass(this, branchNames);
                _loadAll = false;
            }
            catch (Exception er)
            {
                Console.WriteLine("showClosestBranches error: " + er.ToString());
            }
        }

        /// <summary>
        /// Lists every branch sorted by name and makes clicks index dt; dtResult is left unchanged.
        /// </summary>
        public void showAllBranches()
        {
            try
            {
                branchNames.Clear();
                DataView dataView = new DataView(dt);
                dataView.Sort = "BranchName";
                dt = dataView.ToTable();

                foreach (DataRow dr in dt.Rows)
                {
                    branchNames.Add(dr["BranchName"].ToString());
                }

                branchList.Adapter = new EventsAdapterClass(this, branchNames);
                _loadAll = true;
            }
            catch (Exception er)
            {
                Console.WriteLine("showAllBranches error: " + er.ToString());
            }
        }

        /// <summary>
        /// e.Position indexes branchNames, so it must match the row order of whichever table
        /// _loadAll selects. The selected row's fields are copied into the activity fields that the
        /// dialogs and intents below use.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (!_loadAll)
            {
                rowSelectionIndex = e.Position;

                DataRow dr = dtResult.Rows[rowSelectionIndex];

                branchName = dr["BranchName"].ToString();
                branchID = dr["BranchID"].ToString();
                latitude = dr["Latitude"].ToString();
                longitude = dr["Longitude"].ToString();
                branchLogType = dr["BranchLogType"].ToString();
            }
            else
            {
                rowSelectionIndex = e.Position;
                DataRow dr = dt.Rows[rowSelectionIndex];
                branchName = dr["BranchName"].ToString();
                branchID = dr["BranchID"].ToString();
                latitude = dr["Latitude"].ToString();
                longitude = dr["Longitude"].ToString();
                branchLogType = dr["BranchLogType"].ToString();
            }

            if (close == "close")
            {
                launchClearCodeActivityForClose();
            }
            else
            {
                Console.WriteLine("activity: " + activity);
                // An exit asks for confirmation first. Yes returns the branch to the caller and
                // closes the screen; No leaves the list open.
                if (activity == "exit")
                {
                    AlertDialog.Builder exitAlert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                    exitAlert.SetTitle("Leave Confirmation");
                    exitAlert.SetMessage("Are you sure you want to leave from " + branchName + "?");
                    exitAlert.SetCancelable(true);
                    exitAlert.SetPositiveButton("Yes", (e1, s) =>
                    {
                        // The result intent carries BranchName, BranchID and activity back to the
                        // activity that started this one.
                        Intent data = new Intent(this, typeof(commercialApplication));
                        data.PutExtra("BranchName", branchName);
                        data.PutExtra("BranchID", branchID);
                        data.PutExtra("activity", activity);
                        SetResult(Result.Ok, data);
                        Finish();
                    });
                    exitAlert.SetNegativeButton("No", (s, e2) => { });
                    exitAlert.Create().Show();
                }
                else if (activity == "LogActivity")
                {
                    // Opens the log screen with request code 25 instead of returning a result.
                    // OnActivityResult finishes this activity when that screen comes back.
                    Intent data = new Intent(this, typeof(LogWebActivity));
                    data.PutExtra("devicekey", _Key);
                    data.PutExtra("branch", branchID);
                    data.PutExtra("BranchLogType", branchLogType);
                    StartActivityForResult(data, 25);
                }
                else
                {
                    Intent data = new Intent(this, typeof(commercialApplication));

                    data.PutExtra("BranchName", branchName);
                    data.PutExtra("BranchID", branchID);
                    data.PutExtra("activity", activity);
                    SetResult(Result.Ok, data);
                    Finish();
                }
            }
        }

        private void displayPopUps()
        {
            String message = "There is no internet connection available";
            AlertDialog.Builder exitAlert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            exitAlert.SetTitle("Internet Connection Error");
            exitAlert.SetMessage(message);
            exitAlert.SetCancelable(false);
            exitAlert.SetPositiveButton("OK", (e, s) =>
            {
            });
            exitAlert.Create().Show();
        }

        /// <summary>
        /// With an active connection, App_Get_Branches is tried up to three times, each failure
        /// falling through to the next attempt. If all three fail, the timeout dialog is shown, and
        /// the empty val then makes xmlParserLoadBranches show its network error dialog too.
        /// Without a connection, only the no-internet dialog appears and dt stays empty.
        /// </summary>
        public void webServiceGetBranches()
        {
            NetworkInfo activeConnection = cm.ActiveNetworkInfo;

            if ((activeConnection != null) && activeConnection.IsConnected)
            {
                try
                {
                    RALNONO.JalreZa.Service service = new RALNONO.JalreZa.Service();
                    service.Timeout = 8000;
                    String val = "";

                    //get branches---------------------------------------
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
                    ////end web call attempts---------------------------------
                    xmlParserLoadBranches(val);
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
        /// Rebuilds dt from branch XML. Both tables are cleared, and each field element's text is
        /// held in a local. A row is added only when ActivityLogType is read, so that element must
        /// come last in each branch, and a branch missing a field reuses the previous branch's
        /// value. ReadString moves the reader forward itself, so those branches don't call Read.
        /// </summary>
        private void xmlParserLoadBranches(string val)
        {
            if (val != "")
            {
                try
                {
                    dt.Clear();
                    dtResult.Clear();
                    // These locals shadow the fields of the same names, so parsing leaves the
                    // current selection untouched.
                    String name = "", branchID = "", latitude = "", longitude = "", gpsRange = "", branchLogType = "";

                    MemoryStream stream = new MemoryStream(new UTF8Encoding().GetBytes(val));

                    using (XmlReader reader = XmlReader.Create(stream))
                    {
                        bool reading = reader.Read();
                        while (reading)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "Branch_Name")
                                {
                                    name = reader.ReadString();
                                }

                                else if (reader.Name == "BranchID")
                                {
                                    branchID = (reader.ReadString());
                                }

                                else if (reader.Name == "Latitude")
                                {
                                    latitude = (reader.ReadString());
                                }

                                else if (reader.Name == "Longitude")
                                {
                                    longitude = (reader.ReadString());
                                }

                                else if (reader.Name == "GPS_Range")
                                {
                                    gpsRange = (reader.ReadString());
                                }

                                else if (reader.Name == "ActivityLogType")
                                {
                                    branchLogType = (reader.ReadString());
                                    // Values are added by column position: BranchID, BranchName,
                                    // Latitude, Longitude, GPSRange, BranchLogType.
                                    // DistanceToLocation stays empty until locationsList fills it.
                                    dt.Rows.Add(branchID, name, latitude, longitude, gpsRange, branchLogType);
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
                    // Rows parsed before the error stay in dt.
                    Console.WriteLine("Error reading xml");
                    displayMessageForTimeout();
                }
            }
            else
            {
                // An empty string, such as the one left by three failed calls, is reported as a
                // network failure.
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("Network Connection Error");
                alert.SetMessage("A network connection could not be established. Operation canceled.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", (e, s) =>
                {
                });
                alert.Show();
            }
        }

        private void displayPopUp(String val)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            alert.SetTitle("Institution Status Error");
            alert.SetMessage(val);
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (e, s) =>
            {
            });
            alert.Create().Show();
        }

        /// <summary>
        /// Yes returns the key, the branch, its coordinates as strings, close and closeRange to the
        /// caller, then finishes. No finishes without setting a result, so the caller receives a
        /// canceled result.
        /// </summary>
        private void launchClearCodeActivityForClose()
        {
            AlertDialog.Builder exitAlert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            exitAlert.SetTitle("WARNING: BRANCH STATUS ALERT");
            exitAlert.SetMessage("Click Yes to start the closing process for :"+branchName);
            exitAlert.SetCancelable(true);
            exitAlert.SetPositiveButton("Yes", (e1, s) =>
            {
                Intent data = new Intent(this, typeof(MenuActivity));
                data.PutExtra("key", _Key);
                data.PutExtra("BranchName", branchName);
                data.PutExtra("Longitude", longitude);
                data.PutExtra("branchID", branchID);
                data.PutExtra("Latitude", latitude);
                data.PutExtra("close", close);
                data.PutExtra("closeRange", "close");
                SetResult(Result.Ok, data);
                Finish();
            });
            exitAlert.SetNegativeButton("No", (s, e2) => {
                Finish();
            });
            exitAlert.Create().Show();
        }


        /// <summary>
        /// An adapter over the name list shared with the activity; each item id is its position.
        /// </summary>
        private class EventsAdapterClass : BaseAdapter<String>
        {
            private List<String> branchNames;
            private Activity context;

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

            /// <summary>
            /// Reuses the recycled row view when one is given and inflates BranchRow only when
            /// convertView is null, then shows the name at position.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View view = convertView;
                if (view == null)
                {
                    view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.BranchRow, parent, false);
                }
                TextView textView = view.FindViewById<TextView>(Resource.Id.branchRowTextView);
                textView.Text = branchNames[position];
                return view;
            }
        }
    }
}
