/*
 * Holds seven text formatting values as an immutable value object: a boxed bold flag, a boxed font
 * size, a TextTransform, a List, an integer level, a horizontal alignment and a Color named link.
 * Every reference field may be null, while level is a plain int and always has a value. Each set
 * method copies the other six fields into a new object and leaves the original unchanged. Equality
 * and the lazily cached hash both use all seven fields, comparing bold and fonSize with Equals and
 * the rest with their own eq methods.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types
{
    using schema.runtime.err;
    using java.lang;
    using elmevio.reportschema.document;
    using elmevio.reportschema.@base;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextContext : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Hash seed. It is also the value stored when the mix of all fields comes to 0.
        /// </summary>
        private const int TYPE_HASH = 1779463074;
        /// <summary>
        /// Cached hash, which stays 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        /// <summary>
        /// bold and fonSize are boxed, so null is a separate state from false or from a size of 0.
        /// </summary>
        private readonly Boolean bold;
        private readonly Integer fonSize;
        private readonly TextTransform textTransform;
        private readonly List list;
        /// <summary>
        /// Unlike the other fields, level can never be null. Two contexts that differ only in
        /// level, say 0 and 1, are never equal.
        /// </summary>
        private readonly int level;
        private readonly RSHAlign halign;
        private readonly Color link;

        private TextContext(Boolean bold, Integer fonSize, TextTransform textTransform,
            List list, int level, RSHAlign halign, Color link)
        {
            // New instances, including those returned by the set methods, start with no cached
            // hash.
            this.hash = 0;
            this.bold = bold;
            this.fonSize = fonSize;
            this.textTransform = textTransform;
            this.list = list;
            this.level = level;
            this.halign = halign;
            this.link = link;
        }

        /// <summary>
        /// Only level needs a value. For example, create(null, null, null, null, 0, null, null)
        /// gives a context whose tryGet methods all return null and whose getLevel returns 0.
        /// </summary>
        public static TextContext create(Boolean boldOrNull, Integer fonSizeOrNull,
          TextTransform  textTransformOrNull, List listOrNull, int level, RSHAlign halignOrNull,
           Color linkOrNull)
        {
            SchemaException.ensure(true);
            TextContext obj = new TextContext(boldOrNull, fonSizeOrNull, textTransformOrNull,
                listOrNull, level, halignOrNull, linkOrNull);
            return obj;
        }

        public virtual Boolean tryGetBold()
        {
            Boolean r = this.bold;
            return r;
        }

        public virtual Integer tryGetFonSize()
        {
            Integer r = this.fonSize;
            return r;
        }

        public virtual TextTransform tryGetTextTransform()
        {
            TextTransform r = this.textTransform;
            return r;
        }

        public virtual List tryGetList()
        {
            List r = this.list;
            return r;
        }

        public virtual int getLevel()
        {
            int r = this.level;
            return r;
        }

        public virtual RSHAlign tryGetHalign()
        {
            RSHAlign r = this.halign;
            return r;
        }

        public virtual Color tryGetLink()
        {
            Color r = this.link;
            return r;
        }

        /// <summary>
        /// Each set method returns a new context with one field replaced. This instance keeps its
        /// old value, so callers must use the returned object.
        /// </summary>
        public virtual TextContext setBold(Boolean boldOrNull)
        {
            TextContext r = new TextContext(boldOrNull, this.fonSize, this.textTransform, this.list,
                this.level, this.halign, this.link);
            return r;
        }

        public virtual TextContext setFonSize(Integer fonSizeOrNull)
        {
            TextContext r = new TextContext(this.bold, fonSizeOrNull,
                this.textTransform, this.list, this.level, this.halign, this.link);
            return r;
        }

        public virtual TextContext setTextTransform(TextTransform textTransformOrNull)
        {
            TextContext r = new TextContext(this.bold, this.fonSize, textTransformOrNull,
                this.list, this.level, this.halign, this.link);
            return r;
        }

        public virtual TextContext setList(List listOrNull)
        {
            TextContext r = new TextContext(this.bold, this.fonSize, this.textTransform,
                listOrNull, this.level, this.halign, this.link);
            return r;
        }

        public virtual TextContext setLevel(int level)
        {
            SchemaException.ensure(true);
            TextContext r = new TextContext(this.bold, this.fonSize, this.textTransform,
                this.list, level, this.halign, this.link);
            return r;
        }

        public virtual TextContext setHalign(RSHAlign halignOrNull)
        {
            TextContext r = new TextContext(this.bold, this.fonSize, this.textTransform,
                this.list, this.level, halignOrNull, this.link);
            return r;
        }

        public virtual TextContext setLink(Color linkOrNull)
        {
            TextContext r = new TextContext(this.bold, this.fonSize, this.textTransform,
                this.list, this.level, this.halign, linkOrNull);
            return r;
        }

        /// <summary>
        /// The is test lets subclass instances compare equal. A null argument or any other type
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool r = ((obj is TextContext) && this.eq((TextContext)obj));
            return r;
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the fields are compared in
        /// declaration order, and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(TextContext obj)
        {
            bool r;
            if ((obj == null))
            {
                r = false;
            }
            else
            {
                if ((object)(this) == (object)(obj))
                {
                    r = true;
                }
                else
                {
                    r = (TextContext.eqBold(this, obj) 
                                && (TextContext.eqFonSize(this, obj) 
                                && (TextContext.eqTextTransform(this, obj) 
                                && (TextContext.eqList(this, obj) 
                                && (TextContext.eqLevel(this, obj) 
                                && (TextContext.eqHalign(this, obj) 
                                && TextContext.eqLink(this, obj)))))));
                }
            }
            
            return r;
        }

        private static bool eqBold(TextContext o1, TextContext o2)
        {
            Boolean v1 = o1.tryGetBold();
            Boolean v2 = o2.tryGetBold();
            // The object casts make the null tests plain reference checks. Two non-null boxed
            // values are compared with Equals, so two distinct Boolean objects that both hold true
            // count as equal.
            bool r = (((object)(v1) == null) ? ((object)(v2) == null) 
                        : (((object)(v2) != null) && v1.Equals((object)(v2)))) 
                            ? true : false;
            return r;
        }

        private static bool eqFonSize(TextContext o1, TextContext o2)
        {
            Integer v1 = o1.tryGetFonSize();
            Integer v2 = o2.tryGetFonSize();
            bool r = (((object)(v1) == null) ? ((object)(v2) == null) 
                        : (((object)(v2) != null) && v1.Equals((object)(v2)))) 
                            ? true : false;
            return r;
        }

        private static bool eqTextTransform(TextContext o1, TextContext o2)
        {
            TextTransform v1 = o1.tryGetTextTransform();
            TextTransform v2 = o2.tryGetTextTransform();
            // The remaining reference fields use the same null-aware rule: both null is equal, one
            // null is unequal, and otherwise the field's eq decides.
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqList(TextContext o1, TextContext o2)
        {
            List v1 = o1.tryGetList();
            List v2 = o2.tryGetList();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqLevel(TextContext o1, TextContext o2)
        {
            int v1 = o1.getLevel();
            int v2 = o2.getLevel();
            // level is compared by value and has no null case.
            bool r = (v1 == v2);
            return r;
        }

        private static bool eqHalign(TextContext o1, TextContext o2)
        {
            RSHAlign v1 = o1.tryGetHalign();
            RSHAlign v2 = o2.tryGetHalign();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqLink(TextContext o1, TextContext o2)
        {
            Color v1 = o1.tryGetLink();
            Color v2 = o2.tryGetLink();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        public override string ToString()
        {
            StringBuffer v1 = new StringBuffer();
            v1.append("{");
            v1.append("bold=");
            // A null field prints as "null", while level always prints as its number.
            v1.append(this.tryGetBold());
            v1.append(", ");
            v1.append("fonSize=");
            v1.append(this.tryGetFonSize());
            v1.append(", ");
            v1.append("textTransform=");
            v1.append(this.tryGetTextTransform());
            v1.append(", ");
            v1.append("list=");
            v1.append(this.tryGetList());
            v1.append(", ");
            v1.append("level=");
            v1.append(this.getLevel());
            v1.append(", ");
            v1.append("halign=");
            v1.append(this.tryGetHalign());
            v1.append(", ");
            v1.append("link=");
            v1.append(this.tryGetLink());
            v1.append("}");
            string r = v1.ToString();
            return r;
        }

        public override int GetHashCode()
        {
            // The hash is computed once and cached. A result of 0 is replaced by TYPE_HASH, so the
            // zero test keeps working as the "not computed" marker.
            if ((this.hash == 0))
            {
                int val = TextContext.TYPE_HASH;
                val = (val ^ (((object)(this.bold) != null) ? (this.bold.GetHashCode() 
                            + -606169131) : -606169131));
                val = (val ^ (((object)(this.fonSize) != null) ? (this.fonSize.GetHashCode() 
                            + 1209390870) : 1209390870));
                val = (val ^ ((this.textTransform != null) ? (this.textTransform.GetHashCode()
                           + -1636014737) : -1636014737));
                val = (val ^ ((this.list != null) ? (this.list.GetHashCode() 
                            + -605876754) : -605876754));
                // level has no null branch; its value is added straight to its constant. For
                // example, level 0 contributes the constant itself and level 1 contributes the
                // constant plus one.
                val = (val ^ (this.level + -1602426828));
                val = (val ^ ((this.halign != null) ? (this.halign.GetHashCode() 
                            + 1745871085) : 1745871085));
                val = (val ^ ((this.link != null) ? (this.link.GetHashCode() 
                            + -605876918) : -605876918));
                this.hash = ((val != 0) ? val : TextContext.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The value from ObjectImpl.clone is not used. The returned shallow copy comes from
            // base.MemberwiseClone and carries over the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
