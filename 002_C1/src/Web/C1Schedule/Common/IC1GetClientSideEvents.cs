/*
 * Declares how a component reports its client-side control name and its events.
 */
namespace C1.Web.C1Schedule.Common
{
    internal interface IC1GetClientSideEvents
    {
        string GetClientSideControlName();

        object GetClientSideEvents();
    }
}
