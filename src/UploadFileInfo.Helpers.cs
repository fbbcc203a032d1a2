/*
 * Wraps two library calls: a random integer from minValue inclusive to maxValue exclusive, so (1,
 * 4) gives 1, 2 or 3, and subscribing a handler to PropertyChanged.
 */
namespace WebGarnetra
{
    public partial class UploadFileInfo
    {
        internal static int NextInRange(System.Random random, int minValue, int maxValue, int key1, int key2)
        {
            return random.Next(minValue, maxValue);
        }

        internal static void AttachPropertyChanged(System.ComponentModel.INotifyPropertyChanged source, System.ComponentModel.PropertyChangedEventHandler handler, int key1, int key2)
        {
            source.PropertyChanged += handler;
        }
    }
}
