/*
 * Holds nine format inputs as one immutable value: the expression format, text inputs for
 * separator, currency, dates and break symbol, integer inputs for digits and group, a calendar
 * kind and a number format. create checks every argument with SchemaException.ensure before it
 * calls the private constructor. Each setX method checks only its new value and builds a fresh
 * instance that copies the other eight fields, so the receiver never changes. Equals and eq
 * compare the nine fields in declaration order through one static helper per field. GetHashCode
 * combines all nine once and caches the result in the only field that is not readonly.
 */
#pragma warning disable 1591

namespace elmevio.ui.appLogic.fd.types {
    
    
    /// <summary>
    /// Class ExprFormatInputs.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprFormatInputs : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private const int TYPE_HASH = 1570339701;
        
        /// <summary>
        /// Common functions field
        /// </summary>
        private int hash;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly ExpressionFormat format;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ui.appLogic.dialog.types.StringInput separator;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ui.appLogic.dialog.types.IntInput digits;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ui.appLogic.dialog.types.IntInput group;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ui.appLogic.dialog.types.StringInput currency;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ufn.intf.types.CalendarKind calendar;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ufn.intf.types.NumberFormat numbers;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ui.appLogic.dialog.types.StringInput dates;
        
        /// <summary>
        /// ExprFormatInputs - member field
        /// </summary>
        private readonly elmevio.ui.appLogic.dialog.types.StringInput breakSymbol;
        
        /// <summary>
        /// ExprFormatInputs.ExprFormatInputs - class constructor
        /// </summary>
        private ExprFormatInputs(ExpressionFormat format, elmevio.ui.appLogic.dialog.types.StringInput separator,
                elmevio.ui.appLogic.dialog.types.IntInput digits, elmevio.ui.appLogic.dialog.types.IntInput group,
                elmevio.ui.appLogic.dialog.types.StringInput currency,
                elmevio.ufn.intf.types.CalendarKind calendar,
                elmevio.ufn.intf.types.NumberFormat numbers, elmevio.ui.appLogic.dialog.types.StringInput dates,
                elmevio.ui.appLogic.dialog.types.StringInput breakSymbol) {
            // Zero marks the hash as not yet computed. GetHashCode fills it on first use and never
            // stores zero, so after construction this is the only state that changes.
            this.hash = 0;
            // The constructor stores the references as given and checks nothing. Only create and
            // the setters call it, and each of them runs its ensure checks first, so every field
            // receives an argument that has passed a non-null check.
            this.format = format;
            this.separator = separator;
            this.digits = digits;
            this.group = group;
            this.currency = currency;
            this.calendar = calendar;
            this.numbers = numbers;
            this.dates = dates;
            this.breakSymbol = breakSymbol;
        }
        
