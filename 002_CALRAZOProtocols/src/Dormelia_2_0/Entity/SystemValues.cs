/*
 * Supplies the decimal separator used when converting dotted amount text to decimal values, and
 * logs and rethrows any failure.
 */
using CALRAZO.Protocols.Logging;
using System;
using System.Reflection;
using System.Globalization;

namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    internal static class SystemValues
    {
        public static string DecimalSeparator
        {
            get
            {
                try
                {
                    // With useUserOverride set to false, the culture built from the current locale
                    // ID returns its standard separator and ignores user-customized settings.
                    NumberFormatInfo numberFormat = new CultureInfo(CultureInfo.CurrentCulture.LCID, false).NumberFormat;
                    return numberFormat.NumberDecimalSeparator;
                }
                catch (Exception ex)
                {
                    _log.ErrorException(string.Empty, ex);
                    throw;
                }
            }
        }

        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
