/*
 * Classifies dates as US holidays and caches each result, including None, in Logged_Dates. That
 * static dictionary is also read and written by Slot_Holiday, DateValue and Slot_Month. Check
 * returns the cached entry whenever one exists, so an entry rewritten through Log_Date or
 * DateValue.Up_Date overrides the date rules for that date.
 */
using System;
using System.Collections.Generic;

using System.Globalization;

using System.Linq;
using System.Windows;


namespace MonthValDistro
{
    public static class HolidayHandler
    {
        public static Dictionary<DateTime, Holiday> Logged_Dates = new Dictionary<DateTime, Holiday>();

        /// <summary>
        /// Adds or replaces the entry. Returns the new holiday when the date was not yet logged,
        /// and the previous holiday when it was.
        /// </summary>
        public static Holiday Log_Date(DateTime DT, Holiday Holiday)
        {
            if (!Logged_Dates.ContainsKey(DT))
            {
                Logged_Dates.Add(DT, Holiday);
                return Holiday;
            }
            else
            {
                Holiday _Holi = Logged_Dates.Single(Ds => Ds.Key == DT).Value;
                Logged_Dates.Remove(DT);
                Logged_Dates.Add(DT, Holiday);
                return _Holi;
            }
        }

        public static string Name(this Holiday Holiday)
        {
            // Underscores become spaces, and an s before a space or comma gets an apostrophe, e.g.
            // New_Years_Day gives "New Year's Day"; DateValue matches holidays by this text.
            return Holiday.ToString().Replace("_", " ").Replace("s ", "'s ").Replace("s,", "'s,").Trim();
        }

        public static void Log_Month(DateTime DT)
        {
            for (int i = 1; i <= DateTime.DaysInMonth(DT.Year, DT.Month); i++)
            {
                // Each day of the month is checked, which also logs it; parsing uses the invariant
                // culture in day/month/year order.
                DateTime Dt = DateTime.ParseExact(i + "/" + DT.Month + "/" + DT.Year, "d/M/yyyy", CultureInfo.InvariantCulture);
                Check(Dt);
            }
        }

        public static Holiday Check(DateTime DT)
        {
            try
            {
                if (Logged_Dates.ContainsKey(DT)) { return Logged_Dates[DT]; }

                if (new DateTime(DT.Year, 01, 01) == DT)
                {
                    return Log_Date(DT, Holiday.New_Years_Day); // January 1st
                }
                else if (new DateTime(DT.Year, 01, 01).AddDays(14) <= DT && new DateTime(DT.Year, 01, 01).AddDays(20) >= DT && DT.DayOfWeek == DayOfWeek.Monday)
                {
                    // Offsets 14 to 20 from the first of the month cover days 15 to 21, which hold
                    // exactly one Monday; February uses the same window.
                    return Log_Date(DT, Holiday.MLK_day); // Third Monday in January
                }
                else if (new DateTime(DT.Year, 02, 01).AddDays(14) <= DT && new DateTime(DT.Year, 02, 01).AddDays(20) >= DT && DT.DayOfWeek == DayOfWeek.Monday)
                {
                    return Log_Date(DT, Holiday.President__s_Day); // Third Monday in February
                }
                else if (new DateTime(DT.Year, 05, 31).AddDays(-6) <= DT && new DateTime(DT.Year, 05, 31) >= DT && DT.DayOfWeek == DayOfWeek.Monday)
                {
                    // May 25 to 31 holds exactly one Monday, the month's last.
                    return Log_Date(DT, Holiday.Memorial_Day); // Last Monday
                }
                else if (new DateTime(DT.Year, 07, 04) == DT)
                {
                    return Log_Date(DT, Holiday.Independence_Day); // July 4th
                }
                else if (new DateTime(DT.Year, 09, 01).AddDays(6) >= DT && new DateTime(DT.Year, 09, 01).AddDays(0) <= DT && DT.DayOfWeek == DayOfWeek.Monday)
                {
                    // September 1 to 7 holds exactly one Monday.
                    return Log_Date(DT, Holiday.Labor_Day); // First Monday
                }
                else if (new DateTime(DT.Year, 10, 01).AddDays(7) <= DT && new DateTime(DT.Year, 10, 01).AddDays(13) >= DT && DT.DayOfWeek == DayOfWeek.Monday)
                {
                    // October 8 to 14 holds exactly one Monday.
                    return Log_Date(DT, Holiday.Columbus_Day); // Secound Monday
                }
                else if (new DateTime(DT.Year, 11, 11) == DT)
                {
                    return Log_Date(DT, Holiday.Veteran__s_Day); // Novemeber 11th
                }
                else if (new DateTime(DT.Year, 11, 01).AddDays(21) <= DT && new DateTime(DT.Year, 11, 01).AddDays(27) >= DT && DT.DayOfWeek == DayOfWeek.Thursday)
                {
                    // November 22 to 28 holds exactly one Thursday; the Black Friday test uses the
                    // same window shifted by one day, 23 to 29.
                    return Log_Date(DT, Holiday.Thanksgiving_Day); // Fourth Thursday
                }
                else if (new DateTime(DT.Year, 11, 01).AddDays(21).AddDays(1) <= DT && new DateTime(DT.Year, 11, 01).AddDays(27).AddDays(1) >= DT && DT.DayOfWeek == DayOfWeek.Friday)
                {
                    return Log_Date(DT, Holiday.Black_Friday); // Friday after Thanksgiving
                }
                else if (new DateTime(DT.Year, 12, 25) == DT)
                {
                    return Log_Date(DT, Holiday.Christmas); // December 25
                }
                return Log_Date(DT, Holiday.None);
            }
            catch (Exception e)
            {
                // Any failure is shown in a message box, and the date is logged as None.
                MessageBox.Show(e.ToString());
                return Log_Date(DT, Holiday.None);
            }
        }
    }
}
