using System.Collections.Generic;
using Xunit;

namespace MonthValDistro.Tests
{
    // WPF does not load here: only the program's code that makes no WPF object and touches no static field of Utils runs.
    public class JobTests
    {
        [Fact]
        public void Merge_adds_the_month_to_the_holidays_cell_by_cell()
        {
            var Holidays = new List<List<double>> { new List<double> { 0, 2, 0 }, new List<double> { 1, 0, 0 } };
            var Month = new List<List<double>> { new List<double> { 0, 3, 0 }, new List<double> { 0, 4, 7 } };

            // Cells are summed by position. For example, row 1 gives 1+0, 0+4 and 0+7, which is 1,
            // 4, 7.
            var Merge = Holidays.AddTo(Month);

            Assert.Equal(new List<double> { 0, 5, 0 }, Merge[0]);
            Assert.Equal(new List<double> { 1, 4, 7 }, Merge[1]);
        }

        [Fact]
        public void Holiday_list_names_a_holiday_from_its_enum_name()
        {
            // Name must turn underscores into spaces and also supply the apostrophe, which an enum
            // name cannot hold.
            Assert.Equal("New Year's Day", Holiday.New_Years_Day.Name());
            Assert.Equal("Thanksgiving Day", Holiday.Thanksgiving_Day.Name());
        }
    }
}
