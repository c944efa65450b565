/*
 * Holds a column count and a row count as an immutable command value. create and both setters
 * build a fresh instance through the private constructor, so a change yields a new object and
 * leaves the old one intact. eq checks null and same-reference first, then compares both counts,
 * and Equals forwards to it only for CreateTableCmd arguments. GetHashCode caches its result in
 * the one mutable field.
 */
namespace elmevio.logic.intf.appliers {
    using com.ms.vjsharp.lang;
    using java.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CreateTableCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed of the hash mix, and also the value stored when the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -974870584;
        
        /// <summary>
        /// The only field that is not readonly; GetHashCode writes it, and MemberwiseClone copies
        /// it along with the counts.
        /// </summary>
        private int hash;
        
        private readonly int columns;
        
        private readonly int rows;
        
        private CreateTableCmd(int columns, int rows) {
            // Starts at 0 so the first GetHashCode call computes the value.
            this.hash = 0;
            this.columns = columns;
            this.rows = rows;
        }
        
        /// <summary>
        /// Both checks always pass, so any int is accepted for either count, including zero and
        /// negatives.
        /// </summary>
        public static CreateTableCmd create(int columns, int rows) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            CreateTableCmd result = new CreateTableCmd(columns, rows);
            return result;
        }
        
        public virtual int getColumns() {
            int result = this.columns;
            return result;
        }
        
        public virtual int getRows() {
            int result = this.rows;
            return result;
        }
        
        /// <summary>
        /// Returns a new command with the new count. This one keeps its old counts.
        /// </summary>
        public virtual CreateTableCmd setColumns(int columns) {
            schema.runtime.err.SchemaException.ensure(true);
            CreateTableCmd result = new CreateTableCmd(columns, rows);
            return result;
        }
        
        /// <summary>
        /// Keeps the current column count and replaces only rows.
        /// </summary>
        public virtual CreateTableCmd setRows(int rows) {
            schema.runtime.err.SchemaException.ensure(true);
            CreateTableCmd result = new CreateTableCmd(columns, rows);
            return result;
        }
        
        public override bool Equals(object obj) {
            // A null or non-CreateTableCmd argument gives false before eq runs; the surrounding
            // ternary only restates the boolean.
            bool result = ((((obj is CreateTableCmd) && this.eq(((CreateTableCmd)(obj))))
                        != false)
                        ? true
                        : false);
            return result;
        }
        
        public virtual bool eq(CreateTableCmd obj) {
            // Null gives false and the same reference gives true; otherwise both counts must
            // match, so create(3, 2) equals another create(3, 2) but not create(2, 3).
            bool result = (((obj == null))
                        ? false
                        : ((this == obj)
                            ? true
                            : (((eqColumns(this, obj) && eqRows(this, obj))
                                    ? true
                                    : false))));
            return result;
        }
        
        private static bool eqColumns(CreateTableCmd o1, CreateTableCmd o2) {
            int p1 = o1.getColumns();
            int p2 = o2.getColumns();
            bool result = ((p1 == p2)
                        ? true
                        : false);
            return result;
        }
        
        private static bool eqRows(CreateTableCmd o1, CreateTableCmd o2) {
            int p1 = o1.getRows();
            int p2 = o2.getRows();
            bool result = ((p1 == p2)
                        ? true
                        : false);
            return result;
        }
        
        /// <summary>
        /// An int appended to the StringBuffer is written in decimal, so create(3, 2) prints
        /// {columns=3, rows=2}.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("columns=");
            sb.append(getColumns());
            sb.append(", ");
            sb.append("rows=");
            sb.append(getRows());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        /// <summary>
        /// Cached like the other commands: 0 means not yet computed, and a 0 result is stored as
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int result = TYPE_HASH;
                // Each count gets its own offset before the XOR, so swapping columns and rows
                // usually changes the hash. Int addition wraps on overflow in the default
                // unchecked context.
                result = (result ^ ((this.columns + -1453950835)));
                // With columns 0 and rows 0, the shares XORed into TYPE_HASH are -1453950835 and
                // -605692119.
                result = (result ^ ((this.rows + -605692119)));
                this.hash = ((result != 0)
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The J# runtime clone check runs first; the shallow copy then carries both counts and
            // the cached hash, which stays valid because the fields are the same.
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
