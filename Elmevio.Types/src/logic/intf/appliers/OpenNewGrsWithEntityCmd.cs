/*
 * Bundles an EntityWithAttrs, held in the field grid, with RSQueryArgs and a SimpleDataDict as an
 * immutable value for opening a new report. The private constructor is reached only through create
 * or through the setters, and each of these checks the supplied values with SchemaException.ensure
 * first. Equality compares grid, args and sdd in order, each through its own eq method.
 * GetHashCode combines the three field hash codes once and keeps the result in hash.
 */
using System;
using vjcor = com.ms.vjsharp.cor;
using reportschema = elmevio.reportschema;
using elmevio.odl.intf.types.query;

namespace elmevio.logic.intf.appliers {
    using gr_odl_intf_types_query = elmevio.odl.intf.types.query;
    using gr_reportschema = elmevio.reportschema;
    using gr_reportschema_fileFormat = elmevio.reportschema.fileFormat;

    [vjcor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OpenNewGrsWithEntityCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed value for the hash and the substitute when a computed hash equals zero.
        /// </summary>
        private static int TYPE_HASH = 2101887807;

        /// <summary>
        /// Zero until the first GetHashCode call and fixed after that, since no field can change.
        /// </summary>
        private int hash;

        private readonly EntityWithAttrs grid;
        private readonly gr_odl_intf_types_query.RSQueryArgs args;
        private readonly gr_reportschema.SimpleDataDict sdd;

        /// <summary>
        /// Stores its arguments as given; checking them for null is left to create and the setters.
        /// </summary>
        private OpenNewGrsWithEntityCmd(EntityWithAttrs grid, gr_odl_intf_types_query.RSQueryArgs args, gr_reportschema.SimpleDataDict sdd) {
            this.hash = 0;
            this.grid = grid;
            this.args = args;
            this.sdd = sdd;
        }

        public static OpenNewGrsWithEntityCmd create(EntityWithAttrs grid, gr_odl_intf_types_query.RSQueryArgs args, gr_reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(grid != null);
            schema.runtime.err.SchemaException.ensure(args != null);
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new OpenNewGrsWithEntityCmd(grid, args, sdd);
        }

        public virtual EntityWithAttrs getGrid() {
            return this.grid;
        }

        public virtual gr_odl_intf_types_query.RSQueryArgs getArgs() {
            return this.args;
        }

        public virtual gr_reportschema.SimpleDataDict getSdd() {
            return this.sdd;
        }

        /// <summary>
        /// Returns a copy with grid replaced, sharing args and sdd. The original is unchanged, and
        /// the copy gets a fresh hash cache.
        /// </summary>
        public virtual OpenNewGrsWithEntityCmd setGrid(EntityWithAttrs grid) {
            schema.runtime.err.SchemaException.ensure(grid != null);
            return new OpenNewGrsWithEntityCmd(grid, this.args, this.sdd);
        }

        public virtual OpenNewGrsWithEntityCmd setArgs(gr_odl_intf_types_query.RSQueryArgs args) {
            schema.runtime.err.SchemaException.ensure(args != null);
            return new OpenNewGrsWithEntityCmd(this.grid, args, this.sdd);
        }

        public virtual OpenNewGrsWithEntityCmd setSdd(gr_reportschema.SimpleDataDict sdd) {
            schema.runtime.err.SchemaException.ensure(sdd != null);
            return new OpenNewGrsWithEntityCmd(this.grid, this.args, sdd);
        }

        public override bool Equals(Object obj) {
            return obj is OpenNewGrsWithEntityCmd && this.eq((OpenNewGrsWithEntityCmd) obj);
        }

        /// <summary>
        /// The same reference is equal at once; otherwise grid, args and sdd are checked in that
        /// order, stopping at the first difference.
        /// </summary>
        public virtual bool eq(OpenNewGrsWithEntityCmd obj) {
            return obj != null && (this == obj || OpenNewGrsWithEntityCmd.eqGrid(this, obj) && OpenNewGrsWithEntityCmd.eqArgs(this, obj) && OpenNewGrsWithEntityCmd.eqSdd(this, obj));
        }

        private static bool eqGrid(OpenNewGrsWithEntityCmd o1, OpenNewGrsWithEntityCmd o2) {
            EntityWithAttrs field1 = o1.getGrid();
            EntityWithAttrs field2 = o2.getGrid();
            // Both null counts as equal and one null as unequal; otherwise the decision is left to
            // the field type's eq.
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqArgs(OpenNewGrsWithEntityCmd o1, OpenNewGrsWithEntityCmd o2) {
            gr_odl_intf_types_query.RSQueryArgs field1 = o1.getArgs();
            gr_odl_intf_types_query.RSQueryArgs field2 = o2.getArgs();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        private static bool eqSdd(OpenNewGrsWithEntityCmd o1, OpenNewGrsWithEntityCmd o2) {
            gr_reportschema.SimpleDataDict field1 = o1.getSdd();
            gr_reportschema.SimpleDataDict field2 = o2.getSdd();
            return field1 == null ? field2 == null : (field2 != null && field1.eq(field2));
        }

        /// <summary>
        /// Builds {grid=..., args=..., sdd=...} from each field's string form.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("grid=");
            b.append(this.getGrid());
            b.append(", ");
            b.append("args=");
            b.append(this.getArgs());
            b.append(", ");
            b.append("sdd=");
            b.append(this.getSdd());
            b.append("}");
            return b.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int rawHash = TYPE_HASH;
                // Adding a distinct constant to each field's hash before the XOR means two fields
                // with the same hash code h give h+c1 and h+c2, so they no longer cancel to zero.
                rawHash ^= this.grid.GetHashCode() + -606017386;
                rawHash ^= this.args.GetHashCode() + -606196179;
                rawHash ^= this.sdd.GetHashCode() + 1227388131;
                // If the combined value is 0, TYPE_HASH is stored instead. A stored 0 would read
                // as "not computed", and the hash would be rebuilt on every call.
                this.hash = rawHash != 0 ? rawHash : TYPE_HASH;
            }
            return this.hash;
        }

        [vjcor.JavaFlags(4227076)]
        [vjcor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // The clone is shallow: it shares grid, args and sdd and keeps the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
