namespace RALNONO.JalreZa {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        // RALNONO_SERVER (e.g. http://127.0.0.1:5080), when set, stands in for the scheme and host of url.
        internal static string ServerUrl(string url) {
            string server = System.Environment.GetEnvironmentVariable("RALNONO_SERVER");
            return string.IsNullOrEmpty(server) ? url : server.TrimEnd('/') + new System.Uri(url).AbsolutePath;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Register", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Register(string deviceAlias, string institutionCode, string employeeID, string clearcode, bool overwrite) {
            object[] results = this.Invoke("App_Register", new object[] {
                        deviceAlias,
                        institutionCode,
                        employeeID,
                        clearcode,
                        overwrite});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Validate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Validate(string key, string employeeID) {
            object[] results = this.Invoke("App_Validate", new object[] {
                        key,
                        employeeID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Get_Institution_1_7", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Get_Institution_1_7(string key) {
            object[] results = this.Invoke("App_Get_Institution_1_7", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Get_LastDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Get_LastDate(string key) {
            object[] results = this.Invoke("App_Get_LastDate", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Get_Branches", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Get_Branches(string key) {
            object[] results = this.Invoke("App_Get_Branches", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Report_Branch_Status_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Report_Branch_Status_1_1(string key, string Branch, decimal longitude, decimal latitude, bool inRange) {
            object[] results = this.Invoke("App_Report_Branch_Status_1_1", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Report_Branch_Status_1_3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Report_Branch_Status_1_3(string key, string Branch, decimal longitude, decimal latitude, bool inRange) {
            object[] results = this.Invoke("App_Report_Branch_Status_1_3", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Check_Open_Timer_Expired", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Check_Open_Timer_Expired(string key, string Branch) {
            object[] results = this.Invoke("App_Check_Open_Timer_Expired", new object[] {
                        key,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Check_Clear_Code", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Check_Clear_Code(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode) {
            object[] results = this.Invoke("App_Check_Clear_Code", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        clearcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Send_Clear_Code_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Send_Clear_Code_1_2(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode, int cleared, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Send_Clear_Code_1_2", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        clearcode,
                        cleared,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Begin_Close_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Begin_Close_1_2(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode, int cleared, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Begin_Close_1_2", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        clearcode,
                        cleared,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Complete_Close_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Complete_Close_1_1(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Complete_Close_1_1", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Safe_Entry_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Safe_Entry_1_0(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Safe_Entry_1_0", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Safe_Exit_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Safe_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Safe_Exit_1_2", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Exit_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Exit_1_2", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Complete_Safe_Exit_Cloud_1_4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Complete_Safe_Exit_Cloud_1_4(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Complete_Safe_Exit_Cloud_1_4", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Complete_Safe_Exit_Cloud_1_5", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Complete_Safe_Exit_Cloud_1_5(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Complete_Safe_Exit_Cloud_1_5", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Panic_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Panic_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_Panic_1_1", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Active_Shooter_Response", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Active_Shooter_Response(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("Active_Shooter_Response", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Out_Of_Range_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Out_Of_Range_1_0(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy) {
            object[] results = this.Invoke("App_Out_Of_Range_1_0", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_ActivityLogAckCheckEntries_0_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_ActivityLogAckCheckEntries_0_1(string institutionCode, string key, string Branch) {
            object[] results = this.Invoke("App_ActivityLogAckCheckEntries_0_1", new object[] {
                        institutionCode,
                        key,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_ActivityLogAckPromptResponse_0_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_ActivityLogAckPromptResponse_0_1(string institutionCode, string key, string Branch, string ackResponse) {
            object[] results = this.Invoke("App_ActivityLogAckPromptResponse_0_1", new object[] {
                        institutionCode,
                        key,
                        Branch,
                        ackResponse});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CheckForSOPEveryEntry_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CheckForSOPEveryEntry_1_0(string institutionCode, string key, string Branch) {
            object[] results = this.Invoke("App_CheckForSOPEveryEntry_1_0", new object[] {
                        institutionCode,
                        key,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CompleteSOPEveryEntry_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CompleteSOPEveryEntry_1_0(string institutionCode, string key, string Branch, string ackResponse, string sopItem, string sopBranch) {
            object[] results = this.Invoke("App_CompleteSOPEveryEntry_1_0", new object[] {
                        institutionCode,
                        key,
                        Branch,
                        ackResponse,
                        sopItem,
                        sopBranch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_DiagnosticErrorTrack", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_DiagnosticErrorTrack(string key, System.DateTime entryTime, string message) {
            object[] results = this.Invoke("App_DiagnosticErrorTrack", new object[] {
                        key,
                        entryTime,
                        message});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StoreDeviceInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StoreDeviceInfo(clsDeviceInfo deviceInfo) {
            object[] results = this.Invoke("StoreDeviceInfo", new object[] {
                        deviceInfo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Remainder_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Remainder_1_0(string key) {
            object[] results = this.Invoke("App_CA_Remainder_1_0", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Safe_Entrance_1_3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Safe_Entrance_1_3(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_CA_Safe_Entrance_1_3", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Safe_Exit_1_3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Safe_Exit_1_3(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_CA_Safe_Exit_1_3", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Check_Clear_Code_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Check_Clear_Code_1_0(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode) {
            object[] results = this.Invoke("App_CA_Check_Clear_Code_1_0", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        clearcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Panic_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Panic_1_1(string key, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_CA_Panic_1_1", new object[] {
                        key,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_ActiveShooter_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_ActiveShooter_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            object[] results = this.Invoke("App_CA_ActiveShooter_1_1", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Showing_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Showing_1_2(string key, string Branch, decimal longitude, decimal latitude, int minutes, int gps_accuracy) {
            object[] results = this.Invoke("App_RE_Showing_1_2", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        minutes,
                        gps_accuracy});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Safe_Exit_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Safe_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy) {
            object[] results = this.Invoke("App_RE_Safe_Exit_1_2", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Panic_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Panic_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy) {
            object[] results = this.Invoke("App_RE_Panic_1_1", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Document_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Document_1_0(string key, string Branch, int number, string data) {
            object[] results = this.Invoke("App_RE_Document_1_0", new object[] {
                        key,
                        Branch,
                        number,
                        data});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Check_Clear_Code_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Check_Clear_Code_1_0(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode) {
            object[] results = this.Invoke("App_RE_Check_Clear_Code_1_0", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        clearcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Close_ExitORShowing_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Close_ExitORShowing_1_0(string key, string Branch, string clearcode) {
            object[] results = this.Invoke("App_RE_Close_ExitORShowing_1_0", new object[] {
                        key,
                        Branch,
                        clearcode});
            return ((string)(results[0]));
        }
    }
}
