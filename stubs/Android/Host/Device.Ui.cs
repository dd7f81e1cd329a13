// Stand-in for the phone's UI side: the one UI thread with its message queue and
// SynchronizationContext, the activity manager (back stack, lifecycle, results, launcher), what is
// showing (dialogs, snackbar, toasts) and the outside apps the app's intents reach.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.Design.Widget;

namespace Android.Host
{
    public static partial class Device
    {
        // ---- The UI thread ----

        static readonly Queue<Action> uiQueue = new Queue<Action>();
        static readonly Thread uiThread = StartUiThread();
        static bool uiRunning;
        static DateTime uiLastActive = DateTime.UtcNow;

        static Thread StartUiThread()
        {
            var thread = new Thread(UiLoop) { IsBackground = true, Name = "UI" };
            thread.Start();
            return thread;
        }

        static void UiLoop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            while (true)
            {
                Action action;
                lock (uiQueue)
                {
                    uiRunning = false;
                    uiLastActive = DateTime.UtcNow;
                    while (uiQueue.Count == 0) Monitor.Wait(uiQueue);
                    action = uiQueue.Dequeue();
                    uiRunning = true;
                }
                Safely("a UI thread action", action);
            }
        }

        /// <summary>Runs an app callback, reporting (not throwing) what it throws, as a crash report would.</summary>
        static void Safely(string what, Action action)
        {
            try { action(); }
            catch (Exception e) { Console.Error.WriteLine("device: exception in " + what + ": " + e); }
        }

        public static bool IsUiThread { get { return Thread.CurrentThread == uiThread; } }

        /// <summary>Queues an action for the UI thread (always queued, run in order).</summary>
        public static void Post(Action action)
        {
            lock (uiQueue)
            {
                uiQueue.Enqueue(action);
                Monitor.Pulse(uiQueue);
            }
        }

        class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { Device.Post(() => d(state)); }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsUiThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    Device.Post(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() { return this; }
        }

        /// <summary>
        /// Waits until the UI queue has been empty and idle for 300 ms with no thread-pool work running
        /// (or idle for 3 s while background work goes on), or max has passed. False if max passed.
        /// </summary>
        public static bool Settle(TimeSpan max)
        {
            var end = DateTime.UtcNow + max;
            while (true)
            {
                TimeSpan idle = TimeSpan.Zero;
                lock (uiQueue)
                    if (uiQueue.Count == 0 && !uiRunning) idle = DateTime.UtcNow - uiLastActive;
                if (idle >= TimeSpan.FromMilliseconds(300) && (BusyWorkers() == 0 || idle >= TimeSpan.FromSeconds(3))) return true;
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(20);
            }
        }

        public static bool Settle() { return Settle(TimeSpan.FromSeconds(30)); }

        static int BusyWorkers()
        {
            int max, available, io;
            ThreadPool.GetMaxThreads(out max, out io);
            ThreadPool.GetAvailableThreads(out available, out io);
            return max - available - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        // ---- The app and its activities ----

        static readonly List<Activity> stack = new List<Activity>();
        static int generation;
        // The generation whose app work runs on this thread: set on the UI thread at a Reset, it flows into the
        // tasks, timers and threads started from there; 0 on threads that are not the app's (a test's).
        static readonly AsyncLocal<int> workGeneration = new AsyncLocal<int>();

        /// <summary>The app assembly (set by Load or Launch).</summary>
        public static Assembly App { get; private set; }

        /// <summary>Reads the app's resources; Launch and Start need it.</summary>
        public static void Load(Assembly app)
        {
            App = app;
            AppResources.Load(app);
        }

        /// <summary>The activity whose [Activity] says MainLauncher = true.</summary>
        public static Type LauncherActivityType
        {
            get { return App?.GetTypes().FirstOrDefault(t => Attribute(t)?.MainLauncher == true); }
        }

        static ActivityAttribute Attribute(Type type)
        {
            return (ActivityAttribute)System.Attribute.GetCustomAttribute(type, typeof(ActivityAttribute));
        }

        /// <summary>The activity on top of the back stack, or null.</summary>
        public static Activity CurrentActivity
        {
            get { lock (stack) return stack.Count == 0 ? null : stack[stack.Count - 1]; }
        }

        /// <summary>The back stack, bottom first.</summary>
        public static IList<Activity> Activities { get { lock (stack) return stack.ToList(); } }

        internal static bool IsTaskRoot(Activity activity)
        {
            lock (stack) return stack.Count > 0 && stack[0] == activity;
        }

        /// <summary>False for an activity of an app ended by a Reset: what it still asks of the phone is dropped.</summary>
        internal static bool IsCurrent(Activity activity) { return activity.Generation == generation; }

        /// <summary>False on a thread doing the work of an app ended by a Reset: its tasks, timers and threads.</summary>
        internal static bool IsCurrentWork { get { return workGeneration.Value == 0 || workGeneration.Value == generation; } }

        /// <summary>Context.StartActivity and Activity.StartActivityForResult (requestCode &lt; 0: no result).</summary>
        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            var caller = from as Activity;
            if (caller != null && !IsCurrent(caller)) return;  // from before a Reset
            if (intent.Component == null) Outside(caller, intent, requestCode);
            else Post(() => Launch(caller, intent, requestCode));
        }

