using System.Windows.Controls;

using Xceed.Wpf.Toolkit;
using System.Collections.Generic;

namespace MonthValDistro.Custom_Controls
{
    public partial class RatioBox : UserControl
    {
        public Dictionary<int, DoubleUpDown> DUD = new Dictionary<int, DoubleUpDown>();
        public Dictionary<DoubleUpDown, TextBlock> DUD_TB = new Dictionary<DoubleUpDown, TextBlock>();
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
}
