namespace MerchantEmpty {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://test.org")]
    public class PersonlInfoStatus {
        
        private string statusCodeField;
        
        private string statusMessageField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string senderIdField;
        
        private string empIdField;
        
        private string roleField;
        
        private string dobField;
        
        private ContactDetails contactDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string statusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string statusMessage {
            get {
                return this.statusMessageField;
            }
            set {
                this.statusMessageField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string MiddleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string SenderId {
            get {
                return this.senderIdField;
            }
            set {
                this.senderIdField = value;
            }
        }
        
        public string EmpId {
            get {
                return this.empIdField;
            }
            set {
                this.empIdField = value;
            }
        }
        
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        public string Dob {
            get {
                return this.dobField;
            }
            set {
                this.dobField = value;
            }
        }
        
        public ContactDetails ContactDetails {
            get {
                return this.contactDetailsField;
            }
            set {
                this.contactDetailsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="http://test.org")]
    public class ContactDetails {
        
        private string mobileNumberField;
        
        public string MobileNumber {
            get {
                return this.mobileNumberField;
            }
            set {
                this.mobileNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PersonlInfoServiceSoapBinding", Namespace="http://test.org")]
    public class PersonlInfoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetPersonlInfoOperationCompleted;
        
        public PersonlInfoService() {
            this.Url = "http://203.0.113.10:9122/PersonlInfoService/services/PersonlInfoService";
        }
        
        public event GetPersonlInfoCompletedEventHandler GetPersonlInfoCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestElementName="PersonlInfo", RequestNamespace="http://test.org", ResponseElementName="PersonlInfoResponse", ResponseNamespace="http://test.org", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("PersonlInfoReturn")]
        public PersonlInfoStatus GetPersonlInfo(string FirstName, string MiddleName, string LastName, string SenderId, string EmpId, string Role, string Dob, ContactDetails ContactDetails) {
            object[] results = this.Invoke("GetPersonlInfo", new object[] {
                        FirstName,
                        MiddleName,
                        LastName,
                        SenderId,
                        EmpId,
                        Role,
                        Dob,
                        ContactDetails});
            return ((PersonlInfoStatus)(results[0]));
        }
        
        public System.IAsyncResult BeginGetPersonlInfo(string FirstName, string MiddleName, string LastName, string SenderId, string EmpId, string Role, string Dob, ContactDetails ContactDetails, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPersonlInfo", new object[] {
                        FirstName,
                        MiddleName,
                        LastName,
                        SenderId,
                        EmpId,
                        Role,
                        Dob,
                        ContactDetails}, callback, asyncState);
        }
        
        public PersonlInfoStatus EndGetPersonlInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PersonlInfoStatus)(results[0]));
        }
        
        public void GetPersonlInfoAsync(string FirstName, string MiddleName, string LastName, string SenderId, string EmpId, string Role, string Dob, ContactDetails ContactDetails) {
            this.GetPersonlInfoAsync(FirstName, MiddleName, LastName, SenderId, EmpId, Role, Dob, ContactDetails, null);
        }
        
        public void GetPersonlInfoAsync(string FirstName, string MiddleName, string LastName, string SenderId, string EmpId, string Role, string Dob, ContactDetails ContactDetails, object userState) {
            if ((this.GetPersonlInfoOperationCompleted == null)) {
                this.GetPersonlInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPersonlInfoOperationCompleted);
            }
            this.InvokeAsync("GetPersonlInfo", new object[] {
                        FirstName,
                        MiddleName,
                        LastName,
                        SenderId,
                        EmpId,
                        Role,
                        Dob,
                        ContactDetails}, this.GetPersonlInfoOperationCompleted, userState);
        }
        
        private void OnGetPersonlInfoOperationCompleted(object arg) {
            if ((this.GetPersonlInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPersonlInfoCompleted(this, new GetPersonlInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetPersonlInfoCompletedEventHandler(object sender, GetPersonlInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPersonlInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPersonlInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PersonlInfoStatus Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PersonlInfoStatus)(this.results[0]));
            }
        }
    }
}
