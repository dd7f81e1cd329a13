using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Host;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace RALNONO.Tests
{
    // The portal login (portalLogin, aWebView) and the diagnostics (DiagInfo, NetworkDebugInfo): screens the
    // device starts by name, and the entries MainActivity and commercialApplication write to DiagFile.txt.
    public class PortalAndDiagnosticsTests : DeviceTest
    {
        const string Portal = "https://secure.login-portal.example/login_test.aspx";
        const string Harbor = "K7A1D4E9B2C6F03";        // commercial 2002, View_Network_Diagnostics 0
        const string DiagnosticFreight = "K11D1A6E5F4C3B2";  // commercial 2011, View_Network_Diagnostics 1

        /// <summary>
        /// The same file the app writes, in the personal folder; EarlierEntries overwrites whatever
        /// an earlier test left there.
        /// </summary>
        static string DiagFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DiagFile.txt");

        /// <summary>DiagFile.txt's entries, newest first; null while it is missing or being written.</summary>
        protected static JArray DiagEntries()
        {
            // A missing file throws FileNotFoundException, which is an IOException, and a
            // half-written one fails to parse. Both give null, so the polling callers simply try
            // again.
            try
            {
                // Shared for writing: a reader must not make the app's own write fail.
                using (var file = new FileStream(DiagFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var reader = new StreamReader(file))
                    return (JArray)JObject.Parse(reader.ReadToEnd())["Entries"];
            }
            catch (Exception e) when (e is IOException || e is JsonException) { return null; }
        }

        /// <summary>
        /// Matches by prefix and takes the first hit, which is the newest because entries are kept
        /// newest first. Null entries give null.
        /// </summary>
        static JToken DiagEntry(JArray entries, string message) =>
            entries?.FirstOrDefault(e => ((string)e["MessageText"]).StartsWith(message));

        /// <summary>
        /// False both when the entry is absent and when it is not yet uploaded, so Until keeps
        /// polling in either case.
        /// </summary>
        static bool Uploaded(JArray entries, string message) => DiagEntry(entries, message)?.Value<bool>("Uploaded") == true;

        /// <summary>DiagFile.txt as an earlier run left it: count entries from yesterday, none uploaded, no exceptions.</summary>
        static void EarlierEntries(int count)
        {
            // Each entry is a minute newer than the one before, and all are a day older than
            // anything the app writes now. With 25, "Old entry 25" is the newest earlier entry and
            // "Old entry 1" the oldest.
            var entries = Enumerable.Range(1, count).Select(n => new DiagInfoEntry("old" + n, DateTime.Now.AddDays(-1).AddMinutes(n), "Old entry " + n, false, false));
            // The same shape the app writes, so DiagEntries reads the "Entries" array back from
            // it.
            File.WriteAllText(DiagFile, JsonConvert.SerializeObject(new { Entries = entries, DiagnosticEnabled = false }));
        }

        /// <summary>Polls the condition briefly without waiting for the device to settle: for what shows only a moment.</summary>
        static void Soon(Func<bool> condition, string what)
        {
            // The screen text goes into the timeout message to show what stood there instead.
            if (!SpinWait.SpinUntil(condition, TimeSpan.FromSeconds(5))) throw new TimeoutException("waited for " + what + "\n" + Device.ScreenText());
        }

        static void StartPortalLogin()
        {
            Launch();
            // Waiting for SignIn first keeps the launch from racing the screen started by name.
            UntilActivity<SignIn>();
            Device.Start("portalLogin");
            UntilActivity<portalLogin>();
            Device.Settle();
        }

        // Job 1: the user name and password go to the portal as a form, "Please wait..." showing while the page loads.
        [Fact]
        public void PortalLoginPostsTheCredentialsWhilePleaseWaitShows()
        {
            StartPortalLogin();
            // The &, @ and space are there to be form-encoded: the post checked below expects %26,
            // %40 and %20, with the space as %20 rather than +.
            Device.TypeText("plainEntryWebUserNameProper", "ann&co");
            Device.TypeText("plainEntryWebPasswordProper", "p@ss word");
            // Drains what was recorded so far, so the check below sees only what the tap sent.
            Device.TakeRecorded();
            Device.Tap("buttonWebLogin");
            // Soon rather than Until, because the dialog stays only while the page loads.
            Soon(() => Device.CurrentActivity is aWebView && Device.TopDialog?.Title == "Please wait...", "the page loading");
            Assert.Equal("Loading URL Request...", Device.TopDialog.Message);
            Assert.Contains("web: post " + Portal + " UserName=ann%26co&Password=p%40ss%20word", Device.TakeRecorded());
            Until(() => Device.TopDialog == null, 10, "the page to load");
            // Once the page has loaded, the login screen is finished rather than kept beneath it.
            Assert.DoesNotContain(Device.Activities, a => a is portalLogin);
        }

        [Fact]
        public void PortalLoginWithoutNetworkShowsInternetConnectionError()
        {
            StartPortalLogin();
            // The network goes only after the screen is up, so it is the login tap that finds
            // none.
            Device.SetNetwork(NetworkKind.None);
            Device.TypeText("plainEntryWebUserNameProper", "ann");
            Device.Tap("buttonWebLogin");
            UntilDialog("Internet Connection Error");
            Assert.Equal("There is no internet connection available.", Device.TopDialog.Message);
            Device.Press("OK");
            Until(() => Device.TopDialog == null);
            Assert.IsType<portalLogin>(Device.CurrentActivity);
            // No "web:" record means the form was never posted.
            Assert.DoesNotContain(Device.TakeRecorded(), r => r.StartsWith("web:"));
        }

        // Job 2: with View_Network_Diagnostics every entry is uploaded, not only exceptions, and the reply marks it uploaded.
        // (The app writes DiagFile.txt from several tasks, last write winning, so the test waits on the one entry that
        // every later write carries: the launcher's.)
        [Fact]
        public void DiagnosticEntriesAreUploadedAndMarked()
        {
            Registered(DiagnosticFreight);
            Launch();
            UntilActivity<commercialApplication>();
            // Set inside the condition so the asserts below use the very snapshot that showed the
            // entry uploaded; the file may be rewritten in between.
            JArray entries = null;
            Until(() => Uploaded(entries = DiagEntries(), "App Startup"), 30, "the launcher's entry to be uploaded");
            // This entry is not an exception yet it was uploaded, so with diagnostics on, ordinary
            // entries go up too.
            Assert.False(DiagEntry(entries, "App Startup").Value<bool>("Exception"));
        }

        // Without View_Network_Diagnostics only exceptions are uploaded; the file keeps the newest 20 entries.
        [Fact]
        public void WithoutDiagnosticsOnlyExceptionsAreUploadedAndTwentyKept()
        {
            // 25 earlier entries plus at least the app's two make 27 or more, so keeping 20 must
            // drop old ones.
            EarlierEntries(25);
            Registered(Harbor);
            Launch();
            UntilActivity<commercialApplication>();
            JArray entries = null;
            // ExitInProgress is uploaded while non-exception entries are not, so it is recorded as
            // an exception.
            Until(() => Uploaded(entries = DiagEntries(), "ExitInProgress"), 30, "the exception to be uploaded");
            Assert.Equal(20, entries.Count);
            Assert.NotNull(DiagEntry(entries, "App Startup"));
            Assert.All(entries.Where(e => !e.Value<bool>("Exception")), e => Assert.False(e.Value<bool>("Uploaded")));
            Assert.NotNull(DiagEntry(entries, "Old entry 25"));
            // Exact match here, because DiagEntry's prefix would also find "Old entry 10" to "Old
            // entry 19".
            Assert.Null(entries.FirstOrDefault(e => (string)e["MessageText"] == "Old entry 1"));
        }

        // Job 3: the recorded entries shown, the newest five e-mailed to support, the view cleared.
        [Fact]
        public void NetworkDebugInfoShowsEmailsAndClearsTheEntries()
        {
            // Four earlier entries behind the app's own make at least six, one more than the
            // e-mail's five. The view shows "Old entry 1", but the e-mail leaves it out.
            EarlierEntries(4);
            Registered(Harbor);
            Launch();
            UntilActivity<commercialApplication>();
            // Waits for the app's last upload so the file stops changing before the screen reads
            // it.
            Until(() => Uploaded(DiagEntries(), "ExitInProgress"), 30, "the app's entries");
            Device.Settle();
            Device.Start("NetworkDebugInfo", new Dictionary<string, string> { { "Key", Harbor } });
            UntilActivity<NetworkDebugInfo>();
            Device.Settle();
            string shown = Text("debug_info");
            // Each entry shows as "Message: ", a line break, then the text.
            foreach (string message in new[] { "ExitInProgress", "App Startup", "Old entry 4", "Old entry 1" })
                Assert.Contains("Message: " + Environment.NewLine + message, shown);
            Assert.Contains("Uploaded: True", shown);

            // Drains earlier records so the e-mail intent is the first one found after the tap.
            Device.TakeRecorded();
            Device.Tap("sendEmail_Btn");
            string email = null;
            Until(() => (email = Device.TakeRecorded().FirstOrDefault(r => r.StartsWith("intent:"))) != null, 10, "the e-mail");
            Assert.Contains("act=android.intent.action.SEND typ=message/rfc822", email);
            Assert.Contains("android.intent.extra.EMAIL=[support1@diagnostics.example, support2@diagnostics.example, support3@diagnostics.example]", email);
            // The subject goes on past the trailing space; only its start is checked.
            Assert.Contains("android.intent.extra.SUBJECT=Network Debug Info ", email);
            Assert.Contains("ExitInProgress", email);
            Assert.Contains("Old entry 4", email);
            Assert.DoesNotContain("Old entry 1", email);

            Device.Tap("clearLog_Btn");
            Until(() => Text("debug_info") == "", 10, "the view to clear");
        }

        // With five entries or fewer (the launcher's and three earlier) none is dropped, and the e-mail carries those shown.
        [Fact]
        public void NetworkDebugInfoEmailsAFewEntriesAsShown()
        {
            EarlierEntries(3);
            Launch();
            UntilActivity<SignIn>();
            // The screen must read the launcher's entry together with the three earlier ones.
            Until(() => DiagEntry(DiagEntries(), "App Startup") != null, 30, "the launcher's entry");
            Device.Start("NetworkDebugInfo", new Dictionary<string, string> { { "Key", Harbor } });
            UntilActivity<NetworkDebugInfo>();
            Device.Settle();
            // The oldest entry still shows, because with four entries none is dropped.
            Assert.Contains("Message: " + Environment.NewLine + "Old entry 1", Text("debug_info"));

            Device.TakeRecorded();
            Device.Tap("sendEmail_Btn");
            string email = null;
            Until(() => (email = Device.TakeRecorded().FirstOrDefault(r => r.StartsWith("intent:"))) != null, 10, "the e-mail");
            foreach (string message in new[] { "Old entry 3", "Old entry 2", "Old entry 1" })
                Assert.Contains("Message: " + Environment.NewLine + message, email);
        }

        // An entry added as WriteDiagLog adds it is read at once by a new DiagInfo, as MenuActivity.OnResume makes one,
        // with the earlier entries: the read waits for the queued write instead of taking a file half written.
        [Fact]
        public void ANewDiagInfoReadsTheEntryJustAddedWithTheEarlierOnes()
        {
            EarlierEntries(3);
            var service = new JalreZa.Service();
            var written = new DiagInfo(service, Harbor, false);
            written.InitDiagEntries();
            written.AddDiagInfoSkipUpload("Fresh entry", false);
            // Made right after the add with no wait, so its read meets the write still queued.
            var read = new DiagInfo(service, Harbor, false);
            read.InitDiagEntries();
            // The exact sequence checks newest first, with no entry lost or doubled.
            Assert.Equal(new[] { "Fresh entry", "Old entry 3", "Old entry 2", "Old entry 1" }, read.Entries.Select(e => e.MessageText));
        }

        /// <summary>Stands between the app and the server, passing each call on, but answers App_DiagnosticErrorTrack
        /// with text that is not XML, as a failing backend's error page is. Returns the count of those answers.</summary>
        static Func<int> DiagnosticRepliesNotXml(HttpListener listener, int serverPort)
        {
            // Port 0 lets the system pick a free port, which is released again for the
            // HttpListener to take.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // HttpListener prefixes must end in "/".
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            int notXml = 0;
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext call = null;
                    try
                    {
                        call = listener.GetContext();
                        // RawUrl keeps the path and query, so the server receives the same call.
                        var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + serverPort + call.Request.RawUrl);
                        request.Method = call.Request.HttpMethod;
                        request.ContentType = call.Request.ContentType;
                        // The SOAP operation name travels in this header; it is passed on and also
                        // checked below.
                        request.Headers["SOAPAction"] = call.Request.Headers["SOAPAction"];
                        using (var body = request.GetRequestStream()) call.Request.InputStream.CopyTo(body);
                        HttpWebResponse response;
                        try { response = (HttpWebResponse)request.GetResponse(); }
                        catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
                        string reply;
                        using (var reader = new StreamReader(response.GetResponseStream())) reply = reader.ReadToEnd();
                        if ((call.Request.Headers["SOAPAction"] ?? "").Contains("App_DiagnosticErrorTrack"))
                        {
                            // Lazy and single-line, so it replaces everything from the result's
                            // opening tag to the next "</", across lines. For example,
                            // "DiagnosticErrorTrackResult>x</" becomes
                            // "DiagnosticErrorTrackResult>Service Unavailable</".
                            reply = Regex.Replace(reply, "(DiagnosticErrorTrackResult>).*?(</)", "$1Service Unavailable$2", RegexOptions.Singleline);
                            // Interlocked, because the count is read from the test thread.
                            Interlocked.Increment(ref notXml);
                        }
                        byte[] bytes = Encoding.UTF8.GetBytes(reply);
                        call.Response.StatusCode = (int)response.StatusCode;
                        call.Response.ContentType = response.ContentType;
                        call.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        call.Response.Close();
                    }
                    catch (Exception)
                    {
                        if (call == null) return; // closed: Mono's listener still says IsListening, and GetContext throws at once
                        // Drops the connection so the app sees a failed call rather than waiting
                        // on it.
                        call.Response.Abort();
                    }
                }
            }) { IsBackground = true }.Start();
            // Points the app at this proxy instead of the server.
            Environment.SetEnvironmentVariable("RALNONO_SERVER", "http://127.0.0.1:" + port);
            return () => notXml;
        }

        // A backend whose diagnostic replies are not XML: the failed upload is recorded (as an exception, without
        // uploading it at once), the app goes on, and the uploads stop rather than calling again and again.
        [Fact]
        public void DiagnosticUploadAnsweredWithoutXmlIsRecordedAndNotRetriedWithoutEnd()
        {
            // Disposing the listener stops it, which ends the proxy thread.
            using (var listener = new HttpListener())
            {
                var notXml = DiagnosticRepliesNotXml(listener, Port);
                Registered(DiagnosticFreight);
                Launch();
                UntilActivity<commercialApplication>();
                Until(() => DiagEntry(DiagEntries(), "Error reading xml UploadDiagError") != null, 30, "the failed upload to be recorded");
                // The uploads count as stopped once no new diagnostic reply arrives within a 3 s
                // window; Until tries such windows for up to 30 s.
                Until(() =>
                {
                    int before = notXml();
                    Thread.Sleep(3000);
                    return notXml() == before;
                }, 30, "the uploads to stop");
                // The commercial screen still shows the institution name, so the app went on.
                Assert.Equal(" Diagnostic Freight", Text("insitutionNameCA"));
            }
        }
    }
}
