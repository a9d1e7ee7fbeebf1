using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VirtualMux
{
    public static class GeneralConst
    {
        /// <summary>
        /// Baud rates offered by the terminal; each name is a 3-character prefix and the rate.
        /// </summary>
        public enum BAUDRATE
        {
            BR_1200, BR_2400, BR_4800, BR_9600, BR_19200, BR_38400, BR_57600, BR_115200
        }

        /// <summary>
        /// Data bits offered by the terminal; each value is the bit count.
        /// </summary>
        public enum DATA_BITS
        {
            DB_5 = 5, DB_6 = 6, DB_7 = 7, DB_8 = 8
        }

        /// <summary>
        /// Ends every command sent to an instrument and every frame it sends back.
        /// </summary>
        public const char END_CHAR = '\r';

        public static readonly Color COLOR_CONNECTED = Color.LightGreen;
        public static readonly Color COLOR_DISCONNECTED = Color.LightCoral;

        /// <summary>
        /// A measured value: group 1 the number, group 2 its tolerance sign, e.g. "+12.50&lt;".
        /// </summary>
        public static readonly Regex REGEX_DATA_NUMBER = new Regex(@"^([+-]?\d*\.?\d+)\s*([<=>]?)$");

        /// <summary>
        /// Reply to SVR1/SVR0: group 1 tells whether the instrument now pushes its values.
        /// </summary>
        public static readonly Regex REGEX_SVR = new Regex(@"^SVR\s*=?\s*([01])$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Catalog name of each instrument, by its reply to the identification query.
        /// </summary>
        public static readonly Dictionary<string, string> BridazoDevicesDictionary = new Dictionary<string, string>
        {
            { "SY289", "S_cal Evo" }
        };

        /// <summary>
        /// Set by the main window from its DPI; 1 at 96 dpi.
        /// </summary>
        public static float ScreenScalingFactor = 1;

        /// <summary>
        /// Multiplies the number at the start of value by factor, keeping its decimals, its plus
        /// sign and what follows it. Text that does not start with a number is returned as is.
        /// </summary>
        public static string ApplyMultiplicationFactor(string value, double factor)
        {
            Match match = Regex.Match(value, @"^([+-]?\d*\.?\d+)(.*)$", RegexOptions.Singleline);
            if (factor == 1 || !match.Success)
                return value;
            string number = match.Groups[1].Value;
            int decimals = number.Contains(".") ? number.Length - number.IndexOf('.') - 1 : 0;
            double result = double.Parse(number, CultureInfo.InvariantCulture) * factor;
            string text = result.ToString("F" + decimals, CultureInfo.InvariantCulture);
            if (number.StartsWith("+") && result >= 0)
                text = "+" + text;
            return text + match.Groups[2].Value;
        }

        /// <summary>
        /// Writes the decimal point of a measured value as the decimal-separator setting asks.
        /// </summary>
        public static string ChangeNumberData(string value)
        {
            if (!REGEX_DATA_NUMBER.IsMatch(value.Trim()))
                return value;
            switch (VMuxSettings.Instance.DecimalSeparator)
            {
                case TypeDecimalSeparator.DECIMAL_COMMA:
                    return value.Replace(".", ",");
                case TypeDecimalSeparator.DEFINED_BY_OS:
                    return value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                default:
                    return value;
            }
        }

        /// <summary>
        /// The characters and keys that one separator setting stands for, in order.
        /// </summary>
        public static List<ExportSeparator> GetExportChar(Separator separator)
        {
            List<ExportSeparator> list = new List<ExportSeparator>();
            switch (separator)
            {
                case Separator.TAB: list.Add(new ExportSeparator('\t')); break;
                case Separator.SPACE: list.Add(new ExportSeparator(' ')); break;
                case Separator.CR: list.Add(new ExportSeparator('\r')); break;
                case Separator.CR_LF: list.Add(new ExportSeparator('\r')); list.Add(new ExportSeparator('\n')); break;
                case Separator.DDOT: list.Add(new ExportSeparator(':')); break;
                case Separator.DDOT_TAB: list.Add(new ExportSeparator(':')); list.Add(new ExportSeparator('\t')); break;
                case Separator.DCOMMA: list.Add(new ExportSeparator(';')); break;
                case Separator.UP: list.Add(new ExportSeparator(Keys.Up)); break;
                case Separator.DOWN: list.Add(new ExportSeparator(Keys.Down)); break;
                case Separator.LEFT: list.Add(new ExportSeparator(Keys.Left)); break;
                case Separator.RIGHT: list.Add(new ExportSeparator(Keys.Right)); break;
                case Separator.ENTER: list.Add(new ExportSeparator('\n')); break;
                case Separator.CR_F5: list.Add(new ExportSeparator('\r')); list.Add(new ExportSeparator(Keys.F5)); break;
                case Separator.TAB_TAB: list.Add(new ExportSeparator('\t')); list.Add(new ExportSeparator('\t')); break;
            }
            return list;
        }

        /// <summary>
        /// Gives a window of the program the program's icon.
        /// </summary>
        public static void AppliedGoodIcon(Form form)
        {
            form.Icon = Properties.Resources.Vmux_yellow;
        }
    }
}
