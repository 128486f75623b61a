/*
 * Defines the scheduler's value sets: action kinds, file formats, importance, recurrence states
 * and types, sensitivity, status, synchronization actions, time scales, week days and weeks of the
 * month. Every member has an explicit numeric value, so reordering members does not change the
 * stored numbers.
 */
using System;

namespace C1.C1Schedule
{
    public enum ActionTypeEnum
    {
        ExecuteApplication = 0,
        NavigateToUrl = 1,
    }

    public enum FileFormatEnum
    {
        XML = 0,
        iCal = 1,
        Binary = 2,
    }

    public enum ImportanceEnum
    {
        Low = 0,
        Normal = 1,
        High = 2,
    }

    public enum RecurrenceStateEnum
    {
        NotRecurring = 0,
        Master = 1,
        Occurrence = 2,
        Exception = 3,
        Removed = 4,
    }

    public enum RecurrenceTypeEnum
    {
        Daily = 0,
        Workdays = 1,
        Monthly = 2,
        MonthlyNth = 3,
        Weekly = 4,
        Yearly = 5,
        YearlyNth = 6,
    }

    public enum SensitivityEnum
    {
        Confidential = 0,
        Normal = 1,
        Personal = 2,
        Private = 3,
    }

    public enum StatusTypeEnum
    {
        Busy = 0,
        Free = 1,
        OutOfOffice = 2,
        Tentative = 3,
        Custom = 4,
    }

    public enum SynchronizationActionEnum
    {
        Added = 0,
        Deleted = 1,
        Changed = 2,
    }

    public enum TimeScaleEnum
    {
        /// <summary>
        /// Each value equals the interval length in minutes named by the member, for example
        /// OneHour = 60 and FifteenMinutes = 15.
        /// </summary>
        FiveMinutes = 5,
        SixMinutes = 6,
        TenMinutes = 10,
        FifteenMinutes = 15,
        TwentyMinutes = 20,
        ThirtyMinutes = 30,
        OneHour = 60,
    }

    /// <summary>
    /// The days are single bits, so they can be combined. For example, WeekendDays = 64 | 1 = 65,
    /// WorkDays = 2 + 4 + 8 + 16 + 32 = 62 and EveryDay = 127.
    /// </summary>
    [Flags]
    public enum WeekDaysEnum
    {
        None = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        WeekendDays = Saturday | Sunday,
        WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday,
        EveryDay = Saturday | Friday | Thursday | Wednesday | Tuesday | Monday | Sunday,
    }

    public enum WeekOfMonthEnum
    {
        /// <summary>
        /// Numbering starts at 1, and Last follows Fourth as 5.
        /// </summary>
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Last = 5,
    }
}
