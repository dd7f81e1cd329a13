// Stand-in for Android.Resource: the platform's own resource ids the app uses (Android's values).
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 0x01020002;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 0x01090003;
        }

        public sealed class String
        {
            public const int Ok = 0x0104000a;
        }
    }
}
