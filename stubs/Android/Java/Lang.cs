// Stand-in for Java.Lang (Xamarin.Android's binding of java.lang): the base object of every
// Android type and the Java exception.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }

        public void Dispose() { }
    }

    public class Exception : System.Exception
    {
        public Exception() { }

        public Exception(string message) : base(message) { }
    }
}
