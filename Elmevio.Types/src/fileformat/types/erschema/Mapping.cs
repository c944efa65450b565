/*
 * Models an immutable two-case choice in which both cases carry a payload: sql with an SQLMapping,
 * or xml with an XMLMapping. variant stores the case (0 for sql, 1 for xml) and value holds the
 * payload, which the constructor requires to be non-null. ChoiceTraverser gives the schema runtime
 * the case name and the payload. Constr and ChoiceConstr rebuild a Mapping by choosing a case by
 * name, filling that case's constructor, then calling done and dispose in that order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Mapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Mapping";

    static Mapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1792757586;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Both factories pass through here, so a null SQLMapping or XMLMapping fails the ensure check
    /// and every Mapping holds a payload.
    /// </summary>
    private Mapping(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.erschema.Mapping createSql(elmevio.fileformat.types.erschema.SQLMapping value) {
      return new Mapping(0, value);
    }

    public static elmevio.fileformat.types.erschema.Mapping createXml(elmevio.fileformat.types.erschema.XMLMapping value) {
      return new Mapping(1, value);
    }

    public virtual bool isSql() {
      return variant == 0;
    }

    public virtual elmevio.fileformat.types.erschema.SQLMapping asSql() {
      schema.runtime.err.SchemaException.ensure(isSql());
      return (elmevio.fileformat.types.erschema.SQLMapping) value;
    }

    public virtual bool isXml() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.erschema.XMLMapping asXml() {
      schema.runtime.err.SchemaException.ensure(isXml());
      return (elmevio.fileformat.types.erschema.XMLMapping) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM unless the variant is one of the two known cases.
    /// </summary>
    public virtual void match() {
      if (!isSql() && !isXml()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Each branch calls its accessor only for the ensure check it performs; the returned mapping
    /// is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSql()) {
        asSql();
      } else if (isXml()) {
        asXml();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the case name around the payload's own text, so an sql mapping becomes "sql(" +
    /// SQLMapping text + ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isSql()) {
        name = new java.lang.StringBuffer().append("sql(").append((object) asSql()).append(")").ToString();
      } else if (isXml()) {
        name = new java.lang.StringBuffer().append("xml(").append((object) asXml()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Mapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Same case and payloads equal by the payload type's own Equals; an sql and an xml mapping
      // never compare equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Mapping && eq((Mapping) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the variant number: sql gives 0 × (0 − 79) + 1601 = 1601, and xml
        // gives 1 × (1 − 79) + 1601 = 1523. The seed is then XORed with the payload's hash. A zero
        // result is cached as TYPE_HASH so the cache check still sees a filled value.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new Mapping.ChoiceTraverser(this);
    }

    public static Mapping.Constr constructor() {
      return new Mapping.Constr();
    }

    public class Constr {
      /// <summary>
      /// −1 until typedVariantConstr picks a case, then 0 for sql or 1 for xml; done switches on
      /// it.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Only the constructor of the chosen case is created; the other one stays null.
      /// </summary>
      private elmevio.fileformat.types.erschema.SQLMapping.Constr sqlConstr;

      private elmevio.fileformat.types.erschema.XMLMapping.Constr xmlConstr;

      private elmevio.fileformat.types.erschema.Mapping resultOrNull;

      public Constr() {
        chosen = -1;
        sqlConstr = null;
        xmlConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Mapping.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns what done assembled, passing it through errN first, so done must have run.
      /// </summary>
      public virtual Mapping dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.erschema.Mapping.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // The case can be picked only once. The names "sql" and "xml" must match exactly, and
          // the matching payload constructor is returned for the caller to fill before done.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "sql")) {
            owner.chosen = 0;
            owner.sqlConstr = elmevio.fileformat.types.erschema.SQLMapping.constructor();
            result = owner.sqlConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "xml")) {
            owner.chosen = 1;
            owner.xmlConstr = elmevio.fileformat.types.erschema.XMLMapping.constructor();
            result = owner.xmlConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void untypedVariantConstr(string variantName) {
          // Both cases carry a payload, so choosing a case without one throws on every call.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // done runs once. It disposes the chosen case's constructor, which must already be
          // complete, and it throws if no case was picked.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.Mapping.createSql(owner.sqlConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.erschema.Mapping.createXml(owner.xmlConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Mapping.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.erschema.Mapping obj;

      /// <summary>
      /// The payload itself is returned as the traverser for the chosen case, so SQLMapping and
      /// XMLMapping serve as SchemaTraverser values here.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isSql()) {
          value = obj.asSql();
        } else if (obj.isXml()) {
          value = obj.asXml();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        // The names returned here match the ones ChoiceConstr accepts, so a traversed Mapping can
        // be rebuilt through Constr.
        if (obj.isSql()) {
          name = "sql";
        } else if (obj.isXml()) {
          name = "xml";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Mapping obj) {
        this.obj = obj;
      }
    }
  }
}
