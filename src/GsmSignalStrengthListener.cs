using Android.Content;
using Android.OS;
using Android.Telephony;

namespace RALNONO
{
    // an extension of 'PhoneStateListener' that will listen for strength changes and report them through an event
    public class GsmSignalStrengthListener : PhoneStateListener
    {

        public delegate void SignalStrengthChangedDelegate(int cdmaDbm, int cdmaEcio, int evdoDbm, int evdoEcio, int evdoSnr, int gsmBitErrorRate, int gsmSignalStrength, bool isGsm);

        public event SignalStrengthChangedDelegate SignalStrengthChanged;

        public override void OnSignalStrengthsChanged(SignalStrength nSS)
        {
            if (SignalStrengthChanged != null)
            {
                SignalStrengthChanged(nSS.CdmaDbm, nSS.CdmaEcio, nSS.EvdoDbm, nSS.EvdoEcio, nSS.EvdoSnr, nSS.GsmBitErrorRate, nSS.GsmSignalStrength, nSS.IsGsm);
            }
        }
    }
}
