/*
 * Callback objects that route location and permission events back to one of three activity types.
 * Each class holds a reference for each activity type plus a CurrActivity code: "F", "R" or "C"
 * selects which reference is used, so that reference must be set before the callback fires. The
 * success listener starts periodic updates through the activity's fused client, and the location
 * callback then stores each fix and its time on that activity. The failure listener either opens
 * the settings-resolution dialog or turns updates off, and the stop listener clears the requesting
 * flag. Every location listener ends by calling the selected activity's OnLocationChanged.
 */
using System;
using System.Threading.Tasks;
using Android.Gms.Location;
using Android.Gms.Tasks;
using Android.OS;
using Android.Support.V4.App;

namespace RALNONO
{
   /// <summary>
   /// Click handler that asks for the fine-location permission on behalf of the selected activity.
   /// The answer comes back to that activity tagged with its RequestPermissionsRequestCode.
   /// </summary>
   public class RequestPermissionsOnClickListener : Java.Lang.Object, Android.Views.View.IOnClickListener
   {
      public MenuActivity FinActivity { get; set; }
      public RealEstate REActivity { get; set; }
      public commercialApplication CommActivity { get; set; }
      /// <summary>
      /// Selects the target activity: "F" uses FinActivity, "R" uses REActivity and "C" uses
      /// CommActivity. Any other value, including null, matches no case, so OnClick does nothing.
      /// </summary>
      public String CurrActivity { get; set; }

      public void OnClick(Android.Views.View v)
      {
         // Only the property matching the code is read, so the other two activity references may
         // stay null.
         switch (CurrActivity)
         {
            case "F":
               // Android shows the permission prompt and later passes the result to this activity
               // together with the request code given here.
               ActivityCompat.RequestPermissions(FinActivity,
               new String[] { Android.Manifest.Permission.AccessFineLocation },
               FinActivity.RequestPermissionsRequestCode);
               break;
            case "R":
               ActivityCompat.RequestPermissions(REActivity,
               new String[] { Android.Manifest.Permission.AccessFineLocation },
               REActivity.RequestPermissionsRequestCode);
               break;
            case "C":
               ActivityCompat.RequestPermissions(CommActivity,
               new String[] { Android.Manifest.Permission.AccessFineLocation },
               CommActivity.RequestPermissionsRequestCode);
               break;
         }

      }


   }

   /// <summary>
   /// Receives fused-location results and copies the newest fix into the selected activity.
   /// </summary>
   public class LocationCallbackClass : LocationCallback
   {
      public MenuActivity FinActivity { get; set; }
      public RealEstate REActivity { get; set; }
      public commercialApplication CommActivity { get; set; }
      public String CurrActivity { get; set; }
      /// <summary>
      /// Uses the same CurrActivity codes as the other listeners. An unmatched code drops the
      /// result after the base call.
      /// </summary>
      public override void OnLocationResult(LocationResult locationResult)
      {
         base.OnLocationResult(locationResult);

         switch (CurrActivity)
         {
            case "F":
               // LastLocation is the most recent fix in the delivered batch; earlier fixes in the
               // same result are not kept.
               FinActivity.mCurrentLocation = locationResult.LastLocation;
               // The update time is stored as text, formatted with the device's default time
               // style, rather than as a timestamp.
               FinActivity.mLastUpdateTime = Java.Text.DateFormat.TimeInstance.Format(new Java.Util.Date());
               // The activity is told after both fields are set, so OnLocationChanged sees the new
               // fix and time together.
               FinActivity.OnLocationChanged(FinActivity.mCurrentLocation);
               break;
            case "R":
               REActivity.mCurrentLocation = locationResult.LastLocation;
               REActivity.mLastUpdateTime = Java.Text.DateFormat.TimeInstance.Format(new Java.Util.Date());
               REActivity.OnLocationChanged(REActivity.mCurrentLocation);
               break;
            case "C":
               CommActivity.mCurrentLocation = locationResult.LastLocation;
               CommActivity.mLastUpdateTime = Java.Text.DateFormat.TimeInstance.Format(new Java.Util.Date());
               CommActivity.OnLocationChanged(CommActivity.mCurrentLocation);
               break;
         }

      }
   }

