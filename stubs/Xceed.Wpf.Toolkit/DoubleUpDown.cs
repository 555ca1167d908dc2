// Stand-in for Xceed.Wpf.Toolkit.DoubleUpDown of the package Extended.Wpf.Toolkit, which NuGet does not serve here:
// a text box that the user types a number into, with only the members that MonthValDistro uses.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Unlike the toolkit's DoubleUpDown, this stub has no spin buttons, increment or
    /// Minimum/Maximum bounds.
    /// </summary>
    public class DoubleUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double?), typeof(DoubleUpDown), new PropertyMetadata(null, (d, e) => ((DoubleUpDown)d).On_Value_Changed(e)));

        /// <summary>The number typed in; null when the text is no number.</summary>
        public double? Value { get => (double?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged;

        protected override void OnTextChanged(TextChangedEventArgs e) { base.OnTextChanged(e); Value = Parse(Text); }

        private void On_Value_Changed(DependencyPropertyChangedEventArgs e)
        {
            if (Parse(Text) != Value) { Text = Value?.ToString(); }
            ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue));
        }

        private static double? Parse(string Text) => double.TryParse(Text, out double Number) ? Number : null;
    }
}
