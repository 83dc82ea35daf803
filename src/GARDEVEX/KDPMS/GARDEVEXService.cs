namespace GARDEVEX.KDPMS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IKDPMService", Namespace="http://tempuri.org/")]
    public class GARDEVEXService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetTypeDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTypeSDwgOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSDwgOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTypeOperationCompleted;

        private System.Threading.SendOrPostCallback RenameTypeOperationCompleted;

        private System.Threading.SendOrPostCallback UploadDwgOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteDwgOperationCompleted;

        private System.Threading.SendOrPostCallback RenameDwgOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDwgOperationCompleted;

        private System.Threading.SendOrPostCallback LicenseOperationCompleted;

        private System.Threading.SendOrPostCallback AllowDwgOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllNotAllowDwgOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllIdOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        private GetTypeDataCompletedEventHandler getTypeDataCompletedHandler;

        private GetTypeSDwgCompletedEventHandler getTypeSDwgCompletedHandler;

        private GetSDwgCompletedEventHandler getSDwgCompletedHandler;

        private AddTypeCompletedEventHandler addTypeCompletedHandler;

        private DeleteTypeCompletedEventHandler deleteTypeCompletedHandler;

        private RenameTypeCompletedEventHandler renameTypeCompletedHandler;

        private UploadDwgCompletedEventHandler uploadDwgCompletedHandler;

        private DeleteDwgCompletedEventHandler deleteDwgCompletedHandler;

        private RenameDwgCompletedEventHandler renameDwgCompletedHandler;

        private GetDwgCompletedEventHandler getDwgCompletedHandler;

        private LicenseCompletedEventHandler licenseCompletedHandler;

        private AllowDwgCompletedEventHandler allowDwgCompletedHandler;

        private GetAllNotAllowDwgCompletedEventHandler getAllNotAllowDwgCompletedHandler;

        private GetAllIdCompletedEventHandler getAllIdCompletedHandler;
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GARDEVEXService() {
            this.Url = System.Environment.GetEnvironmentVariable("KDPM_SERVICE_URL") ?? "http://127.0.0.1:8733/KDPMService.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Url;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        /// <remarks/>
        public new bool UseDefaultCredentials {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.UseDefaultCredentials;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetTypeDataCompletedEventHandler GetTypeDataCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.getTypeDataCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.getTypeDataCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetTypeSDwgCompletedEventHandler GetTypeSDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.getTypeSDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.getTypeSDwgCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetSDwgCompletedEventHandler GetSDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.getSDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.getSDwgCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event AddTypeCompletedEventHandler AddTypeCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.addTypeCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.addTypeCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event DeleteTypeCompletedEventHandler DeleteTypeCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.deleteTypeCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.deleteTypeCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event RenameTypeCompletedEventHandler RenameTypeCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.renameTypeCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.renameTypeCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event UploadDwgCompletedEventHandler UploadDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.uploadDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.uploadDwgCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event DeleteDwgCompletedEventHandler DeleteDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.deleteDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.deleteDwgCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event RenameDwgCompletedEventHandler RenameDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.renameDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.renameDwgCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        public event GetDwgCompletedEventHandler GetDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.getDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.getDwgCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event LicenseCompletedEventHandler LicenseCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.licenseCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.licenseCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event AllowDwgCompletedEventHandler AllowDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.allowDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.allowDwgCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event GetAllNotAllowDwgCompletedEventHandler GetAllNotAllowDwgCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.getAllNotAllowDwgCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.getAllNotAllowDwgCompletedHandler -= value;
            }
        }

        /// <remarks/>
        public event GetAllIdCompletedEventHandler GetAllIdCompleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add {
                this.getAllIdCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove {
                this.getAllIdCompletedHandler -= value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/GetTypeData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PMType GetTypeData() {
            object[] results = this.Invoke("GetTypeData", new object[] {});
            return ((PMType)(results[0]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetTypeDataAsync() {
            this.GetTypeDataAsync(null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetTypeDataAsync(object userState) {
            if ((this.GetTypeDataOperationCompleted == null)) {
                this.GetTypeDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTypeDataOperationCompleted);
            }
            this.InvokeAsync("GetTypeData", new object[] {}, this.GetTypeDataOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGetTypeDataOperationCompleted(object arg) {
            if ((this.getTypeDataCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTypeDataCompletedHandler(this, new GetTypeDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/GetTypeSDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/KDPMSERVER")]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SearchDwg[] GetTypeSDwg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string TypeId, int start, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startSpecified, int count, [System.Xml.Serialization.XmlIgnoreAttribute()] bool countSpecified, bool ispass, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ispassSpecified, out int totalcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool totalcountSpecified) {
            object[] results = this.Invoke("GetTypeSDwg", new object[] {TypeId, start, startSpecified, count, countSpecified, ispass, ispassSpecified});
            totalcount = ((int)(results[1]));
            totalcountSpecified = ((bool)(results[2]));
            return ((SearchDwg[])(results[0]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetTypeSDwgAsync(string TypeId, int start, bool startSpecified, int count, bool countSpecified, bool ispass, bool ispassSpecified) {
            this.GetTypeSDwgAsync(TypeId, start, startSpecified, count, countSpecified, ispass, ispassSpecified, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetTypeSDwgAsync(string TypeId, int start, bool startSpecified, int count, bool countSpecified, bool ispass, bool ispassSpecified, object userState) {
            if ((this.GetTypeSDwgOperationCompleted == null)) {
                this.GetTypeSDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTypeSDwgOperationCompleted);
            }
            this.InvokeAsync("GetTypeSDwg", new object[] {TypeId, start, startSpecified, count, countSpecified, ispass, ispassSpecified}, this.GetTypeSDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGetTypeSDwgOperationCompleted(object arg) {
            if ((this.getTypeSDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTypeSDwgCompletedHandler(this, new GetTypeSDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/GetSDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/KDPMSERVER")]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SearchDwg[] GetSDwg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string searchstr, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string typepath, int start, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startSpecified, int count, [System.Xml.Serialization.XmlIgnoreAttribute()] bool countSpecified, bool ispass, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ispassSpecified, out int totalcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool totalcountSpecified) {
            object[] results = this.Invoke("GetSDwg", new object[] {searchstr, typepath, start, startSpecified, count, countSpecified, ispass, ispassSpecified});
            totalcount = ((int)(results[1]));
            totalcountSpecified = ((bool)(results[2]));
            return ((SearchDwg[])(results[0]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetSDwgAsync(string searchstr, string typepath, int start, bool startSpecified, int count, bool countSpecified, bool ispass, bool ispassSpecified) {
            this.GetSDwgAsync(searchstr, typepath, start, startSpecified, count, countSpecified, ispass, ispassSpecified, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetSDwgAsync(string searchstr, string typepath, int start, bool startSpecified, int count, bool countSpecified, bool ispass, bool ispassSpecified, object userState) {
            if ((this.GetSDwgOperationCompleted == null)) {
                this.GetSDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSDwgOperationCompleted);
            }
            this.InvokeAsync("GetSDwg", new object[] {searchstr, typepath, start, startSpecified, count, countSpecified, ispass, ispassSpecified}, this.GetSDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGetSDwgOperationCompleted(object arg) {
            if ((this.getSDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSDwgCompletedHandler(this, new GetSDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/AddType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddType([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PMType parent, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string TypeName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string superkey, out bool AddTypeResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool AddTypeResultSpecified) {
            object[] results = this.Invoke("AddType", new object[] {parent, TypeName, superkey});
            AddTypeResult = ((bool)(results[0]));
            AddTypeResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddTypeAsync(PMType parent, string TypeName, string superkey) {
            this.AddTypeAsync(parent, TypeName, superkey, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddTypeAsync(PMType parent, string TypeName, string superkey, object userState) {
            if ((this.AddTypeOperationCompleted == null)) {
                this.AddTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddTypeOperationCompleted);
            }
            this.InvokeAsync("AddType", new object[] {parent, TypeName, superkey}, this.AddTypeOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAddTypeOperationCompleted(object arg) {
            if ((this.addTypeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addTypeCompletedHandler(this, new AddTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/DeleteType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteType([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Path, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string TypeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string superkey, out bool DeleteTypeResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DeleteTypeResultSpecified) {
            object[] results = this.Invoke("DeleteType", new object[] {Path, TypeId, superkey});
            DeleteTypeResult = ((bool)(results[0]));
            DeleteTypeResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteTypeAsync(string Path, string TypeId, string superkey) {
            this.DeleteTypeAsync(Path, TypeId, superkey, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteTypeAsync(string Path, string TypeId, string superkey, object userState) {
            if ((this.DeleteTypeOperationCompleted == null)) {
                this.DeleteTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTypeOperationCompleted);
            }
            this.InvokeAsync("DeleteType", new object[] {Path, TypeId, superkey}, this.DeleteTypeOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDeleteTypeOperationCompleted(object arg) {
            if ((this.deleteTypeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteTypeCompletedHandler(this, new DeleteTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/RenameType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameType([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string NewTypeName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string superkey, out bool RenameTypeResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool RenameTypeResultSpecified) {
            object[] results = this.Invoke("RenameType", new object[] {Id, NewTypeName, superkey});
            RenameTypeResult = ((bool)(results[0]));
            RenameTypeResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RenameTypeAsync(string Id, string NewTypeName, string superkey) {
            this.RenameTypeAsync(Id, NewTypeName, superkey, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RenameTypeAsync(string Id, string NewTypeName, string superkey, object userState) {
            if ((this.RenameTypeOperationCompleted == null)) {
                this.RenameTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameTypeOperationCompleted);
            }
            this.InvokeAsync("RenameType", new object[] {Id, NewTypeName, superkey}, this.RenameTypeOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRenameTypeOperationCompleted(object arg) {
            if ((this.renameTypeCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.renameTypeCompletedHandler(this, new RenameTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/UploadDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadDwg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PMDwg dwg, out bool UploadDwgResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool UploadDwgResultSpecified) {
            object[] results = this.Invoke("UploadDwg", new object[] {dwg});
            UploadDwgResult = ((bool)(results[0]));
            UploadDwgResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UploadDwgAsync(PMDwg dwg) {
            this.UploadDwgAsync(dwg, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UploadDwgAsync(PMDwg dwg, object userState) {
            if ((this.UploadDwgOperationCompleted == null)) {
                this.UploadDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadDwgOperationCompleted);
            }
            this.InvokeAsync("UploadDwg", new object[] {dwg}, this.UploadDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUploadDwgOperationCompleted(object arg) {
            if ((this.uploadDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadDwgCompletedHandler(this, new UploadDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/DeleteDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDwg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string superkey, out bool DeleteDwgResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DeleteDwgResultSpecified) {
            object[] results = this.Invoke("DeleteDwg", new object[] {Id, superkey});
            DeleteDwgResult = ((bool)(results[0]));
            DeleteDwgResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDwgAsync(string Id, string superkey) {
            this.DeleteDwgAsync(Id, superkey, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteDwgAsync(string Id, string superkey, object userState) {
            if ((this.DeleteDwgOperationCompleted == null)) {
                this.DeleteDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDwgOperationCompleted);
            }
            this.InvokeAsync("DeleteDwg", new object[] {Id, superkey}, this.DeleteDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDeleteDwgOperationCompleted(object arg) {
            if ((this.deleteDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteDwgCompletedHandler(this, new DeleteDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/RenameDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameDwg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string name, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string superkey, out bool RenameDwgResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool RenameDwgResultSpecified) {
            object[] results = this.Invoke("RenameDwg", new object[] {Id, name, superkey});
            RenameDwgResult = ((bool)(results[0]));
            RenameDwgResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RenameDwgAsync(string Id, string name, string superkey) {
            this.RenameDwgAsync(Id, name, superkey, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RenameDwgAsync(string Id, string name, string superkey, object userState) {
            if ((this.RenameDwgOperationCompleted == null)) {
                this.RenameDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameDwgOperationCompleted);
            }
            this.InvokeAsync("RenameDwg", new object[] {Id, name, superkey}, this.RenameDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRenameDwgOperationCompleted(object arg) {
            if ((this.renameDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.renameDwgCompletedHandler(this, new RenameDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/GetDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] GetDwg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string id) {
            object[] results = this.Invoke("GetDwg", new object[] {id});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetDwgAsync(string id) {
            this.GetDwgAsync(id, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetDwgAsync(string id, object userState) {
            if ((this.GetDwgOperationCompleted == null)) {
                this.GetDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDwgOperationCompleted);
            }
            this.InvokeAsync("GetDwg", new object[] {id}, this.GetDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGetDwgOperationCompleted(object arg) {
            if ((this.getDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDwgCompletedHandler(this, new GetDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/License", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string License([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string key) {
            object[] results = this.Invoke("License", new object[] {key});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LicenseAsync(string key) {
            this.LicenseAsync(key, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LicenseAsync(string key, object userState) {
            if ((this.LicenseOperationCompleted == null)) {
                this.LicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLicenseOperationCompleted);
            }
            this.InvokeAsync("License", new object[] {key}, this.LicenseOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLicenseOperationCompleted(object arg) {
            if ((this.licenseCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.licenseCompletedHandler(this, new LicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/AllowDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AllowDwg([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string superkey, out bool AllowDwgResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool AllowDwgResultSpecified) {
            object[] results = this.Invoke("AllowDwg", new object[] {Id, superkey});
            AllowDwgResult = ((bool)(results[0]));
            AllowDwgResultSpecified = ((bool)(results[1]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AllowDwgAsync(string Id, string superkey) {
            this.AllowDwgAsync(Id, superkey, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AllowDwgAsync(string Id, string superkey, object userState) {
            if ((this.AllowDwgOperationCompleted == null)) {
                this.AllowDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowDwgOperationCompleted);
            }
            this.InvokeAsync("AllowDwg", new object[] {Id, superkey}, this.AllowDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAllowDwgOperationCompleted(object arg) {
            if ((this.allowDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.allowDwgCompletedHandler(this, new AllowDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/GetAllNotAllowDwg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/KDPMSERVER")]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public SearchDwg[] GetAllNotAllowDwg(int start, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startSpecified, int count, [System.Xml.Serialization.XmlIgnoreAttribute()] bool countSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string superkey, out int totalcount, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool totalcountSpecified) {
            object[] results = this.Invoke("GetAllNotAllowDwg", new object[] {start, startSpecified, count, countSpecified, superkey});
            totalcount = ((int)(results[1]));
            totalcountSpecified = ((bool)(results[2]));
            return ((SearchDwg[])(results[0]));
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetAllNotAllowDwgAsync(int start, bool startSpecified, int count, bool countSpecified, string superkey) {
            this.GetAllNotAllowDwgAsync(start, startSpecified, count, countSpecified, superkey, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetAllNotAllowDwgAsync(int start, bool startSpecified, int count, bool countSpecified, string superkey, object userState) {
            if ((this.GetAllNotAllowDwgOperationCompleted == null)) {
                this.GetAllNotAllowDwgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllNotAllowDwgOperationCompleted);
            }
            this.InvokeAsync("GetAllNotAllowDwg", new object[] {start, startSpecified, count, countSpecified, superkey}, this.GetAllNotAllowDwgOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGetAllNotAllowDwgOperationCompleted(object arg) {
            if ((this.getAllNotAllowDwgCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllNotAllowDwgCompletedHandler(this, new GetAllNotAllowDwgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IKDPMService/GetAllId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] GetAllId([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string TypePath) {
            object[] results = this.Invoke("GetAllId", new object[] {TypePath});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetAllIdAsync(string TypePath) {
            this.GetAllIdAsync(TypePath, null);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GetAllIdAsync(string TypePath, object userState) {
            if ((this.GetAllIdOperationCompleted == null)) {
                this.GetAllIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllIdOperationCompleted);
            }
            this.InvokeAsync("GetAllId", new object[] {TypePath}, this.GetAllIdOperationCompleted, userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGetAllIdOperationCompleted(object arg) {
            if ((this.getAllIdCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllIdCompletedHandler(this, new GetAllIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        /// <remarks/>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetTypeDataCompletedEventHandler(object sender, GetTypeDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTypeDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTypeDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public PMType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PMType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetTypeSDwgCompletedEventHandler(object sender, GetTypeSDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTypeSDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTypeSDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SearchDwg[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SearchDwg[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int totalcount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool totalcountSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetSDwgCompletedEventHandler(object sender, GetSDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SearchDwg[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SearchDwg[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int totalcount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool totalcountSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void AddTypeCompletedEventHandler(object sender, AddTypeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool AddTypeResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool AddTypeResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void DeleteTypeCompletedEventHandler(object sender, DeleteTypeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool DeleteTypeResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool DeleteTypeResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void RenameTypeCompletedEventHandler(object sender, RenameTypeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RenameTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RenameTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool RenameTypeResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool RenameTypeResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void UploadDwgCompletedEventHandler(object sender, UploadDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UploadDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UploadDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool UploadDwgResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool UploadDwgResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void DeleteDwgCompletedEventHandler(object sender, DeleteDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool DeleteDwgResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool DeleteDwgResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void RenameDwgCompletedEventHandler(object sender, RenameDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RenameDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RenameDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool RenameDwgResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool RenameDwgResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetDwgCompletedEventHandler(object sender, GetDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void LicenseCompletedEventHandler(object sender, LicenseCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void AllowDwgCompletedEventHandler(object sender, AllowDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AllowDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AllowDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool AllowDwgResult {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool AllowDwgResultSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetAllNotAllowDwgCompletedEventHandler(object sender, GetAllNotAllowDwgCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllNotAllowDwgCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllNotAllowDwgCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SearchDwg[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SearchDwg[])(this.results[0]));
            }
        }
        
        /// <remarks/>
        public int totalcount {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public bool totalcountSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetAllIdCompletedEventHandler(object sender, GetAllIdCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAllIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/KDPMSERVER")]
    public partial class PMType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Path { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public PMType[] Children { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/KDPMSERVER")]
    public partial class SearchDwg {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypeId { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypePath { get; set; }
        
        /// <remarks/>
        public bool IsPass { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/KDPMSERVER")]
    public partial class PMDwg {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TypeId { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Ext { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] Data { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string superkey { get; set; }
    }
}
