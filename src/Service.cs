#pragma warning disable 1591

namespace GPAutoPDFInvoices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetCurrentDateTimeOperationCompleted;
        
        /// <remarks/>
        public Service() {
            this.Url = global::GPAutoPDFInvoices.Properties.Settings.Default.GPAutoPrintInvoices_com_garvazo_activatews_Service;
        }
        
        /// <remarks/>
        public event GetCurrentDateTimeCompletedEventHandler GetCurrentDateTimeCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrentDateTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetCurrentDateTime() {
            object[] results = this.Invoke("GetCurrentDateTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetCurrentDateTimeAsync() {
            if ((this.GetCurrentDateTimeOperationCompleted == null)) {
                this.GetCurrentDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentDateTimeOperationCompleted);
            }
            this.InvokeAsync("GetCurrentDateTime", new object[0], this.GetCurrentDateTimeOperationCompleted, null);
        }
        
        private void OnGetCurrentDateTimeOperationCompleted(object arg) {
            if ((this.GetCurrentDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentDateTimeCompleted(this, new GetCurrentDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetCurrentDateTimeCompletedEventHandler(object sender, GetCurrentDateTimeCompletedEventArgs e);
}

#pragma warning restore 1591
