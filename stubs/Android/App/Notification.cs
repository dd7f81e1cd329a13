// Stand-in for Android.App.Notification, Notification.Builder and NotificationManager:
// a notification is recorded on the device when it is posted.
using System;
using Android.Content;
using Android.Host;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string Title;
        internal string Text;
        internal NotificationDefaults Defaults;

        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context) { }

            public Builder SetDefaults(NotificationDefaults defaults)
            {
                notification.Defaults = defaults;
                return this;
            }

            public Notification Build() { return notification; }
        }
    }

    [Flags]
    public enum NotificationDefaults { Sound = 1 }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// In this stub nothing is shown, unlike Android, which posts the notification to the
        /// status bar; only a line with the id is recorded.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            string what = "notification " + id;
            if (notification.Title != null || notification.Text != null) what += ": " + notification.Title + " - " + notification.Text;
            if ((notification.Defaults & NotificationDefaults.Sound) != 0) what += " (sound)";
            Device.Record(what);
        }
    }
}
