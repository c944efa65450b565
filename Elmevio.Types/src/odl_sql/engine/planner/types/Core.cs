/*
 * Holds one planner core as an immutable record of eight parts: tables, values, filters, a
 * grouping flag, an optional subcore, aggregate extensions, hierarchy extensions and simple detail
 * aggregates. Instances are built through create, which rejects null for every reference part
 * except the subcore. Each set method then returns a copy with one part replaced after the same
 * check. Equality compares the parts one by one through their own eq methods. The hash is mixed
 * from all parts on first use and cached in the one mutable field.
 */
namespace elmevio.odl_sql.engine.planner.types
{
    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;

    /// <summary>
    /// <para>NOT-NULL Core</para>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Core : ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and the value stored instead of a computed zero.
        /// </summary>
        private const int TYPE_HASH = 2106303;
        /// <summary>
        /// Cached hash; zero means not yet computed, so GetHashCode never stores zero and the field
        /// cannot be readonly.
        /// </summary>
        private int hash;
        /// <summary>
        /// This field, values, filters, aggrExts, hierarchyExts and simpleDetailAggrs are non-null
        /// in every instance, because create and the set methods check them before the constructor
        /// runs.
        /// </summary>
        private readonly CTables tables;
        private readonly CValues values;
        private readonly CExprs filters;
        private readonly bool isGroupped;
        /// <summary>
        /// The one part that may be null; read it through tryGetSubcore.
        /// </summary>
        private readonly Subcore subcore;
        private readonly CoreAggrExts aggrExts;
        private readonly CoreHierarchyExts hierarchyExts;
        private readonly CSimpleAggrExprs simpleDetailAggrs;

        /// <summary>
        /// Performs no checks. Only create and the set methods call it, and each validates its
        /// arguments first.
        /// </summary>
        private Core(CTables tables, CValues values, CExprs filters, bool isGroupped, Subcore subcore, CoreAggrExts aggrExts, CoreHierarchyExts hierarchyExts, CSimpleAggrExprs simpleDetailAggrs)
        {
            // Each new instance starts uncached, so a copy from a set method never carries the
            // hash of the instance it came from.
            this.hash = 0;
            this.tables = tables;
            this.values = values;
            this.filters = filters;
            this.isGroupped = isGroupped;
            this.subcore = subcore;
            this.aggrExts = aggrExts;
            this.hierarchyExts = hierarchyExts;
            this.simpleDetailAggrs = simpleDetailAggrs;
        }

