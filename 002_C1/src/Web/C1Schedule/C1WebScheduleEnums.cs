/*
 * Defines the web schedule's edit-permission flags, navigation button layouts, view kinds and
 * week-view styles.
 */
namespace C1.Web.C1Schedule
{
    using System;

    /// <summary>
    /// Flags values with which EditButtons property is rendered.
    /// </summary>
    [Flags]
    public enum C1WebScheduleEditOptions
    {
        None = 0,
        AllowDrag = 1,
        AllowAppointmentEdit = 2,
        AllowAppointmentCreate = 4,
        AllowAppointmentDelete = 8,
        /// <summary>
        /// All = 15 is 1 + 2 + 4 + 8, the sum of the four edit flags.
        /// </summary>
        All = 15,
    }

    public enum NavigationButtonsPosition
    {
        BothAtLeft = 0,
        BothAtRight = 1,
        LeftAndRight = 2,
    }

    public enum ScheduleViewEnum
    {
        DayView = 0,
        WorkWeekView = 1,
        WeekView = 2,
        MonthView = 3,
    }

    public enum WeekViewStyleEnum
    {
        Office2003 = 2003,
        Office2007 = 2007,
    }
}
