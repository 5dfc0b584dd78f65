/*
 * Wraps one side's raw property value together with its base type, multi-valued flag and display
 * brush, and renders the value as text. The constructor splits the type code into a base type and
 * a multi-valued flag. It picks the brush from whether this side or the other side holds Missing.
 * ToString chooses a formatter by base type: OLE automation dates, file times and hex strings get
 * their own conversions, and everything else uses the value's own ToString. Multi-valued data is
 * treated as an array and written one element per line.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Media;

namespace DiffWizard.ViewModel {

    /// <summary>
    /// Class PropValue wraps a MAPI property value - its type is mixin of two.
    /// </summary>
    public class PropValue {

        // MAPI property types
        const uint PT_APPTIME = 7;
        const uint PT_SYSTIME = 64;
        const uint PT_BINARY = 258;
        /// <summary>
        /// Bit that marks a multi-valued type; it is stripped from the stored type so that the
        /// switches in ToString compare against the base constants.
        /// </summary>
        const int MV_FLAG = 0x1000;

        // cache colors
        static readonly Brush s_leftBrush = Brushes.Green;
        static readonly Brush s_rightBrush = Brushes.Blue;
        static readonly Brush s_uneqBrush = Brushes.Red;
        static readonly Brush s_missingBrush = Brushes.Gray;

        readonly object _data;

        // types mixed
        readonly ushort _propType;
        readonly bool _isMultiValued;
        readonly bool _isMissing;

        readonly Brush _brush;

        /// <summary>
        /// Example: propType 0x1040 gives base type 64 (PT_SYSTIME) with IsMultiValued true.
        /// </summary>
        public PropValue(ushort propType, object data, object other, bool isLeft) {
            _data = data;
            _propType = (ushort)(propType & ~MV_FLAG);
            _isMultiValued = (propType & MV_FLAG) != 0;
            _isMissing = data is Missing;
            // Gray when this side is Missing, this side's own color when only the other side is
            // Missing, and red when both sides hold values.
            _brush = _isMissing ? s_missingBrush : (other is Missing) ? (isLeft ? s_leftBrush : s_rightBrush) : s_uneqBrush;
        }

        /// <summary>
        /// Color for the value relative to diffing sides.
        /// </summary>
        public Brush Color { get { return _brush; } }

        /// <summary>
        /// If this is multi-value property - report.
        /// </summary>
        public bool IsMultiValued { get { return _isMultiValued; } }

        /// <summary>
        /// Property type WITHOUT multi-valued idiom of MAPI
        /// </summary>
        public uint Type { get { return _propType; } }

        /// <summary>
        /// Inner value to use in comparison.
        /// </summary>
        internal object Data { get { return _data; } }

        /// <summary>
        /// display text of the value
        /// </summary>
        public override string ToString() {

            if( _isMissing) {

                return "<<<MISSING>>>";
            }

            Func<object, string> ToAppTime = data => {

                var val = Convert.ToDouble(data);

                var dt = DateTime.FromOADate(val);

                // Dates use the UI culture's full date/time pattern "F", not the formatting
                // culture.
                var fmt = Thread.CurrentThread.CurrentUICulture.DateTimeFormat;

                return dt.ToString(format: "F", provider: fmt);
            };

            Func<object, string> ToSysTime = data => {

                // The value is read as a FILETIME count and FromFileTime turns it into local time.
                var val = Convert.ToInt64(data);

                var dt = DateTime.FromFileTime(val);

                var fmt = Thread.CurrentThread.CurrentUICulture.DateTimeFormat;

                return dt.ToString(format: "F", provider: fmt);
            };

            Func<object, string> ToBinary = data => {

                var hex = (string)data;

                int len = hex.Length;
                
                // Each output character comes from one two-digit hex pair, so an odd length is
                // rejected; a six-digit string yields three characters.
                if( len % 2 != 0) {

                    throw new ArgumentException("String has odd length and cannot be a hexadecimal string for some binary data");
                }

                if( len == 0) {
                    return "";
                }

                return new string(Enumerable.Range(0, len / 2).Select(x => Convert.ToChar(Convert.ToByte(hex.Substring(x * 2, 2), 16))).ToArray());
            };

            Func<object, string> Format = data => data.ToString();

            // Multi-valued data must be an Array; the switch only swaps the per-element formatter,
            // and every element, the last included, ends with a line break.
            if ( IsMultiValued) {

                var vals = (Array)_data;

                switch (Type) {
                case PT_APPTIME:
                    Format = ToAppTime;
                    break;
                case PT_SYSTIME:
                    Format = ToSysTime;
                    break;
                case PT_BINARY:
                    Format = ToBinary;
                    break;
                default:
                    break;
                }

                var b = new StringBuilder();
                
                foreach( var val in vals) {

                    b.AppendLine(Format(val));
                }

                return b.ToString();
            }

            // Single values are dispatched directly, and unmatched types fall through to plain
            // ToString.
            switch (Type) {
            case PT_APPTIME:
                return ToAppTime(_data);

            case PT_SYSTIME:
                return ToSysTime(_data);

            case PT_BINARY:
                return ToBinary(_data);
            }

            return Format(_data);
        }
    }
}
