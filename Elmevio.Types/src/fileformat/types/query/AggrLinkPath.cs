/*
 * Holds an immutable pair: a LinkPath and the AggrFunction applied along it. The pair is exposed
 * to the schema runtime as a struct with two fields. create and the set methods check that both
 * parts are non-null and always build a new object, so an existing instance never changes; only
 * the cached hash is written after construction. Field order is fixed, with index 0 the link path
 * and index 1 the aggregation kind, in both FieldTraverser and the FieldConstr builder. The
 * builder fills fields one at a time through child constructors, finishing each child when the
 * next field starts or when done is called. Constr.dispose then hands the collected values to
 * create.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AggrLinkPath : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AggrLinkPath";

    static AggrLinkPath() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1999321616;

    /// <summary>
    /// Cache for GetHashCode; 0 means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.LinkPath linkPath;

    private readonly elmevio.fileformat.types.query.AggrFunction aggrKind;

    /// <summary>
    /// Performs no checks. Every caller in this class checks for null first, so linkPath and
    /// aggrKind are non-null in any instance.
    /// </summary>
    private AggrLinkPath(elmevio.fileformat.types.query.LinkPath linkPath, elmevio.fileformat.types.query.AggrFunction aggrKind) {
      hash = 0;
      this.linkPath = linkPath;
      this.aggrKind = aggrKind;
    }

    public static elmevio.fileformat.types.query.AggrLinkPath create(elmevio.fileformat.types.query.LinkPath linkPath, elmevio.fileformat.types.query.AggrFunction aggrKind) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(aggrKind != null);
      return new AggrLinkPath(linkPath, aggrKind);
    }

    public virtual elmevio.fileformat.types.query.LinkPath getLinkPath() {
      return linkPath;
    }

    public virtual elmevio.fileformat.types.query.AggrFunction getAggrKind() {
      return aggrKind;
    }

    /// <summary>
    /// Returns a copy with the new link path and the same aggregation kind, leaving this instance
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.query.AggrLinkPath setLinkPath(elmevio.fileformat.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new AggrLinkPath(linkPath, aggrKind);
    }

    public virtual elmevio.fileformat.types.query.AggrLinkPath setAggrKind(elmevio.fileformat.types.query.AggrFunction aggrKind) {
      schema.runtime.err.SchemaException.ensure(aggrKind != null);
      return new AggrLinkPath(linkPath, aggrKind);
    }

    public override bool Equals(object obj) {
      return obj is AggrLinkPath && eq((AggrLinkPath) obj);
    }

    /// <summary>
    /// Returns true at once for the same reference, then compares both fields structurally through
    /// their own eq methods.
    /// </summary>
    public virtual bool eq(AggrLinkPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLinkPath(this, obj) && eqAggrKind(this, obj);
    }

    /// <summary>
    /// Treats two null link paths as equal. Because create and the set methods reject null, this
    /// reduces to linkPath1.eq(linkPath2).
    /// </summary>
    private static bool eqLinkPath(elmevio.fileformat.types.query.AggrLinkPath o1, elmevio.fileformat.types.query.AggrLinkPath o2) {
      elmevio.fileformat.types.query.LinkPath linkPath1 = o1.getLinkPath();
      elmevio.fileformat.types.query.LinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqAggrKind(elmevio.fileformat.types.query.AggrLinkPath o1, elmevio.fileformat.types.query.AggrLinkPath o2) {
      elmevio.fileformat.types.query.AggrFunction aggrKind1 = o1.getAggrKind();
      elmevio.fileformat.types.query.AggrFunction aggrKind2 = o2.getAggrKind();
      if (aggrKind1 == null) {
        return aggrKind2 == null;
      }
      return aggrKind2 != null && aggrKind1.eq(aggrKind2);
    }

    /// <summary>
    /// Produces text such as {linkPath=..., aggrKind=sum}, where each part comes from that field's
    /// own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("aggrKind=");
      buffer.append((object) getAggrKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached. If the XOR mix happens to give 0, TYPE_HASH is stored
    /// instead, so 0 keeps meaning "not computed" and the mix is not redone on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= aggrKind.GetHashCode() + 29514773;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AggrLinkPath.FieldTraverser(this);
    }

    public static AggrLinkPath.Constr constructor() {
      return new AggrLinkPath.Constr();
    }

    /// <summary>
    /// State for building an AggrLinkPath field by field. next is the index of the field that the
    /// following nextFieldConstr call will start, each ConstrOrNull field holds the child builder
    /// for the field in progress, and the Val fields hold finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.LinkPath.Constr linkPathConstrOrNull;

      private elmevio.fileformat.types.query.AggrFunction.Constr aggrKindConstrOrNull;

      private elmevio.fileformat.types.query.LinkPath linkPathVal;

      private elmevio.fileformat.types.query.AggrFunction aggrKindVal;

      public Constr() {
        next = 0;
        isDone = false;
        linkPathConstrOrNull = null;
        aggrKindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AggrLinkPath.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has run; create then checks that both collected values
      /// are non-null.
      /// </summary>
      public virtual AggrLinkPath dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AggrLinkPath.create(linkPathVal, aggrKindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.AggrLinkPath.Constr owner;

        /// <summary>
        /// Finishes the child builder of the field started last (index next - 1) and stores its
        /// value. Before any field is started, next is 0, so the -1 case does nothing.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.linkPathConstrOrNull);
              owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
              owner.linkPathConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.aggrKindConstrOrNull);
              owner.aggrKindVal = owner.aggrKindConstrOrNull.dispose();
              owner.aggrKindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call finishes nothing and starts field 0, leaving next at 1. The second call
        /// finishes the link path and starts field 1, leaving next at 2. A third call would finish
        /// the aggregation kind and then raise for index 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.linkPathConstrOrNull = elmevio.fileformat.types.query.LinkPath.constructor();
              result = owner.linkPathConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.aggrKindConstrOrNull = elmevio.fileformat.types.query.AggrFunction.constructor();
              result = owner.aggrKindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends in a SchemaException, after finishing the
        /// previous field and advancing next.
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
        /// Requires exactly two started fields (next == 2) and may run only once. It finishes the
        /// last child, the aggregation kind, which no later nextFieldConstr call would do.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AggrLinkPath.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.AggrLinkPath obj;

      /// <summary>
      /// Indexes match the builder: 0 returns the link path and 1 the aggregation kind. Any other
      /// index raises.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getLinkPath();
            break;
          case 1 :
            result = obj.getAggrKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, which is also why skipNextDefField always raises.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AggrLinkPath obj) {
        this.obj = obj;
      }
    }
  }
}