        static bool IsLauncherIntent(Intent intent)
        {
            return intent.Action == Intent.ActionMain && intent.Categories.Contains(Intent.CategoryLauncher);
        }

        /// <summary>On the UI thread: creates and resumes the intent's activity on top of the stack.</summary>
        static void Launch(Activity caller, Intent intent, int requestCode)
        {
            if (App == null) Load(intent.Component.Assembly);
            var top = CurrentActivity;
            // The launcher's intent brings an existing task forward; a SingleTop activity on top is reused.
            if (top != null && IsLauncherIntent(intent)) return;
            if (top != null && !top.IsFinished && top.GetType() == intent.Component && Attribute(top.GetType())?.LaunchMode == LaunchMode.SingleTop) return;

            if (top != null && top.Resumed) Safely(top.GetType().Name + ".OnPause", top.Pause);
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Caller = requestCode >= 0 ? caller : null;
            activity.RequestCode = requestCode;
            activity.Generation = generation;
            lock (stack) stack.Add(activity);
            Safely(activity.GetType().Name + ".OnCreate", activity.Create);
            if (!activity.IsFinished) Safely(activity.GetType().Name + ".OnResume", activity.Resume);
        }

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinished) return;
            activity.IsFinished = true;
            Post(() => Remove(activity));
        }

        /// <summary>On the UI thread: pops a finished activity, hands its result to its caller and resumes the new top.</summary>
        static void Remove(Activity activity)
        {
            lock (stack)
                if (!stack.Remove(activity)) return;
            string name = activity.GetType().Name;
            if (activity.Resumed) Safely(name + ".OnPause", activity.Pause);
            Safely(name + ".OnDestroy", activity.Destroy);
            lock (showing)
            {
                dialogs.RemoveAll(d => d.Owner == activity);
                if (snackbar != null && snackbar.View?.Context == activity) snackbar = null;
            }
            var caller = activity.Caller;
            if (caller != null && !caller.Destroyed)
                Safely(caller.GetType().Name + ".OnActivityResult", () => caller.ActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData));
            var top = CurrentActivity;
            if (top != null && !top.Resumed && !top.IsFinished) Safely(top.GetType().Name + ".OnResume", top.Resume);
        }

        /// <summary>
        /// An intent for another app (e-mail, settings, camera): recorded. For a result, the caller is
        /// paused and resumed; the camera hands back Ok with a blank thumbnail photo in the extra "data" (what a
        /// phone's camera does when the intent names no "output" file), others Canceled.
        /// </summary>
        static void Outside(Activity caller, Intent intent, int requestCode)
        {
            Record("intent: " + intent + (intent.Extras == null ? "" : " " + intent.Extras));
            if (caller == null || requestCode < 0) return;
            bool camera = intent.Action == Android.Provider.MediaStore.ActionImageCapture;
            Post(() =>
            {
                if (caller.Destroyed) return;
                bool onTop = caller == CurrentActivity && caller.Resumed;
                if (onTop) Safely(caller.GetType().Name + ".OnPause", caller.Pause);
                var data = camera ? new Intent().Put("data", new Android.Graphics.Bitmap(160, 120)) : null;
                Safely(caller.GetType().Name + ".OnActivityResult", () => caller.ActivityResult(requestCode, camera ? Result.Ok : Result.Canceled, data));
                if (onTop && !caller.IsFinished) Safely(caller.GetType().Name + ".OnResume", caller.Resume);
            });
        }

        // ---- What is showing ----

        static readonly object showing = new object();
        static readonly List<Dialog> dialogs = new List<Dialog>();
        static Snackbar snackbar;
        static readonly List<string> toasts = new List<string>();

        static bool Gone(Context owner)
        {
            var activity = owner as Activity;
            return activity != null && activity.Destroyed;
        }

        internal static void ShowDialog(Dialog dialog)
        {
            lock (showing)
                if (!Gone(dialog.Owner) && !dialogs.Contains(dialog)) dialogs.Add(dialog);
        }

        internal static void HideDialog(Dialog dialog)
        {
            lock (showing) dialogs.Remove(dialog);
        }

        /// <summary>Shows a snackbar in place of the one showing.</summary>
        internal static void ShowSnackbar(Snackbar bar)
        {
            lock (showing)
                if (!Gone(bar.View?.Context)) snackbar = bar;
        }

        internal static void ShowToast(string text)
        {
            lock (showing) toasts.Add(text);
        }

        /// <summary>The dialogs in front: shown by the current activity (or by no activity), the top one last.</summary>
        static List<Dialog> Front()
        {
            var top = CurrentActivity;
            lock (showing) return dialogs.Where(d => !(d.Owner is Activity) || d.Owner == top).ToList();
        }

        /// <summary>The snackbar, if shown on the current activity.</summary>
        static Snackbar FrontSnackbar()
        {
            var top = CurrentActivity;
            lock (showing) return snackbar != null && snackbar.View?.Context == top ? snackbar : null;
        }

        /// <summary>The dialogs in front (of the current activity), the top one last.</summary>
        public static IList<DialogState> Dialogs { get { return Front().Select(d => new DialogState(d)).ToList(); } }

        /// <summary>The top dialog, or null.</summary>
        public static DialogState TopDialog { get { return Dialogs.LastOrDefault(); } }

        /// <summary>The snackbar showing: its text and action label; null if none.</summary>
        public static string SnackbarText { get { return FrontSnackbar()?.Text; } }
        public static string SnackbarAction { get { return FrontSnackbar()?.Action; } }

        /// <summary>The toasts shown since the last driver command.</summary>
        public static IList<string> Toasts { get { lock (showing) return toasts.ToList(); } }

        /// <summary>
        /// Finishes all activities (OnPause, OnDestroy), forgets the UI queue, what is showing, what was
        /// recorded and the shared preferences read so far; calls from the old activities are then ignored.
        /// </summary>
        public static void Reset()
        {
            lock (uiQueue) uiQueue.Clear();
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    generation++;
                    List<Activity> all;
                    lock (stack) { all = stack.ToList(); stack.Clear(); }
                    all.Reverse();
                    foreach (var activity in all)
                    {
                        activity.IsFinished = true;
                        if (activity.Resumed) Safely(activity.GetType().Name + ".OnPause", activity.Pause);
                        Safely(activity.GetType().Name + ".OnDestroy", activity.Destroy);
                    }
                    workGeneration.Value = generation;  // what the old activities started stays theirs
                    done.Set();
                });
                done.Wait(TimeSpan.FromSeconds(30));
            }
            lock (uiQueue) uiQueue.Clear();
            lock (showing)
            {
                dialogs.Clear();
                snackbar = null;
                toasts.Clear();
            }
            TakeRecorded();
            SharedPreferences.Forget();
        }
    }

    /// <summary>What a showing dialog shows.</summary>
    public class DialogState
    {
        internal DialogState(Dialog dialog)
        {
            Dialog = dialog;
            Title = dialog.Title;
            Message = dialog.Message;
            Cancelable = dialog.Cancelable;
            Buttons = dialog.Buttons.Values.Select(b => b.Key).ToList();
        }

        public Dialog Dialog { get; }
        public string Title { get; }
        public string Message { get; }
        public bool Cancelable { get; }
        /// <summary>Button labels: positive, negative, neutral.</summary>
        public IList<string> Buttons { get; }
    }
}
