/*
 * Enumerates seven scalar kinds named string, date, time, dateTime, decimal, boolean and integer.
 * Each is a shared instance numbered 0 to 6, built once at class load behind a private
 * constructor. Each factory returns its shared instance, and the variant number drives the
 * is-tests, ToString, equality and hashing. ChoiceTraverser reports the name to the schema
 * runtime, and Constr with ChoiceConstr maps a name back to the matching shared instance, so a
 * value can make a round trip through its name.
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
  public class XMLType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "XMLType";

    static XMLType() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1226800175;

    /// <summary>
    /// Shared instances; each number is the variant index that ChoiceConstr also stores for the
    /// same name.
    /// </summary>
    private static readonly XMLType CONST_STRING = new XMLType(0);

    private static readonly XMLType CONST_DATE = new XMLType(1);

    private static readonly XMLType CONST_TIME = new XMLType(2);

    private static readonly XMLType CONST_DATETIME = new XMLType(3);

    private static readonly XMLType CONST_DECIMAL = new XMLType(4);

    private static readonly XMLType CONST_BOOLEAN = new XMLType(5);

    private static readonly XMLType CONST_INTEGER = new XMLType(6);

    private readonly int variant;

    private XMLType(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.xml.XMLType createString() {
      return CONST_STRING;
    }

    public static elmevio.fileformat.types.xml.XMLType createDate() {
      return CONST_DATE;
    }

    public static elmevio.fileformat.types.xml.XMLType createTime() {
      return CONST_TIME;
    }

    public static elmevio.fileformat.types.xml.XMLType createDateTime() {
      return CONST_DATETIME;
    }

    public static elmevio.fileformat.types.xml.XMLType createDecimal() {
      return CONST_DECIMAL;
    }

    public static elmevio.fileformat.types.xml.XMLType createBoolean() {
      return CONST_BOOLEAN;
    }

    public static elmevio.fileformat.types.xml.XMLType createInteger() {
      return CONST_INTEGER;
    }

    /// <summary>
    /// Throws when the variant is none of the seven; every shared instance is numbered 0 to 6 and
    /// passes.
    /// </summary>
    public virtual void match() {
      if (!isString() && !isDate() && !isTime() && !isDateTime() && !isDecimal() && !isBoolean() && !isInteger()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isString() {
      return variant == 0;
    }

    public virtual bool isDate() {
      return variant == 1;
    }

    public virtual bool isTime() {
      return variant == 2;
    }

    public virtual bool isDateTime() {
      return variant == 3;
    }

    public virtual bool isDecimal() {
      return variant == 4;
    }

    public virtual bool isBoolean() {
      return variant == 5;
    }

    public virtual bool isInteger() {
      return variant == 6;
    }

    /// <summary>
    /// The names match the ones ChoiceConstr accepts; for example, the instance from createDateTime
    /// renders as dateTime.
    /// </summary>
    public override string ToString() {
      string name;
      if (isString()) {
        name = "string";
      } else if (isDate()) {
        name = "date";
      } else if (isTime()) {
        name = "time";
      } else if (isDateTime()) {
        name = "dateTime";
      } else if (isDecimal()) {
        name = "decimal";
      } else if (isBoolean()) {
        name = "boolean";
      } else if (isInteger()) {
        name = "integer";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant numbers, so null gives false and two values of the same kind give true.
    /// </summary>
    public virtual bool eq(XMLType obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is XMLType && eq((XMLType) obj);
    }

    /// <summary>
    /// Parsed as (v*(v-79)+1601) ^ TYPE_HASH. Before the XOR, the seven variants give 1601, 1523,
    /// 1447, 1373, 1301, 1231 and 1163, all different, so each kind has its own hash.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new XMLType.ChoiceTraverser(this);
    }

    public static XMLType.Constr constructor() {
      return new XMLType.Constr();
    }

    public class Constr {
      /// <summary>
      /// Variant index picked by name, -1 until a name is given.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.xml.XMLType resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new XMLType.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the instance set by done; errN covers a call made before done.
      /// </summary>
      public virtual XMLType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.xml.XMLType.Constr owner;

        /// <summary>
        /// The kinds carry no value, so no typed variant exists.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares the name against the seven names with StringImpl.equals. Only one name may be
        /// given, and any other name throws. Example: dateTime sets chosen to 3.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "string")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "date")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "time")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "dateTime")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "decimal")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "boolean")) {
            owner.chosen = 5;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "integer")) {
            owner.chosen = 6;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Turns chosen into its shared instance. It fails when done has already run, or when no
        /// name was set, because -1 reaches the default case.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XMLType.createString();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XMLType.createDate();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XMLType.createTime();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XMLType.createDateTime();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XMLType.createDecimal();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XMLType.createBoolean();
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.xml.XMLType.createInteger();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(XMLType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.xml.XMLType obj;

      /// <summary>
      /// The kinds carry no value, so there is nothing below the name.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Produces the names that ChoiceConstr accepts, in the same order as ToString.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isString()) {
          name = "string";
        } else if (obj.isDate()) {
          name = "date";
        } else if (obj.isTime()) {
          name = "time";
        } else if (obj.isDateTime()) {
          name = "dateTime";
        } else if (obj.isDecimal()) {
          name = "decimal";
        } else if (obj.isBoolean()) {
          name = "boolean";
        } else if (obj.isInteger()) {
          name = "integer";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(XMLType obj) {
        this.obj = obj;
      }
    }
  }
}
