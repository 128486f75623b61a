/*
 * Declares the handler delegate for the before-view-change event.
 */
namespace C1.Web.C1Schedule.Common
{
    public delegate void BeforeViewChangeEventHandler(object sender, CancelableBeforeViewChangeEventArgs e);
}
