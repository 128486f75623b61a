/*
 * Declares the handler delegate for item-synchronized events.
 */
namespace C1.C1Schedule
{
    public delegate void DataSourceItemSynchronizedEventHandler(object sender, ItemSynchronizedEventArgs e);
}
