namespace MilaVo.DataTransService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DataTransServiceSoap", Namespace="http://datatrans.example/")]
    public partial class DataTransService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetUeserTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateProjectPathOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDataTransSavePathOperationCompleted;
        
        private System.Threading.SendOrPostCallback getFileSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBinaryFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelUploadFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckHBTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadLayerFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback EndUploadLayerFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelUploadLayerFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsFileExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManagerLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback ManagerLogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback HeartBeatOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReceMessageOperationCompleted;
        
        /// <remarks/>
        public event GetUeserTaskCompletedEventHandler GetUeserTaskCompleted;
        
        /// <remarks/>
        public event GetUserListCompletedEventHandler GetUserListCompleted;
        
        /// <remarks/>
        public event CreateProjectPathCompletedEventHandler CreateProjectPathCompleted;
        
        /// <remarks/>
        public event SetDataTransSavePathCompletedEventHandler SetDataTransSavePathCompleted;
        
        /// <remarks/>
        public event getFileSizeCompletedEventHandler getFileSizeCompleted;
        
        /// <remarks/>
        public event getBinaryFileCompletedEventHandler getBinaryFileCompleted;
        
        /// <remarks/>
        public event UploadFileCompletedEventHandler UploadFileCompleted;

        /// <remarks/>
        public event CancelUploadFileCompletedEventHandler CancelUploadFileCompleted;
        
        /// <remarks/>
        public event CheckHBTimeCompletedEventHandler CheckHBTimeCompleted;
        
        /// <remarks/>
        public event UploadLayerFileCompletedEventHandler UploadLayerFileCompleted;
        
        /// <remarks/>
        public event EndUploadLayerFileCompletedEventHandler EndUploadLayerFileCompleted;
        
        /// <remarks/>
        public event CancelUploadLayerFileCompletedEventHandler CancelUploadLayerFileCompleted;
        
        /// <remarks/>
        public event IsFileExistCompletedEventHandler IsFileExistCompleted;
        
        /// <remarks/>
        public event ManagerLoginCompletedEventHandler ManagerLoginCompleted;
        
        /// <remarks/>
        public event ManagerLogoutCompletedEventHandler ManagerLogoutCompleted;

        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;

        /// <remarks/>
        public event LogoutCompletedEventHandler LogoutCompleted;

        /// <remarks/>
        public event HeartBeatCompletedEventHandler HeartBeatCompleted;
        
        /// <remarks/>
        public event SendMessageCompletedEventHandler SendMessageCompleted;
        
        /// <remarks/>
        public event ReceMessageCompletedEventHandler ReceMessageCompleted;
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/GetUeserTask", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetUeserTask() {
            object[] results = this.Invoke("GetUeserTask", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUeserTaskAsync() {
            this.GetUeserTaskAsync(null);
        }
        
        /// <remarks/>
        public void GetUeserTaskAsync(object userState) {
            if ((this.GetUeserTaskOperationCompleted == null)) {
                this.GetUeserTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUeserTaskOperationCompleted);
            }
            this.InvokeAsync("GetUeserTask", new object[0], this.GetUeserTaskOperationCompleted, userState);
        }
        
        private void OnGetUeserTaskOperationCompleted(object arg) {
            if ((this.GetUeserTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUeserTaskCompleted(this, new GetUeserTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/GetUserList", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetUserList() {
            object[] results = this.Invoke("GetUserList", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserListAsync() {
            this.GetUserListAsync(null);
        }
        
        /// <remarks/>
        public void GetUserListAsync(object userState) {
            if ((this.GetUserListOperationCompleted == null)) {
                this.GetUserListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserListOperationCompleted);
            }
            this.InvokeAsync("GetUserList", new object[0], this.GetUserListOperationCompleted, userState);
        }
        
        private void OnGetUserListOperationCompleted(object arg) {
            if ((this.GetUserListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserListCompleted(this, new GetUserListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/CreateProjectPath", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateProjectPath(string projectName) {
            this.Invoke("CreateProjectPath", new object[] {
                        projectName});
        }
        
        /// <remarks/>
        public void CreateProjectPathAsync(string projectName) {
            this.CreateProjectPathAsync(projectName, null);
        }
        
        /// <remarks/>
        public void CreateProjectPathAsync(string projectName, object userState) {
            if ((this.CreateProjectPathOperationCompleted == null)) {
                this.CreateProjectPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateProjectPathOperationCompleted);
            }
            this.InvokeAsync("CreateProjectPath", new object[] {
                        projectName}, this.CreateProjectPathOperationCompleted, userState);
        }
        
        private void OnCreateProjectPathOperationCompleted(object arg) {
            if ((this.CreateProjectPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateProjectPathCompleted(this, new CreateProjectPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/SetDataTransSavePath", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDataTransSavePath(string projectPath) {
            this.Invoke("SetDataTransSavePath", new object[] {
                        projectPath});
        }
        
        /// <remarks/>
        public void SetDataTransSavePathAsync(string projectPath) {
            this.SetDataTransSavePathAsync(projectPath, null);
        }
        
        /// <remarks/>
        public void SetDataTransSavePathAsync(string projectPath, object userState) {
            if ((this.SetDataTransSavePathOperationCompleted == null)) {
                this.SetDataTransSavePathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDataTransSavePathOperationCompleted);
            }
            this.InvokeAsync("SetDataTransSavePath", new object[] {
                        projectPath}, this.SetDataTransSavePathOperationCompleted, userState);
        }
        
        private void OnSetDataTransSavePathOperationCompleted(object arg) {
            if ((this.SetDataTransSavePathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDataTransSavePathCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/getFileSize", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long getFileSize(int serialNo, string fileName) {
            object[] results = this.Invoke("getFileSize", new object[] {
                        serialNo,
                        fileName});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void getFileSizeAsync(int serialNo, string fileName) {
            this.getFileSizeAsync(serialNo, fileName, null);
        }
        
        /// <remarks/>
        public void getFileSizeAsync(int serialNo, string fileName, object userState) {
            if ((this.getFileSizeOperationCompleted == null)) {
                this.getFileSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFileSizeOperationCompleted);
            }
            this.InvokeAsync("getFileSize", new object[] {
                        serialNo,
                        fileName}, this.getFileSizeOperationCompleted, userState);
        }
        
        private void OngetFileSizeOperationCompleted(object arg) {
            if ((this.getFileSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFileSizeCompleted(this, new getFileSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/getBinaryFile", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getBinaryFile(int serialNo, string fileName, string begin, string end) {
            object[] results = this.Invoke("getBinaryFile", new object[] {
                        serialNo,
                        fileName,
                        begin,
                        end});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void getBinaryFileAsync(int serialNo, string fileName, string begin, string end) {
            this.getBinaryFileAsync(serialNo, fileName, begin, end, null);
        }
        
        /// <remarks/>
        public void getBinaryFileAsync(int serialNo, string fileName, string begin, string end, object userState) {
            if ((this.getBinaryFileOperationCompleted == null)) {
                this.getBinaryFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBinaryFileOperationCompleted);
            }
            this.InvokeAsync("getBinaryFile", new object[] {
                        serialNo,
                        fileName,
                        begin,
                        end}, this.getBinaryFileOperationCompleted, userState);
        }
        
        private void OngetBinaryFileOperationCompleted(object arg) {
            if ((this.getBinaryFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBinaryFileCompleted(this, new getBinaryFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/UploadFile", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("UploadFileResult")]
        public System.Xml.XmlNode UploadFile(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes) {
            object[] results = this.Invoke("UploadFile", new object[] {
                        serialNo,
                        fileName,
                        exist,
                        length,
                        bytes});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void UploadFileAsync(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes) {
            this.UploadFileAsync(serialNo, fileName, exist, length, bytes, null);
        }
        
        /// <remarks/>
        public void UploadFileAsync(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes, object userState) {
            if ((this.UploadFileOperationCompleted == null)) {
                this.UploadFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadFileOperationCompleted);
            }
            this.InvokeAsync("UploadFile", new object[] {
                        serialNo,
                        fileName,
                        exist,
                        length,
                        bytes}, this.UploadFileOperationCompleted, userState);
        }
        
        private void OnUploadFileOperationCompleted(object arg) {
            if ((this.UploadFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadFileCompleted(this, new UploadFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/CancelUploadFile", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelUploadFileResult")]
        public System.Xml.XmlNode CancelUploadFile(string fileName) {
            object[] results = this.Invoke("CancelUploadFile", new object[] {
                        fileName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void CancelUploadFileAsync(string fileName) {
            this.CancelUploadFileAsync(fileName, null);
        }
        
        /// <remarks/>
        public void CancelUploadFileAsync(string fileName, object userState) {
            if ((this.CancelUploadFileOperationCompleted == null)) {
                this.CancelUploadFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelUploadFileOperationCompleted);
            }
            this.InvokeAsync("CancelUploadFile", new object[] {
                        fileName}, this.CancelUploadFileOperationCompleted, userState);
        }
        
        private void OnCancelUploadFileOperationCompleted(object arg) {
            if ((this.CancelUploadFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelUploadFileCompleted(this, new CancelUploadFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/CheckHBTime", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CheckHBTimeResult")]
        public System.Xml.XmlNode CheckHBTime() {
            object[] results = this.Invoke("CheckHBTime", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void CheckHBTimeAsync() {
            this.CheckHBTimeAsync(null);
        }
        
        /// <remarks/>
        public void CheckHBTimeAsync(object userState) {
            if ((this.CheckHBTimeOperationCompleted == null)) {
                this.CheckHBTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckHBTimeOperationCompleted);
            }
            this.InvokeAsync("CheckHBTime", new object[0], this.CheckHBTimeOperationCompleted, userState);
        }
        
        private void OnCheckHBTimeOperationCompleted(object arg) {
            if ((this.CheckHBTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckHBTimeCompleted(this, new CheckHBTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/UploadLayerFile", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("UploadLayerFileResult")]
        public System.Xml.XmlNode UploadLayerFile(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes) {
            object[] results = this.Invoke("UploadLayerFile", new object[] {
                        serialNo,
                        fileName,
                        exist,
                        length,
                        bytes});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void UploadLayerFileAsync(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes) {
            this.UploadLayerFileAsync(serialNo, fileName, exist, length, bytes, null);
        }
        
        /// <remarks/>
        public void UploadLayerFileAsync(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes, object userState) {
            if ((this.UploadLayerFileOperationCompleted == null)) {
                this.UploadLayerFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadLayerFileOperationCompleted);
            }
            this.InvokeAsync("UploadLayerFile", new object[] {
                        serialNo,
                        fileName,
                        exist,
                        length,
                        bytes}, this.UploadLayerFileOperationCompleted, userState);
        }
        
        private void OnUploadLayerFileOperationCompleted(object arg) {
            if ((this.UploadLayerFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadLayerFileCompleted(this, new UploadLayerFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/EndUploadLayerFile", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EndUploadLayerFileResult")]
        public System.Xml.XmlNode EndUploadLayerFile(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes) {
            object[] results = this.Invoke("EndUploadLayerFile", new object[] {
                        serialNo,
                        fileName,
                        exist,
                        length,
                        bytes});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void EndUploadLayerFileAsync(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes) {
            this.EndUploadLayerFileAsync(serialNo, fileName, exist, length, bytes, null);
        }
        
        /// <remarks/>
        public void EndUploadLayerFileAsync(int serialNo, string fileName, bool exist, int length, System.Xml.XmlNode[] bytes, object userState) {
            if ((this.EndUploadLayerFileOperationCompleted == null)) {
                this.EndUploadLayerFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEndUploadLayerFileOperationCompleted);
            }
            this.InvokeAsync("EndUploadLayerFile", new object[] {
                        serialNo,
                        fileName,
                        exist,
                        length,
                        bytes}, this.EndUploadLayerFileOperationCompleted, userState);
        }
        
        private void OnEndUploadLayerFileOperationCompleted(object arg) {
            if ((this.EndUploadLayerFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EndUploadLayerFileCompleted(this, new EndUploadLayerFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/CancelUploadLayerFile", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("CancelUploadLayerFileResult")]
        public System.Xml.XmlNode CancelUploadLayerFile(string fileName) {
            object[] results = this.Invoke("CancelUploadLayerFile", new object[] {
                        fileName});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void CancelUploadLayerFileAsync(string fileName) {
            this.CancelUploadLayerFileAsync(fileName, null);
        }
        
        /// <remarks/>
        public void CancelUploadLayerFileAsync(string fileName, object userState) {
            if ((this.CancelUploadLayerFileOperationCompleted == null)) {
                this.CancelUploadLayerFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelUploadLayerFileOperationCompleted);
            }
            this.InvokeAsync("CancelUploadLayerFile", new object[] {
                        fileName}, this.CancelUploadLayerFileOperationCompleted, userState);
        }
        
        private void OnCancelUploadLayerFileOperationCompleted(object arg) {
            if ((this.CancelUploadLayerFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelUploadLayerFileCompleted(this, new CancelUploadLayerFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/IsFileExist", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsFileExist(string fileName) {
            object[] results = this.Invoke("IsFileExist", new object[] {
                        fileName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsFileExistAsync(string fileName) {
            this.IsFileExistAsync(fileName, null);
        }
        
        /// <remarks/>
        public void IsFileExistAsync(string fileName, object userState) {
            if ((this.IsFileExistOperationCompleted == null)) {
                this.IsFileExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsFileExistOperationCompleted);
            }
            this.InvokeAsync("IsFileExist", new object[] {
                        fileName}, this.IsFileExistOperationCompleted, userState);
        }
        
        private void OnIsFileExistOperationCompleted(object arg) {
            if ((this.IsFileExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsFileExistCompleted(this, new IsFileExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/ManagerLogin", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ManagerLogin(string strUser, string strPass, string strAppPath) {
            object[] results = this.Invoke("ManagerLogin", new object[] {
                        strUser,
                        strPass,
                        strAppPath});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ManagerLoginAsync(string strUser, string strPass, string strAppPath) {
            this.ManagerLoginAsync(strUser, strPass, strAppPath, null);
        }
        
        /// <remarks/>
        public void ManagerLoginAsync(string strUser, string strPass, string strAppPath, object userState) {
            if ((this.ManagerLoginOperationCompleted == null)) {
                this.ManagerLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnManagerLoginOperationCompleted);
            }
            this.InvokeAsync("ManagerLogin", new object[] {
                        strUser,
                        strPass,
                        strAppPath}, this.ManagerLoginOperationCompleted, userState);
        }
        
        private void OnManagerLoginOperationCompleted(object arg) {
            if ((this.ManagerLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ManagerLoginCompleted(this, new ManagerLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/ManagerLogout", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ManagerLogout(string strUserID) {
            object[] results = this.Invoke("ManagerLogout", new object[] {
                        strUserID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ManagerLogoutAsync(string strUserID) {
            this.ManagerLogoutAsync(strUserID, null);
        }
        
        /// <remarks/>
        public void ManagerLogoutAsync(string strUserID, object userState) {
            if ((this.ManagerLogoutOperationCompleted == null)) {
                this.ManagerLogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnManagerLogoutOperationCompleted);
            }
            this.InvokeAsync("ManagerLogout", new object[] {
                        strUserID}, this.ManagerLogoutOperationCompleted, userState);
        }
        
        private void OnManagerLogoutOperationCompleted(object arg) {
            if ((this.ManagerLogoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ManagerLogoutCompleted(this, new ManagerLogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/Login", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Login(string strUser, string strPass) {
            object[] results = this.Invoke("Login", new object[] {
                        strUser,
                        strPass});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void LoginAsync(string strUser, string strPass) {
            this.LoginAsync(strUser, strPass, null);
        }
        
        /// <remarks/>
        public void LoginAsync(string strUser, string strPass, object userState) {
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        strUser,
                        strPass}, this.LoginOperationCompleted, userState);
        }
        
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/Logout", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logout(string strUserID) {
            this.Invoke("Logout", new object[] {
                        strUserID});
        }
        
        /// <remarks/>
        public void LogoutAsync(string strUserID) {
            this.LogoutAsync(strUserID, null);
        }
        
        /// <remarks/>
        public void LogoutAsync(string strUserID, object userState) {
            if ((this.LogoutOperationCompleted == null)) {
                this.LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoutOperationCompleted);
            }
            this.InvokeAsync("Logout", new object[] {
                        strUserID}, this.LogoutOperationCompleted, userState);
        }
        
        private void OnLogoutOperationCompleted(object arg) {
            if ((this.LogoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogoutCompleted(this, new LogoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/HeartBeat", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void HeartBeat(string strUserID) {
            this.Invoke("HeartBeat", new object[] {
                        strUserID});
        }
        
        /// <remarks/>
        public void HeartBeatAsync(string strUserID) {
            this.HeartBeatAsync(strUserID, null);
        }
        
        /// <remarks/>
        public void HeartBeatAsync(string strUserID, object userState) {
            if ((this.HeartBeatOperationCompleted == null)) {
                this.HeartBeatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHeartBeatOperationCompleted);
            }
            this.InvokeAsync("HeartBeat", new object[] {
                        strUserID}, this.HeartBeatOperationCompleted, userState);
        }
        
        private void OnHeartBeatOperationCompleted(object arg) {
            if ((this.HeartBeatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HeartBeatCompleted(this, new HeartBeatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/SendMessage", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendMessage(string strUserID, string strMessage) {
            object[] results = this.Invoke("SendMessage", new object[] {
                        strUserID,
                        strMessage});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SendMessageAsync(string strUserID, string strMessage) {
            this.SendMessageAsync(strUserID, strMessage, null);
        }
        
        /// <remarks/>
        public void SendMessageAsync(string strUserID, string strMessage, object userState) {
            if ((this.SendMessageOperationCompleted == null)) {
                this.SendMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMessageOperationCompleted);
            }
            this.InvokeAsync("SendMessage", new object[] {
                        strUserID,
                        strMessage}, this.SendMessageOperationCompleted, userState);
        }
        
        private void OnSendMessageOperationCompleted(object arg) {
            if ((this.SendMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMessageCompleted(this, new SendMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://datatrans.example/ReceMessage", RequestNamespace="http://datatrans.example/", ResponseNamespace="http://datatrans.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ReceMessage(string strUserID) {
            object[] results = this.Invoke("ReceMessage", new object[] {
                        strUserID});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void ReceMessageAsync(string strUserID) {
            this.ReceMessageAsync(strUserID, null);
        }
        
        /// <remarks/>
        public void ReceMessageAsync(string strUserID, object userState) {
            if ((this.ReceMessageOperationCompleted == null)) {
                this.ReceMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceMessageOperationCompleted);
            }
            this.InvokeAsync("ReceMessage", new object[] {
                        strUserID}, this.ReceMessageOperationCompleted, userState);
        }
        
        private void OnReceMessageOperationCompleted(object arg) {
            if ((this.ReceMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReceMessageCompleted(this, new ReceMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CancelUploadFileCompletedEventHandler(object sender, CancelUploadFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CancelUploadLayerFileCompletedEventHandler(object sender, CancelUploadLayerFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CheckHBTimeCompletedEventHandler(object sender, CheckHBTimeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CreateProjectPathCompletedEventHandler(object sender, CreateProjectPathCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void EndUploadLayerFileCompletedEventHandler(object sender, EndUploadLayerFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetUeserTaskCompletedEventHandler(object sender, GetUeserTaskCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetUserListCompletedEventHandler(object sender, GetUserListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void HeartBeatCompletedEventHandler(object sender, HeartBeatCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void IsFileExistCompletedEventHandler(object sender, IsFileExistCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void LoginCompletedEventHandler(object sender, LoginCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void LogoutCompletedEventHandler(object sender, LogoutCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ManagerLoginCompletedEventHandler(object sender, ManagerLoginCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ManagerLogoutCompletedEventHandler(object sender, ManagerLogoutCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ReceMessageCompletedEventHandler(object sender, ReceMessageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SendMessageCompletedEventHandler(object sender, SendMessageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SetDataTransSavePathCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void UploadFileCompletedEventHandler(object sender, UploadFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void UploadLayerFileCompletedEventHandler(object sender, UploadLayerFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getBinaryFileCompletedEventHandler(object sender, getBinaryFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getFileSizeCompletedEventHandler(object sender, getFileSizeCompletedEventArgs e);

}
