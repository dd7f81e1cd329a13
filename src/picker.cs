/*
 * A fragment whose creation step only hands the saved state to the base Fragment and adds nothing
 * else.
 */
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace RALNONO
{
    public class picker : Fragment
    {

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate( savedInstanceState);
        }
    }
}