   /// <summary>
   /// Runs when the task it is attached to succeeds; the result object is ignored, and only
   /// CurrActivity decides what happens.
   /// </summary>
   public class StartLocationUpdatesOnSuccessListener : Java.Lang.Object, IOnSuccessListener
   {
      public MenuActivity FinActivity { get; set; }
      public RealEstate REActivity { get; set; }
      public commercialApplication CommActivity { get; set; }
      public String CurrActivity { get; set; }
      public void OnSuccess(Java.Lang.Object result)
      {
         Console.WriteLine("Start Location Updates Success " + DateTime.Now.ToString());
         switch (CurrActivity)
         {
            case "F":
               Android.Util.Log.Info(FinActivity.Tag, "All location settings are satisfied.");


               // Registers the activity's own request and callback. Looper.MyLooper() makes the
               // updates arrive on the looper of the thread running OnSuccess.
               FinActivity.mFusedLocationClient.RequestLocationUpdates(FinActivity.mLocationRequest,
                                       FinActivity.mLocationCallback,
                                       Looper.MyLooper());
               // The first update has not arrived yet at this point, so this passes whatever fix
               // was already stored.
               FinActivity.OnLocationChanged(FinActivity.mCurrentLocation);
               break;
            case "R":
               Android.Util.Log.Info(REActivity.Tag, "All location settings are satisfied.");


               REActivity.mFusedLocationClient.RequestLocationUpdates(REActivity.mLocationRequest,
                                       REActivity.mLocationCallback,
                                       Looper.MyLooper());
               REActivity.OnLocationChanged(REActivity.mCurrentLocation);

               break;
            case "C":
               Android.Util.Log.Info(CommActivity.Tag, "All location settings are satisfied.");


               CommActivity.mFusedLocationClient.RequestLocationUpdates(CommActivity.mLocationRequest,
                                       CommActivity.mLocationCallback,
                                       Looper.MyLooper());
               CommActivity.OnLocationChanged(CommActivity.mCurrentLocation);
               break;
         }
      }
   }

