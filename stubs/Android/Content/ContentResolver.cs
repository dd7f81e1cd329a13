// Stand-in for Android.Content.ContentResolver: a content Uri names a file of the device's data
// folder (HOME/content/AUTHORITY/PATH), a file Uri names its file; a query gives that file's path
// in every column asked for ("_data").
using System;
using System.IO;
using Android.Database;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Device = new ContentResolver();

        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            string file = FileOf(uri);
            return File.Exists(file) ? new FileCursor(projection ?? new[] { "_data" }, file) : null;
        }

        public int Delete(Android.Net.Uri uri, string where, string[] selectionArgs)
        {
            string file = FileOf(uri);
            if (!File.Exists(file)) return 0;
            File.Delete(file);
            return 1;
        }

        /// <summary>The file a Uri stands for on the device (the camera writes its photo there).</summary>
        internal static string FileOf(Android.Net.Uri uri)
        {
            var parsed = new System.Uri(uri.ToString());
            if (parsed.IsFile) return parsed.LocalPath;
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return Path.Combine(home, "content", parsed.Host, System.Uri.UnescapeDataString(parsed.AbsolutePath.TrimStart('/')));
        }

        class FileCursor : ICursor
        {
            readonly string[] columns;
            readonly string file;

            public FileCursor(string[] columns, string file)
            {
                this.columns = columns;
                this.file = file;
            }

            public bool MoveToFirst() { return true; }
            public int GetColumnIndex(string columnName) { return Array.IndexOf(columns, columnName); }
            public string GetString(int columnIndex) { return file; }
            public void Close() { }
        }
    }
}
