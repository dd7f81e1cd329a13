// Stand-in for Android.Support.V4.App.NotificationCompat: builds an Android.App.Notification with a title and text.
using Android.Content;

namespace Android.Support.V4.App
{
    public static class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification notification = new Android.App.Notification();

            public Builder(Context context, string channelId) { }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            /// <summary>
            /// The style and small icon are ignored in this stub, so the built notification carries
            /// only the title and text.
            /// </summary>
            public Builder SetStyle(Style style) { return this; }

            public Builder SetSmallIcon(int icon) { return this; }

            public Android.App.Notification Build() { return notification; }
        }

        public abstract class Style : Java.Lang.Object { }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string text) { return this; }

            public BigTextStyle SetSummaryText(string text) { return this; }
        }
    }
}
