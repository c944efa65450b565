/*
 * Holds an immutable pair of a currency string and a BaseNumberFormat, built either directly
 * through create or field by field through the nested Constr, and read back by index through
 * FieldTraverser. create and both setters reject null and the setters return a new object, so
 * every instance has two non-null fields, which GetHashCode relies on. Constr is driven through
 * the StructConstr view from asUntyped: nextFieldConstr hands out one sub-constructor per field in
 * order, each call first finishing the previous one, then done finishes the last and dispose
 * assembles the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PriceFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "PriceFormat";

    static PriceFormat() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Fixed seed for GetHashCode, also stored as the cached value when the mixed hash comes out as
    /// zero, so that zero can keep meaning not yet computed.
    /// </summary>
    private const int TYPE_HASH = -1460903296;

    private int hash;

    private readonly string curency;

    private readonly elmevio.fileformat.types.document.BaseNumberFormat numer;

    private PriceFormat(string curency, elmevio.fileformat.types.document.BaseNumberFormat numer) {
      hash = 0;
      this.curency = curency;
      this.numer = numer;
    }

    /// <summary>
    /// A null argument fails ensure before any object is made; Constr.dispose also ends up here, so
    /// its collected values get the same check.
    /// </summary>
    public static elmevio.fileformat.types.document.PriceFormat create(string curency, elmevio.fileformat.types.document.BaseNumberFormat numer) {
      schema.runtime.err.SchemaException.ensure(curency != null);
      schema.runtime.err.SchemaException.ensure(numer != null);
      return new PriceFormat(curency, numer);
    }

    public virtual string getCurency() {
      return curency;
    }

    public virtual elmevio.fileformat.types.document.BaseNumberFormat getNumer() {
      return numer;
    }

    /// <summary>
    /// Returns a new instance with the new currency and the same numer, leaving this object
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.document.PriceFormat setCurency(string curency) {
      schema.runtime.err.SchemaException.ensure(curency != null);
      return new PriceFormat(curency, numer);
    }

    public virtual elmevio.fileformat.types.document.PriceFormat setNumer(elmevio.fileformat.types.document.BaseNumberFormat numer) {
      schema.runtime.err.SchemaException.ensure(numer != null);
      return new PriceFormat(curency, numer);
    }

    public override bool Equals(object obj) {
      return obj is PriceFormat && eq((PriceFormat) obj);
    }

    public virtual bool eq(PriceFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The currency is compared by string content and numer through its own eq, not by reference.
      return eqCurency(this, obj) && eqNumer(this, obj);
    }

    private static bool eqCurency(elmevio.fileformat.types.document.PriceFormat o1, elmevio.fileformat.types.document.PriceFormat o2) {
      string curency1 = o1.getCurency();
      string curency2 = o2.getCurency();
      if (curency1 == null) {
        return curency2 == null;
      }
      return curency2 != null && com.ms.vjsharp.lang.StringImpl.equals(curency1, (object) curency2);
    }

    private static bool eqNumer(elmevio.fileformat.types.document.PriceFormat o1, elmevio.fileformat.types.document.PriceFormat o2) {
      elmevio.fileformat.types.document.BaseNumberFormat numer1 = o1.getNumer();
      elmevio.fileformat.types.document.BaseNumberFormat numer2 = o2.getNumer();
      if (numer1 == null) {
        return numer2 == null;
      }
      return numer2 != null && numer1.eq(numer2);
    }

    /// <summary>
    /// Gives text such as {curency=EUR, numer=...}, where the numer part is whatever
    /// BaseNumberFormat's ToString returns.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("curency=");
      buffer.append(getCurency());
      buffer.append(", ");
      buffer.append("numer=");
      buffer.append((object) getNumer());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once, as the seed XORed with each field's hash plus a fixed per-field offset;
    /// numer.GetHashCode is called without a null check because create and setNumer never let numer
    /// be null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(curency) + -1277110833;
        h ^= numer.GetHashCode() + -1600111773;
        // A zero result would be recomputed on every call, so the seed is stored instead; equal
        // objects still get equal hashes because both go through the same rule.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new PriceFormat.FieldTraverser(this);
    }

    public static PriceFormat.Constr constructor() {
      return new PriceFormat.Constr();
    }

    /// <summary>
    /// Builder that collects the two fields in order and produces a PriceFormat only after its
    /// FieldConstr view has reported done.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Holds a field's sub-constructor only while that field is being filled; disposePrevious
      /// turns it into curencyVal or numerVal and resets it to null.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr curencyConstrOrNull;

      private elmevio.fileformat.types.document.BaseNumberFormat.Constr numerConstrOrNull;

      private string curencyVal;

      private elmevio.fileformat.types.document.BaseNumberFormat numerVal;

      public Constr() {
        next = 0;
        isDone = false;
        curencyConstrOrNull = null;
        numerConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new PriceFormat.Constr.FieldConstr(this);
      }

      public virtual PriceFormat dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return PriceFormat.create(curencyVal, numerVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.PriceFormat.Constr owner;

        /// <summary>
        /// Finishes the sub-constructor of the field handed out last, found as next - 1. Example:
        /// before any call next is 0 and case -1 does nothing; after the first nextFieldConstr next
        /// is 1, so case 0 turns the currency SimpleConstr into curencyVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.curencyConstrOrNull);
              owner.curencyVal = owner.curencyConstrOrNull.dispose().asString();
              owner.curencyConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.numerConstrOrNull);
              owner.numerVal = owner.numerConstrOrNull.dispose();
              owner.numerConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// At most one sub-constructor is open at a time. The first call returns a SimpleConstr for
        /// the currency (next 0 to 1), the second a BaseNumberFormat constructor (next 1 to 2), and
        /// a third throws from the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.curencyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.curencyConstrOrNull;
              break;
            case 1 :
              owner.numerConstrOrNull = elmevio.fileformat.types.document.BaseNumberFormat.constructor();
              result = owner.numerConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field can be skipped: after finishing the previous field and moving next on, this
        /// always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Only allowed once and only after both fields were opened (next == 2); it then finishes
        /// the numer sub-constructor so that dispose has both values.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(PriceFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.PriceFormat obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new PriceFormat.FieldTraverser.CurencyTraverser(this);
            break;
          case 1 :
            // BaseNumberFormat is returned as it is, because it is itself a SchemaTraverser, while
            // the currency string needs the CurencyTraverser wrapper.
            result = obj.getNumer();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(PriceFormat obj) {
        this.obj = obj;
      }

      public class CurencyTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.PriceFormat.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getCurency());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public CurencyTraverser(PriceFormat.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
