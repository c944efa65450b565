/*
 * Immutable record of four optional settings: a title, an expression string, an RSStyleModifier
 * and a grid-cells flag. Any field may be null. create accepts any combination, and each set
 * method returns a new instance with one field replaced. Equality compares the fields one by one,
 * treating two nulls as equal. The hash is cached lazily and is never left at 0.
 */
using elmevio.reportschema.document;
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.reportschema
{
    public class CondSelModifierInfo : schema.runtime.datatypes.ImmObject
    {
        private int hash;
        private readonly string title;
        private readonly string expr;
        private readonly RSStyleModifier modifier;
        /// <summary>
        /// This is java.lang.Boolean rather than bool, so the flag can be absent (null) like the
        /// other three fields.
        /// </summary>
        private readonly Boolean gridCells;

        private CondSelModifierInfo(string title, string expr, RSStyleModifier modifier, Boolean gridCells)
        {
            this.hash = 0;
            this.title = title;
            this.expr = expr;
            this.modifier = modifier;
            this.gridCells = gridCells;
        }

        /// <summary>
        /// No argument is validated, so an all-null info is a legal value.
        /// </summary>
        public static CondSelModifierInfo create(string titleOrNull, string exprOrNull, RSStyleModifier modifierOrNull, Boolean gridCellsOrNull)
        {
            return new CondSelModifierInfo(titleOrNull, exprOrNull, modifierOrNull, gridCellsOrNull);
        }

        /// <summary>
        /// The tryGet prefix marks accessors whose result may be null; callers must check before
        /// use.
        /// </summary>
        public virtual string tryGetTitle()
        {
            return this.title;
        }

        public virtual string tryGetExpr()
        {
            return this.expr;
        }

        public virtual RSStyleModifier tryGetModifier()
        {
            return this.modifier;
        }

        public virtual Boolean tryGetGridCells()
        {
            return this.gridCells;
        }

        /// <summary>
        /// Setters never mutate. Each copies the other three fields into a fresh instance, so
        /// existing references and their cached hashes stay valid.
        /// </summary>
        public virtual CondSelModifierInfo setTitle(string titleOrNull)
        {
            return new CondSelModifierInfo(titleOrNull, this.expr, this.modifier, this.gridCells);
        }

        public virtual CondSelModifierInfo setExpr(string exprOrNull)
        {
            return new CondSelModifierInfo(this.title, exprOrNull, this.modifier, this.gridCells);
        }

        public virtual CondSelModifierInfo setModifier(RSStyleModifier modifierOrNull)
        {
            return new CondSelModifierInfo(this.title, this.expr, modifierOrNull, this.gridCells);
        }

        public virtual CondSelModifierInfo setGridCells(Boolean gridCellsOrNull)
        {
            return new CondSelModifierInfo(this.title, this.expr, this.modifier, gridCellsOrNull);
        }

        public override bool Equals(object obj)
        {
            return obj is CondSelModifierInfo && this.eq((CondSelModifierInfo) obj);
        }

        public virtual bool eq(CondSelModifierInfo obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (((object) this) == ((object) obj))
            {
                return true;
            }
            else if (!eqTitle(this, obj) || !eqExpr(this, obj) || !eqModifier(this, obj) || !eqGridCells(this, obj))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool eqTitle(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            string a = o1.tryGetTitle();
            string b = o2.tryGetTitle();
            // Two nulls are equal and null against non-null is unequal. Non-null strings are
            // compared with StringImpl.equals.
            return a == null ? b == null : b != null && StringImpl.equals(a, b);
        }

        private static bool eqExpr(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            string a = o1.tryGetExpr();
            string b = o2.tryGetExpr();
            return a == null ? b == null : b != null && StringImpl.equals(a, b);
        }

        private static bool eqModifier(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            RSStyleModifier a = o1.tryGetModifier();
            RSStyleModifier b = o2.tryGetModifier();
            // The modifier is compared with RSStyleModifier.eq rather than Equals.
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static bool eqGridCells(CondSelModifierInfo o1, CondSelModifierInfo o2)
        {
            Boolean a = o1.tryGetGridCells();
            Boolean b = o2.tryGetGridCells();
            // Two boxed flags are compared by value through Boolean.Equals, not by reference.
            return a == null ? b == null : b != null && a.Equals(b);
        }

        public override string ToString()
        {
            // Every field is appended even when it is null, so the output always lists title,
            // expr, modifier and gridCells in that order.
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("title=");
            sb.append(this.tryGetTitle());
            sb.append(", ");
            sb.append("expr=");
            sb.append(this.tryGetExpr());
            sb.append(", ");
            sb.append("modifier=");
            sb.append(this.tryGetModifier());
            sb.append(", ");
            sb.append("gridCells=");
            sb.append(this.tryGetGridCells());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = -1744938499;
                // Each field XORs in its hash plus its own constant, or the constant alone when it
                // is null. A field whose hash is 0 therefore hashes like a null one, and only
                // Equals tells them apart.
                h = h ^ (this.title != null ? StringImpl.hashCode(this.title) + -1594921208 : -1594921208);
                h = h ^ (this.expr != null ? StringImpl.hashCode(this.expr) + -606070971 : -606070971);
                h = h ^ (this.modifier != null ? this.modifier.GetHashCode() + -2114897881 : -2114897881);
                h = h ^ (this.gridCells != null ? this.gridCells.GetHashCode() + 2017900635 : 2017900635);
                // If the XOR chain yields 0, the seed is stored instead, keeping 0 free as the
                // "not computed" marker.
                this.hash = h != 0 ? h : -1744938499;
            }
            return this.hash;
        }
    }
}
