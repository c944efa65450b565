using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.impl.validator
{
    /// <summary>
    /// Проверяет, может ли определённый тип данных содержать значение в виде строки
    /// </summary>
    public class DataChecker
    {
        /// <summary>
        /// Получает тип данных и значение в виде строки.
        /// Если тип данных равен Integer, проверяет, что значение можно интерпретировать как целое число, если Decimal - как Decimal или Integer.
        /// Если тип данных равен Boolean, то проверяется, что значение - "true" или "false".
        /// Если тип данных равен String, то значение - любая строка.
        /// Если значение отсутствует, в любом случае возвращается true
        /// </summary>
        public static bool check(DataType type, string valueOrNull)
        {
            bool ret;
            // A missing value fits every type, including the error type, because this check comes
            // before all type checks.
            if (valueOrNull == null)
            {
                ret = true; //значение может отсутствовать - тогда подходит любой тип данных
            }
            else if (type.isInteger())
            {
                ret = isInteger(valueOrNull);
            }
            else if (type.isBoolean())
            {
                bool isTrue = eq(valueOrNull, "true");
                bool isFalse = eq(valueOrNull, "false");
                // Matching is exact and case-sensitive: "True" or " true" are rejected.
                ret = isTrue ? true : isFalse;
            }
            else if (type.isDecimal())
            {
                ret = isDecimal(valueOrNull);
            }
            else if (type.isString())
            {
                ret = true;
            }
            else if (type.isDatetime())
            {
                ret = isDatetime(valueOrNull);
            }
            else if (type.isError())
            {
                // The error type never accepts a non-null value.
                ret = false;
            }
            else
            {
                throw ocean.common.Err.errM(type);
            }
            return ret;
        }

        /// <summary>
        /// Проверяет, можно ли интерпретировать строку как число Decimal
        /// </summary>
        private static bool isDecimal(string s)
        {
            bool dotFound = false;
            // Accepts an optional leading minus, digits and at most one dot; e.g. "-12.5" passes,
            // "1.2.3" and "1e5" fail.
            for (int i = 0; i < s.Length; i++)
            {
                char c = s.ToCharArray()[i];
                if (c == '-' && i == 0)
                    continue;
                else if (c >= '0' && c <= '9' || c == '.')
                {
                    if (c == '.')
                    {
                        if (dotFound)
                            return false;

                        dotFound = true;
                    }
                }
                else
                    return false;

            }

            // A trailing dot is rejected, so "12." fails while ".5" and "-.5" pass.
            if (s.Length > 0 && s.ToCharArray()[s.Length - 1] == '.')
                return false;


            // The empty string and a lone "-" both pass, since nothing in the loop rejects them.
            return true;
        }

        /// <summary>
        /// Проверяет, можно ли интерпретировать строку как целое число
        /// </summary>
        private static bool isInteger(string s)
        {
            // Only a leading minus and digits are checked; no range check is made, so an
            // arbitrarily long digit string passes, as do "" and "-".
            for (int i = 0; i < s.Length; i++)
            {
                char c = s.ToCharArray()[i];
                if (c == '-' && i == 0)
                    continue;

                if (c < '0' || c > '9')
                    return false;
            }

            return true;
        }

        private static bool isDatetime(string s)
        {
            return true;
        }

        private static bool eq(string s1, string s2)
        {
            bool ret = s1.Equals(s2);
            return ret;
        }
    }
}
