using System;
using System.Linq;
using System.Web;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using static System.Net.WebUtility;

namespace RALNONO
{
	public class LogWebClient : WebViewClient
	{
		LogWebActivity currentActivity { get; set; }

		public LogWebClient(LogWebActivity activity)
		{
			this.currentActivity = activity;  //constructor for web client
		}

		/// <summary>
		/// WebView calls this string form on older Android versions. It runs the same checks as the
		/// request overload below.
		/// </summary>
		[Obsolete]
		public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
		{
			view.LoadUrl(url);
			Console.WriteLine(url);
			if (url.Contains("success"))  //if url is this
			{
				currentActivity.PresentComfirmationMessage("S");
			}
			else if (url.Contains("exit"))	//else if this url
			{
				currentActivity.PresentComfirmationMessage("E");

			}
			else if (url.Contains("credentialFailure"))  //else if this url
			{
				currentActivity.PresentComfirmationMessage("CF");

			}
			else if (url.Contains("FormValidation"))
			{
				// Parses the whole URL rather than only its query, and passes the first value to
				// the activity.
				var query = HttpUtility.ParseQueryString(url);
				currentActivity.PresentFormError(query[0]);

			}

			return true;   //always return true: the url is loaded above
		}

		/// <summary>
		/// Loads every URL in the same view, then checks substrings in this order, so a URL
		/// containing both "success" and "exit" reports only "S".
		/// </summary>
		public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
		{
			view.LoadUrl(request.Url.ToString());
			Console.WriteLine(request.Url.ToString());
			if (request.Url.ToString().Contains("success"))  //if url is this
			{
				currentActivity.PresentComfirmationMessage("S");
			}
			else if (request.Url.ToString().Contains("exit"))	//else if this url
			{
				currentActivity.PresentComfirmationMessage("E");

			}
			else if (request.Url.ToString().Contains("credentialFailure"))  //else if this url
			{
				currentActivity.PresentComfirmationMessage("CF");

			}
			else if (request.Url.ToString().Contains("FormValidation"))
			{
				var query = HttpUtility.ParseQueryString(request.Url.ToString());
				currentActivity.PresentFormError(query[0]);

			}

			return true;   //always return true: the url is loaded above
		}
	}
}
