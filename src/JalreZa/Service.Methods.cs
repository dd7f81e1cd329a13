/*
 * Client-side calls to a SOAP web service. Each synchronous method packs its arguments into an
 * object array in parameter order, passes that array and the operation name to the inherited
 * Invoke, and returns element zero of the reply as a string. The close-exit/entrance, extend and
 * showing-reminder operations also have an event-based asynchronous form. Its short overload
 * forwards a null user state; its long overload creates a reusable SendOrPostCallback on first use
 * and calls InvokeAsync. The private completion method then wraps the library's
 * InvokeCompletedEventArgs in an operation-specific args object and raises the matching event if
 * anything is subscribed. A static helper lets an environment variable redirect requests to
 * another host. Each operation name string matches the name of the synchronous method that carries
 * the SOAP attribute, because the framework finds the metadata by that name.
 */
namespace RALNONO.JalreZa {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        // RALNONO_SERVER (e.g. http://127.0.0.1:5080), when set, stands in for the scheme and host of url.
        internal static string ServerUrl(string url) {
            // The variable is read on every call rather than cached, so changing it affects the
            // next call to this helper. When it is null or empty, url is returned unchanged and is
            // never parsed, so a malformed url only fails when a redirect is actually configured.
            string server = System.Environment.GetEnvironmentVariable("RALNONO_SERVER");
            // TrimEnd removes every trailing slash, so joining with AbsolutePath, which starts
            // with a slash, leaves exactly one between them. For example, a variable value "S//"
            // and a url whose path is /svc/Service.asmx give "S/svc/Service.asmx". The url's own
            // scheme, host, port, query string and fragment are all discarded. A relative or
            // unparsable url makes the Uri constructor throw here.
            return string.IsNullOrEmpty(server) ? url : server.TrimEnd('/') + new System.Uri(url).AbsolutePath;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Register", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Register(string deviceAlias, string institutionCode, string employeeID, string clearcode, bool overwrite) {
            // Invoke finds this method's SoapDocumentMethod attribute by the string name. It
            // writes a wrapped App_Register element whose children are named after the C#
            // parameters and filled from the array by position. It sends the request to Url with
            // the attribute's SOAPAction and blocks the calling thread until a reply arrives or
            // Timeout expires. The bool overwrite is written as the text true or false.
            object[] results = this.Invoke("App_Register", new object[] {
                        deviceAlias,
                        institutionCode,
                        employeeID,
                        clearcode,
                        overwrite});
            // The wrapped reply holds one return value, which comes back as element zero. The cast
            // yields null when the server sends no value. A SOAP fault never gets this far because
            // Invoke throws SoapException, and network or HTTP failures surface as WebException,
            // so callers must catch both.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Validate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Validate(string key, string employeeID) {
            // Element names come from the parameter names and values come from array positions.
            // Renaming key or employeeID changes the XML the server receives even when the order
            // stays the same, and reordering the array swaps the values between elements.
            object[] results = this.Invoke("App_Validate", new object[] {
                        key,
                        employeeID});
            // The string is returned exactly as received. Nothing in this class inspects or parses
            // it, so any meaning of the content is left to the caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Get_Institution_1_7", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Get_Institution_1_7(string key) {
            // The numeric suffix is part of both the SOAPAction and the request element name.
            // App_Get_Institution_1_7 is therefore a separate server operation from any similarly
            // named one with another suffix, and the attribute and this string must change
            // together.
            object[] results = this.Invoke("App_Get_Institution_1_7", new object[] {
                        key});
            // A null result here is just a cast of a null reply value, not an error. Callers that
            // dereference the string must handle that case.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Get_LastDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Get_LastDate(string key) {
            // Even a single argument must be wrapped in a one-element object array, because Invoke
            // maps array elements to parameters purely by position.
            object[] results = this.Invoke("App_Get_LastDate", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Get_Branches", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Get_Branches(string key) {
            // Same one-key request shape as the institution and last-date calls above; only the
            // operation name differs.
            object[] results = this.Invoke("App_Get_Branches", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Report_Branch_Status_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Report_Branch_Status_1_1(string key, string Branch, decimal longitude, decimal latitude, bool inRange) {
            // XmlSerializer writes the decimals as xsd:decimal in invariant form, so 12.5m goes
            // out as 12.5 whatever the device culture. In this operation longitude comes before
            // latitude, and because both are decimal a swapped call site still compiles.
            object[] results = this.Invoke("App_Report_Branch_Status_1_1", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange});
            // The result is handed back untouched; inRange is only reported to the server, and
            // this method does no distance or range check of its own.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Report_Branch_Status_1_3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Report_Branch_Status_1_3(string key, string Branch, decimal longitude, decimal latitude, bool inRange) {
            // This takes exactly the same five arguments as App_Report_Branch_Status_1_1 just
            // above. The two differ only by the operation name in the attribute and in this
            // string, which select different server operations.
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
            // Two string arguments, key then Branch. Because both are strings, the compiler cannot
            // catch them being swapped at the call site.
            object[] results = this.Invoke("App_Check_Open_Timer_Expired", new object[] {
                        key,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Check_Clear_Code", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Check_Clear_Code(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode) {
            // Six elements with clearcode last. The position and the parameter name both decide
            // where clearcode lands in the XML, so adding a parameter means extending this array
            // at the matching index.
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
            // Eleven elements. cleared and gps_accuracy are adjacent ints, so swapping them at a
            // call site compiles and still produces well-formed XML, with each value in the
            // other's element. The three network values are plain strings sent as given.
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
            // The same eleven parameters in the same order as App_Send_Clear_Code_1_2; only the
            // operation name differs. Keeping the two arrays identical in shape lets callers
            // switch between the operations without reordering anything.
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
            // Nine elements: the begin-close shape without clearcode and cleared, so gps_accuracy
            // follows inRange directly and the network strings come last.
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
            // There is no inRange argument here, so gps_accuracy follows latitude directly, giving
            // eight elements. Passing a bool in that slot would not compile, since the array is
            // built from the typed parameters.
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
            // The eight-argument shape is identical to App_Safe_Entry_1_0; the operation name is
            // the only difference on the wire.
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
            // Same eight arguments and order as the safe-entry and safe-exit calls. Its operation
            // name lacks the Safe part and selects its own server action.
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
            // Nine elements with inRange restored between latitude and gps_accuracy, unlike the
            // safe entry and exit calls that omit it.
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
            // Identical in shape to the 1_4 operation above; the request differs only in the
            // element name and SOAPAction taken from the attribute.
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
            // Eight elements ending in the three network strings. The call blocks like every
            // synchronous method here, so invoking it on a UI thread freezes that thread until the
            // reply or the timeout.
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
            // This operation name has no App_ prefix. The Invoke string, the method name and the
            // attribute's action all use it exactly as written, case included, and any one of them
            // differing breaks the lookup or the server match.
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
            // Five elements ending with gps_accuracy. This operation sends no network name, type
            // or quality.
            object[] results = this.Invoke("App_Out_Of_Range_1_0", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        gps_accuracy});
            // As with the other calls, an empty string and a null are different results: null
            // means the reply carried no value.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_ActivityLogAckCheckEntries_0_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_ActivityLogAckCheckEntries_0_1(string institutionCode, string key, string Branch) {
            // institutionCode leads here, before key, unlike most operations in this class where
            // key comes first. Copying an argument list from a neighbouring call without adjusting
            // this order would misplace every value.
            object[] results = this.Invoke("App_ActivityLogAckCheckEntries_0_1", new object[] {
                        institutionCode,
                        key,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_ActivityLogAckPromptResponse_0_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_ActivityLogAckPromptResponse_0_1(string institutionCode, string key, string Branch, string ackResponse) {
            // The same three leading strings as the check-entries call, plus ackResponse appended
            // as a fourth string element.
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
            // Same three-string request as App_ActivityLogAckCheckEntries_0_1, institutionCode
            // first.
            object[] results = this.Invoke("App_CheckForSOPEveryEntry_1_0", new object[] {
                        institutionCode,
                        key,
                        Branch});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CompleteSOPEveryEntry_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CompleteSOPEveryEntry_1_0(string institutionCode, string key, string Branch, string ackResponse, string sopItem, string sopBranch) {
            // All six parameters are strings, so a call site that swaps ackResponse, sopItem or
            // sopBranch compiles and sends each value under the wrong element name.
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
            // entryTime is serialized as xsd:dateTime, and its Kind decides the zone suffix: Utc
            // writes Z, Local writes the machine's offset, and Unspecified writes none. The same
            // clock reading can therefore be read by the server as different instants.
            object[] results = this.Invoke("App_DiagnosticErrorTrack", new object[] {
                        key,
                        entryTime,
                        message});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StoreDeviceInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string StoreDeviceInfo(clsDeviceInfo deviceInfo) {
            // The one complex argument is serialized by XmlSerializer as a single child element
            // named deviceInfo, built from clsDeviceInfo's public read/write members. Changing
            // that type's members changes this request's XML.
            object[] results = this.Invoke("StoreDeviceInfo", new object[] {
                        deviceInfo});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Remainder_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Remainder_1_0(string key) {
            // One-key request; the reply string is returned unchanged.
            object[] results = this.Invoke("App_CA_Remainder_1_0", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Safe_Entrance_1_3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Safe_Entrance_1_3(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            // Eight elements, Branch second and the network strings last. This is the same layout
            // as the non-CA safe entry call.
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
            // Mirrors the CA entrance call argument for argument; only the operation name differs.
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
            // Six elements in the same order as App_Check_Clear_Code: key, Branch, longitude,
            // latitude, inRange, clearcode.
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
            // This CA panic call has no Branch, so longitude follows key directly and there are
            // seven elements. A Branch value cannot be slipped in without changing the signature.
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
            // Eight elements with Branch second, the same layout as Active_Shooter_Response but a
            // different operation name.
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
            // minutes sits before gps_accuracy, and both are ints, so swapping them at a call site
            // compiles and silently exchanges the two values on the wire.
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
            // Five elements ending with gps_accuracy, with no network strings.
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
            // Same five-argument layout as the RE safe exit call.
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
            // number is an int and data a string. Whatever the caller puts in data is sent as
            // element text, with XML escaping done by the serializer.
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
            // Six elements in the same order as the general and CA clear-code checks, differing
            // only in operation name.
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
            // Three strings, key, Branch and clearcode, all interchangeable to the compiler.
            object[] results = this.Invoke("App_RE_Close_ExitORShowing_1_0", new object[] {
                        key,
                        Branch,
                        clearcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_0(string key, string Branch, string clearcode) {
            // The same three-string layout as the RE close call. This operation also has
            // asynchronous overloads, which depend on this method's attribute.
            object[] results = this.Invoke("App_CA_Close_ExitOREntrance_1_0", new object[] {
                        key,
                        Branch,
                        clearcode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_0Async(string key, string Branch, string clearcode) {
            // Forwards with a null user state, so a handler cannot tell overlapping calls apart by
            // UserState. Use the longer overload with a distinct token when that matters.
            this.App_CA_Close_ExitOREntrance_1_0Async(key, Branch, clearcode, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_0Async(string key, string Branch, string clearcode, object userState) {
            // The callback is created on the first asynchronous call and kept in a per-instance
            // field, so later calls reuse one delegate rather than allocating a new one each time.
            if ((this.App_CA_Close_ExitOREntrance_1_0OperationCompleted == null)) {
                // The delegate points at the private completion method below, which is the only
                // place the public completion event is raised.
                this.App_CA_Close_ExitOREntrance_1_0OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_0OperationCompleted);
            }
            // InvokeAsync returns at once. It reads the SOAP attribute of the synchronous method
            // with this same name, so the string must follow that method if it is renamed. The
            // completion is posted to the SynchronizationContext that was current when this
            // overload ran, such as a UI thread.
            this.InvokeAsync("App_CA_Close_ExitOREntrance_1_0", new object[] {
                        key,
                        Branch,
                        clearcode}, this.App_CA_Close_ExitOREntrance_1_0OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on that captured context after the request succeeds, fails or is cancelled. arg is
        /// the InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OnApp_CA_Close_ExitOREntrance_1_0OperationCompleted(object arg) {
            // With no subscriber, the outcome is discarded, including any error, and nothing else
            // records it.
            if ((this.App_CA_Close_ExitOREntrance_1_0Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied through unchanged. On failure
                // or cancellation no reply value is available, so handlers should check Error and
                // Cancelled before using the result.
                this.App_CA_Close_ExitOREntrance_1_0Completed(this, new App_CA_Close_ExitOREntrance_1_0CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_1(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy) {
            // This version puts clearcode second and latitude before longitude, the reverse of the
            // earlier operations. Since both coordinates are decimal, a call site written in the
            // older order compiles and sends them swapped.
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
            // Forwards with a null user state. The coordinate order is the same
            // latitude-then-longitude order as the synchronous call above.
            this.App_CA_Close_ExitOREntrance_1_1Async(key, clearcode, latitude, longitude, gps_accuracy, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_1Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, object userState) {
            // The callback is created lazily once per instance and reused for every later 1_1
            // call.
            if ((this.App_CA_Close_ExitOREntrance_1_1OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_1OperationCompleted);
            }
            // The array order must match the synchronous 1_1 method's parameters, because
            // InvokeAsync serializes using that method's metadata.
            this.InvokeAsync("App_CA_Close_ExitOREntrance_1_1", new object[] {
                        key,
                        clearcode,
                        latitude,
                        longitude,
                        gps_accuracy}, this.App_CA_Close_ExitOREntrance_1_1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context once the 1_1 request ends; it does nothing unless the
        /// 1_1 event has a handler.
        /// </summary>
        private void OnApp_CA_Close_ExitOREntrance_1_1OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base results in the 1_1-specific args type; error, cancellation and
                // user state pass through unchanged.
                this.App_CA_Close_ExitOREntrance_1_1Completed(this, new App_CA_Close_ExitOREntrance_1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_2(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            // Version 1_2 adds the three network strings after gps_accuracy, keeping 1_1's
            // clearcode-second, latitude-first order.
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
            // Null user state; all eight values keep the synchronous order.
            this.App_CA_Close_ExitOREntrance_1_2Async(key, clearcode, latitude, longitude, gps_accuracy, networkName, networkType, networkQuality, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_2Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, object userState) {
            // Lazily created and kept per instance, separate from the other versions' callback
            // fields, so each version raises only its own event.
            if ((this.App_CA_Close_ExitOREntrance_1_2OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_2OperationCompleted);
            }
            // The same eight elements as the synchronous 1_2 call, with the same order rule.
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
        
        /// <summary>
        /// Raised on the captured context; with no subscriber the 1_2 outcome is dropped.
        /// </summary>
        private void OnApp_CA_Close_ExitOREntrance_1_2OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancellation and user state are passed unchanged into the 1_2
                // args type.
                this.App_CA_Close_ExitOREntrance_1_2Completed(this, new App_CA_Close_ExitOREntrance_1_2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_3", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_3(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch) {
            // Version 1_3 appends Branch as the last element, after the network strings, rather
            // than second as in most operations. Because Branch is a string placed beside other
            // strings, a misplaced argument compiles.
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
            // Forwards with a null user state, passing Branch last to match the synchronous order.
            this.App_CA_Close_ExitOREntrance_1_3Async(key, clearcode, latitude, longitude, gps_accuracy, networkName, networkType, networkQuality, Branch, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_3Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch, object userState) {
            // The 1_3 callback is created on first use and reused afterwards.
            if ((this.App_CA_Close_ExitOREntrance_1_3OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_3OperationCompleted);
            }
            // Nine elements in exactly the synchronous 1_3 order, Branch last.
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
        
        /// <summary>
        /// Runs after the 1_3 request completes, fails or is cancelled, on the context captured at
        /// call time.
        /// </summary>
        private void OnApp_CA_Close_ExitOREntrance_1_3OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the base args into the 1_3-specific type without inspecting them.
                this.App_CA_Close_ExitOREntrance_1_3Completed(this, new App_CA_Close_ExitOREntrance_1_3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_CA_Close_ExitOREntrance_1_4", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_CA_Close_ExitOREntrance_1_4(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch) {
            // Same nine arguments and order as 1_3; only the operation name differs, which selects
            // another server action.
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
            // Null user state; the arguments are otherwise forwarded in order.
            this.App_CA_Close_ExitOREntrance_1_4Async(key, clearcode, latitude, longitude, gps_accuracy, networkName, networkType, networkQuality, Branch, null);
        }
        
        /// <remarks/>
        public void App_CA_Close_ExitOREntrance_1_4Async(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch, object userState) {
            // The 1_4 callback is lazily created and cached per instance.
            if ((this.App_CA_Close_ExitOREntrance_1_4OperationCompleted == null)) {
                this.App_CA_Close_ExitOREntrance_1_4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_CA_Close_ExitOREntrance_1_4OperationCompleted);
            }
            // The order must match the synchronous 1_4 method, whose attribute supplies the
            // SOAPAction.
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
        
        /// <summary>
        /// Does nothing when no handler is attached to the 1_4 event.
        /// </summary>
        private void OnApp_CA_Close_ExitOREntrance_1_4OperationCompleted(object arg) {
            if ((this.App_CA_Close_ExitOREntrance_1_4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the 1_4 event with the base results, error, cancellation flag and user
                // state.
                this.App_CA_Close_ExitOREntrance_1_4Completed(this, new App_CA_Close_ExitOREntrance_1_4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Extend_Exit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Extend_Exit(string key, string Branch, string clearcode, int minutes) {
            // Four elements with minutes last as an int. The method sends whatever count it is
            // given and does no range check of its own, so zero or negative values reach the
            // server as they are.
            object[] results = this.Invoke("App_RE_Extend_Exit", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Extend_ExitAsync(string key, string Branch, string clearcode, int minutes) {
            // Null user state, so concurrent extend calls are indistinguishable in the handler.
            this.App_RE_Extend_ExitAsync(key, Branch, clearcode, minutes, null);
        }
        
        /// <remarks/>
        public void App_RE_Extend_ExitAsync(string key, string Branch, string clearcode, int minutes, object userState) {
            // One cached callback per instance for this operation.
            if ((this.App_RE_Extend_ExitOperationCompleted == null)) {
                this.App_RE_Extend_ExitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Extend_ExitOperationCompleted);
            }
            // Same four elements as the synchronous extend call; InvokeAsync reads that method's
            // attribute by this name.
            this.InvokeAsync("App_RE_Extend_Exit", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes}, this.App_RE_Extend_ExitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Posted to the captured context when the extend request ends.
        /// </summary>
        private void OnApp_RE_Extend_ExitOperationCompleted(object arg) {
            if ((this.App_RE_Extend_ExitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancellation and user state unchanged into the extend
                // args.
                this.App_RE_Extend_ExitCompleted(this, new App_RE_Extend_ExitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Extend_Showing_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Extend_Showing_1_0(string key, string Branch, string clearcode, int minutes) {
            // Same four-argument shape as App_RE_Extend_Exit, with only the operation name
            // differing.
            object[] results = this.Invoke("App_RE_Extend_Showing_1_0", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_0Async(string key, string Branch, string clearcode, int minutes) {
            // Null user state; otherwise a plain forward.
            this.App_RE_Extend_Showing_1_0Async(key, Branch, clearcode, minutes, null);
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_0Async(string key, string Branch, string clearcode, int minutes, object userState) {
            // A lazily cached callback, kept separate from the 1_1 version's field.
            if ((this.App_RE_Extend_Showing_1_0OperationCompleted == null)) {
                this.App_RE_Extend_Showing_1_0OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Extend_Showing_1_0OperationCompleted);
            }
            // The order matches the synchronous 1_0 showing-extend call.
            this.InvokeAsync("App_RE_Extend_Showing_1_0", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes}, this.App_RE_Extend_Showing_1_0OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per asynchronous 1_0 call, on the captured context.
        /// </summary>
        private void OnApp_RE_Extend_Showing_1_0OperationCompleted(object arg) {
            if ((this.App_RE_Extend_Showing_1_0Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in the 1_0 args type and raises the 1_0 event only.
                this.App_RE_Extend_Showing_1_0Completed(this, new App_RE_Extend_Showing_1_0CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Extend_Showing_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Extend_Showing_1_1(string key, string Branch, string clearcode, int minutes) {
            // Identical arguments to the 1_0 showing-extend call; the 1_1 name selects a different
            // server action.
            object[] results = this.Invoke("App_RE_Extend_Showing_1_1", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_1Async(string key, string Branch, string clearcode, int minutes) {
            // Forwards with a null user state.
            this.App_RE_Extend_Showing_1_1Async(key, Branch, clearcode, minutes, null);
        }
        
        /// <remarks/>
        public void App_RE_Extend_Showing_1_1Async(string key, string Branch, string clearcode, int minutes, object userState) {
            // Created on the first 1_1 async call and reused afterwards.
            if ((this.App_RE_Extend_Showing_1_1OperationCompleted == null)) {
                this.App_RE_Extend_Showing_1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Extend_Showing_1_1OperationCompleted);
            }
            // Four elements, minutes last, in the synchronous 1_1 order.
            this.InvokeAsync("App_RE_Extend_Showing_1_1", new object[] {
                        key,
                        Branch,
                        clearcode,
                        minutes}, this.App_RE_Extend_Showing_1_1OperationCompleted, userState);
        }
        
        /// <summary>
        /// No subscriber means the 1_1 outcome, including errors, is silently dropped.
        /// </summary>
        private void OnApp_RE_Extend_Showing_1_1OperationCompleted(object arg) {
            if ((this.App_RE_Extend_Showing_1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The base args are copied through unchanged into the 1_1 args type.
                this.App_RE_Extend_Showing_1_1Completed(this, new App_RE_Extend_Showing_1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Showing_Remainder_1_0", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Showing_Remainder_1_0(string key) {
            // A one-key request for the showing reminder, with the reply returned as is.
            object[] results = this.Invoke("App_RE_Showing_Remainder_1_0", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_0Async(string key) {
            // Null user state; key is the only argument.
            this.App_RE_Showing_Remainder_1_0Async(key, null);
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_0Async(string key, object userState) {
            // The callback for this operation is created once per instance.
            if ((this.App_RE_Showing_Remainder_1_0OperationCompleted == null)) {
                this.App_RE_Showing_Remainder_1_0OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Showing_Remainder_1_0OperationCompleted);
            }
            // A one-element array, matching the synchronous 1_0 reminder method's single
            // parameter.
            this.InvokeAsync("App_RE_Showing_Remainder_1_0", new object[] {
                        key}, this.App_RE_Showing_Remainder_1_0OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when the async call was started.
        /// </summary>
        private void OnApp_RE_Showing_Remainder_1_0OperationCompleted(object arg) {
            if ((this.App_RE_Showing_Remainder_1_0Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the 1_0 reminder event with the unchanged results, error, cancellation
                // flag and user state.
                this.App_RE_Showing_Remainder_1_0Completed(this, new App_RE_Showing_Remainder_1_0CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_RE_Showing_Remainder_1_1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_RE_Showing_Remainder_1_1(string key) {
            // Same one-key shape as the 1_0 reminder; only the operation name differs.
            object[] results = this.Invoke("App_RE_Showing_Remainder_1_1", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_1Async(string key) {
            // Forwards with a null user state.
            this.App_RE_Showing_Remainder_1_1Async(key, null);
        }
        
        /// <remarks/>
        public void App_RE_Showing_Remainder_1_1Async(string key, object userState) {
            // Lazily created and cached, independent of the 1_0 reminder's callback.
            if ((this.App_RE_Showing_Remainder_1_1OperationCompleted == null)) {
                this.App_RE_Showing_Remainder_1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApp_RE_Showing_Remainder_1_1OperationCompleted);
            }
            // InvokeAsync uses the synchronous 1_1 reminder's attribute, found by this exact
            // string.
            this.InvokeAsync("App_RE_Showing_Remainder_1_1", new object[] {
                        key}, this.App_RE_Showing_Remainder_1_1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing unless the 1_1 reminder event has a handler.
        /// </summary>
        private void OnApp_RE_Showing_Remainder_1_1OperationCompleted(object arg) {
            if ((this.App_RE_Showing_Remainder_1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the 1_1 reminder event; handlers should check Error and Cancelled before
                // using the result.
                this.App_RE_Showing_Remainder_1_1Completed(this, new App_RE_Showing_Remainder_1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
