// Stands in for the All Clear System backend: the SOAP contracts of its two web services
// (Gateway_WebService/service.asmx and Tracking_webservice/servicetest.asmx), as the app's proxies call them.
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IService
{
    [OperationContract] string App_Register(string deviceAlias, string institutionCode, string employeeID, string clearcode, bool overwrite);
    [OperationContract] string App_Validate(string key, string employeeID);
    [OperationContract] string App_Get_Institution_1_7(string key);
    [OperationContract] string App_Get_LastDate(string key);
    [OperationContract] string App_Get_Branches(string key);
    [OperationContract] string App_Report_Branch_Status_1_1(string key, string Branch, decimal longitude, decimal latitude, bool inRange);
    [OperationContract] string App_Report_Branch_Status_1_3(string key, string Branch, decimal longitude, decimal latitude, bool inRange);
    [OperationContract] string App_Check_Open_Timer_Expired(string key, string Branch);
    [OperationContract] string App_Check_Clear_Code(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode);
    [OperationContract] string App_Send_Clear_Code_1_2(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode, int cleared, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Begin_Close_1_2(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode, int cleared, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Complete_Close_1_1(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Safe_Entry_1_0(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Safe_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Complete_Safe_Exit_Cloud_1_4(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Complete_Safe_Exit_Cloud_1_5(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Panic_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string Active_Shooter_Response(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_Out_Of_Range_1_0(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy);
    [OperationContract] string App_ActivityLogAckCheckEntries_0_1(string institutionCode, string key, string Branch);
    [OperationContract] string App_ActivityLogAckPromptResponse_0_1(string institutionCode, string key, string Branch, string ackResponse);
    [OperationContract] string App_CheckForSOPEveryEntry_1_0(string institutionCode, string key, string Branch);
    [OperationContract] string App_CompleteSOPEveryEntry_1_0(string institutionCode, string key, string Branch, string ackResponse, string sopItem, string sopBranch);
    [OperationContract] string App_DiagnosticErrorTrack(string key, DateTime entryTime, string message);
    [OperationContract] string StoreDeviceInfo(clsDeviceInfo deviceInfo);
    [OperationContract] string App_CA_Remainder_1_0(string key);
    [OperationContract] string App_CA_Safe_Entrance_1_3(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_CA_Safe_Exit_1_3(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_CA_Close_ExitOREntrance_1_4(string key, string clearcode, decimal latitude, decimal longitude, int gps_accuracy, string networkName, string networkType, string networkQuality, string Branch);
    [OperationContract] string App_CA_Check_Clear_Code_1_0(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode);
    [OperationContract] string App_CA_Panic_1_1(string key, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_CA_ActiveShooter_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy, string networkName, string networkType, string networkQuality);
    [OperationContract] string App_RE_Showing_1_2(string key, string Branch, decimal longitude, decimal latitude, int minutes, int gps_accuracy);
    [OperationContract] string App_RE_Safe_Exit_1_2(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy);
    [OperationContract] string App_RE_Panic_1_1(string key, string Branch, decimal longitude, decimal latitude, int gps_accuracy);
    [OperationContract] string App_RE_Document_1_0(string key, string Branch, int number, string data);
    [OperationContract] string App_RE_Check_Clear_Code_1_0(string key, string Branch, decimal longitude, decimal latitude, bool inRange, string clearcode);
    [OperationContract] string App_RE_Extend_Showing_1_1(string key, string Branch, string clearcode, int minutes);
    [OperationContract] string App_RE_Close_ExitORShowing_1_0(string key, string Branch, string clearcode);
    [OperationContract] string App_RE_Showing_Remainder_1_1(string key);
}

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IServiceTest
{
    [OperationContract] string App_Get_Branch_Status_Cloud_1_8(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality);
}

[DataContract(Namespace = "http://tempuri.org/")]
[XmlType(Namespace = "http://tempuri.org/")]
public class clsDeviceInfo
{
    [DataMember(Order = 0)] public string DeviceKey { get; set; }
    [DataMember(Order = 1)] public string AndroidSDKVersion { get; set; }
    [DataMember(Order = 2)] public string CodeBuild { get; set; }
    [DataMember(Order = 3)] public string CodeVersion { get; set; }
    [DataMember(Order = 4)] public string DeviceModel { get; set; }
    [DataMember(Order = 5)] public string DeviceType { get; set; }
    [DataMember(Order = 6)] public string OperatingSystem { get; set; }
    [DataMember(Order = 7)] public int ScreenWidth { get; set; }
    [DataMember(Order = 8)] public int ScreenHeight { get; set; }
}
