/*
 * Shows a login form. On submit, if a network is connected, it passes the typed user name and
 * password to the aWebView activity with requestedWebView set to "AllClearSystem" and finishes.
 * With no connection it shows an alert and leaves the form open.
 */
using System.Net.NetworkInformation;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.Text.Method;
using Android.Content.PM;
using System.Net.Http;
using System.Web;
using System.IO;
using Android.Runtime;
using Android.Views;
using System.Xml.Serialization;
using System.Timers;
using Android.Net;

namespace RALNONO
{
	[Activity(Label = "portalLogin", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
	public class portalLogin : Activity
	{
		Button submit = null;
		TextView userID = null;
		TextView password = null;
		string userIDText = "";
		string passwordText = "";
		ConnectivityManager cm;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			ActionBar.Hide();
			SetContentView(Resource.Layout.activityWebViewLoginScreen);
			cm = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
			submit = FindViewById<Button>(Resource.Id.buttonWebLogin);
			submit.Click += delegate { submit_ButtonClick(); };
		}

		/**
         * 
         * Send the username and password to local variables then launch the webviewer.
         */
		protected void submit_ButtonClick()
		{
			// The fields are read only after the connectivity check passes.
			var activeConnection = cm.ActiveNetworkInfo;
			if ((activeConnection != null) && activeConnection.IsConnected)
			{
				//grab username and password
				userID = FindViewById<TextView>(Resource.Id.plainEntryWebUserNameProper);
				password = FindViewById<TextView>(Resource.Id.plainEntryWebPasswordProper);
				userIDText = userID.Text;
				passwordText = password.Text;
				launchAllClearWebView();
			}
			else
			{
				displayPopUp();
			}
		}

		/**
         * 
         * Display popup to alert user there is no internet connection.
         */
		private void displayPopUp()
		{
			Android.App.AlertDialog.Builder alerts = new Android.App.AlertDialog.Builder(this, Android.App.AlertDialog.ThemeHoloLight);

			alerts.SetTitle("Internet Connection Error");
			alerts.SetMessage("There is no internet connection available.");
			alerts.SetCancelable(false);
			alerts.SetPositiveButton("OK", (s, e) => { });
			Dialog dialog = alerts.Create();
			dialog.Show();
		}

		/**
         * 
         * Start the webview activity with the AllClearSystem webview.
         */
		private void launchAllClearWebView()
		{
			Intent intent = new Intent(this, typeof(aWebView));
			intent.PutExtra("requestedWebView", "AllClearSystem");
			intent.PutExtra("username", userIDText);
			intent.PutExtra("password", passwordText);
			this.StartActivity(intent);
			// Finishing here removes the login screen, so going back from aWebView does not return
			// to it.
			Finish();
		}
	}
}
