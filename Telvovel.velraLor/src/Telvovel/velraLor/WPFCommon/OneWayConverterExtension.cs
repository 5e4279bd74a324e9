using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Telvovel.velraLor.WPFCommon
{
    /// <summary>
    /// A markup extension that is its own one-way value converter, so XAML can use it in place:
    /// Converter={local:SomeConverter}.
    /// </summary>
    public abstract class OneWayConverterExtension : MarkupExtension, IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
