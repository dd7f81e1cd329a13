/*
 * Asks for an employee ID and checks it with the App_Validate web service together with the stored
 * registration key. A VALID code either returns Ok with the extras the activity was started with
 * or, on first launch, starts MenuActivity directly. Any other code shows a validation error whose
 * OK closes the activity. No connection, a thrown call or unreadable XML shows a message and
 * leaves the form open for another try.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Widget;
using System.Data;

namespace RALNONO
{
    [Activity(Label = "SignInShort", Theme = "@android:style/Theme.Black.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    public class SignInShort : Activity
    {
        string _EmployeeID;
       
        private Button signInBtn;
        private EditText empID;
        string _validationRequired;
        string _institutionName;
        string _activity;
        string _firstLaunch;
        /// <summary>
        /// This field and the three after it are passed through unchanged from the starting intent
        /// to the Ok result.
        /// </summary>
        private string validationActivity = "";
        private string appOpen = "";
        private string empOpen = "";
        private string empClose = "";
        private string empClear = "";
        ConnectivityManager cm;

        protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate (bundle);
			cm = (ConnectivityManager)GetSystemService(ConnectivityService);
			SetContentView(Resource.Layout.SignInShort);

			_institutionName = Intent.GetStringExtra("institutionName") ?? "";
			_validationRequired = Intent.GetStringExtra("validationRequired") ?? "";
			_activity = Intent.GetStringExtra("Activity") ?? "";
			_firstLaunch = Intent.GetStringExtra("firstLaunch") ?? "";
            validationActivity = Intent.GetStringExtra("validationActivity") ?? "";
            appOpen = Intent.GetStringExtra("AppOpen") ?? "";
            empOpen = Intent.GetStringExtra("empOpen") ?? "";
            empClear = Intent.GetStringExtra("empClear") ?? "";
            empClose = Intent.GetStringExtra("empClose") ?? "";

            signInBtn = FindViewById<Button>(Resource.Id.signInBtn);
            signInBtn.Click += (sender, e) => { signInButton_Click(); };
        }

        /// <summary>
        /// Empty override: Back does nothing, so the screen is left only by validating or through a
        /// dialog that finishes it.
        /// </summary>
        public override void OnBackPressed()
		{
		}

        /// <summary>
        /// Shown after a thrown call or bad XML; OK only dismisses it, leaving the form in place.
        /// </summary>
        void displayMessageForTimeout()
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


        protected void signInButton_Click()
		{

            var prefs = GetSharedPreferences("Registration", FileCreationMode.Private);

            // An absent key is sent as an empty string.
            string keyStr = prefs.GetString ("RegistrationKey", "");

			empID = FindViewById<EditText> (Resource.Id.employeeIDedit);
			_EmployeeID = empID.Text;

			// Connectivity is checked first, so an offline device gets a message without a network
			// attempt.
			NetworkInfo activeConnection = cm.ActiveNetworkInfo;

			if (activeConnection != null && activeConnection.IsConnected) 
			{
				RALNONO.JalreZa.Service wsClass = new RALNONO.JalreZa.Service ();
				try
				{
					// Synchronous call; any exception, including a timeout, is treated as a failed
					// attempt.
					string valResult = wsClass.App_Validate (keyStr, _EmployeeID);

					xmlParserValidate (valResult);
				}
				catch (Exception)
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
        /// Walks the reply, acting on each Code element it reads. An empty reply shows a connection
        /// error whose OK finishes the activity.
        /// </summary>
        public void xmlParserValidate(string val)
        {
            if (val != "")
            {
                try
                {
                    string currentCode = "";

                    XmlReader reader = XmlReader.Create(new MemoryStream(Encoding.UTF8.GetBytes(val)));
                    using (reader)
                    {
                        bool readStatus = reader.Read();
                        while (readStatus)
                        {
                            if (reader.IsStartElement())
                            {
                                if (reader.Name == "Code")
                                {
                                    currentCode = reader.ReadString();

                                    if (currentCode == "VALID")
                                    {
                                        // When not on first launch, the result goes back to the
                                        // caller. On first launch MenuActivity is started as a new
                                        // screen with only three extras, and this activity is not
                                        // finished.
                                        if (this._firstLaunch != "firstLaunch")
                                        {
                                            Intent i = new Intent(this, typeof(MenuActivity));
                                            i.PutExtra("validationRequired", this._validationRequired);
                                            i.PutExtra("institutionName", this._institutionName);
                                            i.PutExtra("Activity", this._activity);

                                            i.PutExtra("validationActivity", this.validationActivity);
                                            i.PutExtra("AppOpen", this.appOpen);
                                            i.PutExtra("empClear", this.empClear);
                                            i.PutExtra("empClose", this.empClose);
                                            i.PutExtra("empOpen", this.empOpen);

                                            SetResult(Result.Ok, i);
                                            Finish();
                                        }
                                        else
                                        {
                                            Intent i = new Intent(this, typeof(MenuActivity));
                                            i.PutExtra("validationRequired", this._validationRequired);
                                            i.PutExtra("institutionName", this._institutionName);
                                            i.PutExtra("Activity", this._activity);

                                            StartActivity(i);
                                        }

                                    }
                                    else
                                    {
                                        validateReturnReader(currentCode);
                                    }
                                }

                                else
                                {
                                    // Unmatched nodes advance and restart the loop, skipping the
                                    // empty-element check below.
                                    readStatus = reader.Read();
                                    continue;
                                }
                                // After ReadString the reader already sits on the next node; only
                                // an empty element there is stepped over before the loop looks at
                                // the node again.
                                if (reader.IsEmptyElement)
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
                    displayMessageForTimeout();
                }
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("Network Connection Error");
                alert.SetMessage("A network connection could not be established. Operation canceled.");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", (e, s) =>
                {
                    Finish(); 
                });

                alert.Show();
            }
        }

        private void displayPopUps()
        {
            string alertMessage = "There is no internet connection available.";

            var alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
            alert.SetTitle("Internet Connection Error");
            alert.SetMessage(alertMessage);
            alert.SetCancelable(false);
            alert.SetPositiveButton("OK", (e, s) =>
            {
            });
            alert.Create().Show();
        }


        /// <summary>
        /// Maps a failure code to a message. A code not listed leaves the message empty, but the
        /// dialog still shows and its OK finishes the activity. An empty code shows nothing.
        /// </summary>
        private void validateReturnReader(string val)
        {

            string message = "";

            if(val != "")
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this, AlertDialog.ThemeHoloLight);
                alert.SetTitle("Validation Error");
                alert.SetCancelable(false);
                alert.SetPositiveButton("OK", (e, s) =>
                {
                    Finish();
                });

                switch (val)
                {
                    case "ALIAS_EXISTS":
                        message = "Device Alias Exists, Overide Switch must be selected to register.";
                        break;
                    case "NO_INST":
                        message = "The institution code passed does not exist.";
                        break;
                    case "NO_EMP":
                        message = "The employee id does not exist in the specified institution.";
                        break;
                    case "BAD_CODE":
                        message = "The clear code passed does not match the code on file for the employee.";
                        break;
                    case "OVER_LIMIT":
                        message = "This registration would exceed the number of mobile app licenses the institution has purchased.";
                        break;
                    case "SQL_INSERT_ERROR":
                        message = "The SQL insert failed.";
                        break;
                    case "SQL_DELETE_ERROR":
                        message = "The SQL delete on an overwrite failed.";
                        break;
                }
                alert.SetMessage(message);
                alert.Show();
            }
        }
    }
}
