/*
 * Lists every holiday of the current year. Each month goes through HolidayHandler.Log_Month, and
 * the non-None entries of the shared Logged_Dates are grouped by holiday. Each group becomes an
 * Event header item followed by one DateValue item per date. DateValue writes back into
 * Logged_Dates, which the calendar also reads. A selection change redraws the main window with
 * InSelection set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static MonthValDistro.Utils;

namespace MonthValDistro.Custom_Controls
{
    public partial class Slot_Holiday : UserControl
    {
        public List<Event> Events = new List<Event>();
        public Event Event_Selected => ((Event)LB.SelectedValue);
        public bool InSelection = false;

        public Slot_Holiday()
        {
            InitializeComponent();
            for (int i = 1; i <= 12; i++) { HolidayHandler.Log_Month(new DateTime(DateTime.Today.Year, i, 1)); }
            // The whole dictionary is grouped, so dates logged earlier for other years appear too.
            foreach (var Holi in HolidayHandler.Logged_Dates.Where(Ds => Ds.Value != Holiday.None).GroupBy(Ds => Ds.Value))
            {
                Event Ev = new Event() { Name = Holi.Key.Name() };
                Ev.LBI.DataContext = Ev;
                // Event_Parent and the TextBlock must be set before Date, because the Date setter
                // stores into that TextBlock's Tag and Up_Date looks the holiday up by the
                // parent's name.
                foreach (var Ds in Holi) { DateValue DV = new DateValue() { Event_Parent = Ev }; DV.LBI.Content = new TextBlock(); DV.Date = Ds.Key; DV.Text = $"{Ds.Key:d}"; Ev.Dates.Add(DV); }
                Events.Add(Ev);
                LB.Items.Add(Ev.LBI);
                LB.Items.AddRange(Ev.Dates.Select(DV => DV.LBI).ToList());
            }
        }
        /// <summary>
        /// InSelection is true only during this call, which makes MainWindow.Update jump to the
        /// selected event's first date instead of the shown month.
        /// </summary>
        private void LB_SelectionChanged(object sender, SelectionChangedEventArgs e) { InSelection = true; MainWindow.Main.Update(); InSelection = false; }
    }

    public class Event
    {
        public ListBoxItem LBI = new ListBoxItem() { FontSize = 20, FontFamily = new FontFamily("Bahnschrift"), FontWeight = FontWeights.SemiBold, FontStretch = FontStretches.Condensed };
        public List<DateValue> Dates = new List<DateValue>();

        /// <summary>
        /// Iterates a copy because each Remove deletes its item from Dates.
        /// </summary>
        public void Delete() { foreach (DateValue item in Dates.ToList()) { item.Remove(); } }

        public string Name { get => (string)LBI.Content; set { LBI.Content = value; } }
        public Brush Background { get => LBI.Background; set => LBI.Background = value; }
        public Brush Foreground { get => LBI.Foreground; set => LBI.Foreground = value; }
        public double FontSize {
            get => LBI.FontSize;
            // Each date item takes the new size and re-logs its date.
            set { LBI.FontSize = value; foreach (DateValue item in Dates) { item.FontSize = value; } }
        }
        public FontFamily FontFamily { get => LBI.FontFamily; set => LBI.FontFamily = value; }
        public FontStretch FontStretch { get => LBI.FontStretch; set => LBI.FontStretch = value; }
        public FontStyle FontStyle { get => LBI.FontStyle; set => LBI.FontStyle = value; }
        public FontWeight FontWeight { get => LBI.FontWeight; set => LBI.FontWeight = value; }

        public void Update_Items() { foreach (DateValue item in Dates) { item.SetVal(); } }
    }

    public class DateValue
    {
        public ListBoxItem LBI = new ListBoxItem();
        public Event Event_Parent { get=> (Event)LBI.DataContext; set { LBI.DataContext = value; } }
        public void SetVal() { LBI.Content = Text; Up_Date(); }
        public Brush Background { get => LBI.Background; set => LBI.Background = value; }
        public Brush Foreground { get => LBI.Foreground; set => LBI.Foreground = value; }
        public FontFamily FontFamily { get => LBI.FontFamily; set => LBI.FontFamily = value; }
        public double FontSize {
            get => LBI.FontSize;
            set { LBI.FontSize = value; Up_Date(); }
        }
        public FontStretch FontStretch { get => LBI.FontStretch; set => LBI.FontStretch = value; }
        public FontStyle FontStyle { get => LBI.FontStyle; set => LBI.FontStyle = value; }
        public FontWeight FontWeight { get => LBI.FontWeight; set => LBI.FontWeight = value; }
        public DateTime Date { get => (DateTime)((TextBlock)LBI.Content).Tag; set { ((TextBlock)LBI.Content).Tag = value; Up_Date(); } }
        public string Text { get => ((TextBlock)LBI.Content).Text; set => ((TextBlock)LBI.Content).Text = value; }
        /// <summary>
        /// Date is read before Content is cleared, since the date lives in the TextBlock's Tag.
        /// </summary>
        public void Remove() { HolidayHandler.Logged_Dates.Remove(Date); Event_Parent.Dates.Remove(this); LBI.Content = null; }
        /// <summary>
        /// Only rewrites a date that is already logged, using the holiday whose Name() equals the
        /// parent's name, e.g. "Labor Day" gives Labor_Day; First throws when none matches.
        /// </summary>
        public void Up_Date() { if (HolidayHandler.Logged_Dates.ContainsKey(Date)) { HolidayHandler.Logged_Dates[Date] = Enum.GetValues<Holiday>().First(H => H.Name() == Event_Parent.Name); } }
    }

}
