namespace WebMail.Web
{
    using System.ServiceModel.DomainServices.Client;

    // The pages name the public sets as WebGarnetra.Web.Content.ZxbgDomainContext does.
    public sealed partial class ZxbgDomainContext
    {
        public EntitySet<FileCategory> gyfls
        {
            get { return this.PublicClassifications; }
        }

        public EntitySet<UploadedFile2> gyzyfbs
        {
            get { return this.PublicAllocations; }
        }

        internal sealed partial class ZxbgEntityContainer
        {
            internal static long GetStreamPosition(System.IO.Stream stream, int key1, int key2)
            {
                return stream.Position;
            }

            internal static void SetRangeLimit(System.Windows.Controls.Primitives.RangeBase range, double maximum, int key1, int key2)
            {
                range.Maximum = maximum;
            }
        }
    }
}
