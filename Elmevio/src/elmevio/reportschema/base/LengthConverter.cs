/*
 * Turns a length stored as a two-field struct, a double value then a string unit, into text such
 * as "12.5cm", and parses such text back into the same struct shape. convertToText writes the
 * number with Java's Double.toString and appends the unit. construct splits the text at the last
 * digit or space, parses the number with the invariant culture and fills the two fields in order.
 * Any other shape or value kind raises an error built by traverserErr or constrErr. CONVERTER_COL
 * registers one instance under the name "length".
 */
using System;
using schema.runtime.accessors.traversers;
using schema.valmetix.intf;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;


namespace elmevio.reportschema.@base
{
    public class LengthConverter : Converter
    {
        private const string DEFAULT_NAME = "length";

        /// <summary>
        /// Field 0 must hold a double and field 1 a string. A value of 12.0 with unit "pt" gives
        /// "12.0pt", since Java prints whole doubles with ".0".
        /// </summary>
        public virtual string convertToText(SchemaTraverser obj)
        {
            if (obj.schemaIsStruct())
            {
                StructTraverser trav = obj.schemaStructTrav();
                SchemaTraverser travD = trav.tryGetField(0);
                SchemaTraverser travU = trav.tryGetField(1);
                ocean.common.Err.errN(travD);
                ocean.common.Err.errN(travU);
                if (travD.schemaIsSimple() && travU.schemaIsSimple())
                {
                    SimpleVal valD = travD.schemaSimpleTrav();
                    String str = cnvToStr(asDouble(valD));
                    SimpleVal valU = travU.schemaSimpleTrav();
                    String strU = tryAsString(valU);
                    // A unit of any other known kind makes tryAsString return null, and that null
                    // is rejected here.
                    if (strU != null)
                    {
                        str += strU;
                    }
                    else
                    {
                        throw traverserErr(obj);
                    }

                    return str;
                }
                else
                {
                    throw traverserErr(obj);
                }
            }
            else
            {
                throw traverserErr(obj);
            }
        }

        /// <summary>
        /// Returns null for the known non-string kinds so the caller can raise its own error; a
        /// kind outside these goes to Err.errM.
        /// </summary>
        private String tryAsString(SimpleVal val)
        {
            if (val.isString())
            {
                return val.asString();
            }
            else if (val.isBool() || val.isInt() || val.isLong()
                    || val.isDouble() || val.isBinary())
            {
                return null;
            }
            else
            {
                throw ocean.common.Err.errM(val);
            }
        }

        /// <summary>
        /// Java prints non-finite values as words, so a space is added when the text does not end
        /// in a digit. NaN with unit "pt" becomes "NaN pt", which findSplitIx can split again.
        /// </summary>
        private String cnvToStr(double d)
        {
            String str = java.lang.Double.toString(d);
            ocean.common.Err.errN(str);
            char c = str[str.Length - 1];
            if (c < '0' || c > '9')
            {
                str = str + " ";

            }
            return str;
        }

        /// <summary>
        /// Only a double is accepted; an int field is not widened but reported through constrErr.
        /// </summary>
        private double asDouble(SimpleVal val)
        {
            if (val.isDouble())
            {
                return val.asDouble();
            }
            if (val.isBool() || val.isInt() || val.isLong() || val.isString()
                    || val.isBinary())
            {
                throw constrErr("Expect double value " + val);
            }
            else
            {
                throw ocean.common.Err.errM(val);
            }
        }

        private static java.lang.Error traverserErr(SchemaTraverser obj)
        {
            return ocean.common.Err.err("Object cannot be converted to text with its traverser by Length converter: " + obj);
        }

        /// <summary>
        /// Reads text written by convertToText: the number up to findSplitIx, then the unit; the
        /// single space that cnvToStr adds after a number such as "NaN" is not part of the unit.
        /// </summary>
        public virtual void construct(string data, UntypedConstr constr)
        {
            ocean.common.Err.errN(data);
            if (constr.isStruct())
            {
                // For "12.5cm" the split index is 4, so the unit is "cm" and the number text is
                // "12.5".
                int ix = findSplitIx(data);
                String unit = data.Substring(ix);
                if (unit.StartsWith(" "))
                {
                    unit = unit.Substring(1);
                }
                double value;
                // Invariant culture keeps "." as the decimal sign whatever the machine's locale,
                // matching the text Java writes.
                if (!System.Double.TryParse(data.Substring(0, ix), System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.InvariantCulture, out value))
                {
                    throw constrErr(data);
                }
                construct(value, unit, constr.asStruct());
            }
            else
            {
                throw constrErr(data);
            }
        }

        /// <summary>
        /// Fields are filled in struct order, value first, then unit. The struct is closed with
        /// done only after both are set.
        /// </summary>
        private static void construct(double value, String unit, StructConstr structConstr)
        {
            UntypedConstr f0 = structConstr.nextFieldConstr();
            if (f0.isSimple())
            {
                f0.asSimple().done(SimpleVal.createDouble(value));
            }
            else
            {
                throw constrErr(java.lang.Double.toString(value) + unit);
            }

            UntypedConstr f1 = structConstr.nextFieldConstr();
            if (f1.isSimple())
            {
                f1.asSimple().done(SimpleVal.createString(unit));
            }
            else
            {
                throw constrErr(java.lang.Double.toString(value) + unit);
            }

            structConstr.done();
        }

        private static java.lang.Error constrErr(string data)
        {
            return ocean.common.Err.err("Object cannot be constructed by Length converter from: " + data);
        }

        /// <summary>
        /// Scans from the end and stops at the first digit or space it meets: after a digit the
        /// split is just past it, at a space the split is before it. For "NaN pt" the space at
        /// index 3 gives 3. Text with neither, such as "cm" or "", raises constrErr.
        /// </summary>
        private static int findSplitIx(string s)
        {
            int n = s.Length;
            while (n-- > 0)
            {
                char c = s[n];
                if (c >= '0' && c <= '9')
                {
                    return n + 1;
                }
                else if (c == ' ')
                {
                    return n;
                }
            }
            throw constrErr(s);
        }

        private static ConverterCol createInColection()
        {
            ConverterCol.Entry en = new ConverterCol.Entry(DEFAULT_NAME, new LengthConverter());

            return new ConverterCol(new ConverterCol.Entry[] { en });
        }

        /// <summary>
        /// Built once when the class loads, with a single entry mapping the name "length" to a new
        /// converter.
        /// </summary>
        public readonly static ConverterCol CONVERTER_COL = createInColection();
    }
}
