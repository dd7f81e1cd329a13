/*
 * Declares a class whose only member is an empty constructor.
 */
using Android.App;
using Android.Content;

namespace RALNONO
{
   public class LocalNotifications
   {
      public LocalNotifications()
      {

      }
   }
}
