namespace RALNONO
{
    // Statically imported by SignIn (SignInPage.xaml.cs); nothing in it is used.
    public static class WebService
    {
    }
}

namespace RALNONO.Resources.Model
{
    // Imported by SignIn (SignInPage.xaml.cs); nothing in this namespace is used.
    static class ModelNamespace
    {
    }
}
