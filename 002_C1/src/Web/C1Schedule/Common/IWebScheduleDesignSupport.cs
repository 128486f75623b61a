/*
 * Declares access to the owning C1WebSchedule for design-time support.
 */
namespace C1.Web.C1Schedule.Common
{
    internal interface IWebScheduleDesignSupport
    {
        C1WebSchedule GetParentSchedule();
    }
}
