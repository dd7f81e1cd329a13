// Stand-in for Java.Text (Xamarin.Android's binding of java.text): DateFormat's default time format.
using System.Globalization;

namespace Java.Text
{
    public class DateFormat : Java.Lang.Object
    {
        DateFormat() { }

        public static DateFormat TimeInstance { get { return new DateFormat(); } }

        /// <summary>The time of day, as Java's medium time format gives it ("3:04:05 PM").</summary>
        public string Format(Java.Util.Date date)
        {
            return date.Time.ToString("h:mm:ss tt", CultureInfo.InvariantCulture);
        }
    }
}
