/*
 * VALUE pairs a double with a unit (inches, millimetres or None) so that lengths in different
 * units can be mixed. Setting Units rescales Number between inches and millimetres by 25.4. Binary
 * operators and comparisons between two VALUEs go through ResolveUnits, which brings the right
 * operand into the left operand's units first. Mixing in a plain double, or converting the struct
 * implicitly to double, uses the raw Number without any unit handling. XML serialisation always
 * writes millimetres and reads the value back as millimetres.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

/*
In diesem File kann eine ganz neue Zahldefinition definiert werden ->
Vorteil 1: die richtige Einheit kann immer verwendet werden, Conversation kümmert sich um den Rest
keine Fehler mehr in den Einheiten beim Programmieren
*/

namespace CncMachine
{
    public struct VALUE :
        IComparable, IComparable<VALUE>, IEquatable<VALUE>, IConvertible, IFormattable, IXmlSerializable
    {
        /// <summary>
        /// The tolerance is so small that == and Equals amount to an exact comparison after unit
        /// conversion.
        /// </summary>
        public const double EqualityTolerence = 1e-100;
        public double Number;
        /// <summary>
        /// This field holds the units without conversion. Assigning through the Units property
        /// instead rescales Number.
        /// </summary>
        private AxisMapper.UNITS _Units;

        // Konstruktoren
        public VALUE(double n, AxisMapper.UNITS units)
        {
            this.Number = n;
            this._Units = units;
        }

        public VALUE(VALUE val, AxisMapper.UNITS units)
        {
            // val is a copy of the caller's struct, so converting it here leaves the argument
            // unchanged. For example, 1 inch with Millimeters gives Number 25.4.
            val.Units = units;
            this.Number = val.Number;
            this._Units = units;
        }

        public AxisMapper.UNITS Units
        {
            get
            {
                return _Units;
            }
            set
            {
                // Only the inch-to-millimetre and millimetre-to-inch changes rescale the number. A
                // change to or from None only relabels it, so 5 with units None set to Inches
                // stays 5.
                if (_Units == AxisMapper.UNITS.Inches && value == AxisMapper.UNITS.Millimeters)
                {
                    Number *= 25.4;
                }
                else if (_Units == AxisMapper.UNITS.Millimeters && value == AxisMapper.UNITS.Inches)
                {
                    Number /= 25.4;
                }

                _Units = value;
            }
        }
        public static VALUE FromDouble(double n, AxisMapper.UNITS units)
        {
            return new VALUE(n, units);
        }

        public static VALUE FromDecimal(decimal n, AxisMapper.UNITS units)
        {
            return new VALUE(System.Convert.ToDouble(n), units);
        }

        public static VALUE FromString(string s)
        {
            double d;
            // NumberStyles.Any with the invariant culture accepts "12.5" but not "12,5" as a
            // decimal. The result is always taken as millimetres, and text that does not parse
            // throws FormatException.
            if (double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
            {
                return new VALUE(d, AxisMapper.UNITS.Millimeters);
            }
            else
            {
                throw new FormatException();
            }
        }

        public VALUE ToVALUE(AxisMapper.UNITS units)
        {
            // The result is a copy either way, so converting never changes this instance.
            if (_Units == units)
            {
                return this;
            }
            else
            {
                return new VALUE(this, units);
            }
        }

        public double ToDouble(AxisMapper.UNITS units)
        {
            return ToVALUE(units).Number;
        }

        public decimal ToDecimal(AxisMapper.UNITS units)
        {
            return Convert.ToDecimal(ToVALUE(units).Number);
        }

        public int ToInt32(AxisMapper.UNITS units)
        {
            // Math.Round rounds midpoints to even, so 2.5 mm gives 2 and 3.5 mm gives 4.
            return Convert.ToInt32(Math.Round(ToVALUE(units).Number));
        }

        public static VALUE Empty(AxisMapper.UNITS units)
        {
            return new VALUE(0, units);
        }



        /// <summary>
        /// A side with units None takes the other side's units without scaling. Otherwise val2,
        /// passed by ref, is converted in place to val1's units, so the left operand always sets
        /// the result's units.
        /// </summary>
        private static AxisMapper.UNITS ResolveUnits(VALUE val1, ref VALUE val2)
        {
            if (val1.Units == AxisMapper.UNITS.None)
            {
                return val2.Units;
            }

            if (val2.Units == AxisMapper.UNITS.None)
            {
                return val1.Units;
            }

            if (val1.Units == val2.Units)
            {
                return val1.Units;
            }

            // Example: 1 in + 25.4 mm converts the right side to 1 in, so the sum is 2 in.
            val2 = new VALUE(val2, val1.Units);

            return val1.Units;
        }

        public static bool Equals(VALUE val1, VALUE val2, double equalityTolerence)
        {
            // Both numbers are compared after conversion, so 1 in equals 25.4 mm up to the
            // tolerance.
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);

            return Math.Abs(val1.Number - val2.Number) <= equalityTolerence;
        }




        // Rechen-Operatoren


        public static VALUE operator +(VALUE val1, VALUE val2)
        {
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            return new VALUE(val1.Number + val2.Number, units);
        }

        public static VALUE operator +(VALUE val1, double d2)
        {
            // The double is added as it stands in val1's units, with no conversion.
            return new VALUE(val1.Number + d2, val1.Units);
        }

        public static VALUE operator -(VALUE val1, VALUE val2)
        {
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            return new VALUE(val1.Number - val2.Number, units);
        }

        public static VALUE operator -(VALUE val1, double d2)
        {
            return new VALUE(val1.Number - d2, val1.Units);
        }

        public static VALUE operator *(VALUE val1, double d2)
        {
            return new VALUE(val1.Number * d2, val1.Units);
        }

        public static VALUE operator *(double d1, VALUE val2)
        {
            return val2 * d1;
        }

        public static VALUE operator *(VALUE val1, VALUE val2)
        {
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            // The product takes the resolved units of a single length rather than any product
            // unit: 2 mm * 3 mm gives 6 mm.
            return new VALUE(val1.Number * val2.Number, units);
        }


        public static VALUE operator /(VALUE val1, double d2)
        {
            return new VALUE(val1.Number / d2, val1.Units);
        }

        public static VALUE operator /(double d1, VALUE val2)
        {
            // The result takes the divisor's units, so 10 / (2 mm) gives 5 mm.
            return new VALUE(d1 / val2.Number, val2.Units);
        }

        public static VALUE operator /(VALUE val1, VALUE val2)
        {
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            return new VALUE(val1.Number / val2.Number, units);
        }

        public static VALUE operator -(VALUE val1)
        {
            return new VALUE(-val1.Number, val1.Units);
        }

        public static VALUE operator +(VALUE val1)
        {
            return new VALUE(val1.Number, val1.Units);
        }

        // Vergleichs-Operatoren

        public static bool operator <(VALUE val1, VALUE val2)
        {
            // Comparisons are unit-aware, so 1 in > 20 mm holds, because 20 mm becomes about 0.787
            // in.
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            return val1.Number < val2.Number;
        }
        public static bool operator >(VALUE val1, VALUE val2)
        {
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            return val1.Number > val2.Number;
        }
        public static bool operator <=(VALUE val1, VALUE val2)
        {
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            return val1.Number <= val2.Number;
        }
        public static bool operator >=(VALUE val1, VALUE val2)
        {
            AxisMapper.UNITS units = ResolveUnits(val1, ref val2);
            return val1.Number >= val2.Number;
        }
        public static bool operator ==(VALUE val1, VALUE val2)
        {
            return Equals(val1, val2, EqualityTolerence);
        }

        public static bool operator !=(VALUE val1, VALUE val2)
        {
            return !(val1 == val2);
        }

        // Konvertier-Operatoren

        public static implicit operator double(VALUE val1)
        {
            // The units are dropped here, so a VALUE used as a double yields its number in
            // whatever units it currently has.
            return val1.Number;
        }

        public static explicit operator VALUE(double d)
        {
            // A double converted this way has units None, so in a mixed operation it takes the
            // other operand's units without scaling.
            return new VALUE(d, AxisMapper.UNITS.None);
        }

        // Methoden

        public static VALUE Max(VALUE val1, VALUE val2)
        {
            if (val1 >= val2)
            {
                return val1;
            }
            else
            {
                return val2;
            }
        }

        public static VALUE Max(VALUE val1, double val2)
        {
            // No VALUE-with-double comparison exists, so val1 is implicitly turned into a double
            // and the raw numbers are compared, ignoring units. A larger double is returned in
            // val1's units.
            if (val1 >= val2)
            {
                return val1;
            }
            else
            {
                return new VALUE(val2, val1.Units);
            }
        }

        public static VALUE Min(VALUE val1, VALUE val2)
        {
            if (val1 <= val2)
            {
                return val1;
            }
            else
            {
                return val2;
            }
        }

        public static VALUE Min(VALUE val1, double val2)
        {
            if (val1 <= val2)
            {
                return val1;
            }
            else
            {
                return new VALUE(val2, val1.Units);
            }
        }

        public override String ToString()
        {
            return this.ToString(null, null);
        }

        public String ToString(String format, IFormatProvider formatProvider)
        {
            if (String.IsNullOrEmpty(format))
            {
                // When no format is given, the number is formatted with a StringTable format
                // string in the invariant culture. Otherwise the caller's format and provider are
                // used. In both cases the units are not printed.
                return String.Format(System.Globalization.CultureInfo.InvariantCulture, StringTable.Get(1491462382), Number);
            }
            else
            {
                return Number.ToString(format, formatProvider);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(VALUE other, double equalityTolerence)
        {
            return Equals(this, other, equalityTolerence);
        }

        public override bool Equals(Object other)
        {
            if (!(other is VALUE))
            {
                return false;
            }
            else
            {
                return Equals(this, (VALUE)other, EqualityTolerence);
            }
        }

        public bool Equals(VALUE other)
        {
            return Equals(this, other, EqualityTolerence);
        }

        // IComparable interface

        public int CompareTo(VALUE other)
        {
            AxisMapper.UNITS units = ResolveUnits(this, ref other);

            return this.Number.CompareTo(other.Number);
        }

        public int CompareTo(Object other)
        {
            // Following the usual IComparable rule, any value sorts after null.
            if (other == null)
            {
                return 1;
            }

            if (other is VALUE)
            {
                return CompareTo((VALUE)other);
            }

            // Plain numeric types are compared with the raw Number, so the result depends on which
            // units this value currently has.
            if (other is int)
            {
                double d = (int)other;
                return Number.CompareTo(d);
            }

            if (other is uint)
            {
                double d = (uint)other;
                return Number.CompareTo(d);
            }

            if (other is float)
            {
                double d = (float)other;
                return Number.CompareTo(d);
            }
            
            if (other is double)
            {
                double d = (double)other;
                return Number.CompareTo(d);
            }

            // Any other type throws ArgumentException, with the type name added to the message.
            throw new ArgumentException(StringTable.Get(1491536067) + other.GetType().ToString(), StringTable.Get(1491409938));
        }

        // IConvertible interface
        public TypeCode GetTypeCode()
        {
            return TypeCode.Object;
        }

        public Boolean ToBoolean(IFormatProvider provider)
        {
            // This and the other IConvertible members use Number in its current units without
            // conversion. ToBoolean is true for any nonzero number.
            return this.Number != 0;
        }

        public Byte ToByte(IFormatProvider provider)
        {
            return Convert.ToByte(this.Number, provider);
        }

        public Char ToChar(IFormatProvider provider)
        {
            return Convert.ToChar(this.Number, provider);
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            return Convert.ToDateTime(this.Number, provider);
        }

        public Decimal ToDecimal(IFormatProvider provider)
        {
            return Convert.ToDecimal(this.Number, provider);
        }

        public Double ToDouble(IFormatProvider provider)
        {
            return Convert.ToDouble(this.Number, provider);
        }

        public Int16 ToInt16(IFormatProvider provider)
        {
            return Convert.ToInt16(this.Number, provider);
        }

        public Int32 ToInt32(IFormatProvider provider)
        {
            return Convert.ToInt32(this.Number, provider);
        }

        public Int64 ToInt64(IFormatProvider provider)
        {
            return Convert.ToInt64(this.Number, provider);
        }

        public SByte ToSByte(IFormatProvider provider)
        {
            return Convert.ToSByte(this.Number, provider);
        }

        public Single ToSingle(IFormatProvider provider)
        {
            return Convert.ToSingle(this.Number, provider);
        }

        public String ToString(IFormatProvider provider)
        {
            return Convert.ToString(this.Number, provider);
        }

        public Object ToType(Type conversionType, IFormatProvider provider)
        {
            return Convert.ChangeType(this.Number, conversionType, provider);
        }

        public UInt16 ToUInt16(IFormatProvider provider)
        {
            return Convert.ToUInt16(this.Number, provider);
        }

        public UInt32 ToUInt32(IFormatProvider provider)
        {
            return Convert.ToUInt32(this.Number, provider);
        }

        public UInt64 ToUInt64(IFormatProvider provider)
        {
            return Convert.ToUInt64(this.Number, provider);
        }

        #region IXmlSerializable-Member

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // If the reader has nothing left to read, the struct is left unchanged. Otherwise the
            // element content is read as a double and always labelled as millimetres, matching
            // WriteXml.
            if (reader.Read())
            {
                Number = reader.ReadContentAsDouble();
                _Units = AxisMapper.UNITS.Millimeters;
                reader.ReadEndElement();
            }
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The value is converted to millimetres before writing, so 1 inch is stored as 25.4
            // and reads back as 25.4 mm.
            writer.WriteValue(this.ToVALUE(AxisMapper.UNITS.Millimeters).Number);
        }

        #endregion
    }
}
