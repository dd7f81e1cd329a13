/*
 * Opens a page in a WebView with JavaScript on, posting the username and password extras as a form
 * when requestedWebView is AllClearSystem; MyWebViewClient shows a progress dialog while pages
 * load. Without an active connection nothing is loaded.
 */
using System.Text;

using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Net;

namespace RALNONO
{
    [Activity(Label = "aWebView", Theme = "@android:style/Theme.Black.NoTitleBar")]
    public class aWebView : Activity
    {
        WebView theWebView;
        string requestedWebView;
        private string username = "";
        private string password = "";

        protected override void OnCreate(Bundle bundle)
        {
			base.OnCreate (bundle);
            SetContentView(Resource.Layout.AWebView);
            theWebView = FindViewById<WebView>(Resource.Id.awebView);
            loadURL();
        }

        private void loadURL()
        {
			var cm = (ConnectivityManager)GetSystemService(ConnectivityService);
			NetworkInfo activeConnection = cm.ActiveNetworkInfo;

			if (activeConnection != null && activeConnection.IsConnected)
			{            
	            theWebView.Settings.JavaScriptEnabled = true;
				theWebView.SetWebViewClient(new MyWebViewClient(this));

	            requestedWebView = Intent.GetStringExtra("requestedWebView") ?? "";
	            username = Intent.GetStringExtra("username") ?? "";
	            password = Intent.GetStringExtra("password") ?? "";
	            if (requestedWebView == "AllClearSystem")
	            {
	                try
	                {
	                    // Each value is percent-encoded so characters such as & or = cannot break
	                    // the form fields.
	                    string postData = "UserName=" + System.Uri.EscapeDataString(username) + "&Password=" + System.Uri.EscapeDataString(password);

	                    string URL = "https://secure.login-portal.example/login_test.aspx";

	                    // send Post Data in Bytes to Url
	                    theWebView.PostUrl(URL, Encoding.ASCII.GetBytes(postData));
	                }
	                catch
	                {
	                }
	            }
			}
        }
    }

    /// <summary>
    /// isLoading lets one progress dialog cover redirects that start a new page before the first
    /// finishes, instead of stacking dialogs.
    /// </summary>
    public class MyWebViewClient : WebViewClient
    {
		private Activity thisActivity;
		private bool isLoading;
		private ProgressDialog progressDialog;

		public MyWebViewClient(Activity activity)
		{
			thisActivity = activity;
		}

		public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
		{
			base.OnPageStarted(view, url, favicon);
						
			if(!isLoading)
			{
				progressDialog = ProgressDialog.Show(thisActivity, "Please wait...", "Loading URL Request...", true);
				isLoading = true;
			}
        }

		public override void OnPageFinished(WebView view, string url)
		{
			if(isLoading)
			{
				// Dismissed once per load; clearing the flag lets the next page show a fresh
				// dialog.
				progressDialog.Dismiss ();
				isLoading = false;
			}
			base.OnPageFinished(view, url);
		}
    }
}
