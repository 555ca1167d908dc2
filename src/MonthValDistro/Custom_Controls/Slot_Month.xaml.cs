/*
 * Shows one month on 42 day slots, six rows of seven, and paints values onto them. Update stores
 * the first of the month, recomputes Identity, clears every slot, and places each date in slot Day
 * plus first weekday minus 1. Set_Day_Values walks the month's slots with a cursor through
 * Identity and writes the matching matrix cell as each slot's second text. It then marks holidays
 * with values from Holidays.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static MonthValDistro.Utils;

namespace MonthValDistro.Custom_Controls
{
    public partial class Slot_Month : UserControl
    {
        public Dictionary<int, string> Day_Header = new Dictionary<int, string>();
        public Dictionary<int, Slot_Day> Day_Array = new Dictionary<int, Slot_Day>();
        public List<Slot_Day> Day_Slots = new List<Slot_Day>();
        public Dictionary<DateTime, Slot_Day> Date_Array = new Dictionary<DateTime, Slot_Day>();
        /// <summary>
        /// Positions 1 to 32 in rows of 5, 7, 7, 7 and 6; Update turns each position into a day
        /// number, and value matrices are read at the same row and column.
        /// </summary>
        public static readonly List<List<double>> Identity_Position = new List<List<double>>() { new List<double> { 1.0, 2.0, 3.0, 4.0, 5.0 }, new List<double> { 6.0, 7.0, 8.0, 9.0, 10.0, 11.0, 12.0 }, new List<double> { 13.0, 14.0, 15.0, 16.0, 17.0, 18.0, 19.0 }, new List<double> { 20.0, 21.0, 22.0, 23.0, 24.0, 25.0, 26.0 }, new List<double> { 27.0, 28.0, 29.0, 30.0, 31.0, 32.0 } };
        public List<List<double>> Identity = Identity_Position.Select(Row => Row.ToList()).ToList();
        public List<List<double>> Holidays = new List<List<double>>();
        public void Reload() { Update(Date); }

        public Slot_Month()
        {
            InitializeComponent();
            for (int i = 0; i < 42; i++) { Day_Slots.Add(new Slot_Day()); Day_Panel.Children.Add(Day_Slots[i]); }
            Update(DateTime.Today);
        }

        public DateTime Date => (DateTime)Selected_Date.Tag;
        public void Update(DateTime DT)
        {
            Selected_Date.Content = new TextBlock() { Text = $"{DT: yyyy MMMM}" };
            Selected_Date.Tag = new DateTime(DT.Year, DT.Month, 1);
            for (int i = 0; i < Identity.Count; i++)
            {
                for (int z = 0; z < Identity[i].Count; z++)
                {
                    // For March 2023 the previous month ends on Tuesday 28 February (DayOfWeek 2),
                    // so position 1 gives 28 February plus 2 days, which is day 2, and position 6
                    // gives day 7.
                    Identity[i][z] = Identity_Position[i][z] > 0 ? DT.AddMonths(-1).Last().AddDays((Identity_Position[i][z] - 1) + DT.AddMonths(-1).Last().DayOfWeek.ToInt32()).Day : DT.Last().AddDays((Identity_Position[i][z] - DT.Last().DayOfWeek.ToInt32() - 1)).Day;
                }
            }
            foreach (Slot_Day Slot_Day in Day_Slots) { Slot_Day.Text_1 = Slot_Day.Text_2 = Slot_Day.Text_SubText = ""; Slot_Day.BG_Block = null; Slot_Day.Tag = null; }
            Day_Array.Clear(); Date_Array.Clear();
            // A month starting on Sunday gives Offset -1, which puts day 1 in slot 0; a month
            // starting on Saturday gives 5, which puts day 31 in slot 36.
            int Offset = DT.First().DayOfWeek.ToInt32() - 1;
            for (DateTime Day = DT.First(); Day <= DT.Last(); Day = Day.AddDays(1))
            {
                Slot_Day Slot_Day = Day_Slots[Day.Day + Offset];
                Slot_Day.Update(Day); Slot_Day.Tag = Day.Day; Day_Array[Day.Day] = Slot_Day; Date_Array[Day] = Slot_Day;
            }
        }

        public void Set_Day_Values(List<List<double>> ValMa)
        {
            int i = 0, ii = 0;
            foreach (Slot_Day Slot_Day in Day_Array.Values) { Slot_Day.Text_2 = ""; Slot_Day.BG_Block = DateTime.ParseExact(Slot_Day.Text_1 + "/" + Date.Month + "/" + Date.Year, "d/M/yyyy", CultureInfo.InvariantCulture).Get_Season_Brush(); }
            if (ValMa.Count == 0) { return; }
            foreach (Slot_Day Slot_Days in Day_Array.Values)
            {
                if (int.TryParse(Slot_Days.Text_1, out var te))
                {
                    // Only a slot matching the cursor's Identity entry consumes a matrix cell. The
                    // cursor wraps to the next row at each row's length, so ValMa rows must be at
                    // least as long as Identity rows.
                    if (Identity[ii][i] == te)
                    {
                        if (ValMa[ii][i] != 0)
                        {
                            Slot_Days.Text_2 = "" + ValMa[ii][i];
                        }
                        i++;
                        if (i == Identity[ii].Count)
                        {
                            i = 0;
                            ii++;
                        }
                    }
                }
            }
            if (Holidays.Count == 0) { return; }
            i = 0; ii = 0;
            foreach (Slot_Day Slot_Days in Day_Slots)
            {
                if (int.TryParse(Slot_Days.Text_1, out var te) && te > 0 && ValMa.Count > 0)
                {
                    if (Identity[ii][i] == te)
                    {
                        // Check also logs the date into HolidayHandler.Logged_Dates.
                        if (HolidayHandler.Check(new DateTime(Date.Year, Date.Month, te)) != Holiday.None)
                        {
                            // The slot is found by its Tag, which Update set to the day number;
                            // the holiday value follows a comma when the slot already has text.
                            Slot_Day TheSlot = Date_Array.Values.ToList().Find(x => x.Tag.ToString() == te + "");
                            TheSlot.BG_Block = Brushes.Aqua;
                            TheSlot.Text_2 += (!string.IsNullOrWhiteSpace(TheSlot.Text_2) ? "," : "") +
                            (Holidays[ii][i] > 0 ? Holidays[ii][i] + "" : "");
                        }
                        i++;
                        if (i == Identity[ii].Count) { i = 0; ii++; }
                    }
                }
            }
        }


        /// <summary>
        /// An indeterminate box counts as checked, and a checked box makes the second texts
        /// visible.
        /// </summary>
        public bool Show_Values { get => Identity_Border.IsChecked ?? true; set => Identity_Border.IsChecked = value; }
        private void Identity_Border_Changed(object sender, RoutedEventArgs e) { foreach (Slot_Day Slot_Day in Day_Slots) { Slot_Day.Show_Text_2 = !Show_Values; } }
    }
}
