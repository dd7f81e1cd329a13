// Stand-in for Android.Webkit: a WebView loads nothing; it records what it loads or posts and
// calls its client's page callbacks (posted: started at once, finished a second later, as a page
// takes a moment to load). The driver's Navigate acts as the page moving to a URL
// (ShouldOverrideUrlLoading, then a load unless the client took it over).
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        WebViewClient client;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        /// <summary>The URL last loaded or posted to.</summary>
        internal string Url;

        public void SetWebViewClient(WebViewClient client) { this.client = client; }

        public void SetWebChromeClient(WebChromeClient client) { }

        public void LoadUrl(string url)
        {
            Device.Record("web: load " + url);
            Load(url);
        }

        public void PostUrl(string url, byte[] postData)
        {
            Device.Record("web: post " + url + " " + System.Text.Encoding.UTF8.GetString(postData ?? new byte[0]));
            Load(url);
        }

        void Load(string url)
        {
            Url = url;
            var c = client;
            if (c == null) return;
            Device.Post(() => c.OnPageStarted(this, url, null));
            System.Threading.Tasks.Task.Delay(1000).ContinueWith(t => Device.Post(() => c.OnPageFinished(this, url)));
        }

        /// <summary>The page moves to url: the client may take it over, else the view loads it.</summary>
        internal void Navigate(string url)
        {
            if (client == null || !client.ShouldOverrideUrlLoading(this, new Request(url))) LoadUrl(url);
        }

        class Request : IWebResourceRequest
        {
            public Request(string url) { Url = Android.Net.Uri.Parse(url); }

            public Android.Net.Uri Url { get; }
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        public bool JavaScriptEnabled { get; set; }

        public bool DomStorageEnabled { get; set; }
    }

    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }

        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return ShouldOverrideUrlLoading(view, request.Url.ToString());
        }

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }

        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebChromeClient : Java.Lang.Object { }
}
