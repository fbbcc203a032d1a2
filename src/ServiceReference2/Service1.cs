namespace WebGarnetra.ServiceReference2
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="ServiceReference2.Service1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface Service1
    {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:Service1/ActionUpload", ReplyAction="urn:Service1/ActionUploadResponse")]
        System.IAsyncResult BeginActionUpload(string fileName, byte[] fileData, bool isAppend, System.AsyncCallback callback, object asyncState);
        
        void EndActionUpload(System.IAsyncResult result);
    }
}
