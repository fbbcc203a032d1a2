namespace WebMail.Web
{
    using System.ServiceModel.DomainServices.Client;

    public sealed partial class ZxbgDomainContext
    {
        // The resource pages name these two sets as WebGarnetra.Web.Content.ZxbgDomainContext does.
        public EntitySet<FileCategory> gyfls
        {
            // This is the same instance as PublicClassifications, so entities loaded or added
            // through either name are shared.
            get { return this.PublicClassifications; }
        }

        public EntitySet<UploadedFile2> gyzyfbs
        {
            // This is the same instance as PublicAllocations. Both names see one set of
            // UploadedFile2 entities.
            get { return this.PublicAllocations; }
        }
    }
}
