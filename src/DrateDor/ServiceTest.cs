namespace RALNONO.DrateDor {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceTestSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceTest : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Extend_ExitOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Extend_Showing_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Extend_Showing_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Showing_Remainder_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Showing_Remainder_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Remainder_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Remainder_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Document_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Document_TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_DocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_InstitutionOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_4OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_5OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_LastDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_ValidateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_Mobile_AuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback Active_Shooter_ResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Safe_Entry_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Check_Open_Timer_ExpiredOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_DiagnosticErrorTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback Timer_Expire_WarningMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMultiTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveErrorLogEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogRetryInstancesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEntryToGeneralErrorLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_3_oldOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_4OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_5OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_6OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_7OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_8OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWordForPanicOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_AS_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Panic_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Panic_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Out_Of_Range_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_testOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_XOperationCompleted;
        
        private System.Threading.SendOrPostCallback Jack_Test_FunctionOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Report_Branch_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Report_Branch_Status_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Report_Branch_Status_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Report_Branch_Status_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Send_Clear_CodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Send_Clear_Code_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Send_Clear_Code_ASOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Send_Clear_Code_WebUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckInProcess_OpenOrCloseOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Send_Clear_Code_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Send_Clear_Code_TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Begin_CloseOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Begin_Close_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Begin_Close_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Check_Clear_CodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Check_Clear_CodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Check_Clear_Code_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Check_Clear_Code_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_ExitOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_CloudOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Cloud_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Cloud_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Cloud_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Cloud_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Cloud_1_4OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Text_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Close_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Close_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Cloud_testOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_ExitOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Exit_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Exit_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Safe_ExitOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Safe_Exit_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Safe_Exit_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Safe_Exit_Text_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Safe_ExitOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Safe_Exit_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Safe_Exit_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_NDStep1_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Safe_Exit_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Exit_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Exit_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Exit_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Exit_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Entrance_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Entrance_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Entrance_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Safe_Entrance_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_GPS_RecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Panic_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_ActiveShooter_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_ActiveShooter_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Panic_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Panic_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Panic_TestOperationCompleted;
        
        private System.Threading.SendOrPostCallback xxxxxxApp_Panic_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Panic_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Showing_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Showing_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Showing_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Showing_1_2_testOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Close_ExitOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_RE_Close_ExitORShowing_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback LiveIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompareIPOperationCompleted;
        
        private System.Threading.SendOrPostCallback Verify_MACOperationCompleted;
        
        private System.Threading.SendOrPostCallback Script_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Def_SetupOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_EmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendPepiPostMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_TextNotEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_EmailtestOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Email_testOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Email2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Email3OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Email4OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Email5OperationCompleted;
        
        private System.Threading.SendOrPostCallback ND_NotifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback skype_call2OperationCompleted;
        
        private System.Threading.SendOrPostCallback skype_call3OperationCompleted;
        
        private System.Threading.SendOrPostCallback skype_call4OperationCompleted;
        
        private System.Threading.SendOrPostCallback skype_call5OperationCompleted;
        
        private System.Threading.SendOrPostCallback PhoneNotify_CallOperationCompleted;
        
        private System.Threading.SendOrPostCallback PhoneNotify_Call_testOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Text2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Text3OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Text4OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_Text5OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_TextOperationCompleted;
        
        private System.Threading.SendOrPostCallback skype_callOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Current_VersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExitPullOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExitPull2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_BranchesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExitFuncOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Version_InfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DownloadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback Update_VersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback Update_scriptOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeedOperationCompleted;
        
        private System.Threading.SendOrPostCallback RebootOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReplicateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_SetupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SettoDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearCloudOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_AuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_AuditMAOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_Audit_with_Time_OldOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_BranchOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_InstOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_CalendarOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_WordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_NewDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_NewDate_testOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_NewWordOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_exAuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_exAudit_with_Time_OldOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_notAuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_NotSetupOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_NewNotsetupOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_EmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_EmployeetestOperationCompleted;
        
        private System.Threading.SendOrPostCallback Update_FOBOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnassignedOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_NewEmployeeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_NewEmployeetestOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_exAudit_with_TimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback testoffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_exAuditMA_with_TimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_Audit_with_TimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_AuditMA_with_TimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_AuditMA_with_Time2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Replicate_AuditMA_with_Time3OperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_TextJLOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_TextRHOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreDeviceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDeviceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback Send_TextGMOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_BranchesOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_CloudOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_1OperationCompleted;
        
        public ServiceTest() {
            this.Url = JalreZa.Service.ServerUrl("https://secure.tracking-host.example/Tracking_webservice/servicetest.asmx");
        }

        public ServiceTest(string url) {
            this.Url = url;
        }

        public event App_CA_Close_ExitOREntrance_1_3CompletedEventHandler App_CA_Close_ExitOREntrance_1_3Completed;

        public event App_RE_Extend_ExitCompletedEventHandler App_RE_Extend_ExitCompleted;

        public event App_RE_Extend_Showing_1_0CompletedEventHandler App_RE_Extend_Showing_1_0Completed;

        public event App_RE_Extend_Showing_1_1CompletedEventHandler App_RE_Extend_Showing_1_1Completed;

        public event App_RE_Showing_Remainder_1_0CompletedEventHandler App_RE_Showing_Remainder_1_0Completed;

        public event App_RE_Showing_Remainder_1_1CompletedEventHandler App_RE_Showing_Remainder_1_1Completed;

        public event App_CA_Remainder_1_0CompletedEventHandler App_CA_Remainder_1_0Completed;

        public event App_Remainder_1_0CompletedEventHandler App_Remainder_1_0Completed;

        public event App_RE_Document_1_0CompletedEventHandler App_RE_Document_1_0Completed;

        public event App_RE_Document_TestCompletedEventHandler App_RE_Document_TestCompleted;

        public event App_RE_DocumentCompletedEventHandler App_RE_DocumentCompleted;

        public event App_Get_InstitutionCompletedEventHandler App_Get_InstitutionCompleted;

        public event App_Get_Institution_1_0CompletedEventHandler App_Get_Institution_1_0Completed;

        public event App_Get_Institution_1_1CompletedEventHandler App_Get_Institution_1_1Completed;

        public event App_Get_Institution_1_2CompletedEventHandler App_Get_Institution_1_2Completed;

        public event App_Get_Institution_1_3CompletedEventHandler App_Get_Institution_1_3Completed;

        public event App_Get_Institution_1_4CompletedEventHandler App_Get_Institution_1_4Completed;

        public event App_Get_Institution_1_5CompletedEventHandler App_Get_Institution_1_5Completed;

        public event App_Get_LastDateCompletedEventHandler App_Get_LastDateCompleted;

        public event App_RegisterCompletedEventHandler App_RegisterCompleted;

        public event App_ValidateCompletedEventHandler App_ValidateCompleted;

        public event Replicate_Mobile_AuditCompletedEventHandler Replicate_Mobile_AuditCompleted;

        public event Active_Shooter_ResponseCompletedEventHandler Active_Shooter_ResponseCompleted;

        public event App_Safe_Entry_1_0CompletedEventHandler App_Safe_Entry_1_0Completed;

        public event App_Check_Open_Timer_ExpiredCompletedEventHandler App_Check_Open_Timer_ExpiredCompleted;

        public event App_DiagnosticErrorTrackCompletedEventHandler App_DiagnosticErrorTrackCompleted;

        public event Timer_Expire_WarningMessageCompletedEventHandler Timer_Expire_WarningMessageCompleted;

        public event SendMultiTextCompletedEventHandler SendMultiTextCompleted;

        public event SaveErrorLogEntryCompletedEventHandler SaveErrorLogEntryCompleted;

        public event LogRetryInstancesCompletedEventHandler LogRetryInstancesCompleted;

        public event AddEntryToGeneralErrorLogCompletedEventHandler AddEntryToGeneralErrorLogCompleted;

        public event App_Get_Branch_Status_Cloud_1_2CompletedEventHandler App_Get_Branch_Status_Cloud_1_2Completed;

        public event App_Get_Branch_Status_Cloud_1_3_oldCompletedEventHandler App_Get_Branch_Status_Cloud_1_3_oldCompleted;

        public event App_Get_Branch_Status_Cloud_1_4CompletedEventHandler App_Get_Branch_Status_Cloud_1_4Completed;

        public event App_Get_Branch_Status_Cloud_1_3CompletedEventHandler App_Get_Branch_Status_Cloud_1_3Completed;

        public event App_Get_Branch_Status_Cloud_1_5CompletedEventHandler App_Get_Branch_Status_Cloud_1_5Completed;

        public event App_Get_Branch_Status_Cloud_1_6CompletedEventHandler App_Get_Branch_Status_Cloud_1_6Completed;

        public event App_Get_Branch_Status_Cloud_1_7CompletedEventHandler App_Get_Branch_Status_Cloud_1_7Completed;

        public event App_Get_Branch_Status_Cloud_1_8CompletedEventHandler App_Get_Branch_Status_Cloud_1_8Completed;

        public event GetWordForPanicCompletedEventHandler GetWordForPanicCompleted;

        public event App_Get_AS_StatusCompletedEventHandler App_Get_AS_StatusCompleted;

        public event App_Panic_1_0CompletedEventHandler App_Panic_1_0Completed;

        public event App_Panic_1_1CompletedEventHandler App_Panic_1_1Completed;

        public event App_Out_Of_Range_1_0CompletedEventHandler App_Out_Of_Range_1_0Completed;

        public event App_Get_Branch_Status_Cloud_testCompletedEventHandler App_Get_Branch_Status_Cloud_testCompleted;

        public event App_Get_Branch_Status_Cloud_XCompletedEventHandler App_Get_Branch_Status_Cloud_XCompleted;

        public event Jack_Test_FunctionCompletedEventHandler Jack_Test_FunctionCompleted;

        public event App_Report_Branch_StatusCompletedEventHandler App_Report_Branch_StatusCompleted;

        public event App_Report_Branch_Status_1_0CompletedEventHandler App_Report_Branch_Status_1_0Completed;

        public event App_Report_Branch_Status_1_1CompletedEventHandler App_Report_Branch_Status_1_1Completed;

        public event App_Report_Branch_Status_1_2CompletedEventHandler App_Report_Branch_Status_1_2Completed;

        public event App_Send_Clear_CodeCompletedEventHandler App_Send_Clear_CodeCompleted;

        public event App_Send_Clear_Code_1_1CompletedEventHandler App_Send_Clear_Code_1_1Completed;

        public event App_Send_Clear_Code_ASCompletedEventHandler App_Send_Clear_Code_ASCompleted;

        public event App_Send_Clear_Code_WebUserCompletedEventHandler App_Send_Clear_Code_WebUserCompleted;

        public event CheckInProcess_OpenOrCloseCompletedEventHandler CheckInProcess_OpenOrCloseCompleted;

        public event App_Send_Clear_Code_1_2CompletedEventHandler App_Send_Clear_Code_1_2Completed;

        public event App_Send_Clear_Code_TestCompletedEventHandler App_Send_Clear_Code_TestCompleted;

        public event App_Begin_CloseCompletedEventHandler App_Begin_CloseCompleted;

        public event App_Begin_Close_1_1CompletedEventHandler App_Begin_Close_1_1Completed;

        public event App_Begin_Close_1_2CompletedEventHandler App_Begin_Close_1_2Completed;

        public event App_Check_Clear_CodeCompletedEventHandler App_Check_Clear_CodeCompleted;

        public event App_RE_Check_Clear_CodeCompletedEventHandler App_RE_Check_Clear_CodeCompleted;

        public event App_RE_Check_Clear_Code_1_0CompletedEventHandler App_RE_Check_Clear_Code_1_0Completed;

        public event App_CA_Check_Clear_Code_1_0CompletedEventHandler App_CA_Check_Clear_Code_1_0Completed;

        public event App_Complete_Safe_ExitCompletedEventHandler App_Complete_Safe_ExitCompleted;

        public event App_Complete_Safe_Exit_CloudCompletedEventHandler App_Complete_Safe_Exit_CloudCompleted;

        public event App_Complete_Safe_Exit_Cloud_1_0CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_0Completed;

        public event App_Complete_Safe_Exit_Cloud_1_1CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_1Completed;

        public event App_Complete_Safe_Exit_Cloud_1_2CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_2Completed;

        public event App_Complete_Safe_Exit_Cloud_1_3CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_3Completed;

        public event App_Complete_Safe_Exit_Cloud_1_4CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_4Completed;

        public event App_Complete_Safe_Exit_Text_1_0CompletedEventHandler App_Complete_Safe_Exit_Text_1_0Completed;

        public event App_Complete_Close_1_0CompletedEventHandler App_Complete_Close_1_0Completed;

        public event App_Complete_Close_1_1CompletedEventHandler App_Complete_Close_1_1Completed;

        public event App_Complete_Safe_Exit_Cloud_testCompletedEventHandler App_Complete_Safe_Exit_Cloud_testCompleted;

        public event App_ExitCompletedEventHandler App_ExitCompleted;

        public event App_Exit_1_1CompletedEventHandler App_Exit_1_1Completed;

        public event App_Exit_1_2CompletedEventHandler App_Exit_1_2Completed;

        public event App_Safe_ExitCompletedEventHandler App_Safe_ExitCompleted;

        public event App_Safe_Exit_1_1CompletedEventHandler App_Safe_Exit_1_1Completed;

        public event App_Safe_Exit_1_2CompletedEventHandler App_Safe_Exit_1_2Completed;

        public event App_Safe_Exit_Text_1_0CompletedEventHandler App_Safe_Exit_Text_1_0Completed;

        public event App_RE_Safe_ExitCompletedEventHandler App_RE_Safe_ExitCompleted;

        public event App_RE_Safe_Exit_1_0CompletedEventHandler App_RE_Safe_Exit_1_0Completed;

        public event App_RE_Safe_Exit_1_1CompletedEventHandler App_RE_Safe_Exit_1_1Completed;

        public event App_CA_NDStep1_1_0CompletedEventHandler App_CA_NDStep1_1_0Completed;

        public event App_RE_Safe_Exit_1_2CompletedEventHandler App_RE_Safe_Exit_1_2Completed;

        public event App_CA_Safe_Exit_1_0CompletedEventHandler App_CA_Safe_Exit_1_0Completed;

        public event App_CA_Safe_Exit_1_1CompletedEventHandler App_CA_Safe_Exit_1_1Completed;

        public event App_CA_Safe_Exit_1_2CompletedEventHandler App_CA_Safe_Exit_1_2Completed;

        public event App_CA_Safe_Exit_1_3CompletedEventHandler App_CA_Safe_Exit_1_3Completed;

        public event App_CA_Safe_Entrance_1_0CompletedEventHandler App_CA_Safe_Entrance_1_0Completed;

        public event App_CA_Safe_Entrance_1_1CompletedEventHandler App_CA_Safe_Entrance_1_1Completed;

        public event App_CA_Safe_Entrance_1_2CompletedEventHandler App_CA_Safe_Entrance_1_2Completed;

        public event App_CA_Safe_Entrance_1_3CompletedEventHandler App_CA_Safe_Entrance_1_3Completed;

        public event App_RE_GPS_RecordCompletedEventHandler App_RE_GPS_RecordCompleted;

        public event App_RE_Panic_1_0CompletedEventHandler App_RE_Panic_1_0Completed;

        public event App_CA_ActiveShooter_1_0CompletedEventHandler App_CA_ActiveShooter_1_0Completed;

        public event App_CA_ActiveShooter_1_1CompletedEventHandler App_CA_ActiveShooter_1_1Completed;

        public event App_CA_Panic_1_0CompletedEventHandler App_CA_Panic_1_0Completed;

        public event App_CA_Panic_1_1CompletedEventHandler App_CA_Panic_1_1Completed;

        public event App_CA_Panic_TestCompletedEventHandler App_CA_Panic_TestCompleted;

        public event xxxxxxApp_Panic_1_0CompletedEventHandler xxxxxxApp_Panic_1_0Completed;

        public event App_RE_Panic_1_1CompletedEventHandler App_RE_Panic_1_1Completed;

        public event App_RE_Showing_1_0CompletedEventHandler App_RE_Showing_1_0Completed;

        public event App_RE_Showing_1_1CompletedEventHandler App_RE_Showing_1_1Completed;

        public event App_RE_Showing_1_2CompletedEventHandler App_RE_Showing_1_2Completed;

        public event App_RE_Showing_1_2_testCompletedEventHandler App_RE_Showing_1_2_testCompleted;

        public event App_RE_Close_ExitCompletedEventHandler App_RE_Close_ExitCompleted;

        public event App_RE_Close_ExitORShowing_1_0CompletedEventHandler App_RE_Close_ExitORShowing_1_0Completed;

        public event App_CA_Close_ExitOREntrance_1_0CompletedEventHandler App_CA_Close_ExitOREntrance_1_0Completed;

        public event App_CA_Close_ExitOREntrance_1_1CompletedEventHandler App_CA_Close_ExitOREntrance_1_1Completed;

        public event App_CA_Close_ExitOREntrance_1_2CompletedEventHandler App_CA_Close_ExitOREntrance_1_2Completed;

        public event HelloWorldCompletedEventHandler HelloWorldCompleted;

        public event LiveIPCompletedEventHandler LiveIPCompleted;

        public event CheckServiceCompletedEventHandler CheckServiceCompleted;

        public event CompareIPCompletedEventHandler CompareIPCompleted;

        public event Verify_MACCompletedEventHandler Verify_MACCompleted;

        public event Script_ListCompletedEventHandler Script_ListCompleted;

        public event Def_SetupCompletedEventHandler Def_SetupCompleted;

        public event Send_EmailCompletedEventHandler Send_EmailCompleted;

        public event SendPepiPostMessageCompletedEventHandler SendPepiPostMessageCompleted;
    }
}
