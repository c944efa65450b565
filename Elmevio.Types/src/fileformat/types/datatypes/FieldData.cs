/*
 * Immutable tagged value that holds exactly one of five cases: a string scalar, an ArrData, a
 * DataValueArray ident, or the payload-free null and error cases. The private int variant selects
 * the case (0 scalar, 1 arr, 2 null, 3 error, 4 ident). The value field holds the payload, which
 * is non-null for the three payload cases and null for the other two. Values are made through the
 * static create methods, or step by step through Constr, whose ChoiceConstr takes one variant
 * name, builds the payload and yields the result from dispose after done. ChoiceTraverser goes the
 * other way and exposes the variant name and payload to schema traversal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FieldData : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FieldData";

    static FieldData() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Fixed constant mixed into GetHashCode for the payload-free cases, and used as the hash
    /// whenever the computed one comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -1026287708;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0 here.
    /// </summary>
    private int hash;

    /// <summary>
    /// Null and error carry no payload, so createNull and createError hand out one shared instance
    /// each. eq still compares by variant, so equality does not depend on this sharing.
    /// </summary>
    private static readonly FieldData CONST_NULL = new FieldData(2);

    private static readonly FieldData CONST_ERROR = new FieldData(3);

    /// <summary>
    /// Only 0 through 4 are ever stored, because both constructors are private and are called only
    /// by the five create paths.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private FieldData(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload constructor. The ensure check rejects a null payload, so every scalar, arr and ident
    /// value carries a non-null value.
    /// </summary>
    private FieldData(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.datatypes.FieldData createScalar(string value) {
      return new FieldData(0, value);
    }

    public static elmevio.fileformat.types.datatypes.FieldData createArr(elmevio.fileformat.types.datatypes.ArrData value) {
      return new FieldData(1, value);
    }

    public static elmevio.fileformat.types.datatypes.FieldData createNull() {
      return CONST_NULL;
    }

    public static elmevio.fileformat.types.datatypes.FieldData createError() {
      return CONST_ERROR;
    }

    public static elmevio.fileformat.types.datatypes.FieldData createIdent(elmevio.fileformat.types.datatypes.DataValueArray value) {
      return new FieldData(4, value);
    }

    public virtual bool isScalar() {
      return variant == 0;
    }

    /// <summary>
    /// Each asX method asserts the matching variant before casting, so calling the wrong accessor
    /// is stopped by the ensure check rather than by the cast.
    /// </summary>
    public virtual string asScalar() {
      schema.runtime.err.SchemaException.ensure(isScalar());
      return (string) value;
    }

    public virtual bool isArr() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.datatypes.ArrData asArr() {
      schema.runtime.err.SchemaException.ensure(isArr());
      return (elmevio.fileformat.types.datatypes.ArrData) value;
    }

    public virtual bool isNull() {
      return variant == 2;
    }

    public virtual bool isError() {
      return variant == 3;
    }

    public virtual bool isIdent() {
      return variant == 4;
    }

    public virtual elmevio.fileformat.types.datatypes.DataValueArray asIdent() {
      schema.runtime.err.SchemaException.ensure(isIdent());
      return (elmevio.fileformat.types.datatypes.DataValueArray) value;
    }

    /// <summary>
    /// Throws unless variant is one of the five known cases. Since variant is always 0 to 4, this
    /// passes for every instance.
    /// </summary>
    public virtual void match() {
      if (!isScalar() && !isArr() && !isNull() && !isError() && !isIdent()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Follows the same case order as ToString and calls the matching accessor for the payload
    /// cases, which repeats its variant check; the returned payloads are dropped.
    /// </summary>
    public virtual void matchUnpack() {
      if (isScalar()) {
        asScalar();
      } else if (isArr()) {
        asArr();
      } else if (isNull()) {
      } else if (isError()) {
      } else if (isIdent()) {
        asIdent();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload cases render as name(payload), e.g. createScalar("x") gives scalar(x); the empty
    /// cases render as null or error.
    /// </summary>
    public override string ToString() {
      string name;
      if (isScalar()) {
        name = new java.lang.StringBuffer().append("scalar(").append(asScalar()).append(")").ToString();
      } else if (isArr()) {
        name = new java.lang.StringBuffer().append("arr(").append((object) asArr()).append(")").ToString();
      } else if (isNull()) {
        name = "null";
      } else if (isError()) {
        name = "error";
      } else if (isIdent()) {
        name = new java.lang.StringBuffer().append("ident(").append((object) asIdent()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Values are equal when their variants match and their payloads match by Equals. The
    /// null-payload branch covers null and error, so two error values compare equal even if they
    /// are distinct instances.
    /// </summary>
    public virtual bool eq(FieldData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FieldData && eq((FieldData) obj);
    }

    /// <summary>
    /// Computed once and cached in hash. The seed depends only on variant: variant 0 gives
    /// 0*(0-79)+1601 = 1601, and variant 2 gives 2*(-77)+1601 = 1447. String payloads use the
    /// runtime's string hash helper, other payloads use their GetHashCode, and null and error mix
    /// in TYPE_HASH instead.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH, because a stored 0 would be read as not yet
        // computed on the next call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Traversal treats this value as a variant, so schema code asks ChoiceTraverser for the case
    /// name and payload.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new FieldData.ChoiceTraverser(this);
    }

    public static FieldData.Constr constructor() {
      return new FieldData.Constr();
    }

    /// <summary>
    /// Single-use builder: pick one variant through asUntyped, fill its payload constructor if it
    /// has one, call done, then read the result with dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Stays -1 until a variant is picked; after that it holds the variant code that done uses to
      /// choose the create call.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Only the payload constructor for the chosen variant is set; the others stay null.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr scalarConstr;

      private elmevio.fileformat.types.datatypes.ArrData.Constr arrConstr;

      private elmevio.fileformat.types.datatypes.DataValueArray.Constr identConstr;

      private elmevio.fileformat.types.datatypes.FieldData resultOrNull;

      public Constr() {
        chosen = -1;
        scalarConstr = null;
        arrConstr = null;
        identConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FieldData.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is set only by ChoiceConstr.done, so dispose yields the built value only
      /// after done has run. The value goes through SchemaException.errN before it is returned.
      /// </summary>
      public virtual FieldData dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.datatypes.FieldData.Constr owner;

        /// <summary>
        /// Handles the variants that carry a payload: it records the variant code and returns a
        /// fresh payload constructor for the caller to fill. The ensure check stops a second
        /// variant from being picked on the same Constr. Names must match exactly; any other name,
        /// including null and error, throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "scalar")) {
            owner.chosen = 0;
            owner.scalarConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.scalarConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "arr")) {
            owner.chosen = 1;
            owner.arrConstr = elmevio.fileformat.types.datatypes.ArrData.constructor();
            result = owner.arrConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "ident")) {
            owner.chosen = 4;
            owner.identConstr = elmevio.fileformat.types.datatypes.DataValueArray.constructor();
            result = owner.identConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles the payload-free variants null and error. It only records the code, since done
        /// needs nothing else for these. The same once-only rule as typedVariantConstr applies.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "null")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 3;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Turns the chosen code into a FieldData, disposing the payload constructor picked
        /// earlier. It can run only once per Constr. If no variant was picked, chosen is still -1
        /// and reaches the default throw.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              // The scalar payload comes out of the SimpleConstr as a string through asString.
              owner.resultOrNull = elmevio.fileformat.types.datatypes.FieldData.createScalar(owner.scalarConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.FieldData.createArr(owner.arrConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.FieldData.createNull();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.FieldData.createError();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.FieldData.createIdent(owner.identConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(FieldData.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.datatypes.FieldData obj;

      /// <summary>
      /// Payload cases return something schema traversal can walk. ArrData and DataValueArray are
      /// returned as they are, while a string scalar is wrapped in ScalarTraverser. Null and error
      /// have no payload and give null.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isScalar()) {
          value = new FieldData.ChoiceTraverser.ScalarTraverser(this);
        } else if (obj.isArr()) {
          value = obj.asArr();
        } else if (obj.isNull()) {
          value = null;
        } else if (obj.isError()) {
          value = null;
        } else if (obj.isIdent()) {
          value = obj.asIdent();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that ChoiceConstr accepts, so a traversed value can be rebuilt
      /// through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isScalar()) {
          name = "scalar";
        } else if (obj.isArr()) {
          name = "arr";
        } else if (obj.isNull()) {
          name = "null";
        } else if (obj.isError()) {
          name = "error";
        } else if (obj.isIdent()) {
          name = "ident";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(FieldData obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the scalar string as a simple string value. It reads owner.obj on each call
      /// rather than keeping its own copy of the string.
      /// </summary>
      public class ScalarTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.datatypes.FieldData.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asScalar());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ScalarTraverser(FieldData.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
