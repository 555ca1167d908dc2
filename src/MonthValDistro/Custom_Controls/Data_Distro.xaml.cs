/*
 * Recomputes four 52-by-7 grids of weekly day values as one chain. The month and holiday grids are
 * read into matrices and added into a merge matrix, which is scaled per weekday by each box in
 * Identity_Ratio_Control.Ratios. The cells are then numbered so each positive cell carries a
 * running ordinal, and the result is left in Matrix_Final. Each step returns early when its
 * IsSelected check is false. Typing in a cell stores the parsed value in that row's Week_Values
 * and reruns the chain through MainWindow.Data_Display, which ends by redrawing the main window's
 * calendar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using static MonthValDistro.Utils;

namespace MonthValDistro.Custom_Controls
{
    public partial class Data_Distro : UserControl
    {
        public List<List<double>> Matrix_Preset_Week = new List<List<double>>();
        public List<double> Matrix_Preset_Holiday = new List<double>();
        public List<List<double>> Matrix_Base_Month = new List<List<double>>();
        public List<List<double>> Matrix_Base_Holidays = new List<List<double>>();
        public List<List<double>> Matrix_MH_Merge = new List<List<double>>();
        public List<List<double>> Matrix_MH_Ratio = new List<List<double>>();
        public List<List<double>> Matrix_Final = new List<List<double>>();
        public bool IsCellEditEnding = false;
        /// <summary>
        /// While this is true, Update_All returns at once, so TextChanged handlers fired by
        /// Update's own text writes do not restart the chain.
        /// </summary>
        public bool Pause_Update = false;
        public Dictionary<Holiday, Week_Simple> Preset_Holiday = new Dictionary<Holiday, Week_Simple>();

        public Data_Distro()
        {
            InitializeComponent();
            // Each grid starts with 52 rows of seven zeros, shown as "--", and reruns the whole
            // chain whenever it is loaded.
            foreach (DataGrid DG in new DataGrid[] { FSMonthData, HolidayData, MergeData, FinalWeekRatios }) { DG.ItemsSource = Get(Enumerable.Range(0, 52).Select(i => new List<double>(new double[7])).ToList()); DG.Loaded += (s, e) => Update_All(); }
        }

        public IEnumerable<DataGridRow> GetDataGridRows(DataGrid grid)
        {
            var itemsSource = grid.ItemsSource as IEnumerable;
            if (null == itemsSource) yield break;
            foreach (var item in itemsSource)
            {
                if (grid.ItemContainerGenerator.ContainerFromItem(item) is DataGridRow row)
                    yield return row;
            }
        }

        public void Update_All() { if (Pause_Update) { return; } Update_Base_Month(); Update_Base_Holidays(); Update_Merge_Bases(); Update_Merge_Week_Ratio(); Update_Final(); MainWindow.Main.Update(); }

        /// <summary>
        /// The matrix holds the rows' own Week_Values lists, not copies, so changing it changes the
        /// rows.
        /// </summary>
        public void Update_Base_Month() { if (!FS.IsSelected) { return; } Update(FSMonthData, Matrix_Base_Month = (FSMonthData.ItemsSource as IEnumerable<Week_Simple>)?.Select(bb => bb.Week_Values).ToList() ?? new List<List<double>>()); }
        public void Update_Base_Holidays() { if (!HolidayData.IsSelected) { return; } Matrix_Preset_Holiday = Preset_Holiday.Values.SelectMany(bb => bb.Week_Values).ToList(); Update(HolidayData, Matrix_Base_Holidays = (HolidayData.ItemsSource as IEnumerable<Week_Simple>)?.Select(bb => bb.Week_Values).ToList() ?? new List<List<double>>()); }
        /// <summary>
        /// Holiday rows are copied so that AddTo, which writes into its left operand, leaves
        /// Matrix_Base_Holidays intact; the month matrix must be at least as large as the holiday
        /// matrix.
        /// </summary>
        public void Update_Merge_Bases() { if (!MergeData.IsSelected) { return; } Update(MergeData, Matrix_MH_Merge = Matrix_Base_Holidays.Select(bb => bb.ToList()).ToList().AddTo(Matrix_Base_Month)); }
        public void Update_Merge_Week_Ratio() { if (!FinalWeekRatios.IsSelected) { return; } Update(FinalWeekRatios, Matrix_Final = Matrix_MH_Ratio = Matrix_MH_Merge); }
        /// <summary>
        /// te shares the grid rows' lists, so the ratio boxes and Get_Month_ID change those rows in
        /// place; two boxes with Monday ratios 2 and 0.5 leave Monday values unchanged.
        /// </summary>
        public void Update_Final() { if (!FinalWeekRatios.IsSelected) { return; } var te = (FinalWeekRatios.ItemsSource as IEnumerable<Week_Simple>)?.Select(bb => bb.Week_Values).ToList() ?? new List<List<double>>() { }; foreach (var item in Identity_Ratio_Control.Ratios) { item.Update(te); }; Update(FinalWeekRatios, Matrix_Final = Get_Month_ID(te)); }

        /// <summary>
        /// Shows "--" for values at or below -1 and for cells beyond the matrix. Does nothing if an
        /// update is already running. Any exception is swallowed after Pause_Update is cleared, so
        /// later updates are not blocked.
        /// </summary>
        public void Update(DataGrid DG, List<List<double>> DDL1) { try { if (!Pause_Update) { Pause_Update = true; for (int i = 0; i < 52; i++) { for (int z = 0; z < 7; z++) { TextBox TB = (TextBox)DG.Columns[z].GetCellContent((DataGridRow)DG.ItemContainerGenerator.ContainerFromIndex(i)); if (i < DDL1.Count && z < DDL1[i].Count) { TB.Text = DDL1[i][z] <= -1 ? "--" : "" + DDL1[i][z]; } else { TB.Text = "--"; } } } Pause_Update = false; } } catch { Pause_Update = false; } }
        /// <summary>
        /// Copies DDL1 entries from index x while below x + u into Matrix_Final's first row; x = 2
        /// and u = 3 copies indices 2, 3 and 4.
        /// </summary>
        public void Update_Soft(List<double>DDL1,  int x, double u) { for (int i = x; i < x + u; i++) { Matrix_Final[0][i] = DDL1[i]; } }


        /// <summary>
        /// Each Week_Simple shares the row list itself; every row needs at least seven entries, and
        /// a zero is shown as "--".
        /// </summary>
        public List<Week_Simple> Get(List<List<double>> Ma) { 
            List<Week_Simple> te2 = new List<Week_Simple>();
            for (int i = 0; i < Ma.Count; i++) { 
                te2.Add(new Week_Simple() { Week_Values = Ma[i], Sunday = (Ma[i][0] != 0) ? Ma[i][0] + "" : "--", Monday = (Ma[i][1] != 0) ? Ma[i][1] + "" : "--", Tuesday = (Ma[i][2] != 0) ? Ma[i][2] + "" : "--", Wednesday = (Ma[i][3] != 0) ? Ma[i][3] + "" : "--", Thursday = (Ma[i][4] != 0) ? Ma[i][4] + "" : "--", Friday = (Ma[i][5] != 0) ? Ma[i][5] + "" : "--", Saturday = (Ma[i][6] != 0) ? Ma[i][6] + "" : "--" }); 
            }; 
            return te2;
        }
        /// <summary>
        /// Works in place in row-major order: for rows [0, 2] and [4], the 2 becomes 3 and the 4
        /// becomes 6, while zeros and negatives are left alone.
        /// </summary>
        public List<List<double>> Get_Month_ID(List<List<double>> Ma) { double dou = 1; for (int i = 0; i < Ma.Count; i++) { for (int z = 0; z < Ma[i].Count; z++) { Ma[i][z] += Ma[i][z] > 0 ? dou : 0; dou += Ma[i][z] > 0 ? 1 : 0; } }; return Ma; }
    }

    public class Week_Simple
    {
        public List<double> Week_Values = new List<double>();

        public string Sunday { get; set; } = "--";
        public string Monday { get; set; } = "--";
        public string Tuesday { get; set; } = "--";
        public string Wednesday { get; set; } = "--";
        public string Thursday { get; set; } = "--";
        public string Friday { get; set; } = "--";
        public string Saturday { get; set; } = "--";
        public int Selected = 0;
    }

    public class Week_Grid : DataGrid
    {
        /// <summary>
        /// Requires the grid's direct parent to be a TabItem.
        /// </summary>
        public bool IsSelected => ((TabItem)Parent).IsSelected;
        /// <summary>
        /// Row virtualization is off so every row has a container, which Update needs when it
        /// fetches rows by index.
        /// </summary>
        public Week_Grid() { AutoGenerateColumns = false; IsReadOnly = true; EnableRowVirtualization = false; for (int z = 0; z < 7; z++) { Columns.Add(new Week_Column() { Header = (DayOfWeek)z }); } }
    }

    public class Week_Column : DataGridColumn
    {
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            TextBox TB = new TextBox();
            // Text that does not parse, such as "--", stores 0 for this column in the row.
            TB.TextChanged += (s, e) => { ((Week_Simple)dataItem).Week_Values[DataGridOwner.Columns.IndexOf(this)] = double.TryParse(TB.Text, out double Va) ? Va : 0; MainWindow.Data_Display.Update_All(); };
            return TB;
        }
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem) => GenerateElement(cell, dataItem);
    }

    public class DataGridTextColumnStyleHelper : System.Windows.FrameworkElement
    {
        public static readonly DependencyProperty ElementStyleProperty = DependencyProperty.RegisterAttached("ElementStyle", typeof(Style), typeof(DataGridTextColumnStyleHelper), new UIPropertyMetadata(null));
        public Style ElementStyle
        {
            get { return (Style)GetValue(ElementStyleProperty); }
            set { SetValue(ElementStyleProperty, value); }
        }
    }

    public class MyDocumentViewer : DocumentViewer
    {
        /// <summary>
        /// The empty override makes the print command do nothing.
        /// </summary>
        protected override void OnPrintCommand() { }
    }
}
