/*
 * Exposes the single window statically so the custom controls can reach each other through it.
 * Update redraws the month, then paints Data_Distro's holiday and final matrices onto it.
 */
using System.Linq;

using System.Windows;
using System.Windows.Controls;

namespace MonthValDistro
{
    public partial class MainWindow : Window
    {

        public static MainWindow Main { get; private set; } = null;
        public static Custom_Controls.Data_Distro Data_Display => Main.Data_Distro;
        public static Custom_Controls.Slot_Month Month_Display => Main.Slot_Month;
        public static Custom_Controls.Slot_Holiday Holiday_Display => Main.Slot_Holiday;
        /// <summary>
        /// Main is set before InitializeComponent, so controls built during it can already reach
        /// this window.
        /// </summary>
        public MainWindow() { Main = this; InitializeComponent(); }
        public void Update() { Slot_Month?.Update(Slot_Holiday?.InSelection ?? false ? Slot_Holiday.Event_Selected.Dates.FirstOrDefault().Date : Month_Display.Date); if (Slot_Month != null && Data_Distro != null) { Slot_Month.Holidays = Data_Distro.Matrix_Base_Holidays; Slot_Month.Set_Day_Values(Data_Distro.Matrix_Final); } }
    }
}
