/*
 * Holds an immutable group of XML schema elements made of a quantity (ElemQty) and an element map
 * (XSDElemMap), both required, and exposes it to the schema runtime as a two-field struct. create
 * and the two setters check for null and always return a new instance. Constr builds a group field
 * by field: its FieldConstr hands out the ElemQty sub-constructor first and the XSDElemMap
 * sub-constructor second, collecting each when the next one is requested or when done is called.
 * FieldTraverser reads the fields back in that same order, returning each field value itself as
 * its traverser.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.xml {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDComplexGroup : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDComplexGroup";

    static XSDComplexGroup() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1874330360;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.xml.ElemQty qty;

    private readonly elmevio.fileformat.types.xml.XSDElemMap elems;

    /// <summary>
    /// Performs no null checks itself; callers go through create or the setters, which check first.
    /// </summary>
    private XSDComplexGroup(elmevio.fileformat.types.xml.ElemQty qty, elmevio.fileformat.types.xml.XSDElemMap elems) {
      hash = 0;
      this.qty = qty;
      this.elems = elems;
    }

    public static elmevio.fileformat.types.xml.XSDComplexGroup create(elmevio.fileformat.types.xml.ElemQty qty, elmevio.fileformat.types.xml.XSDElemMap elems) {
      schema.runtime.err.SchemaException.ensure(qty != null);
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new XSDComplexGroup(qty, elems);
    }

    public virtual elmevio.fileformat.types.xml.ElemQty getQty() {
      return qty;
    }

    public virtual elmevio.fileformat.types.xml.XSDElemMap getElems() {
      return elems;
    }

    /// <summary>
    /// Returns a copy with the new quantity and the current element map; this instance is not
    /// changed. setElems works the same way.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDComplexGroup setQty(elmevio.fileformat.types.xml.ElemQty qty) {
      schema.runtime.err.SchemaException.ensure(qty != null);
      return new XSDComplexGroup(qty, elems);
    }

    public virtual elmevio.fileformat.types.xml.XSDComplexGroup setElems(elmevio.fileformat.types.xml.XSDElemMap elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new XSDComplexGroup(qty, elems);
    }

    public override bool Equals(object obj) {
      return obj is XSDComplexGroup && eq((XSDComplexGroup) obj);
    }

    /// <summary>
    /// A null argument gives false, the same reference gives true, and otherwise both fields must
    /// match by their own eq methods.
    /// </summary>
    public virtual bool eq(XSDComplexGroup obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqQty(this, obj) && eqElems(this, obj);
    }

    private static bool eqQty(elmevio.fileformat.types.xml.XSDComplexGroup o1, elmevio.fileformat.types.xml.XSDComplexGroup o2) {
      elmevio.fileformat.types.xml.ElemQty qty1 = o1.getQty();
      elmevio.fileformat.types.xml.ElemQty qty2 = o2.getQty();
      // create never allows null fields, so these null branches only make the comparison total.
      if (qty1 == null) {
        return qty2 == null;
      }
      return qty2 != null && qty1.eq(qty2);
    }

    private static bool eqElems(elmevio.fileformat.types.xml.XSDComplexGroup o1, elmevio.fileformat.types.xml.XSDComplexGroup o2) {
      elmevio.fileformat.types.xml.XSDElemMap elems1 = o1.getElems();
      elmevio.fileformat.types.xml.XSDElemMap elems2 = o2.getElems();
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("qty=");
      buffer.append((object) getQty());
      buffer.append(", ");
      buffer.append("elems=");
      buffer.append((object) getElems());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Combines a per-type constant with both field hashes, each offset by its own constant, and
    /// caches the result; 0 is replaced by TYPE_HASH so the cache never stays empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= qty.GetHashCode() + 1227386726;
        h ^= elems.GetHashCode() + -1608699020;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new traverser that only reads this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XSDComplexGroup.FieldTraverser(this);
    }

    public static XSDComplexGroup.Constr constructor() {
      return new XSDComplexGroup.Constr();
    }

    /// <summary>
    /// Step-by-step builder. The expected order is: asUntyped, then nextFieldConstr for qty, then
    /// nextFieldConstr for elems, each one filled in, then done, and finally dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out (0, 1 or 2); next - 1 names the field whose
      /// sub-constructor may still be pending.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Sub-constructor of the quantity while it is being built; it is set back to null once its
      /// value has been collected into qtyVal.
      /// </summary>
      private elmevio.fileformat.types.xml.ElemQty.Constr qtyConstrOrNull;

      private elmevio.fileformat.types.xml.XSDElemMap.Constr elemsConstrOrNull;

      private elmevio.fileformat.types.xml.ElemQty qtyVal;

      private elmevio.fileformat.types.xml.XSDElemMap elemsVal;

      public Constr() {
        next = 0;
        isDone = false;
        qtyConstrOrNull = null;
        elemsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDComplexGroup.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then checks that both collected values are non-null.
      /// </summary>
      public virtual XSDComplexGroup dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XSDComplexGroup.create(qtyVal, elemsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XSDComplexGroup.Constr owner;

        /// <summary>
        /// Collects field next - 1. Example: with next at 1 the quantity sub-constructor is
        /// disposed into qtyVal; with next at 2 the element map goes into elemsVal. With next at 0
        /// nothing is pending, and any other value throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.qtyConstrOrNull);
              owner.qtyVal = owner.qtyConstrOrNull.dispose();
              owner.qtyConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.elemsConstrOrNull);
              owner.elemsVal = owner.elemsConstrOrNull.dispose();
              owner.elemsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then advances next and returns a new sub-constructor for
        /// the requested index; requesting past index 1 throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.qtyConstrOrNull = elmevio.fileformat.types.xml.ElemQty.constructor();
              result = owner.qtyConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.elemsConstrOrNull = elmevio.fileformat.types.xml.XSDElemMap.constructor();
              result = owner.elemsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required: the pending field is collected and next is advanced, but the
        /// call then throws a schema error.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, so this call always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Valid only once, and only after both fields have been handed out; it collects the
        /// element map, which is the last field still pending.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XSDComplexGroup.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Index-based read access matching FieldConstr's order. ElemQty and XSDElemMap values are
    /// returned directly, since they are traversers themselves.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XSDComplexGroup obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getQty();
            break;
          case 1 :
            result = obj.getElems();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of this struct has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XSDComplexGroup obj) {
        this.obj = obj;
      }
    }
  }
}
