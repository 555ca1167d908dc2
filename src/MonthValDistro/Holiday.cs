/*
 * Holidays that HolidayHandler.Check can assign to a date; None marks any other date.
 */
namespace MonthValDistro
{
    public enum Holiday
    {
        New_Years_Day,
        MLK_day,
        President__s_Day,
        Memorial_Day,
        Independence_Day,
        Labor_Day,
        Columbus_Day,
        Veteran__s_Day,
        Thanksgiving_Day,
        Black_Friday,
        Christmas,
        None
    }
}
