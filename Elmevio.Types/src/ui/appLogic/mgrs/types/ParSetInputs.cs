/*
 * Holds an immutable set of eight paragraph-settings inputs: two TextAlignFormatOrNone values,
 * four StringInput values, a Spacing and an Indentation. Instances come from create, which rejects
 * any null argument, and from the set methods, which apply the same null check and return a fresh
 * copy with one field replaced, so a built object never changes and never holds null. Equality
 * compares all eight fields through their own eq methods. GetHashCode mixes the eight field hashes
 * once and caches the result in hash.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParSetInputs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the GetHashCode mix, and the value stored instead when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 604889450;
        /// <summary>
        /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
        private readonly TextAlignFormatOrNone initialAlign;
        private readonly TextAlignFormatOrNone selectedAlign;
        private readonly elmevio.ui.appLogic.dialog.types.StringInput before;
        private readonly elmevio.ui.appLogic.dialog.types.StringInput after;
        private readonly Spacing lineSpacing;
        private readonly elmevio.ui.appLogic.dialog.types.StringInput left;
        private readonly elmevio.ui.appLogic.dialog.types.StringInput right;
        private readonly Indentation indentation;

        /// <summary>
        /// Private, so construction goes through create or a set method, both of which check for
        /// null before calling here; this constructor does no checks of its own.
        /// </summary>
        private ParSetInputs(TextAlignFormatOrNone initialAlign, TextAlignFormatOrNone selectedAlign, elmevio.ui.appLogic.dialog.types.StringInput before, elmevio.ui.appLogic.dialog.types.StringInput after, Spacing lineSpacing, elmevio.ui.appLogic.dialog.types.StringInput left, elmevio.ui.appLogic.dialog.types.StringInput right, Indentation indentation)
        {
            // Starts the cache empty, since a copy made by a set method differs in one field and
            // must not reuse the old hash.
            hash = 0;
            this.initialAlign = initialAlign;
            this.selectedAlign = selectedAlign;
            this.before = before;
            this.after = after;
            this.lineSpacing = lineSpacing;
            this.left = left;
            this.right = right;
            this.indentation = indentation;
        }

        /// <summary>
        /// Validates all eight arguments before building anything. The order of the checks decides
        /// which null is reported first when several are missing.
        /// </summary>
        public static ParSetInputs create(TextAlignFormatOrNone initialAlign, TextAlignFormatOrNone selectedAlign, elmevio.ui.appLogic.dialog.types.StringInput before, elmevio.ui.appLogic.dialog.types.StringInput after, Spacing lineSpacing, elmevio.ui.appLogic.dialog.types.StringInput left, elmevio.ui.appLogic.dialog.types.StringInput right, Indentation indentation)
        {
            schema.runtime.err.SchemaException.ensure((initialAlign != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((selectedAlign != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((before != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((after != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((lineSpacing != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((left != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((right != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((indentation != null ? 1 : 0) != 0);
            // Arguments are stored in constructor order: initialAlign, selectedAlign, before,
            // after, lineSpacing, left, right, indentation. The four StringInput arguments share a
            // type, so swapping any two of them compiles without warning.
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        /// <summary>
        /// Returns the stored reference as is; the getters do no copying, and the set methods pass
        /// these same references into the copies they build.
        /// </summary>
        public virtual TextAlignFormatOrNone getInitialAlign()
        {
            TextAlignFormatOrNone a = initialAlign;
            return a;
        }

        public virtual TextAlignFormatOrNone getSelectedAlign()
        {
            TextAlignFormatOrNone a = selectedAlign;
            return a;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getBefore()
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = before;
            return a;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getAfter()
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = after;
            return a;
        }

        public virtual Spacing getLineSpacing()
        {
            Spacing a = lineSpacing;
            return a;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getLeft()
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = left;
            return a;
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getRight()
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = right;
            return a;
        }

        public virtual Indentation getIndentation()
        {
            Indentation a = indentation;
            return a;
        }

        /// <summary>
        /// Copy-with operation: builds a new instance that keeps the other seven fields and takes
        /// the given initialAlign. The receiver is left unchanged, so callers must use the returned
        /// object.
        /// </summary>
        public virtual ParSetInputs setInitialAlign(TextAlignFormatOrNone initialAlign)
        {
            // Same non-null rule as create, so a copy cannot break the rule that no field is null.
            schema.runtime.err.SchemaException.ensure((initialAlign != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        public virtual ParSetInputs setSelectedAlign(TextAlignFormatOrNone selectedAlign)
        {
            schema.runtime.err.SchemaException.ensure((selectedAlign != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        /// <summary>
        /// Like the other set methods, this passes the remaining fields through unchanged and gets
        /// an empty hash cache in the new instance.
        /// </summary>
        public virtual ParSetInputs setBefore(elmevio.ui.appLogic.dialog.types.StringInput before)
        {
            schema.runtime.err.SchemaException.ensure((before != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        public virtual ParSetInputs setAfter(elmevio.ui.appLogic.dialog.types.StringInput after)
        {
            schema.runtime.err.SchemaException.ensure((after != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        public virtual ParSetInputs setLineSpacing(Spacing lineSpacing)
        {
            schema.runtime.err.SchemaException.ensure((lineSpacing != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        public virtual ParSetInputs setLeft(elmevio.ui.appLogic.dialog.types.StringInput left)
        {
            schema.runtime.err.SchemaException.ensure((left != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        public virtual ParSetInputs setRight(elmevio.ui.appLogic.dialog.types.StringInput right)
        {
            schema.runtime.err.SchemaException.ensure((right != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        public virtual ParSetInputs setIndentation(Indentation indentation)
        {
            schema.runtime.err.SchemaException.ensure((indentation != null ? 1 : 0) != 0);
            ParSetInputs a = new ParSetInputs(initialAlign, selectedAlign, before, after, lineSpacing, left, right, indentation);
            return a;
        }

        /// <summary>
        /// Accepts any object. Anything that is not a ParSetInputs, including null, gives false;
        /// otherwise the typed eq does the comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool a = ((obj is ParSetInputs) && eq((ParSetInputs)obj) ? 1 : 0) != 0;
            return a;
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference. Otherwise all eight
        /// fields must match; &amp;&amp; stops at the first field that differs, so the later
        /// comparisons are skipped.
        /// </summary>
        public virtual bool eq(ParSetInputs obj)
        {
            bool a;
            if (obj == null)
            {
                a = false;
            }
            else if (((object)this) == ((object)obj))
            {
                a = true;
            }
            else
            {
                bool b = (((((eqInitialAlign(this, obj) && eqSelectedAlign(this, obj))
                            && eqBefore(this, obj)) && eqAfter(this, obj))
                            && eqLineSpacing(this, obj)) && eqLeft(this, obj))
                            && eqRight(this, obj) && eqIndentation(this, obj);
                a = b;
            }

            return a;
        }

        /// <summary>
        /// Two nulls count as equal, and one null against a value counts as unequal. With two
        /// values the field type's eq decides. The seven helpers below follow the same pattern for
        /// their fields.
        /// </summary>
        private static bool eqInitialAlign(ParSetInputs o1, ParSetInputs o2)
        {
            TextAlignFormatOrNone a = o1.getInitialAlign();
            TextAlignFormatOrNone b = o2.getInitialAlign();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqSelectedAlign(ParSetInputs o1, ParSetInputs o2)
        {
            TextAlignFormatOrNone a = o1.getSelectedAlign();
            TextAlignFormatOrNone b = o2.getSelectedAlign();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqBefore(ParSetInputs o1, ParSetInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = o1.getBefore();
            elmevio.ui.appLogic.dialog.types.StringInput b = o2.getBefore();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqAfter(ParSetInputs o1, ParSetInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = o1.getAfter();
            elmevio.ui.appLogic.dialog.types.StringInput b = o2.getAfter();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqLineSpacing(ParSetInputs o1, ParSetInputs o2)
        {
            Spacing a = o1.getLineSpacing();
            Spacing b = o2.getLineSpacing();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqLeft(ParSetInputs o1, ParSetInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = o1.getLeft();
            elmevio.ui.appLogic.dialog.types.StringInput b = o2.getLeft();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqRight(ParSetInputs o1, ParSetInputs o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = o1.getRight();
            elmevio.ui.appLogic.dialog.types.StringInput b = o2.getRight();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        private static bool eqIndentation(ParSetInputs o1, ParSetInputs o2)
        {
            Indentation a = o1.getIndentation();
            Indentation b = o2.getIndentation();
            bool c = ((a == null ? b == null : b != null && a.eq(b)) ? 1 : 0) != 0;
            return c;
        }

        /// <summary>
        /// Produces text of the form {initialAlign=..., selectedAlign=..., ...} with the fields in
        /// constructor order. Each value is rendered by its own ToString through the object
        /// overload of append.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer builder = new java.lang.StringBuffer();
            builder.append("{");
            builder.append("initialAlign=");
            builder.append((object)getInitialAlign());
            builder.append(", ");
            builder.append("selectedAlign=");
            builder.append((object)getSelectedAlign());
            builder.append(", ");
            builder.append("before=");
            builder.append((object)getBefore());
            builder.append(", ");
            builder.append("after=");
            builder.append((object)getAfter());
            builder.append(", ");
            builder.append("lineSpacing=");
            builder.append((object)getLineSpacing());
            builder.append(", ");
            builder.append("left=");
            builder.append((object)getLeft());
            builder.append(", ");
            builder.append("right=");
            builder.append((object)getRight());
            builder.append(", ");
            builder.append("indentation=");
            builder.append((object)getIndentation());
            builder.append("}");
            string a = builder.ToString();
            return a;
        }

        public override int GetHashCode()
        {
            int a;
            // Computed only on the first call, and later calls return the cached value. Because
            // the fields never change, the cache stays valid.
            if (hash == 0)
            {
                // Each field hash gets its own fixed offset before the XOR, so two fields with
                // equal hashes do not cancel to zero as they would under a plain XOR. The
                // additions wrap around on overflow in C#'s default unchecked context.
                a = TYPE_HASH;
                // Calls GetHashCode on each field directly, relying on the non-null rule enforced
                // by create and the set methods.
                a ^= initialAlign.GetHashCode() + 1129531249;
                a ^= selectedAlign.GetHashCode() + -1534936614;
                a ^= before.GetHashCode() + 1577617615;
                a ^= after.GetHashCode() + -1612557684;
                a ^= lineSpacing.GetHashCode() + -2128758177;
                a ^= left.GetHashCode() + -605881001;
                a ^= right.GetHashCode() + -1596780852;
                a ^= indentation.GetHashCode() + 1482022521;
                // A result of zero would look like an empty cache and be recomputed on every call,
                // so zero is replaced. Example: if the XORs end at 0, hash becomes TYPE_HASH.
                hash = (int)((a != 0 ? a : TYPE_HASH));
            }

            return hash;
        }

        /// <summary>
        /// Hides the inherited MemberwiseClone with a public virtual version. It calls
        /// com.ms.vjsharp.lang.ObjectImpl.clone on this object and then returns a shallow copy. The
        /// copy shares every field reference and also carries the current cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
