/*
 * Holds seven numeric spinners, keyed 1 to 7, whose values act as per-weekday multipliers. Each
 * spinner change refreshes its label and reruns the Data_Distro chain. That chain calls Update to
 * scale the final grid in place.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Xceed.Wpf.Toolkit;
using System.Collections.Generic;

namespace MonthValDistro.Custom_Controls
{
    public partial class RatioBox : UserControl
    {
        public Dictionary<int, DoubleUpDown> DUD = new Dictionary<int, DoubleUpDown>();
        public Dictionary<DoubleUpDown, TextBlock> DUD_TB = new Dictionary<DoubleUpDown, TextBlock>();
        public Brush B = Brushes.SteelBlue;

        public RatioBox()
        {
            InitializeComponent();
            DoubleUpDown[] DUDs = { DUD1, DUD2, DUD3, DUD4, DUD5, DUD6, DUD7 };
            TextBlock[] TBs = { DUD_TB1, DUD_TB2, DUD_TB3, DUD_TB4, DUD_TB5, DUD_TB6, DUD_TB7 };
            for (int i = 0; i < 7; i++) { DUD.Add(i + 1, DUDs[i]); DUD_TB.Add(DUDs[i], TBs[i]); }
            Update_TB();
        }
        /// <summary>
        /// Multiplies day i of every week by ratio i in place, so weeks must have at most seven
        /// entries. An empty spinner converts to 0 and zeroes that day.
        /// </summary>
        public void Update(List<List<double>> Ma) { List<double> Ratios = Get_Ratio_Val(); foreach (List<double> Week in Ma) { for (int i = 0; i < Week.Count; i++) { Week[i] *= Ratios[i]; } } }
        /// <summary>
        /// When Data_Display is null, only the labels are refreshed.
        /// </summary>
        private void DUD_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e) { Update_TB(); MainWindow.Data_Display?.Update_All(); }
        public void Set_All_To(double Va) {
            TB7.Inlines.Clear();
            TB8.Inlines.Clear();
            Circle1.Fill = B;
            Circle2.Fill = B;
            Circle3.Fill = B;
            Circle4.Fill = B;
            Circle5.Fill = B;
            Circle6.Fill = B;
            Circle7.Fill = B;
        }
        public void Update_TB()
        {
            foreach (DoubleUpDown DUD_ in DUD_TB.Keys)
            {
                // An empty spinner is shown as " -- ".
                DUD_TB[DUD_].Text = DUD_.Value == null ? " -- " : $"{DUD_.Value}" ;
            }
        }
        public List<double> Get_Ratio_Tag()
        {
            return new List<double> {
                     DUD[1].Tag.ToDouble(),
                     DUD[2].Tag.ToDouble(),
                     DUD[3].Tag.ToDouble(),
                     DUD[4].Tag.ToDouble(),
                     DUD[5].Tag.ToDouble(),
                     DUD[6].Tag.ToDouble(),
                     DUD[7].Tag.ToDouble() };
        }
        public List<double> Get_Ratio_Val()
        {
            return new List<double> {
                     DUD[1].Value.ToDouble(),
                     DUD[2].Value.ToDouble(),
                     DUD[3].Value.ToDouble(),
                     DUD[4].Value.ToDouble(),
                     DUD[5].Value.ToDouble(),
                     DUD[6].Value.ToDouble(),
                     DUD[7].Value.ToDouble() };
        }

    }

    /// <summary>
    /// Ratios yields the RatioBox children in child order and skips any other kind of child.
    /// </summary>
    public class Ratio_Control : StackPanel { public IEnumerable<RatioBox> Ratios => Children.OfType<RatioBox>(); }
}
