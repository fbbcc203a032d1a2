/*
 * A value converter that turns a bool into one of two decoded strings for display. Because
 * ConvertBack throws NotSupportedException, it works only in one-way bindings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Resources;

namespace WebGarnetra
{
    public partial class aaConvert : System.Windows.Data.IValueConverter
    {

        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string returnString;
            // The value is unboxed straight to bool, so a null or non-bool source throws instead
            // of falling back to either string.
            bool re = (bool)value;
            if (re == true)
            {
                returnString = WebContext.DecodeStringD(533876393);

            }
            else
            {
                returnString = WebContext.DecodeStringB(946443805);
            }
            return returnString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
