/*
 * Declares the handler delegate that takes CancelAppointmentEventArgs.
 */
namespace C1.C1Schedule
{
    public delegate void CancelAppointmentEventHandler(object sender, CancelAppointmentEventArgs e);
}