        /// <summary>
        /// Runs one ensure per reference argument in parameter order, except subcoreOrNull; the
        /// ensure(true) in the grouping flag's slot always passes, since a bool cannot be null.
        /// </summary>
        public static Core create(CTables tables, CValues values, CExprs filters, bool isGroupped, Subcore subcoreOrNull, CoreAggrExts aggrExts, CoreHierarchyExts hierarchyExts, CSimpleAggrExprs simpleDetailAggrs)
        {
            int t;
            if (tables == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            int t3;
            if (values == null)
            {
                t3 = 0;
            }
            else
            {
                t3 = 1;
            }

            schema.runtime.err.SchemaException.ensure(t3 != 0);
            int t2;
            if (filters == null)
            {
                t2 = 0;
            }
            else
            {
                t2 = 1;
            }

            schema.runtime.err.SchemaException.ensure(t2 != 0);
            schema.runtime.err.SchemaException.ensure(true);
            int t4;
            if (aggrExts == null)
            {
                t4 = 0;
            }
            else
            {
                t4 = 1;
            }

            schema.runtime.err.SchemaException.ensure(t4 != 0);
            int t5;
            if (hierarchyExts == null)
            {
                t5 = 0;
            }
            else
            {
                t5 = 1;
            }

            schema.runtime.err.SchemaException.ensure(t5 != 0);
            int t6;
            if (simpleDetailAggrs == null)
            {
                t6 = 0;
            }
            else
            {
                t6 = 1;
            }

            schema.runtime.err.SchemaException.ensure(t6 != 0);
            Core v = new Core(tables, values, filters, isGroupped, subcoreOrNull, aggrExts, hierarchyExts, simpleDetailAggrs);
            return v;
        }

        public virtual CTables getTables()
        {
            CTables v = this.tables;
            return v;
        }

        public virtual CValues getValues()
        {
            CValues v = this.values;
            return v;
        }

        public virtual CExprs getFilters()
        {
            CExprs v = this.filters;
            return v;
        }

        public virtual bool getIsGroupped()
        {
            bool v = this.isGroupped;
            return v;
        }

        /// <summary>
        /// Returns null when the core has no subcore, so callers must test the result.
        /// </summary>
        public virtual Subcore tryGetSubcore()
        {
            Subcore v = this.subcore;
            return v;
        }

        public virtual CoreAggrExts getAggrExts()
        {
            CoreAggrExts v = this.aggrExts;
            return v;
        }

        public virtual CoreHierarchyExts getHierarchyExts()
        {
            CoreHierarchyExts v = this.hierarchyExts;
            return v;
        }

        public virtual CSimpleAggrExprs getSimpleDetailAggrs()
        {
            CSimpleAggrExprs v = this.simpleDetailAggrs;
            return v;
        }

        /// <summary>
        /// Builds a copy with only tables replaced after the same null check as create; the other
        /// seven parts are passed over unchanged.
        /// </summary>
        public virtual Core setTables(CTables tables)
        {
            int t;
            if (tables == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            Core v = new Core(tables, this.values, this.filters, this.isGroupped, this.subcore, this.aggrExts, this.hierarchyExts, this.simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// Same pattern as setTables, replacing only values.
        /// </summary>
        public virtual Core setValues(CValues values)
        {
            int t;
            if (values == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            Core v = new Core(this.tables, values, this.filters, this.isGroupped, this.subcore, this.aggrExts, this.hierarchyExts, this.simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// Same pattern, replacing only filters.
        /// </summary>
        public virtual Core setFilters(CExprs filters)
        {
            int t;
            if (filters == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            Core v = new Core(this.tables, this.values, filters, this.isGroupped, this.subcore, this.aggrExts, this.hierarchyExts, this.simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// The ensure(true) always passes; both flag values are accepted.
        /// </summary>
        public virtual Core setIsGroupped(bool isGroupped)
        {
            schema.runtime.err.SchemaException.ensure(true);
            Core v = new Core(this.tables, this.values, this.filters, isGroupped, this.subcore, this.aggrExts, this.hierarchyExts, this.simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// No check here, so passing null yields a copy without a subcore.
        /// </summary>
        public virtual Core setSubcore(Subcore subcoreOrNull)
        {
            Core v = new Core(this.tables, this.values, this.filters, this.isGroupped, subcoreOrNull, this.aggrExts, this.hierarchyExts, this.simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// Same pattern, replacing only aggrExts after a null check.
        /// </summary>
        public virtual Core setAggrExts(CoreAggrExts aggrExts)
        {
            int t;
            if (aggrExts == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            Core v = new Core(this.tables, this.values, this.filters, this.isGroupped, this.subcore, aggrExts, this.hierarchyExts, this.simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// Same pattern, replacing only hierarchyExts.
        /// </summary>
        public virtual Core setHierarchyExts(CoreHierarchyExts hierarchyExts)
        {
            int t;
            if (hierarchyExts == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            Core v = new Core(this.tables, this.values, this.filters, this.isGroupped, this.subcore, this.aggrExts, hierarchyExts, this.simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// Same pattern, replacing only simpleDetailAggrs.
        /// </summary>
        public virtual Core setSimpleDetailAggrs(CSimpleAggrExprs simpleDetailAggrs)
        {
            int t;
            if (simpleDetailAggrs == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            Core v = new Core(this.tables, this.values, this.filters, this.isGroupped, this.subcore, this.aggrExts, this.hierarchyExts, simpleDetailAggrs);
            return v;
        }

        /// <summary>
        /// Null or a non-Core object fails the is test, so the result is false without calling eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            int t;
            if (!(obj is Core) || !this.eq((Core)obj))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        /// <summary>
        /// Null gives false and the same reference gives true without looking at any field;
        /// otherwise the eight helpers run in field order and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(Core obj)
        {
            bool t;
            if (obj == null)
            {
                t = false;
            }
            else if (this == (object)obj)
            {
                t = true;
            }
            else
            {
                int t2;
                if (!eqTables(this, obj) || !eqValues(this, obj) || !eqFilters(this, obj) || !eqIsGroupped(this, obj) || !eqSubcore(this, obj) || !eqAggrExts(this, obj) || !eqHierarchyExts(this, obj) || !eqSimpleDetailAggrs(this, obj))
                {
                    t2 = 0;
                }
                else
                {
                    t2 = 1;
                }

                t = t2 != 0;
            }

            bool @bool = t;
            return @bool;
        }

        /// <summary>
        /// Each eq helper counts two nulls as equal and one null as unequal, and otherwise calls
        /// the part's own eq. Of the eight parts, only the subcore can be null in an instance made
        /// by create or a set method.
        /// </summary>
        private static bool eqTables(Core o1, Core o2)
        {
            CTables v = o1.getTables();
            CTables v2 = o2.getTables();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqValues(Core o1, Core o2)
        {
            CValues v = o1.getValues();
            CValues v2 = o2.getValues();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqFilters(Core o1, Core o2)
        {
            CExprs v = o1.getFilters();
            CExprs v2 = o2.getFilters();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        /// <summary>
        /// Plain comparison of the two flags; true only when both are equal.
        /// </summary>
        private static bool eqIsGroupped(Core o1, Core o2)
        {
            bool v = o1.getIsGroupped();
            bool v2 = o2.getIsGroupped();
            bool @bool = (v == v2 ? 1 : 0) != 0;
            return @bool;
        }

        /// <summary>
        /// A core without a subcore equals another only if that one also has none; with both set,
        /// Subcore.eq decides.
        /// </summary>
        private static bool eqSubcore(Core o1, Core o2)
        {
            Subcore v = o1.tryGetSubcore();
            Subcore v2 = o2.tryGetSubcore();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqAggrExts(Core o1, Core o2)
        {
            CoreAggrExts v = o1.getAggrExts();
            CoreAggrExts v2 = o2.getAggrExts();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqHierarchyExts(Core o1, Core o2)
        {
            CoreHierarchyExts v = o1.getHierarchyExts();
            CoreHierarchyExts v2 = o2.getHierarchyExts();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqSimpleDetailAggrs(Core o1, Core o2)
        {
            CSimpleAggrExprs v = o1.getSimpleDetailAggrs();
            CSimpleAggrExprs v2 = o2.getSimpleDetailAggrs();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        /// <summary>
        /// Writes all eight parts inside braces in declaration order. The grouping flag is spelled
        /// out as true or false, and the other parts go through append.
        /// </summary>
        public override string ToString()
        {
            var v = new java.lang.StringBuffer();
            v.append("{");
            v.append("tables=");
            v.append(this.getTables());
            v.append(", ");
            v.append("values=");
            v.append(this.getValues());
            v.append(", ");
            v.append("filters=");
            v.append(this.getFilters());
            v.append(", ");
            v.append("isGroupped=");
            v.append(this.getIsGroupped() ? "true" : "false");
            v.append(", ");
            v.append("subcore=");
            v.append(this.tryGetSubcore());
            v.append(", ");
            v.append("aggrExts=");
            v.append(this.getAggrExts());
            v.append(", ");
            v.append("hierarchyExts=");
            v.append(this.getHierarchyExts());
            v.append(", ");
            v.append("simpleDetailAggrs=");
            v.append(this.getSimpleDetailAggrs());
            v.append("}");
            string s = v.ToString();
            return s;
        }

        /// <summary>
        /// Computed on the first call and kept in hash. Each part's hash plus its own constant is
        /// XORed into TYPE_HASH. The grouping flag adds its constant or the bitwise complement of
        /// it, and a missing subcore adds its constant alone.
        /// </summary>
        public override int GetHashCode()
        {
            int t;
            if (this.hash == 0)
            {
                t = TYPE_HASH;
                // Equal cores must hash alike, yet eq compares parts with eq while this uses
                // GetHashCode, so every part's hash must agree with its eq. A part added to eq
                // must be added here too.
                t ^= this.tables.GetHashCode() + 2089125813;
                t ^= this.values.GetHashCode() + 2146690674;
                t ^= this.filters.GetHashCode() + 1036747947;
                t ^= !this.isGroupped ? ~1913618122 : 1913618122;
                // The null test keeps the optional subcore from throwing; with no subcore only the
                // constant is mixed in.
                t ^= this.subcore != null ? this.subcore.GetHashCode() + 23211663 : 23211663;
                t ^= this.aggrExts.GetHashCode() + 29350643;
                t ^= this.hierarchyExts.GetHashCode() + ~2132722952;
                t ^= this.simpleDetailAggrs.GetHashCode() + 777872591;
                // A zero result would read as not computed and be redone on every call, so
                // TYPE_HASH is stored instead.
                this.hash = t != 0 ? t : TYPE_HASH;
            }

            return this.hash;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The base copy also copies hash, which stays valid because the copy holds the same
            // parts.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