        /// <summary>
        /// ExprFormatInputs.create - Factory method
        /// </summary>
        public static ExprFormatInputs create(ExpressionFormat format, 
                elmevio.ui.appLogic.dialog.types.StringInput separator, elmevio.ui.appLogic.dialog.types.IntInput digits,
                elmevio.ui.appLogic.dialog.types.IntInput group, 
                elmevio.ui.appLogic.dialog.types.StringInput currency, elmevio.ufn.intf.types.CalendarKind calendar,
                elmevio.ufn.intf.types.NumberFormat numbers, elmevio.ui.appLogic.dialog.types.StringInput dates,
                elmevio.ui.appLogic.dialog.types.StringInput breakSymbol) {
            // The checks run in parameter order and all nine come before construction. The
            // constructor is reached only after every argument has passed its check.
            schema.runtime.err.SchemaException.ensure((format != null));
            schema.runtime.err.SchemaException.ensure((separator != null));
            schema.runtime.err.SchemaException.ensure((digits != null));
            schema.runtime.err.SchemaException.ensure((group != null));
            schema.runtime.err.SchemaException.ensure((currency != null));
            schema.runtime.err.SchemaException.ensure((calendar != null));
            schema.runtime.err.SchemaException.ensure((numbers != null));
            schema.runtime.err.SchemaException.ensure((dates != null));
            schema.runtime.err.SchemaException.ensure((breakSymbol != null));
            // Each call allocates a new instance with its hash cache at zero, so the hash is
            // computed lazily the first time GetHashCode is called on it.
            ExprFormatInputs result = 
                    new ExprFormatInputs(format, separator, digits, group, currency, calendar, numbers, dates, 
                        breakSymbol);
            // No instance is cached or shared, so two create calls with the same arguments give
            // distinct objects that are still equal under eq.
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getFormat - Access method for field format
        /// </summary>
        public virtual ExpressionFormat getFormat() {
            // Getters return the reference stored at construction, not a copy. Because the field
            // is readonly, the same reference comes back for the life of the instance.
            ExpressionFormat result = this.format;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getSeparator - Access method for field separator
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getSeparator() {
            // Returns the StringInput held for the separator. separator, currency, dates and
            // breakSymbol share this type, so only the getter used tells them apart.
            elmevio.ui.appLogic.dialog.types.StringInput result = this.separator;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getDigits - Access method for field digits
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.IntInput getDigits() {
            // digits and group are both IntInput, so a caller mixing up getDigits and getGroup
            // gets no type error.
            elmevio.ui.appLogic.dialog.types.IntInput result = this.digits;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getGroup - Access method for field group
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.IntInput getGroup() {
            elmevio.ui.appLogic.dialog.types.IntInput result = this.group;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getCurrency - Access method for field currency
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getCurrency() {
            elmevio.ui.appLogic.dialog.types.StringInput result = this.currency;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getCalendar - Access method for field calendar
        /// </summary>
        public virtual elmevio.ufn.intf.types.CalendarKind getCalendar() {
            // The calendar is one of the two fields typed from elmevio.ufn.intf.types. The other
            // is numbers.
            elmevio.ufn.intf.types.CalendarKind result = this.calendar;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getNumbers - Access method for field numbers
        /// </summary>
        public virtual elmevio.ufn.intf.types.NumberFormat getNumbers() {
            // Returns the number format stored at construction. It is compared through
            // NumberFormat.eq in equality and through its GetHashCode in hashing.
            elmevio.ufn.intf.types.NumberFormat result = this.numbers;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getDates - Access method for field dates
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getDates() {
            elmevio.ui.appLogic.dialog.types.StringInput result = this.dates;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.getBreakSymbol - Access method for field breakSymbol
        /// </summary>
        public virtual elmevio.ui.appLogic.dialog.types.StringInput getBreakSymbol() {
            // breakSymbol is the last field in every constructor call, in eq's chain and in
            // ToString's output.
            elmevio.ui.appLogic.dialog.types.StringInput result = this.breakSymbol;
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setFormat - Access method for field format
        /// </summary>
        public virtual ExprFormatInputs setFormat(ExpressionFormat format) {
            // Only the new value is checked, because the other eight fields come from this
            // instance and were checked when it was built. The result is a new object with a fresh
            // hash cache, and this instance is left unchanged. Callers must use the returned
            // value: after x.setFormat(f), x.getFormat() still gives the old format.
            schema.runtime.err.SchemaException.ensure((format != null));
            // Arguments are passed by position in constructor order. Two fields of the same type
            // in swapped slots would still compile, for example separator and currency (both
            // StringInput) or digits and group (both IntInput).
            ExprFormatInputs result = 
                    new ExprFormatInputs(format, this.separator, this.digits, this.group, this.currency, this.calendar, 
                        this.numbers, this.dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setSeparator - Access method for field separator
        /// </summary>
        public virtual ExprFormatInputs setSeparator(elmevio.ui.appLogic.dialog.types.StringInput separator) {
            // Same pattern as setFormat: check the new separator, then put it in the second slot
            // and copy every other field into a new instance.
            schema.runtime.err.SchemaException.ensure((separator != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, separator, this.digits, this.group, this.currency, this.calendar, 
                        this.numbers, this.dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setDigits - Access method for field digits
        /// </summary>
        public virtual ExprFormatInputs setDigits(elmevio.ui.appLogic.dialog.types.IntInput digits) {
            // The new digits value must go in the third constructor slot, with this.group kept in
            // the fourth, since both slots accept IntInput.
            schema.runtime.err.SchemaException.ensure((digits != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, this.separator, digits, this.group, this.currency, this.calendar, 
                        this.numbers, this.dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setGroup - Access method for field group
        /// </summary>
        public virtual ExprFormatInputs setGroup(elmevio.ui.appLogic.dialog.types.IntInput group) {
            // The new group takes the fourth slot, after this.digits. Only that slot differs from
            // the receiver.
            schema.runtime.err.SchemaException.ensure((group != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, this.separator, this.digits, group, this.currency, this.calendar, 
                        this.numbers, this.dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setCurrency - Access method for field currency
        /// </summary>
        public virtual ExprFormatInputs setCurrency(elmevio.ui.appLogic.dialog.types.StringInput currency) {
            // The new currency replaces the fifth argument. The other three StringInput fields are
            // copied unchanged from this instance.
            schema.runtime.err.SchemaException.ensure((currency != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, this.separator, this.digits, this.group, currency, this.calendar, 
                        this.numbers, this.dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setCalendar - Access method for field calendar
        /// </summary>
        public virtual ExprFormatInputs setCalendar(elmevio.ufn.intf.types.CalendarKind calendar) {
            // The new calendar takes the sixth slot, and the remaining eight fields are copied
            // from the receiver.
            schema.runtime.err.SchemaException.ensure((calendar != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, this.separator, this.digits, this.group, this.currency, calendar, 
                        this.numbers, this.dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setNumbers - Access method for field numbers
        /// </summary>
        public virtual ExprFormatInputs setNumbers(elmevio.ufn.intf.types.NumberFormat numbers) {
            // The new number format takes the seventh slot, between this.calendar and this.dates.
            schema.runtime.err.SchemaException.ensure((numbers != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, this.separator, this.digits, this.group, this.currency, 
                        this.calendar, numbers, this.dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setDates - Access method for field dates
        /// </summary>
        public virtual ExprFormatInputs setDates(elmevio.ui.appLogic.dialog.types.StringInput dates) {
            // The new dates input replaces the eighth argument. breakSymbol, the one after it, is
            // still copied from this instance.
            schema.runtime.err.SchemaException.ensure((dates != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, this.separator, this.digits, this.group, this.currency, this.calendar, 
                        this.numbers, dates, this.breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.setBreakSymbol - Access method for field breakSymbol
        /// </summary>
        public virtual ExprFormatInputs setBreakSymbol(elmevio.ui.appLogic.dialog.types.StringInput breakSymbol) {
            // The new breakSymbol fills the final slot, and everything before it comes from the
            // receiver.
            schema.runtime.err.SchemaException.ensure((breakSymbol != null));
            ExprFormatInputs result = 
                    new ExprFormatInputs(this.format, this.separator, this.digits, this.group, this.currency, this.calendar, 
                        this.numbers, this.dates, breakSymbol);
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.equals - Abstract data type equality
        /// </summary>
        public override bool Equals(object obj) {
            // The is test fails for null and for any object that is not an ExprFormatInputs or a
            // subclass, giving false. Otherwise the field comparison is left to eq.
            bool result = ((obj is ExprFormatInputs) 
                        && this.eq(((ExprFormatInputs)(obj))));
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eq - Abstract data type equality
        /// </summary>
        public virtual bool eq(ExprFormatInputs obj) {
            bool result;
            // A null argument is never equal. This also lets callers pass a possibly null
            // reference straight to eq.
            if ((obj == null)) {
                result = false;
            }
            else {
                // When both references point to the same object, the nine field comparisons are
                // skipped.
                if ((this == obj)) {
                    result = true;
                }
                else {
                    // The && chain stops at the first differing field. For two values that differ
                    // only in breakSymbol, all nine helpers run. For values with different
                    // formats, only eqFormat runs.
                    result = ((eqFormat(this, obj) 
                                && (eqSeparator(this, obj) 
                                && (eqDigits(this, obj) 
                                && (eqGroup(this, obj) 
                                && (eqCurrency(this, obj) 
                                && (eqCalendar(this, obj) 
                                && (eqNumbers(this, obj) 
                                && (eqDates(this, obj) && eqBreakSymbol(this, obj))))))))));
                }
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqFormat()
        /// </summary>
        private static  bool eqFormat(ExprFormatInputs o1, ExprFormatInputs o2) {
            // Both values are read through the virtual getter, so a subclass overriding getFormat
            // changes what is compared.
            ExpressionFormat f1 = o1.getFormat();
            ExpressionFormat f2 = o2.getFormat();
            bool result;
            // Two nulls count as equal, and null against non-null as unequal. Instances built by
            // create or the setters have had every field pass a non-null check, so the else branch
            // decides their comparison.
            if ((f1 == null)) {
                result = (f2 == null);
            }
            else {
                // Equality of the format is decided by its own eq method rather than by Equals.
                result = (((f2 != null) 
                            && f1.eq(f2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqSeparator()
        /// </summary>
        private static  bool eqSeparator(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput s1 = o1.getSeparator();
            elmevio.ui.appLogic.dialog.types.StringInput s2 = o2.getSeparator();
            bool result;
            // Same null rule as eqFormat, with the non-null case delegated to StringInput.eq.
            if ((s1 == null)) {
                result = (s2 == null);
            }
            else {
                result = (((s2 != null) 
                            && s1.eq(s2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqDigits()
        /// </summary>
        private static  bool eqDigits(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ui.appLogic.dialog.types.IntInput d1 = o1.getDigits();
            elmevio.ui.appLogic.dialog.types.IntInput d2 = o2.getDigits();
            bool result;
            // Same null rule, delegated to IntInput.eq for the digits input.
            if ((d1 == null)) {
                result = (d2 == null);
            }
            else {
                result = (((d2 != null) 
                            && d1.eq(d2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqGroup()
        /// </summary>
        private static  bool eqGroup(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ui.appLogic.dialog.types.IntInput g1 = o1.getGroup();
            elmevio.ui.appLogic.dialog.types.IntInput g2 = o2.getGroup();
            bool result;
            // Same null rule, delegated to IntInput.eq for the group input.
            if ((g1 == null)) {
                result = (g2 == null);
            }
            else {
                result = (((g2 != null) 
                            && g1.eq(g2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqCurrency()
        /// </summary>
        private static  bool eqCurrency(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput c1 = o1.getCurrency();
            elmevio.ui.appLogic.dialog.types.StringInput c2 = o2.getCurrency();
            bool result;
            // Same null rule, delegated to StringInput.eq for the currency input.
            if ((c1 == null)) {
                result = (c2 == null);
            }
            else {
                result = (((c2 != null) 
                            && c1.eq(c2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqCalendar()
        /// </summary>
        private static  bool eqCalendar(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ufn.intf.types.CalendarKind c1 = o1.getCalendar();
            elmevio.ufn.intf.types.CalendarKind c2 = o2.getCalendar();
            bool result;
            // Same null rule, delegated to CalendarKind.eq.
            if ((c1 == null)) {
                result = (c2 == null);
            }
            else {
                result = (((c2 != null) 
                            && c1.eq(c2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqNumbers()
        /// </summary>
        private static  bool eqNumbers(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ufn.intf.types.NumberFormat n1 = o1.getNumbers();
            elmevio.ufn.intf.types.NumberFormat n2 = o2.getNumbers();
            bool result;
            // Same null rule, delegated to NumberFormat.eq.
            if ((n1 == null)) {
                result = (n2 == null);
            }
            else {
                result = (((n2 != null) 
                            && n1.eq(n2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqDates()
        /// </summary>
        private static  bool eqDates(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput d1 = o1.getDates();
            elmevio.ui.appLogic.dialog.types.StringInput d2 = o2.getDates();
            bool result;
            // Same null rule, delegated to StringInput.eq for the dates input.
            if ((d1 == null)) {
                result = (d2 == null);
            }
            else {
                result = (((d2 != null) 
                            && d1.eq(d2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.eqBreakSymbol()
        /// </summary>
        private static  bool eqBreakSymbol(ExprFormatInputs o1, ExprFormatInputs o2) {
            elmevio.ui.appLogic.dialog.types.StringInput b1 = o1.getBreakSymbol();
            elmevio.ui.appLogic.dialog.types.StringInput b2 = o2.getBreakSymbol();
            bool result;
            // Last helper in eq's chain. It runs only when the other eight fields already matched.
            if ((b1 == null)) {
                result = (b2 == null);
            }
            else {
                result = (((b2 != null) 
                            && b1.eq(b2)));
            }
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.ToString - ADT string conversion
        /// </summary>
        public override string ToString() {
            // Builds text of the form {format=..., separator=..., ..., breakSymbol=...}, with the
            // nine fields in declaration order. Each field is shown through its own string
            // conversion, via the object overload of append.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("format=");
            sb.append((object)this.getFormat());
            sb.append(", ");
            sb.append("separator=");
            sb.append((object)this.getSeparator());
            sb.append(", ");
            sb.append("digits=");
            sb.append((object)this.getDigits());
            sb.append(", ");
            sb.append("group=");
            sb.append((object)this.getGroup());
            sb.append(", ");
            sb.append("currency=");
            sb.append((object)this.getCurrency());
            sb.append(", ");
            sb.append("calendar=");
            sb.append((object)this.getCalendar());
            sb.append(", ");
            sb.append("numbers=");
            sb.append((object)this.getNumbers());
            sb.append(", ");
            sb.append("dates=");
            sb.append((object)this.getDates());
            sb.append(", ");
            sb.append("breakSymbol=");
            sb.append((object)this.getBreakSymbol());
            sb.append("}");
            // The result is built fresh on every call and is not cached, unlike the hash.
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// ExprFormatInputs.hashCode - Abstract data type hash
        /// </summary>
        public override int GetHashCode() {
            // The hash is computed only while the cache holds zero. Later calls return the stored
            // value without touching the fields again.
            if ((this.hash == 0)) {
                // Starts from TYPE_HASH and XORs in one term per field.
                int code = TYPE_HASH;
                // Each term is the field's hash plus a fixed per-field constant. In C#'s default
                // unchecked context, int addition wraps on overflow instead of throwing. Because
                // XOR is commutative, reordering these lines does not change the result, but
                // changing a constant does.
                code = (code ^ (this.format.GetHashCode() 
                            + 1701724487));
                // The hash uses each field's GetHashCode, while eq uses each field's eq method.
                // Equal instances therefore get equal hashes only when every field type keeps
                // those two consistent.
                code = (code ^ (this.separator.GetHashCode() 
                            + -1798416491));
                code = (code ^ (this.digits.GetHashCode() 
                            + 1638594102));
                code = (code ^ (this.group.GetHashCode() 
                            + -1606663377));
                code = (code ^ (this.currency.GetHashCode() 
                            + -923982495));
                code = (code ^ (this.calendar.GetHashCode() 
                            + -1677709170));
                code = (code ^ (this.numbers.GetHashCode() 
                            + -109220102));
                code = (code ^ (this.dates.GetHashCode() 
                            + -1609936075));
                code = (code ^ (this.breakSymbol.GetHashCode() + 
                    910608423));
                // Zero is reserved as the not-computed marker, so a combined value of 0 is
                // replaced by TYPE_HASH (1570339701). Without this, an instance whose terms XOR to
                // 0 would recompute its hash on every call.
                this.hash = ((code != 0) 
                            ? code
                            : TYPE_HASH);
            }
            // Returns the cached value, which is non-zero after the block above has run once.
            return this.hash;
        }
        
        /// <summary>
        /// ExprFormatInputs.clone() - shallow copy of immutable value
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone(this) is called first. base.MemberwiseClone then makes the shallow
            // copy that is returned, which shares all nine field references and the current cached
            // hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
