/*
 * Holds six table formatting values as an immutable value object: background color, horizontal
 * alignment, indent, border style, width and text style. Each of these values may be null. New
 * contexts are built through create or the set methods, and each set method copies every other
 * field into a fresh object, so a built context's values never change. Equality compares the six
 * fields in declaration order, treating two nulls as equal. The hash is computed from the same six
 * fields on first request and then cached in the hash field.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types
{
    using schema.runtime.err;
    using java.lang;
    using elmevio.reportschema.@base;
    using elmevio.reportschema.document;
    using elmevio.sybelia.clipboard.html.importHtml.types;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TableContext : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash. It is also stored in place of a computed hash of zero, so that zero
        /// can keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -1716215263;
        /// <summary>
        /// Cached hash code, where 0 means GetHashCode has not yet run on this instance. It is the
        /// only field that changes after construction.
        /// </summary>
        private int hash;
        private readonly Color bgColor;
        private readonly RSHAlign hAlign;
        private readonly Length indent;
        private readonly SimplifiedTableBorderCSSStyle border;
        private readonly Length width;
        private readonly SimplifiedHTMLTextStyle textStyle;

        private TableContext(Color bgColor,
             RSHAlign hAlign, Length indent, SimplifiedTableBorderCSSStyle border,
           Length  width, SimplifiedHTMLTextStyle textStyle)
        {
            // Every new instance starts with no cached hash, including those returned by the set
            // methods, so a derived context never inherits the hash of the object it came from.
            this.hash = 0;
            this.bgColor = bgColor;
            this.hAlign = hAlign;
            this.indent = indent;
            this.border = border;
            this.width = width;
            this.textStyle = textStyle;
        }

        /// <summary>
        /// No argument is checked. Passing all nulls gives a context whose tryGet methods all
        /// return null.
        /// </summary>
        public static TableContext create(Color bgColorOrNull,
             RSHAlign hAlignOrNull, Length indentOrNull, SimplifiedTableBorderCSSStyle borderOrNull,
           Length widthOrNull, SimplifiedHTMLTextStyle textStyleOrNull)
        {
            TableContext obj = new TableContext(bgColorOrNull, hAlignOrNull, indentOrNull,
                borderOrNull, widthOrNull, textStyleOrNull);
            return obj;
        }

        /// <summary>
        /// The tryGet getters return the stored reference as is, which is null when that value was
        /// never given.
        /// </summary>
        public virtual Color tryGetBgColor()
        {
            Color r = this.bgColor;
            return r;
        }

        public virtual RSHAlign tryGetHAlign()
        {
            RSHAlign r = this.hAlign;
            return r;
        }

        public virtual Length tryGetIndent()
        {
            Length r = this.indent;
            return r;
        }

        public virtual SimplifiedTableBorderCSSStyle tryGetBorder()
        {
            SimplifiedTableBorderCSSStyle r = this.border;
            return r;
        }

        public virtual Length tryGetWidth()
        {
            Length r = this.width;
            return r;
        }

        public virtual SimplifiedHTMLTextStyle tryGetTextStyle()
        {
            SimplifiedHTMLTextStyle r = this.textStyle;
            return r;
        }

        /// <summary>
        /// Each set method leaves this instance untouched and returns a new one that differs only
        /// in the named field. To change several fields, chain the calls and keep each result, e.g.
        /// ctx.setWidth(w).setIndent(i).
        /// </summary>
        public virtual TableContext setBgColor(Color bgColorOrNull)
        {
            TableContext r = new TableContext(bgColorOrNull, this.hAlign, this.indent,
                this.border, this.width, this.textStyle);
            return r;
        }

        public virtual TableContext setHAlign(RSHAlign hAlignOrNull)
        {
            TableContext r = new TableContext(this.bgColor, hAlignOrNull, this.indent,
                this.border, this.width, this.textStyle);
            return r;
        }

        public virtual TableContext setIndent(Length indentOrNull)
        {
            TableContext r = new TableContext(this.bgColor, this.hAlign, indentOrNull,
                this.border, this.width, this.textStyle);
            return r;
        }

        public virtual TableContext setBorder(SimplifiedTableBorderCSSStyle borderOrNull)
        {
            TableContext r = new TableContext(this.bgColor, this.hAlign, this.indent,
                borderOrNull, this.width, this.textStyle);
            return r;
        }

        public virtual TableContext setWidth(Length widthOrNull)
        {
            TableContext r = new TableContext(this.bgColor, this.hAlign,
                this.indent, this.border, widthOrNull, this.textStyle);
            return r;
        }

        public virtual TableContext setTextStyle(SimplifiedHTMLTextStyle textStyleOrNull)
        {
            TableContext r = new TableContext(this.bgColor, this.hAlign, this.indent,
                this.border, this.width, textStyleOrNull);
            return r;
        }

        /// <summary>
        /// Uses an is test, so an object of a subclass type can compare equal. Any other type, or
        /// null, gives false without calling eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool r = ((obj is TableContext) && this.eq((TableContext)obj));
            return r;
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it compares the fields
        /// in declaration order and stops at the first one that differs.
        /// </summary>
        public virtual bool eq(TableContext obj)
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
                    r = (TableContext.eqBgColor(this, obj) 
                                && (TableContext.eqHAlign(this, obj) 
                                && (TableContext.eqIndent(this, obj) 
                                && (TableContext.eqBorder(this, obj) 
                                && (TableContext.eqWidth(this, obj) 
                                && TableContext.eqTextStyle(this, obj))))));
                }
            }
            
            return r;
        }

        private static bool eqBgColor(TableContext o1, TableContext o2)
        {
            Color v1 = o1.tryGetBgColor();
            Color v2 = o2.tryGetBgColor();
            // Null-aware rule shared by all six field helpers: both null is equal, exactly one
            // null is unequal, and two non-null values defer to the field type's own eq.
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqHAlign(TableContext o1, TableContext o2)
        {
            RSHAlign v1 = o1.tryGetHAlign();
            RSHAlign v2 = o2.tryGetHAlign();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqIndent(TableContext o1, TableContext o2)
        {
            Length v1 = o1.tryGetIndent();
            Length v2 = o2.tryGetIndent();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqBorder(TableContext o1, TableContext o2)
        {
            SimplifiedTableBorderCSSStyle v1 = o1.tryGetBorder();
            SimplifiedTableBorderCSSStyle v2 = o2.tryGetBorder();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqWidth(TableContext o1, TableContext o2)
        {
            Length v1 = o1.tryGetWidth();
            Length v2 = o2.tryGetWidth();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        private static bool eqTextStyle(TableContext o1, TableContext o2)
        {
            SimplifiedHTMLTextStyle v1 = o1.tryGetTextStyle();
            SimplifiedHTMLTextStyle v2 = o2.tryGetTextStyle();
            bool r = ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
            return r;
        }

        public override string ToString()
        {
            StringBuffer v1 = new StringBuffer();
            v1.append("{");
            v1.append("bgColor=");
            // A null field prints as "null", because StringBuffer.append(Object) writes that text
            // for a null reference. For example, a context built from all nulls prints
            // {bgColor=null, hAlign=null, indent=null, border=null, width=null, textStyle=null}.
            v1.append(this.tryGetBgColor());
            v1.append(", ");
            v1.append("hAlign=");
            v1.append(this.tryGetHAlign());
            v1.append(", ");
            v1.append("indent=");
            v1.append(this.tryGetIndent());
            v1.append(", ");
            v1.append("border=");
            v1.append(this.tryGetBorder());
            v1.append(", ");
            v1.append("width=");
            v1.append(this.tryGetWidth());
            v1.append(", ");
            v1.append("textStyle=");
            v1.append(this.tryGetTextStyle());
            v1.append("}");
            string r = v1.ToString();
            return r;
        }

        public override int GetHashCode()
        {
            // The hash is computed only on the first call, and since the result is never stored as
            // 0, later calls skip this block. Equal contexts give the same value, because each
            // field contributes either its own hash plus a fixed constant or, when null, the
            // constant alone.
            if ((this.hash == 0))
            {
                int val = TableContext.TYPE_HASH;
                // Each field's hash is added to a per-field constant and the sum is XORed into
                // val. A null field XORs in its constant alone.
                val = (val ^ ((this.bgColor != null) ? (this.bgColor.GetHashCode() 
                            + 1686435534) : 1686435534));
                val = (val ^ ((this.hAlign != null) ? (this.hAlign.GetHashCode()
                            + 1716318413) : 1716318413));
                val = (val ^ ((this.indent != null) ? (this.indent.GetHashCode() 
                            + 1786264060) : 1786264060));
                val = (val ^ ((this.border != null) ? (this.border.GetHashCode() 
                            + 1587199356) : 1587199356));
                val = (val ^ ((this.width != null) ? (this.width.GetHashCode() 
                            + -1592165770) : -1592165770));
                val = (val ^ ((this.textStyle != null) ? (this.textStyle.GetHashCode() 
                            + -284913356) : -284913356));
                // If the XOR of all terms comes out as 0, TYPE_HASH is stored instead, which keeps
                // 0 free as the "not computed" marker.
                this.hash = ((val != 0) ? val : TableContext.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The value from ObjectImpl.clone is not used. The returned object is the shallow copy
            // from base.MemberwiseClone, which shares every field reference and also carries over
            // the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
