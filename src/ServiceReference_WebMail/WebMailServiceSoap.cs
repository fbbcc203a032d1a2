namespace WebGarnetra.ServiceReference_WebMail
{
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference_WebMail.WebMailServiceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface WebMailServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Send", ReplyAction="*")]
        System.IAsyncResult BeginSend(SendRequest request, System.AsyncCallback callback, object asyncState);
        
        SendResponse EndSend(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/FileDelete", ReplyAction="*")]
        System.IAsyncResult BeginFileDelete(FileDeleteRequest request, System.AsyncCallback callback, object asyncState);
        
        FileDeleteResponse EndFileDelete(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IsFileexcist", ReplyAction="*")]
        System.IAsyncResult BeginIsFileexcist(IsFileexcistRequest request, System.AsyncCallback callback, object asyncState);
        
        IsFileexcistResponse EndIsFileexcist(System.IAsyncResult result);
    }
}
