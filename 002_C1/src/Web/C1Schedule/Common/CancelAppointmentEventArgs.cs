/*
 * Declares three handler delegates, for create, update and delete, all with the
 * CancelableAppointmentEventArgs signature.
 */
namespace C1.Web.C1Schedule.Common {
    public delegate void BeforeAppointmentCreateEventHandler(object sender, CancelableAppointmentEventArgs e);
    public delegate void BeforeAppointmentUpdateEventHandler(object sender, CancelableAppointmentEventArgs e);
    public delegate void BeforeAppointmentDeleteEventHandler(object sender, CancelableAppointmentEventArgs e);
}
