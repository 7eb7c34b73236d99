namespace AgApp.FolderTreeServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MyFile", Namespace="http://schemas.datacontract.org/2004/07/AgApp.Web")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AgApp.FolderTreeServiceReference1.MyFolder))]
    public class MyFile : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChanged1;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler current = this.PropertyChanged1;
                do {
                    propertyChanged1 = current;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, newValue, propertyChanged1);
                }
                    while ((current != propertyChanged1));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged1;
                System.ComponentModel.PropertyChangedEventHandler current = this.PropertyChanged1;
                do {
                    propertyChanged1 = current;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.PropertyChanged1, newValue, propertyChanged1);
                }
                    while ((current != propertyChanged1));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged1;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MyFolder", Namespace="http://schemas.datacontract.org/2004/07/AgApp.Web")]
    public class MyFolder : AgApp.FolderTreeServiceReference1.MyFile {
        
        private System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFile> FilesField;
        
        private System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> FoldersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFile> Files {
            get {
                return this.FilesField;
            }
            set {
                if ((object.ReferenceEquals(this.FilesField, value) != true)) {
                    this.FilesField = value;
                    this.RaisePropertyChanged("Files");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> Folders {
            get {
                return this.FoldersField;
            }
            set {
                if ((object.ReferenceEquals(this.FoldersField, value) != true)) {
                    this.FoldersField = value;
                    this.RaisePropertyChanged("Folders");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetRootFolderContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetRootFolderContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetFolderContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public GetFolderContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder>)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FolderTreeServiceClient : System.ServiceModel.ClientBase<IFolderTreeService>, IFolderTreeService {
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate onBeginGetRootFolderContentDelegate;
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate onEndGetRootFolderContentDelegate;
        
        private System.Threading.SendOrPostCallback onGetRootFolderContentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate onBeginGetFolderContentDelegate;
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate onEndGetFolderContentDelegate;
        
        private System.Threading.SendOrPostCallback onGetFolderContentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        private System.EventHandler<GetRootFolderContentCompletedEventArgs> GetRootFolderContentCompleted1;

        private System.EventHandler<GetFolderContentCompletedEventArgs> GetFolderContentCompleted1;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted1;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted1;
        
        public FolderTreeServiceClient() : 
                base(FolderTreeServiceClient.GetDefaultBinding(), FolderTreeServiceClient.GetDefaultEndpointAddress()) {
        }
        
        /// <summary>
        /// This contract's endpoint in ServiceReferences.ClientConfig, embedded in this assembly.
        /// </summary>
        private static System.Xml.Linq.XElement GetDefaultEndpoint() {
            using (System.IO.Stream config = typeof(FolderTreeServiceClient).Assembly.GetManifestResourceStream("ServiceReferences.ClientConfig")) {
                return System.Linq.Enumerable.First(System.Xml.Linq.XElement.Load(config).Descendants("endpoint"), endpoint => ((string)(endpoint.Attribute("contract"))) == "FolderTreeServiceReference1.IFolderTreeService");
            }
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            System.Xml.Linq.XElement endpoint = FolderTreeServiceClient.GetDefaultEndpoint();
            System.Xml.Linq.XElement binding = System.Linq.Enumerable.First(System.Linq.Enumerable.Last(endpoint.Ancestors()).Descendants("binding"), element => ((string)(element.Attribute("name"))) == ((string)(endpoint.Attribute("bindingConfiguration"))));
            return new System.ServiceModel.BasicHttpBinding() {
                    MaxBufferSize = ((int)(binding.Attribute("maxBufferSize"))),
                    MaxReceivedMessageSize = ((long)(binding.Attribute("maxReceivedMessageSize")))};
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return new System.ServiceModel.EndpointAddress(((string)(FolderTreeServiceClient.GetDefaultEndpoint().Attribute("address"))));
        }
        
        public FolderTreeServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FolderTreeServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FolderTreeServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FolderTreeServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetRootFolderContentCompletedEventArgs> GetRootFolderContentCompleted {
            add {
                System.EventHandler<GetRootFolderContentCompletedEventArgs> getRootFolderContentCompleted1;
                System.EventHandler<GetRootFolderContentCompletedEventArgs> current = this.GetRootFolderContentCompleted1;
                do {
                    getRootFolderContentCompleted1 = current;
                    System.EventHandler<GetRootFolderContentCompletedEventArgs> newValue = ((System.EventHandler<GetRootFolderContentCompletedEventArgs>)(System.Delegate.Combine(getRootFolderContentCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetRootFolderContentCompleted1, newValue, getRootFolderContentCompleted1);
                }
                    while ((current != getRootFolderContentCompleted1));
            }
            remove {
                System.EventHandler<GetRootFolderContentCompletedEventArgs> getRootFolderContentCompleted1;
                System.EventHandler<GetRootFolderContentCompletedEventArgs> current = this.GetRootFolderContentCompleted1;
                do {
                    getRootFolderContentCompleted1 = current;
                    System.EventHandler<GetRootFolderContentCompletedEventArgs> newValue = ((System.EventHandler<GetRootFolderContentCompletedEventArgs>)(System.Delegate.Remove(getRootFolderContentCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetRootFolderContentCompleted1, newValue, getRootFolderContentCompleted1);
                }
                    while ((current != getRootFolderContentCompleted1));
            }
        }
        
        public event System.EventHandler<GetFolderContentCompletedEventArgs> GetFolderContentCompleted {
            add {
                System.EventHandler<GetFolderContentCompletedEventArgs> getFolderContentCompleted1;
                System.EventHandler<GetFolderContentCompletedEventArgs> current = this.GetFolderContentCompleted1;
                do {
                    getFolderContentCompleted1 = current;
                    System.EventHandler<GetFolderContentCompletedEventArgs> newValue = ((System.EventHandler<GetFolderContentCompletedEventArgs>)(System.Delegate.Combine(getFolderContentCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetFolderContentCompleted1, newValue, getFolderContentCompleted1);
                }
                    while ((current != getFolderContentCompleted1));
            }
            remove {
                System.EventHandler<GetFolderContentCompletedEventArgs> getFolderContentCompleted1;
                System.EventHandler<GetFolderContentCompletedEventArgs> current = this.GetFolderContentCompleted1;
                do {
                    getFolderContentCompleted1 = current;
                    System.EventHandler<GetFolderContentCompletedEventArgs> newValue = ((System.EventHandler<GetFolderContentCompletedEventArgs>)(System.Delegate.Remove(getFolderContentCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetFolderContentCompleted1, newValue, getFolderContentCompleted1);
                }
                    while ((current != getFolderContentCompleted1));
            }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> openCompleted1;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.OpenCompleted1;
                do {
                    openCompleted1 = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(openCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OpenCompleted1, newValue, openCompleted1);
                }
                    while ((current != openCompleted1));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> openCompleted1;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.OpenCompleted1;
                do {
                    openCompleted1 = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(openCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.OpenCompleted1, newValue, openCompleted1);
                }
                    while ((current != openCompleted1));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> closeCompleted1;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.CloseCompleted1;
                do {
                    closeCompleted1 = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(closeCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.CloseCompleted1, newValue, closeCompleted1);
                }
                    while ((current != closeCompleted1));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> closeCompleted1;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.CloseCompleted1;
                do {
                    closeCompleted1 = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newValue = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(closeCompleted1, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.CloseCompleted1, newValue, closeCompleted1);
                }
                    while ((current != closeCompleted1));
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFolderTreeService.BeginGetRootFolderContent(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRootFolderContent(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> IFolderTreeService.EndGetRootFolderContent(System.IAsyncResult result) {
            return base.Channel.EndGetRootFolderContent(result);
        }
        
        private System.IAsyncResult OnBeginGetRootFolderContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IFolderTreeService)(this)).BeginGetRootFolderContent(callback, asyncState);
        }
        
        private object[] OnEndGetRootFolderContent(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> retVal = ((IFolderTreeService)(this)).EndGetRootFolderContent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRootFolderContentCompleted(object state) {
            if ((this.GetRootFolderContentCompleted1 != null)) {
                System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRootFolderContentCompleted1(this, new GetRootFolderContentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRootFolderContentAsync() {
            this.GetRootFolderContentAsync(null);
        }
        
        public void GetRootFolderContentAsync(object userState) {
            if ((this.onBeginGetRootFolderContentDelegate == null)) {
                this.onBeginGetRootFolderContentDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate(this.OnBeginGetRootFolderContent);
            }
            if ((this.onEndGetRootFolderContentDelegate == null)) {
                this.onEndGetRootFolderContentDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate(this.OnEndGetRootFolderContent);
            }
            if ((this.onGetRootFolderContentCompletedDelegate == null)) {
                this.onGetRootFolderContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRootFolderContentCompleted);
            }
            base.InvokeAsync(this.onBeginGetRootFolderContentDelegate, null, this.onEndGetRootFolderContentDelegate, this.onGetRootFolderContentCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IFolderTreeService.BeginGetFolderContent(string label, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFolderContent(label, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> IFolderTreeService.EndGetFolderContent(System.IAsyncResult result) {
            return base.Channel.EndGetFolderContent(result);
        }
        
        private System.IAsyncResult OnBeginGetFolderContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string label = ((string)(inValues[0]));
            return ((IFolderTreeService)(this)).BeginGetFolderContent(label, callback, asyncState);
        }
        
        private object[] OnEndGetFolderContent(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> retVal = ((IFolderTreeService)(this)).EndGetFolderContent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFolderContentCompleted(object state) {
            if ((this.GetFolderContentCompleted1 != null)) {
                System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFolderContentCompleted1(this, new GetFolderContentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFolderContentAsync(string label) {
            this.GetFolderContentAsync(label, null);
        }
        
        public void GetFolderContentAsync(string label, object userState) {
            if ((this.onBeginGetFolderContentDelegate == null)) {
                this.onBeginGetFolderContentDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate(this.OnBeginGetFolderContent);
            }
            if ((this.onEndGetFolderContentDelegate == null)) {
                this.onEndGetFolderContentDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate(this.OnEndGetFolderContent);
            }
            if ((this.onGetFolderContentCompletedDelegate == null)) {
                this.onGetFolderContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFolderContentCompleted);
            }
            base.InvokeAsync(this.onBeginGetFolderContentDelegate, new object[] {
                        label}, this.onEndGetFolderContentDelegate, this.onGetFolderContentCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted1 != null)) {
                System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted1(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted1 != null)) {
                System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IFolderTreeService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted1(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IFolderTreeService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IFolderTreeService CreateChannel() {
            return new FolderTreeServiceClientChannel(this);
        }
        
        private class FolderTreeServiceClientChannel : System.ServiceModel.ClientBase<IFolderTreeService>.ChannelBase<IFolderTreeService>, IFolderTreeService {
            public FolderTreeServiceClientChannel(System.ServiceModel.ClientBase<IFolderTreeService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetRootFolderContent(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetRootFolderContent", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> EndGetRootFolderContent(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> _result = ((System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder>)(base.EndInvoke("GetRootFolderContent", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFolderContent(string label, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = label;
                System.IAsyncResult _result = base.BeginInvoke("GetFolderContent", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> EndGetFolderContent(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> _result = ((System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder>)(base.EndInvoke("GetFolderContent", _args, result)));
                return _result;
            }
        }
    }
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FolderTreeServiceReference1.IFolderTreeService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IFolderTreeService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFolderTreeService/GetRootFolderContent", ReplyAction="http://tempuri.org/IFolderTreeService/GetRootFolderContentResponse")]
        System.IAsyncResult BeginGetRootFolderContent(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> EndGetRootFolderContent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFolderTreeService/GetFolderContent", ReplyAction="http://tempuri.org/IFolderTreeService/GetFolderContentResponse")]
        System.IAsyncResult BeginGetFolderContent(string label, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<AgApp.FolderTreeServiceReference1.MyFolder> EndGetFolderContent(System.IAsyncResult result);
    }
}
