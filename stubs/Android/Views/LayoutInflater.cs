// Stand-in for Android.Views.LayoutInflater: builds views from the app's layout files
// (see Android.Host.AppResources).
using Android.Content;
using Android.Host;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        /// <summary>The layout's root view; added to root and root returned when attachToRoot.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return AppResources.Inflate(resource, context, attachToRoot ? root : null);
        }
    }
}
