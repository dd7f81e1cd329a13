// Stand-in for Android.Gms.Tasks (Google Play services' Task and its listeners). The stand-in's
// tasks are complete when returned; each listener runs on the UI thread, also when added later,
// unless its activity has finished.
using System;
using Android.App;
using Android.Host;

namespace Android.Gms.Tasks
{
    public class Task : Java.Lang.Object
    {
        readonly Java.Lang.Object result;
        readonly Java.Lang.Exception exception;

        internal Task(Java.Lang.Object result, Java.Lang.Exception exception)
        {
            this.result = result;
            this.exception = exception;
        }

        public Task AddOnSuccessListener(Activity activity, IOnSuccessListener listener)
        {
            return Then(activity, () => { if (exception == null) listener.OnSuccess(result); });
        }

        public Task AddOnFailureListener(Activity activity, IOnFailureListener listener)
        {
            return Then(activity, () => { if (exception != null) listener.OnFailure(exception); });
        }

        public Task AddOnCompleteListener(Activity activity, IOnCompleteListener listener)
        {
            return Then(activity, () => listener.OnComplete(this));
        }

        Task Then(Activity activity, Action listener)
        {
            Device.Post(() => { if (!activity.IsFinished) listener(); });
            return this;
        }
    }

    public interface IOnSuccessListener
    {
        void OnSuccess(Java.Lang.Object result);
    }

    public interface IOnFailureListener
    {
        void OnFailure(Java.Lang.Exception e);
    }

    public interface IOnCompleteListener
    {
        void OnComplete(Task task);
    }
}
