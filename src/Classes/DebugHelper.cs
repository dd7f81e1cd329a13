/*
 * Logs messages to the console according to flags, and has a private routine that inserts a
 * timestamped log row into a SQL Server table on a background task. The console flag comes from
 * the constructor or is passed per call, and each insert opens its own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Location;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace RALNONO
{
   public class DebugHelper
   {
      public bool CanWriteToDebug { get; set; }
      public bool CanWriteToConsole { get; set; }

      public DebugHelper(bool bWriteToDebug, bool bWriteToConsole)
      {
         CanWriteToDebug = bWriteToDebug;
         CanWriteToConsole = bWriteToConsole;
      }

      public void LogOutput(string sDevKey, string sLogData)
      {
         if (CanWriteToConsole) Console.WriteLine(sLogData);         
      }

      /// <summary>
      /// The per-call flag replaces the instance property, which this overload does not read.
      /// </summary>
      public void LogOutput(string sDevKey, string sLogData, bool bWriteToDebug, bool bWriteToConsole)
      {
         if (bWriteToConsole) Console.WriteLine(sLogData);
      }

      void InsertLogData(string sDevKey, string sLogData)
      {

         // Runs on a thread-pool task whose handle is not kept, so the caller returns before the
         // database round trip and never sees its outcome.
         Task.Run(() =>
         {
            try
            {
               using (SqlConnection conn = new SqlConnection("Data Source=IP,1231;Initial Catalog=FieldAppDebug;Integrated Security=False;User ID=USERID;Password=PASS"))
               {
                  conn.Open();
                  // The UTC time, with milliseconds, is built into the SQL text, while the device
                  // key and message go in as parameters.
                  SqlCommand myCommand = new SqlCommand("INSERT INTO dbo.ACDebugInfo VALUES ('" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff") + "',@DevKey,@LogData);", conn);

                  myCommand.Parameters.Add("@DevKey", SqlDbType.VarChar);
                  // A null device key is stored as an empty string.
                  myCommand.Parameters["@DevKey"].Value = sDevKey ?? "";

                  myCommand.Parameters.Add("@LogData", SqlDbType.VarChar);
                  myCommand.Parameters["@LogData"].Value = sLogData;

                  myCommand.ExecuteNonQuery();

                  conn.Close();


               }
            }
            catch (Exception ex)
            {
               // Failures are only printed and not rethrown, so a failed insert is dropped.
               Console.WriteLine(ex.ToString());
            }
         });
      }
   }
}