   /// <summary>
   /// Handles a failed task by looking at its status code and reacting on the selected activity.
   /// </summary>
   public class StartLocationUpdatesOnFailureListener : Java.Lang.Object, IOnFailureListener
   {
      public MenuActivity FinActivity { get; set; }
      public RealEstate REActivity { get; set; }
      public commercialApplication CommActivity { get; set; }
      public String CurrActivity { get; set; }
      public void OnFailure(Java.Lang.Exception e)
      {
         Console.WriteLine("Start Location Updates Failure");
         // Assumes the failure is an ApiException; any other exception type makes this cast throw
         // before the switch runs.
         int statusCode = ((Android.Gms.Common.Apis.ApiException)e).StatusCode;

         switch (CurrActivity)
         {
            case "F":
               switch (statusCode)
               {
                  // The user can fix the settings from a system dialog; its answer goes back to
                  // the activity under RequestCheckSettings.
                  case Android.Gms.Common.Apis.CommonStatusCodes.ResolutionRequired:
                     Android.Util.Log.Info(FinActivity.Tag, "Location settings are not satisfied. Attempting to upgrade " +
                                    "location settings.");
                     try
                     {

                        // Only exceptions of the resolvable type can start that dialog, which is
                        // why the exception is cast a second time here.
                        Android.Gms.Common.Apis.ResolvableApiException rae = (Android.Gms.Common.Apis.ResolvableApiException)e;

                        rae.StartResolutionForResult(FinActivity, FinActivity.RequestCheckSettings);
                     }
                     catch (Android.Content.IntentSender.SendIntentException)
                     {
                        Android.Util.Log.Info(FinActivity.Tag, "PendingIntent unable to execute request.");
                     }
                     break;
                  // The settings cannot be changed from the app, so the user is told to change
                  // them in Settings, and the requesting flag is cleared.
                  case Android.Gms.Location.LocationSettingsStatusCodes.SettingsChangeUnavailable:
                     string msg = "Location settings are inadequate, and cannot be " +
                                    "fixed here. Fix in Settings.";
                     Android.Util.Log.Error(FinActivity.Tag, msg);
                     Android.Widget.Toast.MakeText(FinActivity, msg, Android.Widget.ToastLength.Long).Show();
                     FinActivity.mRequestingLocationUpdates = false;
                     break;
               }
               // Runs for every status code, including those that match neither case, so the
               // activity is always refreshed after a failure.
               FinActivity.OnLocationChanged(FinActivity.mCurrentLocation);
               break;
            case "R":
               switch (statusCode)
               {
                  // Same handling as the "F" branch, applied to REActivity.
                  case Android.Gms.Common.Apis.CommonStatusCodes.ResolutionRequired:
                     Android.Util.Log.Info(REActivity.Tag, "Location settings are not satisfied. Attempting to upgrade " +
                                    "location settings ");
                     try
                     {

                        Android.Gms.Common.Apis.ResolvableApiException rae = (Android.Gms.Common.Apis.ResolvableApiException)e;

                        rae.StartResolutionForResult(REActivity, REActivity.RequestCheckSettings);
                     }
                     catch (Android.Content.IntentSender.SendIntentException)
                     {
                        Android.Util.Log.Info(REActivity.Tag, "PendingIntent unable to execute request.");
                     }
                     break;
                  case Android.Gms.Location.LocationSettingsStatusCodes.SettingsChangeUnavailable:
                     string msg = "Location settings are inadequate, and cannot be " +
                                    "fixed here. Fix in Settings.";
                     Android.Util.Log.Error(REActivity.Tag, msg);
                     Android.Widget.Toast.MakeText(REActivity, msg, Android.Widget.ToastLength.Long).Show();
                     REActivity.mRequestingLocationUpdates = false;
                     break;
               }
               REActivity.OnLocationChanged(REActivity.mCurrentLocation);
               break;
            case "C":
               switch (statusCode)
               {
                  // Same handling as the "F" branch, applied to CommActivity.
                  case Android.Gms.Common.Apis.CommonStatusCodes.ResolutionRequired:
                     Android.Util.Log.Info(CommActivity.Tag, "Location settings are not satisfied. Attempting to upgrade " +
                                    "location settings ");
                     try
                     {

                        Android.Gms.Common.Apis.ResolvableApiException rae = (Android.Gms.Common.Apis.ResolvableApiException)e;

                        rae.StartResolutionForResult(CommActivity, CommActivity.RequestCheckSettings);
                     }
                     catch (Android.Content.IntentSender.SendIntentException)
                     {
                        Android.Util.Log.Info(CommActivity.Tag, "PendingIntent unable to execute request.");
                     }
                     break;
                  case Android.Gms.Location.LocationSettingsStatusCodes.SettingsChangeUnavailable:
                     string msg = "Location settings are inadequate, and cannot be " +
                                    "fixed here. Fix in Settings.";
                     Android.Util.Log.Error(CommActivity.Tag, msg);
                     Android.Widget.Toast.MakeText(CommActivity, msg, Android.Widget.ToastLength.Long).Show();
                     CommActivity.mRequestingLocationUpdates = false;
                     break;
               }
               CommActivity.OnLocationChanged(CommActivity.mCurrentLocation);
               break;
         }
      }
   }

   /// <summary>
   /// Runs when the stop request finishes, whether it succeeded or failed, so the flag is cleared
   /// in both cases.
   /// </summary>
   public class StopLocationUpdatesOnCompleteListener : Java.Lang.Object, IOnCompleteListener
   {
      public MenuActivity FinActivity { get; set; }
      public RealEstate REActivity { get; set; }
      public commercialApplication CommActivity { get; set; }
      public String CurrActivity { get; set; }

      public void OnComplete(Android.Gms.Tasks.Task task)
      {
         Console.WriteLine("Stop Location Updates");
         switch (CurrActivity)
         {
            case "F":
               // Clearing the flag before calling OnLocationChanged lets the activity see that
               // updates are off.
               FinActivity.mRequestingLocationUpdates = false;
               FinActivity.OnLocationChanged(FinActivity.mCurrentLocation);
               break;
            case "R":
               REActivity.mRequestingLocationUpdates = false;
               REActivity.OnLocationChanged(REActivity.mCurrentLocation);
               break;
            case "C":
               CommActivity.mRequestingLocationUpdates = false;
               CommActivity.OnLocationChanged(CommActivity.mCurrentLocation);
               break;
         }

      }
   }
}
