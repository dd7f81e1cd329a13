/*
 * Adds to the SOAP client a blocking call to one web method, sending a key, a branch, GPS
 * coordinates with accuracy and an in-range flag, plus network details, and returning the
 * service's string reply.
 */
namespace RALNONO.DrateDor {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class ServiceTest : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/App_Get_Branch_Status_Cloud_1_8", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string App_Get_Branch_Status_Cloud_1_8(string key, string Branch, decimal longitude, decimal latitude, bool inRange, int gps_accuracy, string networkName, string networkType, string networkQuality) {
            // Invoke waits for the reply and serializes these nine values as request elements in
            // this order, so the order must match the method's parameters.
            object[] results = this.Invoke("App_Get_Branch_Status_Cloud_1_8", new object[] {
                        key,
                        Branch,
                        longitude,
                        latitude,
                        inRange,
                        gps_accuracy,
                        networkName,
                        networkType,
                        networkQuality});
            // The reply carries a single return value at index 0, cast to string.
            return ((string)(results[0]));
        }
    }
}
