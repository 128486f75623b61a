/*
 * Declares the handler delegate that takes CancelReminderEventArgs.
 */
namespace C1.C1Schedule
{
    public delegate void CancelReminderEventHandler(object sender, CancelReminderEventArgs e);
}
