/*
 * Draws one calendar day cell: the day number, a three-letter weekday, a season-coloured block,
 * and an optional second text with its guide line. Named dictionaries give property access to the
 * XAML parts. "Text1" and "Date" both map to TB_Date, so Text_1 and the date tab are the same
 * TextBlock.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using static System.Convert;
using System.Linq;

namespace MonthValDistro.Custom_Controls
{
    public partial class Slot_Day : UserControl
    {
        public Dictionary<string, Line> LineL = new Dictionary<string, Line>();
        public Dictionary<string, TextBlock> TextL = new Dictionary<string, TextBlock>();
        public Dictionary<string, TextBlock> TextN = new Dictionary<string, TextBlock>();

        public Slot_Day()
        {
            InitializeComponent();
            LineL.Add("Date", L_Date); LineL.Add("Text2", L_Text2);
            TextL.Add("Date", TB_Date); TextL.Add("Text1", TB_Date); TextL.Add("Text2", TB_Text2);
            TextN.Add("SubText", TB_SubText);
        }

        /// <summary>
        /// The flag is inverted: setting true hides both the date line and its text through
        /// To_VisibilityH, and the getter reports true while the line is hidden. Show_Text_2 works
        /// the same way.
        /// </summary>
        public bool Show_Tab { get => LineL["Date"].Visibility == Visibility.Hidden; set { TextL["Date"].Visibility = LineL["Date"].Visibility = value.To_VisibilityH(); } }
        public bool Show_Text_2 { get => LineL["Text2"].Visibility == Visibility.Hidden; set { TextL["Text2"].Visibility = LineL["Text2"].Visibility = value.To_VisibilityH(); } }

        public string Text_1 { get => TextL["Text1"].Text; set => TextL["Text1"].Text = value; }
        public string Text_2 { get => TextL["Text2"].Text; set => TextL["Text2"].Text = value; }
        public string Text_SubText { get => TextN["SubText"].Text; set => TextN["SubText"].Text = value; }
        public Brush FG_Text_1 { get => TextL["Text1"].Foreground; set => TextL["Text1"].Foreground = value; }
        public Brush FG_Text_2 { get => TextL["Text2"].Foreground; set => TextL["Text2"].Foreground = value; }
        /// <summary>
        /// The getter reads a single TextBlock, while the setter paints every entry, which covers
        /// TB_Date and TB_Text2.
        /// </summary>
        public Brush BG_Text { get => TextL.Values.First().Background; set { foreach (TextBlock tb in TextL.Values) { tb.Background = value; } } }
        public Brush BG_Block { get => R_00.Fill; set => R_00.Fill = value; }
        public HorizontalAlignment HA_Text_2 { get => TextL["Text2"].HorizontalAlignment; set => TextL["Text2"].HorizontalAlignment = value; }

        public void Update(DateTime DT)
        {
            R_00.Fill = DT.Get_Season_Brush();
            Text_1 = DT.Day.ToString();
            // Takes the first three letters of the English enum name of the day, e.g. "Wed".
            Text_SubText = DT.DayOfWeek.ToString().Substring(0, 3);
        }

        public void Tag_Clear() { }
        public void Tag_Add(object Obj) { }


    }
}
