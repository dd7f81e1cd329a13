/*
 * Shows an activity-log web page for a branch inside a JavaScript-enabled WebView, picking the
 * page from intent extras and closing at once if any extra is blank or the log type is unknown.
 * The WebView client is handed this activity, and the two public methods let callers end the
 * screen or show dialogs.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Content.PM;
using Android.Util;
using System;
using Android.Content;

namespace RALNONO
{
	[Activity(Label = "Log", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop, NoHistory = true)]
	public class LogWebActivity : Activity
	{
		WebView log_web_view;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			
			base.OnCreate(savedInstanceState);

			SetContentView(Resource.Layout.LogWeb);

			log_web_view = FindViewById<WebView>(Resource.Id.log_web_view);
			log_web_view.Settings.JavaScriptEnabled = true;
			log_web_view.Settings.DomStorageEnabled = true;

			log_web_view.SetWebChromeClient(new Android.Webkit.WebChromeClient());

			log_web_view.SetWebViewClient(new LogWebClient(this));

     		// Absent extras become empty strings, so the blank check below treats missing and
     		// empty values alike.
     		string branch = Intent.GetStringExtra("branch") ?? "";
			string deviceKey = Intent.GetStringExtra("devicekey") ?? "";
			string logType = Intent.GetStringExtra("BranchLogType") ?? "";

			// A present device key is printed only as asterisks, keeping its value out of console
			// output.
			System.Console.WriteLine("Branch: " + branch + ", Key: " + (string.IsNullOrEmpty(deviceKey) ? "" : "****") + ", BranchLogType: " + logType);

			if(!string.IsNullOrWhiteSpace(deviceKey) && !string.IsNullOrWhiteSpace(branch) && !string.IsNullOrWhiteSpace(logType))
			{
				string logUrl = "";

				switch(logType)
				{
					// Only types "1" and "2" choose a page; for example, "3" reaches default,
					// which finishes and returns before any load.
					case "1":
						logUrl = "https://secure.portal.example/ActivityLog_Home.aspx?branch=" + branch + "&deviceKey=" + deviceKey;
						break;
					case "2":
						logUrl = "https://secure.portal.example/ActivityLog_SOP.aspx?branch=" + branch + "&deviceKey=" + deviceKey;
						break;
					default:	
						this.Finish();
						return;
				}

				log_web_view.LoadUrl(logUrl);

				// Returning here skips the Finish below, which runs only when an extra is blank.
				return;
			}

            this.Finish();

		}

		public void PresentComfirmationMessage(string type)
		{
			string title    = "";
		    string message  = "";
			bool   error	= false;
					
			switch(type)
			{
				case "S":
				   title    = "Log Submitted";
				   message  = "Log information was submitted successfully.";
				   error	= false;
				   break;
				case "E":
				   error	= false;
				   break;
				case "CF":
					 title    = "Credential Failure";
					 message  = "There was an issue validating the credentials.";
					 error	= true;
					break;
			}

			// Only "CF" sets error, so it alone shows a non-cancelable dialog whose Ok finishes;
			// "S", "E" and other types finish immediately without a dialog.
			if(error)
			{
				var alert = new Android.App.AlertDialog.Builder(this, Android.App.AlertDialog.ThemeDeviceDefaultDark);
				alert.SetTitle(title);
				alert.SetMessage(message);
				alert.SetCancelable(false);
				alert.SetPositiveButton("Ok", (senderAlert, evente) => 
				{
					this.Finish();
				});

				alert.Show();
				return;
			}

			this.Finish();
		}

		/// <summary>
		/// Unlike the confirmation dialog, Ok here only logs and leaves the activity open.
		/// </summary>
		public void PresentFormError(string message)
		{
			var alert = new Android.App.AlertDialog.Builder(this, Android.App.AlertDialog.ThemeDeviceDefaultDark);
		    alert.SetTitle("Information");
		    alert.SetMessage(message);
			alert.SetCancelable(false);
		    alert.SetPositiveButton("Ok", (senderAlert, evente) => 
				{
					Console.WriteLine("Form Error Confirmed");
				});

			alert.Show();
		}
	}
}
