// Stand-in for Android.App.Application: the app's process-wide context.
namespace Android.App
{
    /// <summary>
    /// The constructor below is private here, so the app cannot subclass Application, unlike
    /// Android, where it can.
    /// </summary>
    public class Application : Content.Context
    {
        static readonly Application application = new Application();

        Application() { }

        public static Content.Context Context { get { return application; } }
    }
}
