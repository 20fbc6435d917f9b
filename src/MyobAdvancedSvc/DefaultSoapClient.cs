namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DefaultSoapClient : System.ServiceModel.ClientBase<DefaultSoap>, DefaultSoap {
        
        public DefaultSoapClient() {
        }
        
        public DefaultSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DefaultSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DefaultSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DefaultSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Entity[] GetList(Entity entity) {
            return base.Channel.GetList(entity);
        }
        
        public System.Threading.Tasks.Task<Entity[]> GetListAsync(Entity entity) {
            return base.Channel.GetListAsync(entity);
        }
        
        public Entity Get(Entity entity) {
            return base.Channel.Get(entity);
        }
        
        public System.Threading.Tasks.Task<Entity> GetAsync(Entity entity) {
            return base.Channel.GetAsync(entity);
        }
        
        public Entity Put(Entity entity) {
            return base.Channel.Put(entity);
        }
        
        public System.Threading.Tasks.Task<Entity> PutAsync(Entity entity) {
            return base.Channel.PutAsync(entity);
        }
        
        public Entity GetCustomFieldSchema(Entity entity) {
            return base.Channel.GetCustomFieldSchema(entity);
        }
        
        public System.Threading.Tasks.Task<Entity> GetCustomFieldSchemaAsync(Entity entity) {
            return base.Channel.GetCustomFieldSchemaAsync(entity);
        }
        
        public Entity SanityCheck() {
            return base.Channel.SanityCheck();
        }
        
        public System.Threading.Tasks.Task<Entity> SanityCheckAsync() {
            return base.Channel.SanityCheckAsync();
        }
        
        public void Login(string name, string password, string company, string branch, string locale) {
            base.Channel.Login(name, password, company, branch, locale);
        }
        
        public System.Threading.Tasks.Task LoginAsync(string name, string password, string company, string branch, string locale) {
            return base.Channel.LoginAsync(name, password, company, branch, locale);
        }
        
        public void Logout() {
            base.Channel.Logout();
        }
        
        public System.Threading.Tasks.Task LogoutAsync() {
            return base.Channel.LogoutAsync();
        }
        
        public void SetBusinessDate(System.DateTime businessDate) {
            base.Channel.SetBusinessDate(businessDate);
        }
        
        public System.Threading.Tasks.Task SetBusinessDateAsync(System.DateTime businessDate) {
            return base.Channel.SetBusinessDateAsync(businessDate);
        }
        
        public ProcessResult GetProcessStatus(InvokeResult invokeResult) {
            return base.Channel.GetProcessStatus(invokeResult);
        }
        
        public System.Threading.Tasks.Task<ProcessResult> GetProcessStatusAsync(InvokeResult invokeResult) {
            return base.Channel.GetProcessStatusAsync(invokeResult);
        }
        
        public void Delete(Entity entity) {
            base.Channel.Delete(entity);
        }
        
        public System.Threading.Tasks.Task DeleteAsync(Entity entity) {
            return base.Channel.DeleteAsync(entity);
        }
        
        public InvokeResult Invoke(Entity entity, Action action) {
            return base.Channel.Invoke(entity, action);
        }
        
        public System.Threading.Tasks.Task<InvokeResult> InvokeAsync(Entity entity, Action action) {
            return base.Channel.InvokeAsync(entity, action);
        }
        
        public File[] GetFiles(Entity entity) {
            return base.Channel.GetFiles(entity);
        }
        
        public System.Threading.Tasks.Task< File[]> GetFilesAsync(Entity entity) {
            return base.Channel.GetFilesAsync(entity);
        }
        
        public void PutFiles(Entity entity, File[] files) {
            base.Channel.PutFiles(entity, files);
        }
        
        public System.Threading.Tasks.Task PutFilesAsync(Entity entity, File[] files) {
            return base.Channel.PutFilesAsync(entity, files);
        }
    }
}
