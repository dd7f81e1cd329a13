namespace RALNONO.JalreZa {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CA_Close_ExitOREntrance_1_4OperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback App_ActivityLogAckCheckEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_ActivityLogAckCheckEntries_0_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback SMS_RecordCovidTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_ActivityLogAckPromptResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_ActivityLogAckPromptResponse_0_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_7OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Institution_1_6OperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_3_oldOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_4OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_5OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_6OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_7OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_8OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWordForPanicOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_Get_AS_StatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CheckForSOPEveryEntry_1_0OperationCompleted;
        
        private System.Threading.SendOrPostCallback App_CompleteSOPEveryEntry_1_0OperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback App_Report_Branch_Status_1_3OperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback App_Complete_Safe_Exit_Cloud_1_5OperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback LiveIPOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback App_Get_Branch_Status_Cloud_1_2OperationCompleted;
        
        public Service() {
            this.Url = ServerUrl("https://secure.branchguard.example/Gateway_WebService/service.asmx");
        }

        public Service(string url) {
            this.Url = url;
        }
    }
}
