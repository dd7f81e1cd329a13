/*
 * Lets the user pick a branch from a list filtered by distance from the phone coordinates in the
 * starting intent, and returns the choice to the caller as an activity result. Branch data comes
 * from a cached XML file or, when that is empty or absent, from up to three web service calls;
 * both paths fill the same table, dt. locationsList then adds distances and copies in-range rows
 * to dtResult, and loadBranchesList picks which table feeds the list. A tap maps its position back
 * to the shown table, then returns the branch, asks for confirmation, opens the log page or runs
 * the close check, depending on the Activity and close extras.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.Locations;
using System.Web.Services;
using Android.Net;

namespace RALNONO
{
    //SingleTop - reuses the same activity, upon allowing for onActivityResult(), it does not start a new instance of the BranchList


    [Activity(Label = "BranchListActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class BranchListActivity : Activity
    {
		/// <summary>
		/// Registration key read in OnCreate and sent with every web service call and to the log
		/// page.
		/// </summary>
		private string _Key = "";
        private string _lastDates = "";

		/// <summary>
		/// The list is always fed from branchNames through EventsAdapterClass.
		/// </summary>
		private ListView branchList;
		private Button showAllBtn;
		private Button showClosestBtn;
		private LinearLayout filterButtonsLayout;

        /// <summary>
        /// dt holds every branch parsed from XML; dtResult holds the subset shown when not in
        /// show-all mode. OnCreate gives both the same columns so ImportRow can copy rows between
        /// them.
        /// </summary>
        DataTable dt = new DataTable();
        DataTable dtResult = new DataTable();

        private string branchID = "";
        private string branchName = "";
		private string activity = "";
        /// <summary>
        /// Passed back unchanged to the caller in the Ok result.
        /// </summary>
        private string safeExit = "";

        private string path = "";
        private string filename = "";
        /// <summary>
        /// Set on each tap and used only to index the table that is currently shown.
        /// </summary>
        private int rowSelectionIndex;
		private string latitude = "";
		private string longitude = "";

		/// <summary>
		/// Holds "close" when the caller started the close flow, which sends taps to
		/// launchClearCodeActivityForClose instead of the activity-based handling.
		/// </summary>
		private string close = "";
        /// <summary>
        /// Set only by xmlParserReport from the Clear_Code element and tested in
        /// launchClearCodeActivityForClose.
        /// </summary>
        private string branchClearCode = "";

        private double phoneLat;
        private double phoneLong;

		private string branchLogType = "";

        /// <summary>
        /// True while the list shows dt (show all) and false while it shows dtResult;
        /// listView_ItemClick uses it to pick the table a tapped position indexes.
        /// </summary>
        private bool _loadAll;
		/// <summary>
		/// The adapter keeps this list by reference, so it must be refilled in the same row order
		/// as the table being shown.
		/// </summary>
		List<string> branchNames = new List<string>();
		/// <summary>
		/// Comes from the caller's intent and is only checked in the close flow, where zero adds a
		/// confirmation dialog before closing.
		/// </summary>
		int branchesInRange;

		ConnectivityManager cm;
        /// <summary>
        /// Read only when the displayFive extra is present; forces the five-closest view even when
        /// branches are in range.
        /// </summary>
        bool displayFive;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			ActionBar.Hide(); //Removes Title bar at top of the Activity Screen

			SetContentView(Resource.Layout.BranchList);

			branchList = FindViewById<ListView>(Resource.Id.branchList);
			// Starts empty; loadBranchesList and the show methods refill branchNames and assign a
			// new adapter afterwards.
			branchList.Adapter = new EventsAdapterClass(this, branchNames);

			branchList.ItemClick += listView_ItemClick;

			var prefs = GetSharedPreferences("Registration", FileCreationMode.Private);
			_Key = prefs.GetString("RegistrationKey", "");
            cm = (ConnectivityManager)GetSystemService(ConnectivityService);
			var prefValsResRead = GetSharedPreferences("Validation", FileCreationMode.Private);

			prefValsResRead.GetString("Validation", "");
			// Both coordinate extras must hold numbers the device culture can parse, otherwise
			// double.Parse throws and OnCreate stops here.
			phoneLat = double.Parse(Intent.GetStringExtra("Latitude") ?? "");
			phoneLong = double.Parse(Intent.GetStringExtra("Longitude") ?? "");
			activity = Intent.GetStringExtra("Activity") ?? "";
            safeExit = Intent.GetStringExtra("SafeExit") ?? "";
			close = Intent.GetStringExtra("close") ?? "";
			branchesInRange = Intent.GetIntExtra("branchesInRange", 0);

            //This is to display 5 closest even if out of range for screenings who do not have their own location
            if (Intent != null && Intent.Extras != null && Intent.Extras.ContainsKey("displayFive"))
            {
                displayFive = Intent.GetBooleanExtra("displayFive", false);
            }


            filterButtonsLayout = FindViewById<LinearLayout>(Resource.Id.llFilterOptions);
			// Hidden by default; only the five-closest path in loadBranchesList reveals the
			// show-all / show-closest toggle.
			filterButtonsLayout.Visibility = ViewStates.Gone;

			showAllBtn = FindViewById<Button>(Resource.Id.showAllBtn);
			showAllBtn.Click += (sender, e) => { showAllBranches(); };

			showClosestBtn = FindViewById<Button>(Resource.Id.showClosestBtn);
			showClosestBtn.Click += (sender, e) => { showClosestBranches(); };

			path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			// Cached branch XML read by initialLoadForm; when it is missing or empty the list is
			// fetched from the web service instead.
			filename = Path.Combine(path, "myfile.txt");

			dt.Columns.Add("BranchID");
			dt.Columns.Add("BranchName");
			dt.Columns.Add("Latitude");
			dt.Columns.Add("Longitude");
			dt.Columns.Add("GPSRange");
			dt.Columns.Add("BranchLogType");
			// Typed as decimal so the DataView sort in showClosestBranches compares distances
			// numerically rather than as text.
			dt.Columns.Add("DistanceToLocation", typeof(decimal));

			dtResult.Columns.Add("BranchID");
			dtResult.Columns.Add("BranchName");
			dtResult.Columns.Add("Latitude");
			dtResult.Columns.Add("Longitude");
			dtResult.Columns.Add("GPSRange");
			dtResult.Columns.Add("BranchLogType");
			// Same schema as dt, which ImportRow needs because it copies values by column name.
			dtResult.Columns.Add("DistanceToLocation", typeof(decimal));

			// Runs synchronously, network calls included, before the activity is first drawn.
			initialLoadForm();
		}

		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			// 25 is the request code used when starting LogWebActivity, so returning from the log
			// page also closes this list.
			if (requestCode == 25)
			{
				Finish();
			}
		}


		/// <summary>
		/// Fills dt from the cache or the service, computes distances, then fills the list. Any
		/// exception is only logged, leaving the list with whatever was added before it.
		/// </summary>
		private void initialLoadForm()
		{
            try
            {
                string branchesFromFile = "";
                //using streamreader for reading my file
                if (File.Exists(filename))
                {
                    using (StreamReader readerStream = new StreamReader(filename))
                    {
                        // reading all text from it using function ReadToEnd()
                        branchesFromFile = readerStream.ReadToEnd().ToString();
                    }
                }

                // An existing but empty file counts as no cache.
                if(branchesFromFile != "")
                {
                    xmlParserLoadBranches(branchesFromFile);
                    locationsList();
                }
                else
                {
                    webServiceGetBranches();
                    locationsList();
                }
                loadBranchesList();
            }
			catch (Exception e)
            {
                Console.WriteLine("initialLoadForm error: " + e.ToString());
            }
		}

		/// <summary>
		/// For each branch in dt, gets the straight-line distance in metres from the phone with
		/// Location.DistanceBetween, stores it rounded to two places, and imports the row into
		/// dtResult when that distance is at or below the branch GPSRange. Example: a branch
		/// 812.456 m away with GPSRange 1000 gets 812.46 and is in range; at 1200 m it is not.
		/// Coordinates and range are parsed with the invariant culture, so the XML must use '.' as
		/// the decimal separator.
		/// </summary>
		private void locationsList()
		{
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // DistanceBetween writes the distance into element 0; with a one-element array
                    // the loop below runs exactly once.
                    float[] calculatedDiff = new float[1];
                    Double bLat = double.Parse(dr["Latitude"].ToString(), CultureInfo.InvariantCulture);
                    Double bLong = double.Parse(dr["Longitude"].ToString(), CultureInfo.InvariantCulture);
                    Double bRange = double.Parse(dr["GPSRange"].ToString(), CultureInfo.InvariantCulture);

                    Location.DistanceBetween(bLat, bLong, phoneLat, phoneLong, calculatedDiff);

                    //Adding the distance to the column for sorting
                    dt.Rows[dt.Rows.IndexOf(dr)]["DistanceToLocation"] = Math.Round(calculatedDiff[0], 2);

                    foreach (float range in calculatedDiff)
                    {
                        if (range <= bRange)
                        {
                            dtResult.ImportRow(dr);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("locationsList error: " + e.ToString());
            }
		}

		/// <summary>
		/// Returns Canceled with BackPressed set, so the caller can tell a back press from a
		/// selection.
		/// </summary>
		public override void OnBackPressed()
		{
            try
            {
                Intent i = new Intent(this, typeof(MenuActivity));
                i.PutExtra("Activity", activity);
                i.PutExtra("BackPressed", true);
                SetResult(Result.Canceled, i);
                Finish();
            }
            catch (Exception e)
            {
                Console.WriteLine("OnBackPressed error: " + e.ToString());
            }
		}

		/// <summary>
		/// Shows in-range branches when any exist and displayFive is off. Otherwise, only for the
		/// exit-type activities and the close flow, it shows the five closest or all branches; for
		/// any other activity with nothing in range the list stays empty.
		/// </summary>
		private void loadBranchesList()
		{

            try
            {
                int count = dtResult.Rows.Count;

                if (count > 0 && !displayFive)
                {
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        branchNames.Add(dr["BranchName"].ToString());
                    }
                    //displays the original list if there are branches in range
                    branchList.Adapter = new EventsAdapterClass(this, branchNames);
                }
                else if (activity == "Exit" || activity == "SafeExit" || close == "close" || activity == "ActiveShooter")
                {
                    // The five closest are offered when nothing is in range but the phone has a
                    // location, with (0,0) treated as none, or when displayFive is set; with no
                    // location every branch is listed alphabetically.
                    if ((count == 0 && (phoneLat != 0 || phoneLong != 0)) || displayFive)
                    {
                        // display 5 closest buttons
                        filterButtonsLayout.Visibility = ViewStates.Visible;
                        showClosestBranches();
                    }
                    else if (dt.Rows.Count > 0)
                    {
                        //display all branches
                        showAllBranches();
                    }
                }
            }
			catch (Exception e)
			{
                Console.WriteLine("loadBranchesList error: " + e.ToString());
			}
		}

        /// <summary>
        /// Copies the tapped branch's fields into the activity fields, then acts on them. Positions
        /// line up with rows because branchNames is built by walking the shown table in order.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
			try 
			{
				// Reads from dtResult when showing in-range or closest branches, and from dt after
				// showAllBranches.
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

                // close is checked before the Activity extra, so it takes precedence.
                if (close == "close")
				{
					launchClearCodeActivityForClose();
                }

                else if (activity == "SafeExit")
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                    alert.SetTitle("Leave Confirmation");
                    alert.SetMessage("Are you sure you want to leave from " + branchName + "?");
                    alert.SetCancelable(true);
                    // The result is set only on Yes; No just dismisses the dialog and keeps the
                    // list open for another pick.
                    alert.SetPositiveButton("Yes", (a, s) =>
                    {
                        Intent i = new Intent(this, typeof(MenuActivity));

                        //added for Active Shooter
                        if (this.activity == "ActiveShooter")
                        {
                            i.PutExtra("Type", "ActiveShooterBranchSelected");
                        }

                        i.PutExtra("BranchName", this.branchName);
                        i.PutExtra("BranchID", this.branchID);
                        i.PutExtra("Activity", this.activity);
                        i.PutExtra("SafeExit", this.safeExit);
                        SetResult(Result.Ok, i);
                        Finish();
                    });

                    alert.SetNegativeButton("No", (a, s) =>
                    {
                        return;
                    });
                    alert.Create().Show();

                }

                else if (activity == "LogActivity")
                {
                    Intent i = new Intent(this, typeof(LogWebActivity));
                    i.PutExtra("devicekey", _Key);
                    i.PutExtra("branch", this.branchID);
                    i.PutExtra("BranchLogType", this.branchLogType);
                    // No result is set here; OnActivityResult finishes this activity when the log
                    // page returns.
                    StartActivityForResult(i, 25);
                }
                else
                {
                    // All other activities return the selection at once with Ok.
                    Intent i = new Intent(this, typeof(MenuActivity));

                    //added for Active Shooter
                    if (this.activity == "ActiveShooter")
                    {
                        i.PutExtra("Type", "ActiveShooterBranchSelected");
                    }

                    i.PutExtra("BranchName", this.branchName);
                    i.PutExtra("BranchID", this.branchID);
                    i.PutExtra("Activity", this.activity);
                    i.PutExtra("SafeExit", this.safeExit);
                    SetResult(Result.Ok, i);
                    Finish();
                }
			}
            catch(Exception ex)
            {
                Console.WriteLine("listView_ItemClick error: " + ex.ToString());
            }
		}

		/// <summary>
		/// Calls App_Get_Branches with an 8-second timeout, up to three times, stopping at the
		/// first non-empty response, which is parsed into dt. A call that throws counts as empty.
		/// If all three attempts come back empty, the connection alert with code 10002 is shown.
		/// </summary>
		public void webServiceGetBranches()
		{
            try
            {
                RALNONO.JalreZa.Service serviceClass = new RALNONO.JalreZa.Service();
                serviceClass.Timeout = 8000;
                String xmlResult = "";

                for (int i = 0; i < 3; i++)
                {
                    try
                    {

						xmlResult = serviceClass.App_Get_Branches(_Key);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("webServiceGetBranches failed to connect: " + ex.ToString());
                        xmlResult = "";
                    }

                    if (xmlResult != "")
                    {
                        Console.WriteLine(xmlResult.ToString());
                        xmlParserLoadBranches(xmlResult);
						break;
                    }

                }

                if (xmlResult == "" || xmlResult == null)
                {
                    displayCustomAlert("Cannot connect to the Internet", "Please verify your connection and try again.\n" + "\n" + "Code: 10002");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

        }

        /// <summary>
        /// Streams the XML and adds one row to dt each time an ActivityLogType element is read,
        /// using the latest BranchID, Branch_Name, Latitude, Longitude and GPS_Range seen before
        /// it. ActivityLogType must therefore come after the other fields of each branch, and a
        /// field missing from a branch keeps the previous branch's value. Parse errors are logged,
        /// and rows added before the error are kept.
        /// </summary>
        private void xmlParserLoadBranches(String val)
        {
            if (val != "")
            {
                try 
                {
                    // Clearing both tables makes a reload replace the branches rather than append
                    // to them.
                    dt.Clear();
                    dtResult.Clear();

                    string BranchName = "";
                    string BranchID = "";
                    string LatitudeStr = "";
                    string LongitudeStr = "";

	                string GPS_Range = "";
                    string activityLogType = "";

                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(val)));
                    using (reader)
                    {
                        // ReadString moves the reader past the element it reads, so only unmatched
                        // nodes call Read explicitly; calling it after a match would skip the next
                        // element.
                        bool readStatus = reader.Read();
                        while (readStatus)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "Branch_Name")
                                {
                                    BranchName = reader.ReadString();
                                }
                                else if (reader.Name == "BranchID")
                                {
                                    BranchID = reader.ReadString();
                                }
                                else if (reader.Name == "Latitude")
                                {
									LatitudeStr = reader.ReadString();
                                }
                                else if (reader.Name == "Longitude")
                                {
									LongitudeStr = reader.ReadString();
                                }
                                else if (reader.Name == "GPS_Range")
                                {
									GPS_Range = reader.ReadString();
                                }
                                else if(reader.Name == "ActivityLogType")
                                {
                                    activityLogType = reader.ReadString();
                                    // The six values fill the first six columns;
                                    // DistanceToLocation stays empty until locationsList sets it.
                                    dt.Rows.Add(BranchID, BranchName, LatitudeStr, LongitudeStr, GPS_Range, activityLogType);
                                }
                                else
                                {
                                    readStatus = reader.Read();
                                }
                            }
                            else
                            {
                                readStatus = reader.Read();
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
				Console.WriteLine("BranchList val is blank");
			}
        }

        /// <summary>
        /// Reports the selected branch's status with the phone coordinates, retrying as
        /// webServiceGetBranches does, and parses the reply into branchClearCode. Three empty
        /// replies show the alert with code 10003 and leave branchClearCode unchanged.
        /// </summary>
        private void appReport()
        {
            try
            {
                RALNONO.JalreZa.Service serviceClass = new RALNONO.JalreZa.Service();
                serviceClass.Timeout = 8000;
                String xmlResult = "";
                
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        // Coordinates go through ToString and Decimal.Parse, both using the device
                        // culture, so the decimal separator matches on both sides.
                        xmlResult = serviceClass.App_Report_Branch_Status_1_1(_Key, branchID, Decimal.Parse(phoneLong.ToString()), Decimal.Parse(phoneLat.ToString()), true);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("appReport failed to connect: " + e.ToString());
                        xmlResult = "";
                    }

                    if (xmlResult != "")
                    {
                        Console.WriteLine(xmlResult.ToString());
                        xmlParserReport(xmlResult);
                        break;
                    }
                }

                if (xmlResult == "" || xmlResult == null)
                {
                    displayCustomAlert("Cannot connect to the Internet", "Please verify your connection and try again.\n" + "\n" + "Code: 10003");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("appReport error: " + e.ToString());
            }
        }

        /// <summary>
        /// Reads the status reply only for its Clear_Code value; the other recognised fields are
        /// read and discarded just to move the reader forward. An empty BranchID closes the reader
        /// so no later element is read, which leaves branchClearCode unchanged. Closing after
        /// Clear_Code keeps only the first code. An empty reply shows a network error dialog
        /// instead.
        /// </summary>
        private void xmlParserReport(String val)
        {
            if (val != "")
            {
                try
                {
                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.ASCII.GetBytes(val)));
                    using (reader)
                    {
                        bool readStatus = reader.Read();
                        while (readStatus)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "Branch_Name")
                                {
                                    reader.ReadString();
                                }
                                else if (reader.Name == "BranchID")
                                {
                                    if (reader.ReadString() == "")
                                    {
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
                                else if (reader.Name == "Change_Time")
                                {
                                    reader.ReadString();
                                }
                                else if (reader.Name == "Clear_Code")
                                {
                                    branchClearCode = reader.ReadString();
                                    
                                    reader.Close();
                                    if (reader.IsEmptyElement)
                                    {
                                        reader.Skip();
                                    }
                                }
                                else
                                {
                                    readStatus = reader.Read();
                                }
                            }
                            else
                            {
                                readStatus = reader.Read();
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

        /// <summary>
        /// Sends the status report, then branches on the returned clear code. Code "3" returns Ok
        /// with the key, branch name, ID, coordinates and closeRange, and shows a Yes/No dialog
        /// first when the caller reported no branches in range. Any other code returns Canceled
        /// with closeBranchCode so the caller can act on it.
        /// </summary>
        private void launchClearCodeActivityForClose()
        {
            try 
            {
				// Blocking call, which must set branchClearCode before the check below.
				appReport();

                Console.WriteLine("CLOSE DEBUG: " + branchClearCode);
				if (branchClearCode == "3")
				{
					if (branchesInRange == 0)
					{
                        AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                        alert.SetTitle("WARNING: BRANCH STATUS ALERT");
                        alert.SetMessage("Click Yes to start the closing process for :" + branchName);
                        alert.SetCancelable(true);
                        alert.SetPositiveButton("Yes", (e, s) =>
                        {
                            Intent i = new Intent(this, typeof(MenuActivity));
                            i.PutExtra("key", this._Key);
                            i.PutExtra("BranchName", this.branchName);
                            i.PutExtra("Longitude", this.longitude);
                            i.PutExtra("branchID", this.branchID);
                            i.PutExtra("Latitude", this.latitude);
                            i.PutExtra("close", this.close);
                            i.PutExtra("closeRange", "close");
                            SetResult(Result.Ok, i);
                            Finish();

                        });

                        // Declining finishes without setting a result, so the caller receives
                        // Canceled with no data.
                        alert.SetNegativeButton("No", (e, s) =>
                        {
                            Finish();
                            return;
                        });
                        alert.Create().Show();
					}
					else
					{
						Intent i = new Intent(this, typeof(MenuActivity));
						i.PutExtra("key", this._Key);
						i.PutExtra("BranchName", this.branchName);
						i.PutExtra("Longitude", this.longitude);
						i.PutExtra("branchID", this.branchID);
						i.PutExtra("Latitude", this.latitude);
						i.PutExtra("close", this.close);
						i.PutExtra("closeRange", "close");
						SetResult(Result.Ok, i);
						Finish();
					}
				}
				else
				{
					Intent i = new Intent(this, typeof(MenuActivity));
					i.PutExtra("closeBranchCode", branchClearCode);
					i.PutExtra("BranchName", this.branchName);
					SetResult(Result.Canceled, i);
					Finish();
				}
            }
            catch(Exception ex)
            {
                Console.WriteLine("launchClearCodeActivityForClose error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Non-cancelable dialog with a single Ok button that only dismisses it.
        /// </summary>
        public void displayCustomAlert(string title, string message)
        {
            try 
            {
                var alert = new AlertDialog.Builder(this, AlertDialog.ThemeDeviceDefaultDark);
                alert.SetTitle(title);
                alert.SetMessage(message);
                alert.SetCancelable(false);
                alert.SetPositiveButton("Ok", (e, s) =>
                {

                });
                alert.Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine("displayCustomAlert error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Sorts dt by name and replaces dt with the sorted copy, so tapped positions index rows in
        /// list order. Setting _loadAll makes taps read from dt.
        /// </summary>
        public void showAllBranches()
        {
            try 
            {
                branchNames.Clear();
                DataView dataView = new DataView(dt);
                dataView.Sort = "BranchName";
                // ToTable builds a new table; dt now refers to it, while dtResult keeps copies of
                // rows imported earlier.
                dt = dataView.ToTable();

                foreach (DataRow dr in dt.Rows)
                {
                    branchNames.Add(dr["BranchName"].ToString());
                }
                branchList.Adapter = new EventsAdapterClass(this, branchNames);

                _loadAll = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("showAllBranches error: " + ex.ToString());
            }
        }

		/// <summary>
		/// Re-sorts dt by distance, then by name, and copies the first five rows, or all of them if
		/// there are fewer, into dtResult for display. Example: with branches at 50, 120, 120, 900,
		/// 1500 and 3000 m, the two 120 m branches are ordered by name and the 1500 m one is the
		/// last shown.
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
                int rowCount = dt.Rows.Count;

                if (rowCount < 5)
                {
                    count = rowCount;
                }

                for (int i = 0; i < count; i++)
                {
                    dtResult.ImportRow(dt.Rows[i]);
                    // Index i matches because dtResult was cleared above and gains exactly one row
                    // per pass.
                    branchNames.Add(dtResult.Rows[i]["BranchName"].ToString());
                }

                branchList.Adapter = new EventsAdapterClass(this, branchNames);
                _loadAll = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine("showClosestBranches error: " + ex.ToString());
            }
        }

		/// <summary>
		/// Binds a list of names to BranchListRows row layouts. It keeps the caller's list by
		/// reference, so later changes to that list show through Count and the indexer.
		/// </summary>
		private class EventsAdapterClass : BaseAdapter<string>
		{

			private List<string> branchNames;
			Activity context;
			public EventsAdapterClass(Activity context, List<string> names) : base()
			{
				this.context = context;
				this.branchNames = names;
			}

			/// <summary>
			/// The position doubles as the item ID; rows carry no other identifier.
			/// </summary>
			public override long GetItemId(int position)
			{
				return position;
			}

			public override string this[int position]
			{
				get { return branchNames[position]; }
			}

			public override int Count
			{
				get { return branchNames.Count; }
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{

				// Reuses a recycled row view when the ListView supplies one and inflates a new one
				// otherwise.
				View view = convertView;
                if (view == null)
                {
                    view = LayoutInflater.From(parent.Context).Inflate(
                           Resource.Layout.BranchListRows, parent, false);
                }
                var textview = view.FindViewById<TextView>(Resource.Id.row);


                textview.Text = branchNames[position];

                return view;
			}
		}
    }
}
