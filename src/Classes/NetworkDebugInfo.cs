/*
 * Shows, stores and uploads a rolling log of diagnostic entries. The NetworkDebugInfo screen
 * builds a DiagInfo from intent extras and loads earlier entries from a JSON file in the personal
 * folder. It shows them as text and can email the newest five. DiagInfo keeps its entries newest
 * first and at most twenty, and writes snapshots to the file through one static chain of
 * background tasks, so writes run in turn. It uploads pending entries through the web service's
 * App_DiagnosticErrorTrack call and marks those whose XML reply is accepted. DiagInfoEntry is the
 * plain record stored in that file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Android.Hardware;

using Android.Provider;

using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.Design.Widget;

using Android.Graphics.Drawables;

using RALNONO.JalreZa;
using System.IO;

namespace RALNONO
{
   /// <summary>
   /// The screen is portrait-only and handles orientation and size changes itself, so it is not
   /// recreated on rotation. SingleInstance keeps a single instance of it in its own task.
   /// </summary>
   [Activity(Label = "NetworkDebugInfo",
   ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
   ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, LaunchMode = LaunchMode.SingleInstance)]
   public class NetworkDebugInfo : Activity
   {

      /// <summary>
      /// Read from the intent and passed on to DiagInfo, where it decides whether every pending
      /// entry is uploaded or only exception entries.
      /// </summary>
      private bool ViewNetworkDiagnostics { get; set; }
      Android.Widget.TextView DebugInfo;
      Android.Widget.Button EmailButton;
      Android.Widget.Button ClearLogButton;
      string DebugText;
      /// <summary>
      /// Set once the entries have been shown; it is used in the email subject.
      /// </summary>
      DateTime TimeViewLoaded;
      DiagInfo diagInf;

      protected override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);
         SetContentView(Resource.Layout.debug_info_layout);

         DebugInfo = (Android.Widget.TextView)FindViewById(Resource.Id.debug_info);
         EmailButton = (Android.Widget.Button)FindViewById(Resource.Id.sendEmail_Btn);
         ClearLogButton = (Android.Widget.Button)FindViewById(Resource.Id.clearLog_Btn);


         // Missing extras fall back to an empty string, false and an empty key, so the screen
         // still opens without them.
         DebugText = Intent.GetStringExtra("DebugText") ?? "";
         ViewNetworkDiagnostics = Intent.GetBooleanExtra("ViewNetworkDiagnostics", false);
         string DiagnosticsKey = Intent.GetStringExtra("Key") ?? "";

         var service = new JalreZa.Service();
         diagInf = new DiagInfo(service, DiagnosticsKey, ViewNetworkDiagnostics);
         // Waits for any queued file write to finish, then replaces the in-memory entries with the
         // ones saved in the file.
         diagInf.InitDiagEntries();
         DebugInfo.Text = FormatDiagInfoForView(diagInf);
         TimeViewLoaded = DateTime.Now;

         EmailButton.Click += (object sender, EventArgs e) =>
         {
            var email = new Intent(Android.Content.Intent.ActionSend);
            email.PutExtra(Android.Content.Intent.ExtraEmail,
                  new string[]{
                        "support1@diagnostics.example",
                        "support2@diagnostics.example",
                        "support3@diagnostics.example"
                  });
            email.PutExtra(Android.Content.Intent.ExtraSubject, "Network Debug Info " + TimeViewLoaded.ToString());

            // Saved entries are sorted newest first, so this keeps the five most recent; with 12
            // entries, RemoveRange(5, 7) drops the seven oldest. The trim changes the shared list,
            // so the screen's data is left at five entries as well.
            if (diagInf.Entries.Count > 5)
            {
               diagInf.Entries.RemoveRange(5, diagInf.Entries.Count - 5);
            }
            DebugText = FormatDiagInfoForView(diagInf);

            email.PutExtra(Android.Content.Intent.ExtraText, DebugText);
            // The message/rfc822 type makes email apps the ones offered to handle the send intent.
            email.SetType("message/rfc822");

            this.StartActivity(email);
         };


         ClearLogButton.Click += (object sender, EventArgs e) =>
         {
            // Clears only the displayed text; the stored entries and the file are not changed.
            DebugInfo.Text = "";
         };


      }

       
      /// <summary>
      /// Builds one text block per entry: a numbered header, the time, the exception and uploaded
      /// flags, then the message. If anything throws partway through, the text built so far is
      /// returned, and a null entry list gives an empty string.
      /// </summary>
      public string FormatDiagInfoForView(DiagInfo currInfo)
      {
         string rs = "";
         try
         {
            foreach (DiagInfoEntry entry in currInfo.Entries)
            {
               rs += System.Environment.NewLine + "---------- Diag Entry No. " + entry.EntryNo + "----------";
               rs += System.Environment.NewLine;
               rs += "Time: " + entry.EntryTime.ToString() + System.Environment.NewLine;
               rs += "Exception: " + entry.Exception.ToString() + System.Environment.NewLine;
               rs += "Uploaded: " + entry.Uploaded.ToString() + System.Environment.NewLine;
               rs += "Message: " + System.Environment.NewLine + entry.MessageText + System.Environment.NewLine;
               rs += "---------------------------------------------------------" + System.Environment.NewLine;
            }

         }
         catch (Exception ex)
         {
            Console.WriteLine("FormatDiagInfoForView Error: " + ex.ToString());
         }

         return rs;

      }
   }

   public partial class DiagInfo
   {
      /// <summary>
      /// Used to log upload failures against the current key.
      /// </summary>
      private DebugHelper helper;
      /// <summary>
      /// The app's personal folder; the diagnostics file lives here.
      /// </summary>
      private string path { get; set; }

      private string diagnosticFilename { get; set; }

      /// <summary>
      /// Kept newest first and capped at twenty by DeleteOldEntries; EntryNo is the key used to
      /// match entries after an upload.
      /// </summary>
      public List<DiagInfoEntry> Entries { get; set; }

      private RALNONO.JalreZa.Service webServ { get; set; }
      public bool DiagnosticEnabled { get; set; }

      /// <summary>
      /// Sent with every upload and used as the log key.
      /// </summary>
      private string _Key = "";

      private string canConnectCurrentInfo{ get; set; }

      /// <summary>
      /// Static, so writes from every DiagInfo instance queue behind one another. It starts as a
      /// completed task, so the first write can begin at once.
      /// </summary>
      private static Task diagFileWrite = Task.CompletedTask;

      /// <summary>
      /// Starts with an empty entry list; InitDiagEntries must be called to load the saved entries.
      /// </summary>
      public DiagInfo(RALNONO.JalreZa.Service serv, string key, bool diagEnabled)
      {
         Entries = new List<DiagInfoEntry>();
         path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
         diagnosticFilename = Path.Combine(path, "DiagFile.text");

         webServ = serv;
         _Key = key;
         helper = new DebugHelper(false, true);
         DiagnosticEnabled = diagEnabled;
      }

      /// <summary>
      /// Copies the given entries into a new list; the list is new, but it holds the same
      /// DiagInfoEntry objects.
      /// </summary>
      private DiagInfo(RALNONO.JalreZa.Service serv, string key, bool diagEnabled, List<DiagInfoEntry> dEntries)
      {
         path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
         diagnosticFilename = Path.Combine(path, "DiagFile.text");

         webServ = serv;
         _Key = key;
         helper = new DebugHelper(false, true);
         DiagnosticEnabled = diagEnabled;
         Entries = new List<DiagInfoEntry>();
         Entries.AddRange(dEntries);
      }

      /// <summary>
      /// The background write serializes this snapshot's own list, so adding or removing entries on
      /// this instance afterwards does not change what is written.
      /// </summary>
      private DiagInfo DeepCopy()
      {
         return new DiagInfo(webServ, _Key, DiagnosticEnabled, Entries);
      }

      /// <summary>
      /// New entries go to the front, which keeps the newest-first order before any re-sort.
      /// </summary>
      void AddEntry(
         string CurrEntryNo,
         DateTime CurrEntryTime,
         string CurrMessageText,
         bool CurrUploaded,
         bool CurrException)

      {
         var currEntry = new DiagInfoEntry(CurrEntryNo, CurrEntryTime, CurrMessageText, CurrUploaded, CurrException);
         Entries.Insert(0, currEntry);

         System.Console.WriteLine("Entries Count: " + Entries.Count().ToString());

      }

      /// <summary>
      /// The comparer compares y with x, so later EntryTime values come first.
      /// </summary>
      void SortEntriesDesc()
      {
         if (Entries != null && Entries.Count > 0)
         {
            this.Entries.Sort(
               (DiagInfoEntry x, DiagInfoEntry y) => { return y.EntryTime.CompareTo(x.EntryTime); }
            );
         }
      }

      void DeleteOldEntries()
      {

         // Nulls are removed first so the sort comparer never reads EntryTime from a null entry.
         this.Entries.RemoveAll(entry => entry == null);
         SortEntriesDesc();

         // With 23 entries, the three oldest are removed, leaving the twenty newest after the
         // sort.
         if (this.Entries.Count > 20)
         {
            this.Entries.RemoveRange(20, this.Entries.Count - 20);
         }
      }

      /// <summary>
      /// Adds an entry, trims the list, queues a file write and then tries to upload, in that
      /// order. Any error is only written to the console.
      /// </summary>
      public void AddDiagInfo(string diagText, bool exception)
      {
         try
         {


            // EntryNo is the current time as month, day, year, 12-hour clock hour, minutes,
            // seconds and milliseconds. DateTime.Now is read twice, so the number and EntryTime
            // can differ by a few milliseconds.
            AddEntry(
                  DateTime.Now.ToString("MMddyyyyhhmmssfff"),
                  DateTime.Now,
                  diagText,
                  false,
                  exception);

            DeleteOldEntries();

            UpdateDiagInfo();

            UploadDiagErrors();

         }
         catch (Exception ex)
         {
            Console.WriteLine("AddDailogInfo Error: " + ex.ToString());

         }
      }

      /// <summary>
      /// Same as AddDiagInfo without the upload. xmlParserUploadDiagError uses it, so a parse
      /// failure during an upload does not start another upload round.
      /// </summary>
      public void AddDiagInfoSkipUpload(string diagText, bool exception)
      {
         try
         {
            AddEntry(DateTime.Now.ToString("MMddyyyyhhmmssfff"),
                  DateTime.Now,
                  diagText,
                  false,
                  exception);

            DeleteOldEntries();

            UpdateDiagInfo();

         }
         catch (Exception ex)
         {
            Console.WriteLine("AddDailogInfo Error: " + ex.ToString());
         }
      }


      /// <summary>
      /// Takes the snapshot on the caller's thread and then chains the write after every earlier
      /// queued write.
      /// </summary>
      private void UpdateDiagInfo()
      {
         try
         {
            var currInfo = DeepCopy();
            diagFileWrite = diagFileWrite.ContinueWith(previous =>
            {
               // The file is written only when canConnectToServer returns true; otherwise this
               // snapshot is dropped.
               if (canConnectToServer())
               {
                  var fi = new FileInfo(Path.Combine(path, "DiagFile.txt"));
                  bool islocked = false;
                  for (int i = 0; islocked && i < 3; i++)
                  {
                     islocked = IsFileLocked(fi);
                  }

                  if (!islocked)
                  {
                     // Overwrites the whole file with the serialized snapshot. By default
                     // Newtonsoft writes the public properties, here Entries and
                     // DiagnosticEnabled.
                     diagnosticFilename = Path.Combine(path, "DiagFile.txt");
                     var curText = Newtonsoft.Json.JsonConvert.SerializeObject(currInfo, Newtonsoft.Json.Formatting.Indented);

                     File.WriteAllText(diagnosticFilename, curText);
                  }
               }

            }, TaskScheduler.Default);
            // Logs a failed write. ContinueWith without options runs after any outcome of the
            // previous task, so one failed write does not stop later ones in the chain.
            diagFileWrite.ContinueWith(written => Console.WriteLine("UpdateDiagInfo Error: " + written.Exception.ToString()), TaskContinuationOptions.OnlyOnFaulted);
         }
         catch (Exception ex)
         {
            Console.WriteLine("UpdateDiagInfo Error: " + ex.ToString());
         }
      }

      /// <summary>
      /// Opening the file with FileShare.None fails while another handle is open. A missing file
      /// raises FileNotFoundException, which is an IOException, so it also counts as locked.
      /// </summary>
      protected virtual bool IsFileLocked(FileInfo file)
      {

         try
         {
            using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
            {
               stream.Close();
            }
         }
         catch (IOException)
         {
            //the file is unavailable because it is:
            //still being written to
            //or being processed by another thread
            //or does not exist (has already been processed)
            return true;
         }

         //file is not locked
         return false;
      }

      /// <summary>
      /// WhenAny on the single pending write waits for it to finish without rethrowing its failure.
      /// An empty string is returned when the file is missing or cannot be read.
      /// </summary>
      private string GetDiagInfo()
      {
         string rs = "";
         try
         {
            Task.WhenAny(diagFileWrite).Wait();
            diagnosticFilename = Path.Combine(path, "DiagFile.txt");
            if (File.Exists(diagnosticFilename))
            {
               rs = File.ReadAllText(diagnosticFilename);
            }
         }
         catch (Exception ex)
         {
            Console.WriteLine("GetDiagInfo Error: " + ex.ToString());
         }
         return rs;
      }

      public void InitDiagEntries()
      {
         string value = GetDiagInfo();

         // Empty file content leaves the current entries as they are.
         if (value.Length > 0)
         {
            var currInfo = GetDiagInfoObject(value, webServ, _Key, DiagnosticEnabled);


            // Only the entries are taken from the file; the service, key and diagnostics flag stay
            // those of this instance.
            this.Entries = currInfo.Entries;
         }
      }

      /// <summary>
      /// If parsing throws, the freshly built instance with no entries is returned instead; serv,
      /// key and diagEnabled only reach that fallback.
      /// </summary>
      public DiagInfo GetDiagInfoObject(string currDiagInfo, RALNONO.JalreZa.Service serv, string key, bool diagEnabled)
      {
         var rs = new DiagInfo(serv, key, diagEnabled);
         try
         {
            rs = Newtonsoft.Json.JsonConvert.DeserializeObject<DiagInfo>(currDiagInfo);
         }
         catch (Exception ex)
         {
            Console.WriteLine("GetDiagInfoObject Error: " + ex.ToString());
         }

         return rs;
      }


      /// <summary>
      /// Uploads each entry not yet marked as uploaded, or only such exception entries when
      /// diagnostics are off. It sends copies, then marks the stored originals by EntryNo and
      /// queues a file write.
      /// </summary>
      public void UploadDiagErrors()
      {
         try
         {

            DeleteOldEntries();

            List<DiagInfoEntry> uploadList;

            if(DiagnosticEnabled == false)
            {
               // The entries are copied so that trimming a message for upload does not shorten the
               // stored text.
               uploadList = Entries
                              .Where(Entry => Entry.Uploaded == false && Entry.Exception == true)
                              .Select(Entry => new DiagInfoEntry(
                                             Entry.EntryNo,
                                             Entry.EntryTime,
                                             Entry.MessageText,
                                             Entry.Uploaded,
                                             Entry.Exception)
                                             ).ToList();
            }
            else
            {
               uploadList = Entries
                              .Where(Entry => Entry.Uploaded == false)
                              .Select(Entry => new DiagInfoEntry(
                                             Entry.EntryNo,
                                             Entry.EntryTime,
                                             Entry.MessageText,
                                             Entry.Uploaded,
                                             Entry.Exception)
                                             ).ToList();
            }


            List<DiagInfoEntry> uploadedList = new List<DiagInfoEntry>();

            foreach (DiagInfoEntry Entry in uploadList)
            {
               // A 9500-character message is sent as its first 8000 characters, and the stored
               // entry keeps all 9500.
               if(Entry.MessageText.Length > 8000)
               {
                  Entry.MessageText = Entry.MessageText.Substring(0, 8000);
               }

               if (UploadDiagError(Entry))
               {
                  uploadedList.Add(Entry);

               }

            }

            foreach (DiagInfoEntry Entry in uploadedList)
            {
               var storedEntry =
               Entries
               .FirstOrDefault(x => x.EntryNo == Entry.EntryNo);

               // An entry removed from the list during the upload is skipped here.
               if (storedEntry != null)
               {
                  storedEntry.Uploaded = true;
               }
            }

            UpdateDiagInfo();


         }
         catch (Exception ex)
         {
            System.Console.WriteLine("UploadDiagErrors Error: " + ex.ToString());
         }

      }

      /// <summary>
      /// Changes the service, key and diagnostics filter that later uploads use.
      /// </summary>
      public void SetServInfo(RALNONO.JalreZa.Service serv, string key, bool diagEnabled)
      {
         webServ = serv;
         _Key = key;
         DiagnosticEnabled = diagEnabled;
      }

      /// <summary>
      /// Makes up to three service calls. An empty reply leads to another try, and the first
      /// non-empty reply ends the loop. The result is true only if the parser accepts that reply.
      /// </summary>
      private bool UploadDiagError(DiagInfoEntry Entry)
      {
         bool rs = false;

         try
         {

            string CurrReturnString = "";
            try
            {

               for (int i = 0; i < 3; i++)
               {
                  CurrReturnString = webServ.App_DiagnosticErrorTrack(_Key,
                                               Entry.EntryTime,
                                               Entry.MessageText);

                  if (CurrReturnString != "")
                  {
                     if (xmlParserUploadDiagError(CurrReturnString))
                     {
                        rs = true;
                     }
                     break;
                  }
               }

            }

            catch (Exception ex)
            {
               // Any exception from the service ends the retries; it is logged and the upload
               // counts as failed.
               helper.LogOutput(_Key, "Error: UploadDiagError: " + ex.ToString());
            }

         }
         catch (Exception ex)
         {
            helper.LogOutput(_Key, "UploadDiagError error: " + ex.ToString());
            AddDiagInfo("UploadDiagError error: " + ex.ToString(), true);
         }

         return rs;

      }

      // Parse XML returned by the web service to check the upload status
      private bool xmlParserUploadDiagError(string val)
      {
         // Turns the reply into ASCII bytes for XmlReader and walks the nodes. The result is true
         // only when a Status element's text equals ERR_STORE_TR.
         bool rs = false;

         try
         {
            // Convert function output to stream to use XMLreader 
            System.Xml.XmlReader xmlReaderResult =
               System.Xml.XmlReader.Create(
                  new MemoryStream(
                     new ASCIIEncoding().GetBytes(val))
                  );

            using (xmlReaderResult)
            {
               bool Execute = xmlReaderResult.Read();
               while (Execute)
               {
                  if (xmlReaderResult.IsStartElement())
                  {
                     // Found xml element, read and evaluate
                     if (xmlReaderResult.Name == "Status")
                     {
                        if (xmlReaderResult.ReadString().Equals("ERR_STORE_TR"))

                        {
                           rs = true;

                        }
                     }
                     else
                     {
                        Execute = xmlReaderResult.Read();
                     }
                  }
                  else
                  {
                     Execute = xmlReaderResult.Read();
                  }
               }
            }

         }
         catch (Exception ex)
         {
            // A reply that is not valid XML is logged and recorded without starting another
            // upload, and the result stays false.
            helper.LogOutput(_Key, "Error reading xml UploadDiagError");
            AddDiagInfoSkipUpload("Error reading xml UploadDiagError " + ex.ToString(), true);
         }

         return rs;
      }
   }

   /// <summary>
   /// Plain record serialized in the diagnostics file; Uploaded and Exception decide whether
   /// UploadDiagErrors picks an entry up.
   /// </summary>
   public class DiagInfoEntry
   {
      public string EntryNo { get; set; }
      public DateTime EntryTime { get; set; }
      public string MessageText { get; set; }
      public bool Uploaded { get; set; }
      public bool Exception { get; set; }

      public DiagInfoEntry(
         string CurrEntryNo,
         DateTime CurrEntryTime,
         string CurrMessageText,
         bool CurrUploaded,
         bool CurrException)
      {
         EntryNo = CurrEntryNo;
         EntryTime = CurrEntryTime;
         MessageText = CurrMessageText;
         Uploaded = CurrUploaded;
         Exception = CurrException;
      }
   }

}
