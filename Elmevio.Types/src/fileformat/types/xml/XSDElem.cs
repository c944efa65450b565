/*
 * Defines an immutable record that pairs a string key with an XSDDef and an ElemQty. XSDElemMap
 * uses the key to index these records. Instances come from a checked factory and copy-on-write
 * setters, and equality and a cached hash cover all three fields. Reading goes through
 * FieldTraverser, where index 0 is wrapped as a simple string and indexes 1 and 2 return the
 * nested values themselves. Building goes through Constr, whose FieldConstr fills indexes 0 to 2
 * in order, then done, then dispose.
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
  public class XSDElem : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XSDElem";

    static XSDElem() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value stored when the mixed hash is exactly zero.
    /// </summary>
    private const int TYPE_HASH = -1062873128;

    /// <summary>
    /// Hash cache where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly elmevio.fileformat.types.xml.XSDDef def;

    private readonly elmevio.fileformat.types.xml.ElemQty quantity;

    /// <summary>
    /// Performs no checks; create and the setters validate first, so key, def and quantity are
    /// never null on records made through them.
    /// </summary>
    private XSDElem(string key, elmevio.fileformat.types.xml.XSDDef def, elmevio.fileformat.types.xml.ElemQty quantity) {
      hash = 0;
      this.key = key;
      this.def = def;
      this.quantity = quantity;
    }

    /// <summary>
    /// Rejects a null key, def or quantity through SchemaException.ensure before building.
    /// </summary>
    public static elmevio.fileformat.types.xml.XSDElem create(string key, elmevio.fileformat.types.xml.XSDDef def, elmevio.fileformat.types.xml.ElemQty quantity) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(def != null);
      schema.runtime.err.SchemaException.ensure(quantity != null);
      return new XSDElem(key, def, quantity);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.fileformat.types.xml.XSDDef getDef() {
      return def;
    }

    public virtual elmevio.fileformat.types.xml.ElemQty getQuantity() {
      return quantity;
    }

    /// <summary>
    /// Returns a new record with only key replaced. An XSDElemMap already holding this record keeps
    /// it under the old key, because neither object changes.
    /// </summary>
    public virtual elmevio.fileformat.types.xml.XSDElem setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new XSDElem(key, def, quantity);
    }

    public virtual elmevio.fileformat.types.xml.XSDElem setDef(elmevio.fileformat.types.xml.XSDDef def) {
      schema.runtime.err.SchemaException.ensure(def != null);
      return new XSDElem(key, def, quantity);
    }

    public virtual elmevio.fileformat.types.xml.XSDElem setQuantity(elmevio.fileformat.types.xml.ElemQty quantity) {
      schema.runtime.err.SchemaException.ensure(quantity != null);
      return new XSDElem(key, def, quantity);
    }

    public override bool Equals(object obj) {
      return obj is XSDElem && eq((XSDElem) obj);
    }

    /// <summary>
    /// Compares key, then def, then quantity, stopping at the first mismatch; the identity check
    /// short-cuts self-comparison.
    /// </summary>
    public virtual bool eq(XSDElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj) && eqDef(this, obj) && eqQuantity(this, obj);
    }

    private static bool eqKey(elmevio.fileformat.types.xml.XSDElem o1, elmevio.fileformat.types.xml.XSDElem o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    /// <summary>
    /// Delegates to XSDDef.eq after treating two nulls as equal and one null as different.
    /// </summary>
    private static bool eqDef(elmevio.fileformat.types.xml.XSDElem o1, elmevio.fileformat.types.xml.XSDElem o2) {
      elmevio.fileformat.types.xml.XSDDef def1 = o1.getDef();
      elmevio.fileformat.types.xml.XSDDef def2 = o2.getDef();
      if (def1 == null) {
        return def2 == null;
      }
      return def2 != null && def1.eq(def2);
    }

    /// <summary>
    /// Delegates to ElemQty.eq under the same null rule as the other field comparisons.
    /// </summary>
    private static bool eqQuantity(elmevio.fileformat.types.xml.XSDElem o1, elmevio.fileformat.types.xml.XSDElem o2) {
      elmevio.fileformat.types.xml.ElemQty quantity1 = o1.getQuantity();
      elmevio.fileformat.types.xml.ElemQty quantity2 = o2.getQuantity();
      if (quantity1 == null) {
        return quantity2 == null;
      }
      return quantity2 != null && quantity1.eq(quantity2);
    }

    /// <summary>
    /// Produces debug text such as {key=k, def=..., quantity=...}, with the nested values rendered
    /// by their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("def=");
      buffer.append((object) getDef());
      buffer.append(", ");
      buffer.append("quantity=");
      buffer.append((object) getQuantity());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached: each field's hash plus its own constant is XORed into TYPE_HASH. A
    /// result of exactly 0 is replaced by TYPE_HASH so the cache never looks empty after it has
    /// been filled.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= def.GetHashCode() + 1227373749;
        h ^= quantity.GetHashCode() + 1510578651;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct for the schema runtime, read through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new XSDElem.FieldTraverser(this);
    }

    public static XSDElem.Constr constructor() {
      return new XSDElem.Constr();
    }

    /// <summary>
    /// Collects field values in the fixed order 0 key, 1 def, 2 quantity. next counts fields
    /// started, and the field at next-1 stays in its ...OrNull sub-constructor until the following
    /// field starts or done runs.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr keyConstrOrNull;

      private elmevio.fileformat.types.xml.XSDDef.Constr defConstrOrNull;

      private elmevio.fileformat.types.xml.ElemQty.Constr quantityConstrOrNull;

      private string keyVal;

      private elmevio.fileformat.types.xml.XSDDef defVal;

      private elmevio.fileformat.types.xml.ElemQty quantityVal;

      public Constr() {
        next = 0;
        isDone = false;
        keyConstrOrNull = null;
        defConstrOrNull = null;
        quantityConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XSDElem.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only once FieldConstr.done has set isDone; create then rejects any null collected
      /// value.
      /// </summary>
      public virtual XSDElem dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return XSDElem.create(keyVal, defVal, quantityVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.xml.XSDElem.Constr owner;

        /// <summary>
        /// Finalizes the field at index next-1 into its ...Val field and clears its
        /// sub-constructor; -1 means nothing has started. Example: after the first nextFieldConstr
        /// call next is 1, so this reads the key as a string.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.keyConstrOrNull);
              owner.keyVal = owner.keyConstrOrNull.dispose().asString();
              owner.keyConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.defConstrOrNull);
              owner.defVal = owner.defConstrOrNull.dispose();
              owner.defConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.quantityConstrOrNull);
              owner.quantityVal = owner.quantityConstrOrNull.dispose();
              owner.quantityConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: with next at 1 it finalizes the key, sets next to 2 and returns an untyped view
        /// of a new XSDDef builder. A fourth call finalizes quantity and then throws, because index
        /// 3 has no case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.keyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.keyConstrOrNull;
              break;
            case 1 :
              owner.defConstrOrNull = elmevio.fileformat.types.xml.XSDDef.constructor();
              result = owner.defConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.quantityConstrOrNull = elmevio.fileformat.types.xml.ElemQty.constructor();
              result = owner.quantityConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finalizes the pending field and advances next before throwing.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws, consistent with FieldTraverser.isDefault reporting no defaulted fields.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields to have been started and done not to have run before. It then
        /// finalizes quantity and marks the builder ready for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(XSDElem.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.xml.XSDElem obj;

      /// <summary>
      /// Index 0 is wrapped as a simple string. Indexes 1 and 2 return the nested XSDDef and
      /// ElemQty directly, since they are SchemaTraversers themselves. Other indexes throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new XSDElem.FieldTraverser.KeyTraverser(this);
            break;
          case 1 :
            result = obj.getDef();
            break;
          case 2 :
            result = obj.getQuantity();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index; no field of this type has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(XSDElem obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps key as a simple string value, read from the owner's record when schemaSimpleTrav is
      /// called.
      /// </summary>
      public class KeyTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.xml.XSDElem.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getKey());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public KeyTraverser(XSDElem.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
