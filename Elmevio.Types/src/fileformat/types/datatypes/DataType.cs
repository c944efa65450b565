/*
 * A closed enumeration of twelve value kinds (integer, boolean, decimal, string, datetime, error
 * and a list form of each). Each kind is a single shared instance that holds only an integer
 * variant from 0 to 11. Each createX factory returns its shared instance, and the isX predicates,
 * ToString and ChoiceTraverser all branch on that same index. Constr rebuilds a value from a
 * variant name: untypedVariantConstr records the index, done turns it into the matching instance,
 * and dispose hands it back. The name strings must match in ToString, untypedVariantConstr and
 * getVariantName.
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
  public class DataType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DataType";

    static DataType() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed XORed into every hash so that this type's hashes differ from a bare function of the
    /// index.
    /// </summary>
    private const int TYPE_HASH = 1853714980;

    /// <summary>
    /// Instances are built once in the static initialiser, one per index. The constructor is
    /// private, so these twelve are the only DataType objects that exist.
    /// </summary>
    private static readonly DataType CONST_INTEGER = new DataType(0);

    private static readonly DataType CONST_BOOLEAN = new DataType(1);

    private static readonly DataType CONST_DECIMAL = new DataType(2);

    private static readonly DataType CONST_STRING = new DataType(3);

    private static readonly DataType CONST_DATETIME = new DataType(4);

    private static readonly DataType CONST_ERROR = new DataType(5);

    private static readonly DataType CONST_INTEGERLIST = new DataType(6);

    private static readonly DataType CONST_BOOLEANLIST = new DataType(7);

    private static readonly DataType CONST_DECIMALLIST = new DataType(8);

    private static readonly DataType CONST_STRINGLIST = new DataType(9);

    private static readonly DataType CONST_DATETIMELIST = new DataType(10);

    private static readonly DataType CONST_ERRORLIST = new DataType(11);

    /// <summary>
    /// Index of the kind, from 0 to 11; every predicate, name mapping and switch below depends on
    /// this numbering.
    /// </summary>
    private readonly int variant;

    private DataType(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Each factory returns its shared instance rather than a new one, so values from the same
    /// factory are also reference-equal.
    /// </summary>
    public static elmevio.fileformat.types.datatypes.DataType createInteger() {
      return CONST_INTEGER;
    }

    public static elmevio.fileformat.types.datatypes.DataType createBoolean() {
      return CONST_BOOLEAN;
    }

    public static elmevio.fileformat.types.datatypes.DataType createDecimal() {
      return CONST_DECIMAL;
    }

    public static elmevio.fileformat.types.datatypes.DataType createString() {
      return CONST_STRING;
    }

    public static elmevio.fileformat.types.datatypes.DataType createDatetime() {
      return CONST_DATETIME;
    }

    public static elmevio.fileformat.types.datatypes.DataType createError() {
      return CONST_ERROR;
    }

    public static elmevio.fileformat.types.datatypes.DataType createIntegerList() {
      return CONST_INTEGERLIST;
    }

    public static elmevio.fileformat.types.datatypes.DataType createBooleanList() {
      return CONST_BOOLEANLIST;
    }

    public static elmevio.fileformat.types.datatypes.DataType createDecimalList() {
      return CONST_DECIMALLIST;
    }

    public static elmevio.fileformat.types.datatypes.DataType createStringList() {
      return CONST_STRINGLIST;
    }

    public static elmevio.fileformat.types.datatypes.DataType createDatetimeList() {
      return CONST_DATETIMELIST;
    }

    public static elmevio.fileformat.types.datatypes.DataType createErrorList() {
      return CONST_ERRORLIST;
    }

    /// <summary>
    /// Checks that the value is one of the twelve known kinds and throws through
    /// ocean.common.Err.errM otherwise. With the private constructor used only for indices 0 to 11,
    /// every existing instance passes.
    /// </summary>
    public virtual void match() {
      if (!isInteger() && !isBoolean() && !isDecimal() && !isString() && !isDatetime() && !isError() && !isIntegerList() && !isBooleanList() && !isDecimalList() && !isStringList() && !isDatetimeList() && !isErrorList()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Each predicate tests a single index, so exactly one of them is true for any instance.
    /// </summary>
    public virtual bool isInteger() {
      return variant == 0;
    }

    public virtual bool isBoolean() {
      return variant == 1;
    }

    public virtual bool isDecimal() {
      return variant == 2;
    }

    public virtual bool isString() {
      return variant == 3;
    }

    public virtual bool isDatetime() {
      return variant == 4;
    }

    public virtual bool isError() {
      return variant == 5;
    }

    public virtual bool isIntegerList() {
      return variant == 6;
    }

    public virtual bool isBooleanList() {
      return variant == 7;
    }

    public virtual bool isDecimalList() {
      return variant == 8;
    }

    public virtual bool isStringList() {
      return variant == 9;
    }

    public virtual bool isDatetimeList() {
      return variant == 10;
    }

    public virtual bool isErrorList() {
      return variant == 11;
    }

    /// <summary>
    /// These names must match the strings accepted by untypedVariantConstr and returned by
    /// getVariantName, or a value written out under one name cannot be read back in.
    /// </summary>
    public override string ToString() {
      string name;
      if (isInteger()) {
        name = "integer";
      } else if (isBoolean()) {
        name = "boolean";
      } else if (isDecimal()) {
        name = "decimal";
      } else if (isString()) {
        name = "string";
      } else if (isDatetime()) {
        name = "datetime";
      } else if (isError()) {
        name = "error";
      } else if (isIntegerList()) {
        name = "integerList";
      } else if (isBooleanList()) {
        name = "booleanList";
      } else if (isDecimalList()) {
        name = "decimalList";
      } else if (isStringList()) {
        name = "stringList";
      } else if (isDatetimeList()) {
        name = "datetimeList";
      } else if (isErrorList()) {
        name = "errorList";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares only the index, so equality does not rely on the values being the shared instances.
    /// </summary>
    public virtual bool eq(DataType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is DataType && eq((DataType) obj);
    }

    /// <summary>
    /// C# applies + before ^, so this is (variant * (variant - 79) + 1601) XOR TYPE_HASH. For
    /// example, variant 0 gives 1601 XOR TYPE_HASH, and variant 3 gives 3 * (-76) + 1601 = 1373 XOR
    /// TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new DataType.ChoiceTraverser(this);
    }

    public static DataType.Constr constructor() {
      return new DataType.Constr();
    }

    /// <summary>
    /// chosen is -1 until a variant name is given. resultOrNull stays null until done turns chosen
    /// into an instance.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.datatypes.DataType resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DataType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Meant to be called after done, which is the only place that sets resultOrNull; before that
      /// it is checked with errN.
      /// </summary>
      public virtual DataType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.datatypes.DataType.Constr owner;

        /// <summary>
        /// No kind carries a payload, so a typed variant request is always an error; callers must
        /// use untypedVariantConstr.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Only one name is accepted per constructor, because chosen must still be -1. An unknown
        /// name throws and leaves chosen at -1.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // The names are compared as whole strings, in the same order as the indices. For
          // example, "datetimeList" sets chosen to 10, and done then yields the datetimeList
          // instance.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "integer")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "boolean")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "decimal")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "string")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "datetime")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 5;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "integerList")) {
            owner.chosen = 6;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "booleanList")) {
            owner.chosen = 7;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "decimalList")) {
            owner.chosen = 8;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "stringList")) {
            owner.chosen = 9;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "datetimeList")) {
            owner.chosen = 10;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "errorList")) {
            owner.chosen = 11;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fails if called twice, because resultOrNull is already set after the first call. The
        /// switch mirrors the index order of the factories.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createInteger();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createBoolean();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createDecimal();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createString();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createDatetime();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createError();
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createIntegerList();
              break;
            case 7 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createBooleanList();
              break;
            case 8 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createDecimalList();
              break;
            case 9 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createStringList();
              break;
            case 10 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createDatetimeList();
              break;
            case 11 :
              owner.resultOrNull = elmevio.fileformat.types.datatypes.DataType.createErrorList();
              break;
            // Reached when done comes before any variant name, since chosen is still -1.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(DataType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.datatypes.DataType obj;

      /// <summary>
      /// No kind has a payload, so there is never a nested value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Produces the same name as ToString for each index; the two mappings must be kept in step
      /// with untypedVariantConstr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isInteger()) {
          name = "integer";
        } else if (obj.isBoolean()) {
          name = "boolean";
        } else if (obj.isDecimal()) {
          name = "decimal";
        } else if (obj.isString()) {
          name = "string";
        } else if (obj.isDatetime()) {
          name = "datetime";
        } else if (obj.isError()) {
          name = "error";
        } else if (obj.isIntegerList()) {
          name = "integerList";
        } else if (obj.isBooleanList()) {
          name = "booleanList";
        } else if (obj.isDecimalList()) {
          name = "decimalList";
        } else if (obj.isStringList()) {
          name = "stringList";
        } else if (obj.isDatetimeList()) {
          name = "datetimeList";
        } else if (obj.isErrorList()) {
          name = "errorList";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(DataType obj) {
        this.obj = obj;
      }
    }
  }
}
