/*
 * Relays each telephony signal-strength update to subscribers of SignalStrengthChanged. The
 * SignalStrength object is unpacked into its CDMA, EVDO and GSM readings and the IsGsm flag. When
 * no handler is attached, the update is dropped.
 */
using Android.Content;
using Android.OS;
using Android.Telephony;

namespace RALNONO
{
    // an extension of 'PhoneStateListener' that will listen for strength changes and report them through an event
    public class GsmSignalStrengthListener : PhoneStateListener
    {

        /// <summary>
        /// Handlers get the readings by position: the CDMA values come first, then EVDO, then GSM,
        /// then the IsGsm flag.
        /// </summary>
        public delegate void SignalStrengthChangedDelegate(int cdmaDbm, int cdmaEcio, int evdoDbm, int evdoEcio, int evdoSnr, int gsmBitErrorRate, int gsmSignalStrength, bool isGsm);

        public event SignalStrengthChangedDelegate SignalStrengthChanged;

        public override void OnSignalStrengthsChanged(SignalStrength signalStrength)
        {
            if (SignalStrengthChanged != null)
            {
                SignalStrengthChanged(signalStrength.CdmaDbm, signalStrength.CdmaEcio, signalStrength.EvdoDbm, signalStrength.EvdoEcio, signalStrength.EvdoSnr, signalStrength.GsmBitErrorRate, signalStrength.GsmSignalStrength, signalStrength.IsGsm);
            }
        }
    }
}
