/*
 * Spells a long in English words, taking groups of three digits from the low end.
 * convertLessThanOneThousand spells each non-zero group, and tryConvert adds the scale word and
 * puts the result in front of the text so far. Every table entry starts with a space, which the
 * final Trim removes from the front.
 */
using System;
namespace elmevio.sybelia.data.expr.number_to_words.impl {
    using elmevio.sybelia.common;
    using elmevio.sybelia.data.expr.number_to_words.intf;

    public class English : NumberToWords {
        private static readonly string[] majorNames = {"", " thousand", " million", " billion", " trillion", " quadrillion"};
        private static readonly string[] tensNames = {"", "", " twenty", " thirty", " forty", " fifty", " sixty", " seventy", " eighty", " ninety"};
        private static readonly string[] numNames = {"", " one", " two", " three", " four", " five", " six", " seven", " eight", " nine", " ten", " eleven", " twelve", " thirteen", " fourteen", " fifteen", " sixteen", " seventeen", " eighteen", " nineteen"};
        private static string convertLessThanOneThousand(int number) {
            string soFar;
            // When the last two digits are below 20 they come whole from numNames; otherwise units
            // and tens are looked up separately. Example 342: " two", then " forty", then " three
            // hundred", which gives " three hundred forty two", with no hyphen or "and".
            if ((number % 100) < 20) {
                soFar = English.numNames[number % 100];
                SybeliaErr.errN(soFar);
                number /= 100;
            } else {
                soFar = English.numNames[number % 10];
                SybeliaErr.errN(soFar);
                number /= 10;
                string tensName = English.tensNames[number % 10];
                SybeliaErr.errN(tensName);
                soFar = tensName + soFar;
                number /= 10;
            }
            if (number == 0) {
                return soFar;
            }
            string hundredsName = English.numNames[number];
            SybeliaErr.errN(hundredsName);
            soFar = (hundredsName + " hundred") + soFar;
            return soFar;
        }
        /// <summary>
        /// Groups of three digits are joined with a comma, e.g. 1002003 gives "one million, two
        /// thousand, three".
        /// </summary>
        public virtual string tryConvert(long number) {
            if (number == 0) {
                return "zero";
            }
            string prefix = "";
            if (number < 0) {
                number = -number;
                // handle MIN_VALUE = -MIN_VALUE
                if (number < 0) {
                    return null;
                }
                // "negative" has no trailing space because the spelled text starts with one: -5
                // gives "negative five".
                prefix = "negative";
            }
            string soFar = "";
            int place = 0;
            do {
                int n = ((int)(number % 1000));
                if (n != 0) {
                    string tc = English.convertLessThanOneThousand(n);
                    // Zero groups are skipped entirely, and the comma only joins two non-empty
                    // parts: 1000005 gives "one million, five".
                    soFar = (tc + English.majorNames[place]) + ((soFar.Length != 0) ? "," : "") + soFar;
                }
                place++;
                number /= 1000;
            } while(0 < number);
            return (prefix + soFar).Trim();
        }
    }
}
