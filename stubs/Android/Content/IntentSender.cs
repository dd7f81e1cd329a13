// Stand-in for Android.Content.IntentSender; the app only catches its SendIntentException.
namespace Android.Content
{
    public class IntentSender : Java.Lang.Object
    {
        IntentSender() { }

        public class SendIntentException : Java.Lang.Exception
        {
            public SendIntentException() { }
        }
    }
}
