/*
 * Static helpers for the calendar and matrix code: month bounds and season colours for dates,
 * arithmetic on week matrices stored as lists of double lists, and small conversion and visibility
 * shortcuts. Every matrix operation that returns a list changes its argument in place and returns
 * that same instance, except Merge, Stack and Get_Identity. Calls can therefore be chained, but
 * callers see their own data altered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MonthValDistro
{
    public static class Utils
    {
        /// <summary>
        /// Days per month for a common year; Last substitutes 29 for February in leap years.
        /// </summary>
        public static Dictionary<int, int> MonthNum = new Dictionary<int, int> {
            { 12,31 },
            { 11,30 },
            { 10,31 },
            { 9,30 },
            { 8,31 },
            { 7,31 },
            { 6,30 },
            { 5,31 },
            { 4,30 },
            { 3,31 },
            { 2,28 },
            { 1,31 } };

        public struct Season
        {
            public static Brush Winter = Colors.LightSteelBlue.ToBrush();
            public static Brush Spring = Colors.LightGreen.ToBrush();
            public static Brush Summer = Colors.Khaki.ToBrush();
            public static Brush Fall = Colors.SandyBrown.ToBrush();
        }

        public static Dictionary<int, Brush> Season_Brushs = new Dictionary<int, Brush> {
            { 1,Season.Winter },
            { 2,Season.Winter },
            { 3,Season.Spring },
            { 4,Season.Spring },
            { 5, Season.Spring },
            { 6,Season.Summer},
            { 7,Season.Summer},
            { 8,Season.Summer},
            { 9,Season.Fall},
            { 10,Season.Fall},
            { 11,Season.Fall},
            { 12,Season.Winter} };

        public static DateTime First(this DateTime DT) => new DateTime(DT.Year, DT.Month, 01);
        /// <summary>
        /// February 2024 gives the 29th, and February 2023 gives the 28th.
        /// </summary>
        public static DateTime Last(this DateTime DT) => new DateTime(DT.Year, DT.Month, DT.Month == 2 && DateTime.IsLeapYear(DT.Year) ? 29 : MonthNum[DT.Month]);
        public static DateTime ToDate(this string item) => DateTime.Parse(item);
        /// <summary>
        /// Arguments come in month, day, year order.
        /// </summary>
        public static DateTime ToDate(string M, string D, string Y) => new DateTime(int.Parse(Y), int.Parse(M), int.Parse(D));
        public static DateTime ToDate(int M, int D, int Y) => new DateTime(Y, M, D);

        /// <summary>
        /// Adds DLL2 into DLL1 cell by cell, so DLL2 needs at least DLL1's rows and row lengths.
        /// </summary>
        public static List<List<double>> AddTo(this List<List<double>> DLL1, List<List<double>> DLL2) { for (int i = 0; i < DLL1.Count; i++) { for (int z = 0; z < DLL1[i].Count; z++) { DLL1[i][z] = DLL1[i][z] + DLL2[i][z]; } }; return DLL1; }
        /// <summary>
        /// Adds Num only to nonzero entries: [0, 2, 5] plus 1 gives [0, 3, 6].
        /// </summary>
        public static List<double> N0AddTo(this List<double> Ma, double Num) { for (int i = 0; i < Ma.Count; i++) { if (Ma[i] != 0) { Ma[i] = Ma[i] + Num; }; }; return Ma; }
        public static List<List<double>> N0AddTo(this List<List<double>> Ma, double Num) { foreach (var item in Ma) { for (int i = 0; i < item.Count; i++) { if (item[i] != 0) { item[i] = item[i] + Num; }; }; }; return Ma; }
        public static List<double> MultiplyBy(this List<double> Ma, double Num) { for (int i = 0; i < Ma.Count; i++) { Ma[i] = Ma[i] * Num; }; return Ma; }
        public static List<List<double>> MultiplyBy(this List<List<double>> Ma, double Num) { foreach (var item in Ma) { for (int i = 0; i < item.Count; i++) { item[i] = item[i] * Num; }; }; return Ma; }
        /// <summary>
        /// Zero entries are skipped, so they stay 0 even when Num is infinite or NaN.
        /// </summary>
        public static List<double> RMultiplyBy(this List<double> Ma, double Num) { for (int i = 0; i < Ma.Count; i++) { if (Ma[i] != 0) { Ma[i] = Ma[i] * Num; }; }; return Ma; }
        public static List<List<double>> RMultiplyBy(this List<List<double>> Ma, double Num) { foreach (var item in Ma) { for (int i = 0; i < item.Count; i++) { if (item[i] != 0) { item[i] = item[i] * Num; }; }; }; return Ma; }
        public static double Sum(this List<List<double>> Ma) { double sum = 0; foreach (var item in Ma) { foreach (double z in item) { sum += z; } }; return sum; }
        public static List<List<double>> AddToFirst(this List<List<double>> Ma, double Num) { Ma[0] = Ma[0].N0AddTo(Num); return Ma; }
        /// <summary>
        /// Multiplies the nonzero entries of the first row by Num; Ma must have at least one row.
        /// </summary>
        public static List<List<double>> RAddToFirst(this List<List<double>> Ma, double Num) { Ma[0] = Ma[0].RMultiplyBy(Num); return Ma; }
        /// <summary>
        /// Starts from the first element, so an all-negative list returns its largest value; an
        /// empty list returns 0.
        /// </summary>
        public static double Maxx(this List<double> Ma) { if (Ma.Count > 0) { double H = Ma[0]; foreach (double num in Ma.Skip(1)) { if (num > H) { H = num; } }; return H; } else { return 0; } }
        /// <summary>
        /// Starts from 0, so a matrix holding only negative values returns 0.
        /// </summary>
        public static double Maxx(this List<List<double>> Ma) { if (Ma.Count > 0) { double H = 0; foreach (List<double> item in Ma) { foreach (double num in item) { if (num > H) { H = num; } } }; return H; } else { return 0; } }
        public static List<double> DivideBy(this List<double> Ma, double Num) { for (int i = 0; i < Ma.Count; i++) { Ma[i] = Ma[i] / Num; }; return Ma; }
        /// <summary>
        /// As with any double, division by zero yields infinity or NaN rather than an exception.
        /// </summary>
        public static List<List<double>> DivideBy(this List<List<double>> Ma, double Num) { foreach (var item in Ma) { for (int i = 0; i < item.Count; i++) { item[i] = item[i] / Num; }; }; return Ma; }
        public static List<double> Merge(this List<List<double>> tem) { List<double> tem2 = new List<double>(); foreach (List<double> item in tem) { foreach (double num in item) { tem2.Add(num); } }; return tem2; }
        /// <summary>
        /// Chunks values into rows of seven, which reverses Merge for seven-wide rows; 10 values
        /// give rows of 7 and 3.
        /// </summary>
        public static List<List<double>> Stack(this List<double> tem) { List<List<double>> tem2 = new List<List<double>>(); int i = 0, ii = 0; foreach (double num in tem) { if (i == 0) { tem2.Add(new List<double>()); }; tem2[ii].Add(num); i++; if (i == 7) { i = 0; ii++; } }; return tem2; }
        public static int CountN0(this List<double> Ma) { int c = 0; for (int i = 0; i < Ma.Count; i++) { if (Ma[i] != 0) { c++; }; }; return c; }
        public static int CountN0(this List<List<double>> Ma) { int c = 0; foreach (var item in Ma) { for (int i = 0; i < item.Count; i++) { if (item[i] != 0) { c++; }; }; }; return c; }
        /// <summary>
        /// Builds a new matrix whose rows count up by 1 from each input row's first value: [3, 9,
        /// 1] gives [3, 4, 5], and a one-entry row [5] widens to [5, 6, 7, 8, 9, 10, 11]. An empty
        /// input row fails at tes[0].
        /// </summary>
        public static List<List<double>> Get_Identity(this List<List<double>> Ma)
        {
            List<List<double>> innert = new List<List<double>>();
            foreach (var tes in Ma)
            {
                innert.Add(new List<double>());
                if (tes.Count < 2)
                {
                    innert[innert.Count - 1].Add(tes[0]);
                    innert[innert.Count - 1].Add(innert[innert.Count - 1][0] + 1);
                    innert[innert.Count - 1].Add(innert[innert.Count - 1][1] + 1);
                    innert[innert.Count - 1].Add(innert[innert.Count - 1][2] + 1);
                    innert[innert.Count - 1].Add(innert[innert.Count - 1][3] + 1);
                    innert[innert.Count - 1].Add(innert[innert.Count - 1][4] + 1);
                    innert[innert.Count - 1].Add(innert[innert.Count - 1][5] + 1);
                }
                else
                {
                    for (int i = 0; i < tes.Count; i++)
                    {
                        if (i == 0)
                        {
                            innert[innert.Count - 1].Add(tes[0]);
                        }
                        else
                        {
                            innert[innert.Count - 1].Add(innert[innert.Count - 1][i - 1] + 1);
                        }
                    }
                }
            }
            return innert;
        }

        public static Color ToColor(this Brush _Brush) => (Color)_Brush.GetValue(SolidColorBrush.ColorProperty);
        public static Brush ToBrush(this Color Color) => new SolidColorBrush(Color);
        public static int ToInt32(this bool Obj) => Convert.ToInt32(Obj);
        /// <summary>
        /// Enums convert through IConvertible, e.g. DayOfWeek.Wednesday gives 3.
        /// </summary>
        public static int ToInt32<T>(this T Obj) => Convert.ToInt32(Obj);
        /// <summary>
        /// Returns -1 after a console message when the text form does not parse, so this result is
        /// the same as for a real -1.
        /// </summary>
        public static int SafeToInt32<T>(this T Obj) { if (int.TryParse(Convert.ToString(Obj), out int _integer)) { return _integer; } else { Console.WriteLine(Obj + " was not int."); return -1; } }
        public static double ToDouble<T>(this T Obj) => Convert.ToDouble(Obj);
        public static Visibility To_VisibilityC(this bool BO) => BO ? Visibility.Visible : Visibility.Hidden;
        /// <summary>
        /// The H variants map true to Hidden and false to Visible; the C variants do the opposite.
        /// </summary>
        public static Visibility To_VisibilityH(this bool BO) => BO ? Visibility.Hidden : Visibility.Visible;
        public static Visibility Set_VisibilityC(this UIElement UIE, bool BO) => UIE.Visibility = BO ? Visibility.Visible : Visibility.Hidden;
        public static Visibility Set_VisibilityH(this UIElement UIE, bool BO) => UIE.Visibility = BO ? Visibility.Hidden : Visibility.Visible;
        /// <summary>
        /// Colours by month: December to February winter, March to May spring, June to August
        /// summer, September to November fall.
        /// </summary>
        public static Brush Get_Season_Brush(this DateTime Dat) => Season_Brushs[Dat.Month];

        public static ItemCollection AddRange<T>(this ItemCollection Items, List<T> Obj) { foreach (var item in Obj) { Items.Add(item); }; return Items; }
        /// <summary>
        /// Blanks entries that are null or shorter than three characters, in place.
        /// </summary>
        public static string[] Clean(this string[] tem) { for (int i = 0; i < tem.Length; i++) { if (tem[i] == null || tem[i].Length < 3) { tem[i] = ""; } }; return tem; }
        /// <summary>
        /// Reverses the list in place and returns the same list.
        /// </summary>
        public static List<T> Revers<T>(this List<T> Ma) { Ma.Reverse(); return Ma; }
    }
}
