/*
 * Immutable value naming a column position: an RSReportContPtr, an int position within that
 * content and an int column index. Instances come only from create, which rejects a null content
 * pointer. Each set method builds a new instance through create and leaves this one unchanged.
 * Equality compares the three fields and uses RSReportContPtr.eq for the pointer. The hash code is
 * computed on first request and cached in the hash field.
 */
using System;

namespace elmevio.sybelia.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColumnPtr : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -142164072;
        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode never stores zero here.
        /// </summary>
        private int hash = 0;
        private readonly elmevio.reportschema.selAndPtrs.RSReportContPtr contentPtr;
        private readonly int contentPos;
        private readonly int column;

        private ColumnPtr(elmevio.reportschema.selAndPtrs.RSReportContPtr contentPtr, int contentPos, int column) {
            this.contentPtr = contentPtr;
            this.contentPos = contentPos;
            this.column = column;
        }

        /// <summary>
        /// Only contentPtr is checked. Any int, including negatives, is accepted for contentPos and
        /// column.
        /// </summary>
        public static ColumnPtr create(elmevio.reportschema.selAndPtrs.RSReportContPtr contentPtr, int contentPos, int column) {
            schema.runtime.err.SchemaException.ensure(contentPtr != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new ColumnPtr(contentPtr, contentPos, column);
        }
        public virtual elmevio.reportschema.selAndPtrs.RSReportContPtr getContentPtr() {{ return contentPtr; }}

        public virtual int getContentPos() {{ return contentPos; }}

        public virtual int getColumn() {{ return column; }}

        /// <summary>
        /// Returns a new ColumnPtr with the other two fields copied through the getters; this
        /// instance stays as it is.
        /// </summary>
        public virtual elmevio.sybelia.intf.types.ColumnPtr setContentPtr(elmevio.reportschema.selAndPtrs.RSReportContPtr contentPtr) {
            schema.runtime.err.SchemaException.ensure(contentPtr != null);
            return ColumnPtr.create(contentPtr, getContentPos(), getColumn());
        }

        public virtual elmevio.sybelia.intf.types.ColumnPtr setContentPos(int contentPos) {
            schema.runtime.err.SchemaException.ensure(true);
            return ColumnPtr.create(getContentPtr(), contentPos, getColumn());
        }

        public virtual elmevio.sybelia.intf.types.ColumnPtr setColumn(int column) {
            schema.runtime.err.SchemaException.ensure(true);
            return ColumnPtr.create(getContentPtr(), getContentPos(), column);
        }

        public virtual bool eq(ColumnPtr obj) {
            if (obj == null)
                return false;
            // The reference check skips the field comparisons when an object is compared with
            // itself.
            if (obj == this)
                return true;
            return elmevio.sybelia.intf.types.ColumnPtr.eqContentPtr(this, obj) && elmevio.sybelia.intf.types.ColumnPtr.eqContentPos(this, obj) && elmevio.sybelia.intf.types.ColumnPtr.eqColumn(this, obj);
        }

        public override bool Equals(object obj) {
            return obj is ColumnPtr && eq((ColumnPtr)obj);
        }

        private static bool eqContentPtr(ColumnPtr o1, ColumnPtr o2) {
            elmevio.reportschema.selAndPtrs.RSReportContPtr obj1 = o1.getContentPtr();
            elmevio.reportschema.selAndPtrs.RSReportContPtr obj2 = o2.getContentPtr();
            // Treats two nulls as equal and null against non-null as different before calling eq,
            // although create never lets a null pointer in.
            return obj1 == null ? obj2 == null : obj2 != null && obj1.eq(obj2);
        }

        private static bool eqContentPos(ColumnPtr o1, ColumnPtr o2) {
            int i1 = o1.getContentPos();
            int i2 = o2.getContentPos();
            return i1 == i2;
        }

        private static bool eqColumn(ColumnPtr o1, ColumnPtr o2) {
            int i1 = o1.getColumn();
            int i2 = o2.getColumn();
            return i1 == i2;
        }

        /// <summary>
        /// Produces text like {contentPtr=..., contentPos=3, column=1}, with the pointer shown by
        /// its own ToString.
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("contentPtr=");
            buffer.append((object)getContentPtr());
            buffer.append(", ");
            buffer.append("contentPos=");
            buffer.append(getContentPos());
            buffer.append(", ");
            buffer.append("column=");
            buffer.append(getColumn());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Each field is offset by its own constant and XORed into a value seeded with TYPE_HASH.
        /// The first call stores the result and later calls return it. contentPtr.GetHashCode is
        /// called without a null test, relying on create's check.
        /// </summary>
        public override int GetHashCode() {
            int r;
            if (hash == 0) {
                r = TYPE_HASH;
                r ^= contentPtr.GetHashCode() + -1829918459;
                r ^= contentPos + -1829918613;
                r ^= column + 1615666342;
                // If the XOR comes out as 0, TYPE_HASH is stored instead, so the zero sentinel
                // does not force a recomputation on every call.
                hash = (r != 0) ? r : TYPE_HASH;
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076
        )]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}
