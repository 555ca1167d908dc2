using System.Windows;

namespace MonthValDistro
{
    public partial class App : Application
    {
    }
}
