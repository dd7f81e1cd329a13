namespace RALNONO.JalreZa {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event App_CA_Safe_Entrance_1_2CompletedEventHandler App_CA_Safe_Entrance_1_2Completed;
        
        /// <remarks/>
        public event App_CA_Safe_Entrance_1_3CompletedEventHandler App_CA_Safe_Entrance_1_3Completed;
        
        /// <remarks/>
        public event App_RE_GPS_RecordCompletedEventHandler App_RE_GPS_RecordCompleted;
        
        /// <remarks/>
        public event App_RE_Panic_1_0CompletedEventHandler App_RE_Panic_1_0Completed;
        
        /// <remarks/>
        public event App_CA_ActiveShooter_1_0CompletedEventHandler App_CA_ActiveShooter_1_0Completed;
        
        /// <remarks/>
        public event App_CA_ActiveShooter_1_1CompletedEventHandler App_CA_ActiveShooter_1_1Completed;
        
        /// <remarks/>
        public event App_CA_Panic_1_0CompletedEventHandler App_CA_Panic_1_0Completed;
        
        /// <remarks/>
        public event App_CA_Panic_1_1CompletedEventHandler App_CA_Panic_1_1Completed;
        
        /// <remarks/>
        public event App_CA_Panic_TestCompletedEventHandler App_CA_Panic_TestCompleted;
        
        /// <remarks/>
        public event xxxxxxApp_Panic_1_0CompletedEventHandler xxxxxxApp_Panic_1_0Completed;
        
        /// <remarks/>
        public event App_RE_Panic_1_1CompletedEventHandler App_RE_Panic_1_1Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_0CompletedEventHandler App_RE_Showing_1_0Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_1CompletedEventHandler App_RE_Showing_1_1Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_2CompletedEventHandler App_RE_Showing_1_2Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_2_testCompletedEventHandler App_RE_Showing_1_2_testCompleted;
        
        /// <remarks/>
        public event App_RE_Close_ExitCompletedEventHandler App_RE_Close_ExitCompleted;
        
        /// <remarks/>
        public event App_RE_Close_ExitORShowing_1_0CompletedEventHandler App_RE_Close_ExitORShowing_1_0Completed;
        
        /// <remarks/>
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        /// <remarks/>
        public event LiveIPCompletedEventHandler LiveIPCompleted;
        
        /// <remarks/>
        public event CompareIPCompletedEventHandler CompareIPCompleted;
        
        /// <remarks/>
        public event Verify_MACCompletedEventHandler Verify_MACCompleted;
        
        /// <remarks/>
        public event Script_ListCompletedEventHandler Script_ListCompleted;
        
        /// <remarks/>
        public event Def_SetupCompletedEventHandler Def_SetupCompleted;
        
        /// <remarks/>
        public event Send_EmailCompletedEventHandler Send_EmailCompleted;
        
        /// <remarks/>
        public event SendPepiPostMessageCompletedEventHandler SendPepiPostMessageCompleted;

        /// <remarks/>
        public event Send_TextNotEmailCompletedEventHandler Send_TextNotEmailCompleted;
        
        /// <remarks/>
        public event Send_EmailtestCompletedEventHandler Send_EmailtestCompleted;
        
        /// <remarks/>
        public event Send_Email_testCompletedEventHandler Send_Email_testCompleted;
        
        /// <remarks/>
        public event Send_Email2CompletedEventHandler Send_Email2Completed;
        
        /// <remarks/>
        public event Send_Email3CompletedEventHandler Send_Email3Completed;
        
        /// <remarks/>
        public event Send_Email4CompletedEventHandler Send_Email4Completed;
        
        /// <remarks/>
        public event Send_Email5CompletedEventHandler Send_Email5Completed;
        
        /// <remarks/>
        public event ND_NotifyCompletedEventHandler ND_NotifyCompleted;
        
        /// <remarks/>
        public event skype_call2CompletedEventHandler skype_call2Completed;
        
        /// <remarks/>
        public event skype_call3CompletedEventHandler skype_call3Completed;
        
        /// <remarks/>
        public event skype_call4CompletedEventHandler skype_call4Completed;
        
        /// <remarks/>
        public event skype_call5CompletedEventHandler skype_call5Completed;
        
        /// <remarks/>
        public event PhoneNotify_CallCompletedEventHandler PhoneNotify_CallCompleted;
        
        /// <remarks/>
        public event PhoneNotify_Call_testCompletedEventHandler PhoneNotify_Call_testCompleted;
        
        /// <remarks/>
        public event Send_Text2CompletedEventHandler Send_Text2Completed;
        
        /// <remarks/>
        public event Send_Text3CompletedEventHandler Send_Text3Completed;
        
        /// <remarks/>
        public event Send_Text4CompletedEventHandler Send_Text4Completed;
        
        /// <remarks/>
        public event Send_Text5CompletedEventHandler Send_Text5Completed;
        
        /// <remarks/>
        public event Send_TextCompletedEventHandler Send_TextCompleted;
        
        /// <remarks/>
        public event skype_callCompletedEventHandler skype_callCompleted;
        
        /// <remarks/>
        public event Get_Current_VersionCompletedEventHandler Get_Current_VersionCompleted;
        
        /// <remarks/>
        public event ExitPullCompletedEventHandler ExitPullCompleted;
        
        /// <remarks/>
        public event ExitPull2CompletedEventHandler ExitPull2Completed;
        
        /// <remarks/>
        public event Get_BranchesCompletedEventHandler Get_BranchesCompleted;
        
        /// <remarks/>
        public event ExitFuncCompletedEventHandler ExitFuncCompleted;
        
        /// <remarks/>
        public event Get_Version_InfoCompletedEventHandler Get_Version_InfoCompleted;
        
        /// <remarks/>
        public event DownloadFileCompletedEventHandler DownloadFileCompleted;
        
        /// <remarks/>
        public event Update_VersionCompletedEventHandler Update_VersionCompleted;
        
        /// <remarks/>
        public event Update_scriptCompletedEventHandler Update_scriptCompleted;
        
        /// <remarks/>
        public event GetSeedCompletedEventHandler GetSeedCompleted;
        
        /// <remarks/>
        public event RebootCompletedEventHandler RebootCompleted;
        
        /// <remarks/>
        public event ReplicateCompletedEventHandler ReplicateCompleted;
        
        /// <remarks/>
        public event Replicate_SetupCompletedEventHandler Replicate_SetupCompleted;
        
        /// <remarks/>
        public event SettoDownloadCompletedEventHandler SettoDownloadCompleted;
        
        /// <remarks/>
        public event ClearCloudCompletedEventHandler ClearCloudCompleted;
        
        /// <remarks/>
        public event Replicate_AuditCompletedEventHandler Replicate_AuditCompleted;
        
        /// <remarks/>
        public event Replicate_AuditMACompletedEventHandler Replicate_AuditMACompleted;
        
        /// <remarks/>
        public event Replicate_Audit_with_Time_OldCompletedEventHandler Replicate_Audit_with_Time_OldCompleted;
        
        /// <remarks/>
        public event Replicate_BranchCompletedEventHandler Replicate_BranchCompleted;
        
        /// <remarks/>
        public event Replicate_InstCompletedEventHandler Replicate_InstCompleted;
        
        /// <remarks/>
        public event Replicate_CalendarCompletedEventHandler Replicate_CalendarCompleted;
        
        /// <remarks/>
        public event Replicate_WordsCompletedEventHandler Replicate_WordsCompleted;
        
        /// <remarks/>
        public event Replicate_NewDateCompletedEventHandler Replicate_NewDateCompleted;
        
        /// <remarks/>
        public event Replicate_NewDate_testCompletedEventHandler Replicate_NewDate_testCompleted;
        
        /// <remarks/>
        public event Replicate_NewWordCompletedEventHandler Replicate_NewWordCompleted;
        
        /// <remarks/>
        public event Replicate_exAuditCompletedEventHandler Replicate_exAuditCompleted;
        
        /// <remarks/>
        public event Replicate_exAudit_with_Time_OldCompletedEventHandler Replicate_exAudit_with_Time_OldCompleted;
        
        /// <remarks/>
        public event Replicate_notAuditCompletedEventHandler Replicate_notAuditCompleted;
        
        /// <remarks/>
        public event Replicate_NotSetupCompletedEventHandler Replicate_NotSetupCompleted;
        
        /// <remarks/>
        public event Replicate_NewNotsetupCompletedEventHandler Replicate_NewNotsetupCompleted;
        
        /// <remarks/>
        public event Replicate_EmployeeCompletedEventHandler Replicate_EmployeeCompleted;
        
        /// <remarks/>
        public event Replicate_EmployeetestCompletedEventHandler Replicate_EmployeetestCompleted;
        
        /// <remarks/>
        public event Update_FOBCompletedEventHandler Update_FOBCompleted;
        
        /// <remarks/>
        public event UnassignedCompletedEventHandler UnassignedCompleted;
        
        /// <remarks/>
        public event Replicate_NewEmployeeCompletedEventHandler Replicate_NewEmployeeCompleted;
        
        /// <remarks/>
        public event Replicate_NewEmployeetestCompletedEventHandler Replicate_NewEmployeetestCompleted;
        
        /// <remarks/>
        public event Replicate_exAudit_with_TimeCompletedEventHandler Replicate_exAudit_with_TimeCompleted;
        
        /// <remarks/>
        public event testoffsetCompletedEventHandler testoffsetCompleted;
        
        /// <remarks/>
        public event Replicate_exAuditMA_with_TimeCompletedEventHandler Replicate_exAuditMA_with_TimeCompleted;
        
        /// <remarks/>
        public event Replicate_Audit_with_TimeCompletedEventHandler Replicate_Audit_with_TimeCompleted;

        /// <remarks/>
        public event Replicate_AuditMA_with_TimeCompletedEventHandler Replicate_AuditMA_with_TimeCompleted;
        
        /// <remarks/>
        public event Replicate_AuditMA_with_Time2CompletedEventHandler Replicate_AuditMA_with_Time2Completed;

        /// <remarks/>
        public event Replicate_AuditMA_with_Time3CompletedEventHandler Replicate_AuditMA_with_Time3Completed;

        /// <remarks/>
        public event Send_TextJLCompletedEventHandler Send_TextJLCompleted;

        /// <remarks/>
        public event Send_TextRHCompletedEventHandler Send_TextRHCompleted;

        /// <remarks/>
        public event StoreDeviceInfoCompletedEventHandler StoreDeviceInfoCompleted;

        /// <remarks/>
        public event getDeviceInfoCompletedEventHandler getDeviceInfoCompleted;

        /// <remarks/>
        public event Send_TextGMCompletedEventHandler Send_TextGMCompleted;

        /// <remarks/>
        public event App_Get_BranchesCompletedEventHandler App_Get_BranchesCompleted;

        /// <remarks/>
        public event App_Get_Branch_StatusCompletedEventHandler App_Get_Branch_StatusCompleted;

        /// <remarks/>
        public event App_Get_Branch_Status_1_0CompletedEventHandler App_Get_Branch_Status_1_0Completed;
        
        /// <remarks/>
        public event App_Get_Branch_Status_CloudCompletedEventHandler App_Get_Branch_Status_CloudCompleted;
        
        /// <remarks/>
        public event App_Get_Branch_Status_Cloud_1_0CompletedEventHandler App_Get_Branch_Status_Cloud_1_0Completed;
        
        /// <remarks/>
        public event App_Get_Branch_Status_Cloud_1_1CompletedEventHandler App_Get_Branch_Status_Cloud_1_1Completed;
        
        /// <remarks/>
        public event App_Get_Branch_Status_Cloud_1_2CompletedEventHandler App_Get_Branch_Status_Cloud_1_2Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_0(string key, string Branch, string clearcode) {
            object[] results = this.Invoke("App_CA_Close_ExitOREntrance_1_0", new object[] {
                        key,
                        Branch,
                        clearcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_0Async(string key, string Branch, string clearcode) {
            this.App_CA_Close_ExitOREntrance_1_0Async(key, Branch, clearcode, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_0Async(string key, string Branch, string clearcode, object userState) {
            if ((this.App_CA_Close_ExitOREntrance_1_0OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_0OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_0OperationCompleted);
            }
            this.InvokeAsync("App_CA_Close_ExitOREntrance_1_0", new object[] {
                        key,
                        Branch,
                        clearcode}, this.App_CA_Close_ExitOREntrance_1_0OperationCompleted, userState);
        }
        
        private void OnApp_CA_Close_ExitOREntrance_1_0OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_0Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_CA_Close_ExitOREntrance_1_0Completed(this, new App_CA_Close_ExitOREntrance_1_0CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_1(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy) {
            object[] results = this.Invoke("App_CA_Close_ExitOREntrance_1_1", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_1Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy) {
            this.App_CA_Close_ExitOREntrance_1_1Async(key, clearcode, latitude, longitude, gps_accuracy, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_1Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, object userState) {
            if ((this.App_CA_Close_ExitOREntrance_1_1OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_1OperationCompleted);
            }
            this.InvokeAsync("App_CA_Close_ExitOREntrance_1_1", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy}, this.App_CA_Close_ExitOREntrance_1_1OperationCompleted, userState);
        }
        
        private void OnApp_CA_Close_ExitOREntrance_1_1OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_CA_Close_ExitOREntrance_1_1Completed(this, new App_CA_Close_ExitOREntrance_1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_2(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_CA_Close_ExitOREntrance_1_2", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_2Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            this.App_CA_Close_ExitOREntrance_1_2Async(key, clearcode, latitude, longitude, gps_accuracy, networkName, networkType, networkQuality, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_2Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, object userState) {
            if ((this.App_CA_Close_ExitOREntrance_1_2OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_2OperationCompleted);
            }
            this.InvokeAsync("App_CA_Close_ExitOREntrance_1_2", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality}, this.App_CA_Close_ExitOREntrance_1_2OperationCompleted, userState);
        }
        
        private void OnApp_CA_Close_ExitOREntrance_1_2OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_CA_Close_ExitOREntrance_1_2Completed(this, new App_CA_Close_ExitOREntrance_1_2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_3(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch) {
            object[] results = this.Invoke("App_CA_Close_ExitOREntrance_1_3", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_3Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch) {
            this.App_CA_Close_ExitOREntrance_1_3Async(key, clearcode, latitude, longitude, gps_accuracy, networkName, networkType, networkQuality, Branch, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_3Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch, object userState) {
            if ((this.App_CA_Close_ExitOREntrance_1_3OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_3OperationCompleted);
            }
            this.InvokeAsync("App_CA_Close_ExitOREntrance_1_3", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality,
                        Branch}, this.App_CA_Close_ExitOREntrance_1_3OperationCompleted, userState);
        }
        
        private void OnApp_CA_Close_ExitOREntrance_1_3OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_CA_Close_ExitOREntrance_1_3Completed(this, new App_CA_Close_ExitOREntrance_1_3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_4(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch) {
            object[] results = this.Invoke("App_CA_Close_ExitOREntrance_1_4", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_4Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch) {
            this.App_CA_Close_ExitOREntrance_1_4Async(key, clearcode, latitude, longitude, gps_accuracy, networkName, networkType, networkQuality, Branch, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_4Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch, object userState) {
            if ((this.App_CA_Close_ExitOREntrance_1_4OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_4OperationCompleted);
            }
            this.InvokeAsync("App_CA_Close_ExitOREntrance_1_4", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality,
                        Branch}, this.App_CA_Close_ExitOREntrance_1_4OperationCompleted, userState);
        }
        
        private void OnApp_CA_Close_ExitOREntrance_1_4OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_CA_Close_ExitOREntrance_1_4Completed(this, new App_CA_Close_ExitOREntrance_1_4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Extend_Exit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Extend_Exit(string key, string Branch, string clearcode, int minutes) {
            object[] results = this.Invoke("App_RE_Extend_Exit", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Extend_ExitAsync(string key, string Branch, string clearcode, int minutes) {
            this.App_RE_Extend_ExitAsync(key, Branch, clearcode, minutes, null);
        }
        
        /// <remarks/>
        public void App_RE_Extend_ExitAsync(string key, string Branch, string clearcode, int minutes, object userState) {
            if ((this.App_RE_Extend_ExitOperationCompleted == null)) {
                this.App_RE_Extend_ExitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Extend_ExitOperationCompleted);
            }
            this.InvokeAsync("App_RE_Extend_Exit", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes}, this.App_RE_Extend_ExitOperationCompleted, userState);
        }
        
        private void OnApp_RE_Extend_ExitOperationCompleted(object arg) {
            if ((this.App_RE_Extend_ExitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_RE_Extend_ExitCompleted(this, new App_RE_Extend_ExitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Extend_Showing_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Extend_Showing_1_0(string key, string Branch, string clearcode, int minutes) {
            object[] results = this.Invoke("App_RE_Extend_Showing_1_0", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_0Async(string key, string Branch, string clearcode, int minutes) {
            this.App_RE_Extend_Showing_1_0Async(key, Branch, clearcode, minutes, null);
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_0Async(string key, string Branch, string clearcode, int minutes, object userState) {
            if ((this.App_RE_Extend_Showing_1_0OperationCompleted == null)) {
                this.App_RE_Extend_Showing_1_0OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Extend_Showing_1_0OperationCompleted);
            }
            this.InvokeAsync("App_RE_Extend_Showing_1_0", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes}, this.App_RE_Extend_Showing_1_0OperationCompleted, userState);
        }
        
        private void OnApp_RE_Extend_Showing_1_0OperationCompleted(object arg) {
            if ((this.App_RE_Extend_Showing_1_0Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_RE_Extend_Showing_1_0Completed(this, new App_RE_Extend_Showing_1_0CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Extend_Showing_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Extend_Showing_1_1(string key, string Branch, string clearcode, int minutes) {
            object[] results = this.Invoke("App_RE_Extend_Showing_1_1", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_1Async(string key, string Branch, string clearcode, int minutes) {
            this.App_RE_Extend_Showing_1_1Async(key, Branch, clearcode, minutes, null);
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_1Async(string key, string Branch, string clearcode, int minutes, object userState) {
            if ((this.App_RE_Extend_Showing_1_1OperationCompleted == null)) {
                this.App_RE_Extend_Showing_1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Extend_Showing_1_1OperationCompleted);
            }
            this.InvokeAsync("App_RE_Extend_Showing_1_1", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes}, this.App_RE_Extend_Showing_1_1OperationCompleted, userState);
        }
        
        private void OnApp_RE_Extend_Showing_1_1OperationCompleted(object arg) {
            if ((this.App_RE_Extend_Showing_1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_RE_Extend_Showing_1_1Completed(this, new App_RE_Extend_Showing_1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Showing_Remainder_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Showing_Remainder_1_0(string key) {
            object[] results = this.Invoke("App_RE_Showing_Remainder_1_0", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_0Async(string key) {
            this.App_RE_Showing_Remainder_1_0Async(key, null);
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_0Async(string key, object userState) {
            if ((this.App_RE_Showing_Remainder_1_0OperationCompleted == null)) {
                this.App_RE_Showing_Remainder_1_0OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Showing_Remainder_1_0OperationCompleted);
            }
            this.InvokeAsync("App_RE_Showing_Remainder_1_0", new object[] {
                        key}, this.App_RE_Showing_Remainder_1_0OperationCompleted, userState);
        }
        
        private void OnApp_RE_Showing_Remainder_1_0OperationCompleted(object arg) {
            if ((this.App_RE_Showing_Remainder_1_0Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_RE_Showing_Remainder_1_0Completed(this, new App_RE_Showing_Remainder_1_0CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Showing_Remainder_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Showing_Remainder_1_1(string key) {
            object[] results = this.Invoke("App_RE_Showing_Remainder_1_1", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_1Async(string key) {
            this.App_RE_Showing_Remainder_1_1Async(key, null);
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_1Async(string key, object userState) {
            if ((this.App_RE_Showing_Remainder_1_1OperationCompleted == null)) {
                this.App_RE_Showing_Remainder_1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Showing_Remainder_1_1OperationCompleted);
            }
            this.InvokeAsync("App_RE_Showing_Remainder_1_1", new object[] {
                        key}, this.App_RE_Showing_Remainder_1_1OperationCompleted, userState);
        }
        
        private void OnApp_RE_Showing_Remainder_1_1OperationCompleted(object arg) {
            if ((this.App_RE_Showing_Remainder_1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.App_RE_Showing_Remainder_1_1Completed(this, new App_RE_Showing_Remainder_1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
