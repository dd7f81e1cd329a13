// Stand-in for Android.Telephony's PhoneStateListener and SignalStrength (the stand-in never reports signal changes).
namespace Android.Telephony
{
    public class PhoneStateListener : Java.Lang.Object
    {
        public virtual void OnSignalStrengthsChanged(SignalStrength signalStrength) { }
    }

    public class SignalStrength : Java.Lang.Object
    {
        SignalStrength() { }

        /// <summary>
        /// Always 0 or false here; Android reports the measured signal.
        /// </summary>
        public int CdmaDbm { get; }
        public int CdmaEcio { get; }
        public int EvdoDbm { get; }
        public int EvdoEcio { get; }
        public int EvdoSnr { get; }
        public int GsmBitErrorRate { get; }
        public int GsmSignalStrength { get; }
        public bool IsGsm { get; }
    }
}
