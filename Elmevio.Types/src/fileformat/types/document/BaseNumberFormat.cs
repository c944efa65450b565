/*
 * Immutable four-field struct of a separator string, an integer count, a GroupFormat and a
 * NumberFormat, with schema-runtime hooks for reading and building it. Every field is required:
 * create and each setter reject null for the three reference fields, and the builder refuses to
 * skip any field. FieldTraverser exposes the fields by index 0 to 3, wrapping the two simple
 * fields in small traversers. Constr and its FieldConstr build the fields in that same order and
 * keep finished values on the owning Constr. dispose then passes them through create, so the null
 * checks apply to built instances too.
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
  public class BaseNumberFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "BaseNumberFormat";

    static BaseNumberFormat() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -162442703;

    /// <summary>
    /// Lazily cached hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly string digtSep;

    private readonly int digtsAfterSep;

    private readonly elmevio.fileformat.types.document.GroupFormat grouping;

    private readonly elmevio.fileformat.types.document.NumberFormat numberFormat;

    private BaseNumberFormat(string digtSep, int digtsAfterSep, elmevio.fileformat.types.document.GroupFormat grouping, elmevio.fileformat.types.document.NumberFormat numberFormat) {
      hash = 0;
      this.digtSep = digtSep;
      this.digtsAfterSep = digtsAfterSep;
      this.grouping = grouping;
      this.numberFormat = numberFormat;
    }

    /// <summary>
    /// Validates the arguments before the private constructor runs. The int count has no
    /// constraint, so its check is always true.
    /// </summary>
    public static elmevio.fileformat.types.document.BaseNumberFormat create(string digtSep, int digtsAfterSep, elmevio.fileformat.types.document.GroupFormat grouping, elmevio.fileformat.types.document.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(digtSep != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(grouping != null);
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual string getDigtSep() {
      return digtSep;
    }

    public virtual int getDigtsAfterSep() {
      return digtsAfterSep;
    }

    public virtual elmevio.fileformat.types.document.GroupFormat getGrouping() {
      return grouping;
    }

    public virtual elmevio.fileformat.types.document.NumberFormat getNumberFormat() {
      return numberFormat;
    }

    /// <summary>
    /// Each setter copies the other three fields into a new instance, so the receiver and its
    /// cached hash are unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.document.BaseNumberFormat setDigtSep(string digtSep) {
      schema.runtime.err.SchemaException.ensure(digtSep != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.fileformat.types.document.BaseNumberFormat setDigtsAfterSep(int digtsAfterSep) {
      schema.runtime.err.SchemaException.ensure(true);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.fileformat.types.document.BaseNumberFormat setGrouping(elmevio.fileformat.types.document.GroupFormat grouping) {
      schema.runtime.err.SchemaException.ensure(grouping != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public virtual elmevio.fileformat.types.document.BaseNumberFormat setNumberFormat(elmevio.fileformat.types.document.NumberFormat numberFormat) {
      schema.runtime.err.SchemaException.ensure(numberFormat != null);
      return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
    }

    public override bool Equals(object obj) {
      return obj is BaseNumberFormat && eq((BaseNumberFormat) obj);
    }

    public virtual bool eq(BaseNumberFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Identity short-circuits first. Fields are then compared in declaration order, and the
      // chain stops at the first mismatch.
      return eqDigtSep(this, obj) && eqDigtsAfterSep(this, obj) && eqGrouping(this, obj) && eqNumberFormat(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal here, although create keeps these fields non-null.
    /// </summary>
    private static bool eqDigtSep(elmevio.fileformat.types.document.BaseNumberFormat o1, elmevio.fileformat.types.document.BaseNumberFormat o2) {
      string digtSep1 = o1.getDigtSep();
      string digtSep2 = o2.getDigtSep();
      if (digtSep1 == null) {
        return digtSep2 == null;
      }
      return digtSep2 != null && com.ms.vjsharp.lang.StringImpl.equals(digtSep1, (object) digtSep2);
    }

    private static bool eqDigtsAfterSep(elmevio.fileformat.types.document.BaseNumberFormat o1, elmevio.fileformat.types.document.BaseNumberFormat o2) {
      return o1.getDigtsAfterSep() == o2.getDigtsAfterSep();
    }

    private static bool eqGrouping(elmevio.fileformat.types.document.BaseNumberFormat o1, elmevio.fileformat.types.document.BaseNumberFormat o2) {
      elmevio.fileformat.types.document.GroupFormat grouping1 = o1.getGrouping();
      elmevio.fileformat.types.document.GroupFormat grouping2 = o2.getGrouping();
      if (grouping1 == null) {
        return grouping2 == null;
      }
      return grouping2 != null && grouping1.eq(grouping2);
    }

    private static bool eqNumberFormat(elmevio.fileformat.types.document.BaseNumberFormat o1, elmevio.fileformat.types.document.BaseNumberFormat o2) {
      elmevio.fileformat.types.document.NumberFormat numberFormat1 = o1.getNumberFormat();
      elmevio.fileformat.types.document.NumberFormat numberFormat2 = o2.getNumberFormat();
      if (numberFormat1 == null) {
        return numberFormat2 == null;
      }
      return numberFormat2 != null && numberFormat1.eq(numberFormat2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("digtSep=");
      buffer.append(getDigtSep());
      buffer.append(", ");
      buffer.append("digtsAfterSep=");
      // The int goes through StringBuffer's int overload, so it prints as decimal digits.
      buffer.append(getDigtsAfterSep());
      buffer.append(", ");
      buffer.append("grouping=");
      buffer.append((object) getGrouping());
      buffer.append(", ");
      buffer.append("numberFormat=");
      buffer.append((object) getNumberFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash, offset by its own constant, is XORed into TYPE_HASH. The reference fields
    /// are dereferenced without checks because create rejects null. A mix that lands on 0 is
    /// replaced by TYPE_HASH so the lazy cache keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(digtSep) + -742894724;
        h ^= digtsAfterSep + 370051891;
        h ^= grouping.GetHashCode() + -993013165;
        h ^= numberFormat.GetHashCode() + -2049281552;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new BaseNumberFormat.FieldTraverser(this);
    }

    public static BaseNumberFormat.Constr constructor() {
      return new BaseNumberFormat.Constr();
    }

    public class Constr {
      /// <summary>
      /// Count of fields opened so far; next - 1 is the field whose constructor is still pending.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr digtSepConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr digtsAfterSepConstrOrNull;

      private elmevio.fileformat.types.document.GroupFormat.Constr groupingConstrOrNull;

      private elmevio.fileformat.types.document.NumberFormat.Constr numberFormatConstrOrNull;

      /// <summary>
      /// Finished field values, filled by FieldConstr.disposePrevious and read only by dispose.
      /// </summary>
      private string digtSepVal;

      private int digtsAfterSepVal;

      private elmevio.fileformat.types.document.GroupFormat groupingVal;

      private elmevio.fileformat.types.document.NumberFormat numberFormatVal;

      public Constr() {
        next = 0;
        isDone = false;
        digtSepConstrOrNull = null;
        digtsAfterSepConstrOrNull = null;
        groupingConstrOrNull = null;
        numberFormatConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new BaseNumberFormat.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; create then re-validates the collected values, so the builder yields no
      /// instance with a null field.
      /// </summary>
      public virtual BaseNumberFormat dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return BaseNumberFormat.create(digtSepVal, digtsAfterSepVal, groupingVal, numberFormatVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.BaseNumberFormat.Constr owner;

        /// <summary>
        /// Finishes the pending field by disposing its constructor into the matching value slot and
        /// clearing it. next - 1 is -1 before the first field, so nothing happens then; with next
        /// at 2, the digit count is read as an int. Each case passes its constructor through errN
        /// first, because every field here is opened by nextFieldConstr.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.digtSepConstrOrNull);
              owner.digtSepVal = owner.digtSepConstrOrNull.dispose().asString();
              owner.digtSepConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.digtsAfterSepConstrOrNull);
              owner.digtsAfterSepVal = owner.digtsAfterSepConstrOrNull.dispose().asInt();
              owner.digtsAfterSepConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.groupingConstrOrNull);
              owner.groupingVal = owner.groupingConstrOrNull.dispose();
              owner.groupingConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.numberFormatConstrOrNull);
              owner.numberFormatVal = owner.numberFormatConstrOrNull.dispose();
              owner.numberFormatConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Order matters: the previous field is closed before next advances, so fields must be
        /// supplied as 0, 1, 2, 3. For example, the third call sees next 2, finishes the int from
        /// field 1, sets next to 3 and returns a GroupFormat constructor.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.digtSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.digtSepConstrOrNull;
              break;
            case 1 :
              owner.digtsAfterSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.digtsAfterSepConstrOrNull;
              break;
            case 2 :
              owner.groupingConstrOrNull = elmevio.fileformat.types.document.GroupFormat.constructor();
              result = owner.groupingConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.numberFormatConstrOrNull = elmevio.fileformat.types.document.NumberFormat.constructor();
              result = owner.numberFormatConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field is optional, so this always ends in an exception, after closing the pending
        /// field and advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value either, and isDefault reports false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// All four fields must have been opened (next == 4). The last disposePrevious finishes the
        /// NumberFormat field, and a second done fails the first check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(BaseNumberFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.BaseNumberFormat obj;

      /// <summary>
      /// Simple fields are wrapped in per-field traversers built on each call. The two nested
      /// formats are returned directly because they are traversers themselves. Indices outside 0 to
      /// 3 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new BaseNumberFormat.FieldTraverser.DigtSepTraverser(this);
            break;
          case 1 :
            result = new BaseNumberFormat.FieldTraverser.DigtsAfterSepTraverser(this);
            break;
          case 2 :
            result = obj.getGrouping();
            break;
          case 3 :
            result = obj.getNumberFormat();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(BaseNumberFormat obj) {
        this.obj = obj;
      }

      public class DigtSepTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.BaseNumberFormat.FieldTraverser owner;

        /// <summary>
        /// Reads through owner.obj on every call instead of holding a copy of the value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getDigtSep());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DigtSepTraverser(BaseNumberFormat.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class DigtsAfterSepTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.BaseNumberFormat.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getDigtsAfterSep());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DigtsAfterSepTraverser(BaseNumberFormat.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
