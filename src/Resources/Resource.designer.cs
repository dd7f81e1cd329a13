#pragma warning disable 1591
// Resource ids of the app, as the Xamarin.Android build generates them from Resources/ (aapt-style values);
// kept in source here. One constant per resource the code names.

[assembly: Android.Runtime.ResourceDesigner("RALNONO.Resource", IsApplication=true)]

namespace RALNONO
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int icon = 0x7f020000;
        }

        public partial class Id
        {
            public const int ActiveShooterBtn = 0x7f030000;
            public const int EnterBtn = 0x7f030001;
            public const int ExitBtn = 0x7f030002;
            public const int PanicBtn = 0x7f030003;
            public const int awebView = 0x7f030004;
            public const int branchList = 0x7f030005;
            public const int branchListView = 0x7f030006;
            public const int branchName = 0x7f030007;
            public const int branchNamedCA = 0x7f030008;
            public const int branchRowTextView = 0x7f030009;
            public const int btnCancel = 0x7f03000a;
            public const int btnSignIn = 0x7f03000b;
            public const int buttonWebLogin = 0x7f03000c;
            public const int cancelButton = 0x7f03000d;
            public const int cancelButtonCC = 0x7f03000e;
            public const int ccTextBox = 0x7f03000f;
            public const int checkStatusBtn = 0x7f030010;
            public const int clearCode = 0x7f030011;
            public const int clearCodeCC = 0x7f030012;
            public const int clearCodeText = 0x7f030013;
            public const int clearLog_Btn = 0x7f030014;
            public const int closeBtn = 0x7f030015;
            public const int connectButton = 0x7f030016;
            public const int debug_info = 0x7f030017;
            public const int editText_ClearCode = 0x7f030018;
            public const int editText_DeviceAlias = 0x7f030019;
            public const int editText_EmpolyeeId = 0x7f03001a;
            public const int editText_InstitutionCode = 0x7f03001b;
            public const int employeeIDedit = 0x7f03001c;
            public const int exitBtn = 0x7f03001d;
            public const int exitSafely = 0x7f03001e;
            public const int filterButtonsLayout = 0x7f03001f;
            public const int gpsAccuracy = 0x7f030020;
            public const int gpsCoords = 0x7f030021;
            public const int gpsaccuracy = 0x7f030022;
            public const int gpscoords = 0x7f030023;
            public const int insitutionNameCA = 0x7f030024;
            public const int institutionName = 0x7f030025;
            public const int institutionNameText = 0x7f030026;
            public const int layout = 0x7f030027;
            public const int lblBandwidths = 0x7f030028;
            public const int lblConnections = 0x7f030029;
            public const int llFilterOptions = 0x7f03002a;
            public const int log_web_view = 0x7f03002b;
            public const int maBandwidths = 0x7f03002c;
            public const int maConnections = 0x7f03002d;
            public const int maSSID = 0x7f03002e;
            public const int mainActivityBandwidths = 0x7f03002f;
            public const int mainActivityConnections = 0x7f030030;
            public const int mainActivitySSID = 0x7f030031;
            public const int markLocation = 0x7f030032;
            public const int panic = 0x7f030033;
            public const int panicButton = 0x7f030034;
            public const int plainEntryWebPasswordProper = 0x7f030035;
            public const int plainEntryWebUserNameProper = 0x7f030036;
            public const int realGPSAccuracy = 0x7f030037;
            public const int realGPSLatLong = 0x7f030038;
            public const int realGPSTime = 0x7f030039;
            public const int realTimerNumbers = 0x7f03003a;
            public const int resultText = 0x7f03003b;
            public const int resultTextView = 0x7f03003c;
            public const int row = 0x7f03003d;
            public const int safeExitBtn = 0x7f03003e;
            public const int selectTime = 0x7f03003f;
            public const int sendEmail_Btn = 0x7f030040;
            public const int showAProperty = 0x7f030041;
            public const int showAllBtn = 0x7f030042;
            public const int showClosestBtn = 0x7f030043;
            public const int signInBtn = 0x7f030044;
            public const int signInButton = 0x7f030045;
            public const int signInButtonCC = 0x7f030046;
            public const int sign_In_Button = 0x7f030047;
            public const int textViewClrCodeDesc = 0x7f030048;
            public const int timeList = 0x7f030049;
            public const int timeUpdated = 0x7f03004a;
            public const int timerDisplayCA = 0x7f03004b;
            public const int timeupdated = 0x7f03004c;
            public const int travel = 0x7f03004d;
            public const int travelbutton = 0x7f03004e;
        }

        public partial class Layout
        {
            public const int AWebView = 0x7f040000;
            public const int BranchList = 0x7f040001;
            public const int BranchListRows = 0x7f040002;
            public const int BranchRow = 0x7f040003;
            public const int CommercialAppClearCode = 0x7f040004;
            public const int LaunchScreen = 0x7f040005;
            public const int LogWeb = 0x7f040006;
            public const int ManyBranchListForm = 0x7f040007;
            public const int RegistrationScreen = 0x7f040008;
            public const int SignInShort = 0x7f040009;
            public const int activityClearCode = 0x7f04000a;
            public const int activityWebViewLoginScreen = 0x7f04000b;
            public const int commercialApplicationActivity = 0x7f04000c;
            public const int debug_info_layout = 0x7f04000d;
            public const int menu = 0x7f04000e;
            public const int pinPad = 0x7f04000f;
            public const int realestate = 0x7f040010;
        }

        public partial class String
        {
            public const int configure_device = 0x7f050000;
            public const int enable = 0x7f050001;
            public const int permission_denied_explanation = 0x7f050002;
            public const int permission_location_rationale = 0x7f050003;
            public const int permission_rationale = 0x7f050004;
            public const int settings = 0x7f050005;
        }

        public partial class Style
        {
            public const int ylAlertDialogCustom1 = 0x7f060000;
        }
    }
}
#pragma warning restore 1591
