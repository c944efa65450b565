/*
 * Holds ten independent on/off flags as one immutable value. create and every set method build a
 * fresh instance through the private constructor and never change an existing one, so the only
 * field that changes after construction is the lazily filled hash cache. eq compares the ten flags
 * one after another through the private static eq helpers, which read each side through its
 * virtual getter, and Equals adds a type check in front of eq. GetHashCode folds the same ten
 * fields into one int and caches it on first use. ToString prints every flag as name=true or
 * name=false inside braces, in declaration order.
 */
using System;

namespace elmevio.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ToolbarFlags : schema.runtime.datatypes.ImmObject
    {
        public static ToolbarFlags create(bool repository, bool standard, bool format, bool border, bool expr, bool view, bool oddl, bool advancedFormat, bool page, bool dataToolbar)
        {
            // There is one ensure call per parameter, in parameter order; for booleans the
            // condition is the constant true, so no combination of the ten flags is rejected and
            // every one of the 1024 combinations can be built.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        /// <summary>
        /// Each getter returns its readonly field unchanged, so repeated calls on one instance
        /// always agree; the eq helpers and ToString read the flags through these getters, while
        /// GetHashCode reads the fields directly.
        /// </summary>
        public virtual bool getRepository()
        {
            bool _ = repository;
            return _;
        }

        public virtual bool getStandard()
        {
            bool _ = standard;
            return _;
        }

        public virtual bool getFormat()
        {
            bool _ = format;
            return _;
        }

        public virtual bool getBorder()
        {
            bool _ = border;
            return _;
        }

        public virtual bool getExpr()
        {
            bool _ = expr;
            return _;
        }

        public virtual bool getView()
        {
            bool _ = view;
            return _;
        }

        public virtual bool getOddl()
        {
            bool _ = oddl;
            return _;
        }

        public virtual bool getAdvancedFormat()
        {
            bool _ = advancedFormat;
            return _;
        }

        public virtual bool getPage()
        {
            bool _ = page;
            return _;
        }

        public virtual bool getDataToolbar()
        {
            bool _ = dataToolbar;
            return _;
        }

        /// <summary>
        /// Private, so the only way to get an instance is through create or a set method; hash
        /// starts at 0, which GetHashCode takes to mean not yet computed.
        /// </summary>
        private ToolbarFlags(bool repository, bool standard, bool format, bool border, bool expr, bool view, bool oddl, bool advancedFormat, bool page, bool dataToolbar)
        {
            hash = 0;
            this.repository = repository;
            this.standard = standard;
            this.format = format;
            this.border = border;
            this.expr = expr;
            this.view = view;
            this.oddl = oddl;
            this.advancedFormat = advancedFormat;
            this.page = page;
            this.dataToolbar = dataToolbar;
        }

        /// <summary>
        /// Copy-with-one-change: the parameter shadows the field, so only repository takes the new
        /// value and the other nine are copied from this; the receiver keeps its old value, and
        /// callers must use the returned instance. The other nine set methods follow the same
        /// pattern.
        /// </summary>
        public virtual elmevio.config.ToolbarFlags setRepository(bool repository)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setStandard(bool standard)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setFormat(bool format)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setBorder(bool border)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setExpr(bool expr)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setView(bool view)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setOddl(bool oddl)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setAdvancedFormat(bool advancedFormat)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setPage(bool page)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        public virtual elmevio.config.ToolbarFlags setDataToolbar(bool dataToolbar)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.ToolbarFlags _ = new elmevio.config.ToolbarFlags(repository, standard, format, border, expr, view, oddl, advancedFormat, page, dataToolbar);
            return _;
        }

        /// <summary>
        /// Any argument that is null or not a ToolbarFlags fails the is test and gives false before
        /// eq runs, so eq never sees an object of another type.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is elmevio.config.ToolbarFlags && eq((elmevio.config.ToolbarFlags)obj);
        }

        /// <summary>
        /// Checks in three steps: null gives false, the same reference gives true without reading
        /// fields, and otherwise every flag must match.
        /// </summary>
        public virtual bool eq(elmevio.config.ToolbarFlags obj)
        {
            bool _;
            if (obj == null)
            {
                _ = false;
            }
            else if ((System.Object)this == (System.Object)obj)
            {
                _ = true;
            }
            else
            {
                // The || chain stops at the first flag that differs, so two instances that differ
                // only in dataToolbar are compared all the way through all ten helpers before the
                // result is false.
                if (!elmevio.config.ToolbarFlags.eqRepository(this, obj) || !elmevio.config.ToolbarFlags.eqStandard(this, obj) || !elmevio.config.ToolbarFlags.eqFormat(this, obj) || !elmevio.config.ToolbarFlags.eqBorder(this, obj) || !elmevio.config.ToolbarFlags.eqExpr(this, obj) || !elmevio.config.ToolbarFlags.eqView(this, obj) || !elmevio.config.ToolbarFlags.eqOddl(this, obj) || !elmevio.config.ToolbarFlags.eqAdvancedFormat(this, obj) || !elmevio.config.ToolbarFlags.eqPage(this, obj) || !elmevio.config.ToolbarFlags.eqDataToolbar(this, obj))
                {
                    _ = false;
                }
                else
                {
                    _ = true;
                }
            }

            return _;
        }

        /// <summary>
        /// Each eq helper reads the same flag from both sides and returns whether the two values
        /// are equal; the ?1:0 and !=0 round trip gives the same result as a plain ==.
        /// </summary>
        private static bool eqRepository(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool repository1 = o1.getRepository();
            bool repository2 = o2.getRepository();
            bool _ = (repository1 == repository2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqStandard(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool standard1 = o1.getStandard();
            bool standard2 = o2.getStandard();
            bool _ = (standard1 == standard2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqFormat(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool format1 = o1.getFormat();
            bool format2 = o2.getFormat();
            bool _ = (format1 == format2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqBorder(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool border1 = o1.getBorder();
            bool border2 = o2.getBorder();
            bool _ = (border1 == border2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqExpr(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool expr1 = o1.getExpr();
            bool expr2 = o2.getExpr();
            bool _ = (expr1 == expr2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqView(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool view1 = o1.getView();
            bool view2 = o2.getView();
            bool _ = (view1 == view2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqOddl(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool oddl1 = o1.getOddl();
            bool oddl2 = o2.getOddl();
            bool _ = (oddl1 == oddl2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqAdvancedFormat(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool advancedFormat1 = o1.getAdvancedFormat();
            bool advancedFormat2 = o2.getAdvancedFormat();
            bool _ = (advancedFormat1 == advancedFormat2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqPage(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool page1 = o1.getPage();
            bool page2 = o2.getPage();
            bool _ = (page1 == page2 ? 1 : 0) != 0;
            return _;
        }

        private static bool eqDataToolbar(elmevio.config.ToolbarFlags o1, elmevio.config.ToolbarFlags o2)
        {
            bool dataToolbar1 = o1.getDataToolbar();
            bool dataToolbar2 = o2.getDataToolbar();
            bool _ = (dataToolbar1 == dataToolbar2 ? 1 : 0) != 0;
            return _;
        }

        /// <summary>
        /// Builds the text in declaration order; for example, an instance with only standard true
        /// prints {repository=false, standard=true, format=false, and so on through
        /// dataToolbar=false}.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{");
            builder.Append("repository=");
            builder.Append(getRepository() ? "true" : "false");
            builder.Append(", ");
            builder.Append("standard=");
            builder.Append(getStandard() ? "true" : "false");
            builder.Append(", ");
            builder.Append("format=");
            builder.Append(getFormat() ? "true" : "false");
            builder.Append(", ");
            builder.Append("border=");
            builder.Append(getBorder() ? "true" : "false");
            builder.Append(", ");
            builder.Append("expr=");
            builder.Append(getExpr() ? "true" : "false");
            builder.Append(", ");
            builder.Append("view=");
            builder.Append(getView() ? "true" : "false");
            builder.Append(", ");
            builder.Append("oddl=");
            builder.Append(getOddl() ? "true" : "false");
            builder.Append(", ");
            builder.Append("advancedFormat=");
            builder.Append(getAdvancedFormat() ? "true" : "false");
            builder.Append(", ");
            builder.Append("page=");
            builder.Append(getPage() ? "true" : "false");
            builder.Append(", ");
            builder.Append("dataToolbar=");
            builder.Append(getDataToolbar() ? "true" : "false");
            builder.Append("}");
            System.String _ = builder.ToString();
            return _;
        }

        /// <summary>
        /// The cached value is read into a local first, so a zero cache triggers the full
        /// computation and a non-zero cache is returned as is.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = this.hash;
            if (hash == 0)
            {
                // The seed is the class constant, and each of the ten lines that follow XORs in
                // one of two fixed constants, picked by whether that flag is false or true; the
                // result depends only on the ten flag values, so instances that eq calls equal get
                // the same hash.
                hash = TYPE_HASH;
                hash ^= !repository ? 143655781 : -143655782;
                hash ^= !standard ? 186756082 : -186756083;
                hash ^= !format ? -1701724488 : 1701724487;
                hash ^= !border ? -1587199357 : 1587199356;
                hash ^= !expr ? 606070970 : -606070971;
                hash ^= !view ? 605579274 : -605579275;
                hash ^= !oddl ? 605792658 : -605792659;
                hash ^= !advancedFormat ? 999676918 : -999676919;
                hash ^= !page ? 605765664 : -605765665;
                hash ^= !dataToolbar ? -1170024738 : 1170024737;
                // A computed 0 is replaced by TYPE_HASH, because 0 in the cache means not
                // computed; without this, an instance that hashes to 0 would recompute on every
                // call.
                hash = ((hash == 0) ? TYPE_HASH : hash);
                // The write happens only after the full value is ready, and since the flag fields
                // are readonly, two threads that both see 0 compute and store the same number.
                this.hash = hash;
            }

            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this and ignores its result, then returns
        /// base.MemberwiseClone, a shallow copy that carries over the flags and whatever hash is
        /// cached.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }

        // ---------------- Fields  ----------------
        private const int TYPE_HASH = 607108076;
        /// <summary>
        /// Lazy hash cache: 0 until GetHashCode first runs, then the computed non-zero value; this
        /// is the one field that is not readonly.
        /// </summary>
        private int hash;
        /// <summary>
        /// These ten readonly fields are the whole value; eq, GetHashCode and ToString each cover
        /// all ten of them, so a new flag has to be added to each of those methods, to the
        /// constructor, to create and to every set method.
        /// </summary>
        private readonly bool repository;
        private readonly bool standard;
        private readonly bool format;
        private readonly bool border;
        private readonly bool expr;
        private readonly bool view;
        private readonly bool oddl;
        private readonly bool advancedFormat;
        private readonly bool page;
        private readonly bool dataToolbar;
    }
}
