/*
 * Declares a collection-changed event contract together with its handler delegate.
 */
namespace C1.C1Schedule
{
    public interface INotifyCollectionChanged
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
