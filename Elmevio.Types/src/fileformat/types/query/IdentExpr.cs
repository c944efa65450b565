/*
 * Holds an immutable pair of an EnvRef and a LinkPath, and both are required to be non-null.
 * create and the two setters check that rule, and the setters return new instances. Constr builds
 * the pair in a fixed field order, envRef then linkPath, through FieldConstr. Each nextFieldConstr
 * call finishes the previous field's nested builder before starting the next one. done finishes
 * the last field and marks the build complete, after which dispose calls create. FieldTraverser
 * exposes the two fields by the same indices.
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
  public class IdentExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "IdentExpr";

    static IdentExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 2089252837;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.EnvRef envRef;

    private readonly elmevio.fileformat.types.query.LinkPath linkPath;

    /// <summary>
    /// Performs no checks itself; every caller goes through create or a setter, and those check for
    /// null first.
    /// </summary>
    private IdentExpr(elmevio.fileformat.types.query.EnvRef envRef, elmevio.fileformat.types.query.LinkPath linkPath) {
      hash = 0;
      this.envRef = envRef;
      this.linkPath = linkPath;
    }

    public static elmevio.fileformat.types.query.IdentExpr create(elmevio.fileformat.types.query.EnvRef envRef, elmevio.fileformat.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new IdentExpr(envRef, linkPath);
    }

    public virtual elmevio.fileformat.types.query.EnvRef getEnvRef() {
      return envRef;
    }

    public virtual elmevio.fileformat.types.query.LinkPath getLinkPath() {
      return linkPath;
    }

    /// <summary>
    /// Returns a new instance that keeps the current linkPath; the receiver itself is unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.query.IdentExpr setEnvRef(elmevio.fileformat.types.query.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new IdentExpr(envRef, linkPath);
    }

    /// <summary>
    /// Returns a new instance that keeps the current envRef; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.query.IdentExpr setLinkPath(elmevio.fileformat.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new IdentExpr(envRef, linkPath);
    }

    public override bool Equals(object obj) {
      return obj is IdentExpr && eq((IdentExpr) obj);
    }

    public virtual bool eq(IdentExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares field by field with each type's eq, after the shortcuts for null and for the same
      // reference.
      return eqEnvRef(this, obj) && eqLinkPath(this, obj);
    }

    /// <summary>
    /// Treats two null refs as equal and exactly one null as unequal; otherwise it defers to
    /// EnvRef.eq.
    /// </summary>
    private static bool eqEnvRef(elmevio.fileformat.types.query.IdentExpr o1, elmevio.fileformat.types.query.IdentExpr o2) {
      elmevio.fileformat.types.query.EnvRef envRef1 = o1.getEnvRef();
      elmevio.fileformat.types.query.EnvRef envRef2 = o2.getEnvRef();
      if (envRef1 == null) {
        return envRef2 == null;
      }
      return envRef2 != null && envRef1.eq(envRef2);
    }

    private static bool eqLinkPath(elmevio.fileformat.types.query.IdentExpr o1, elmevio.fileformat.types.query.IdentExpr o2) {
      elmevio.fileformat.types.query.LinkPath linkPath1 = o1.getLinkPath();
      elmevio.fileformat.types.query.LinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    /// <summary>
    /// Produces text such as {envRef=X, linkPath=Y}, where X and Y come from each field's own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("envRef=");
      buffer.append((object) getEnvRef());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Reads both fields directly, relying on create's non-null rule. Each field hash is offset
        // by a fixed constant and folded into TYPE_HASH by XOR.
        h ^= envRef.GetHashCode() + 1672265142;
        h ^= linkPath.GetHashCode() + -305319793;
        // Maps a zero result to TYPE_HASH so that zero keeps meaning "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new IdentExpr.FieldTraverser(this);
    }

    public static IdentExpr.Constr constructor() {
      return new IdentExpr.Constr();
    }

    /// <summary>
    /// next is the index of the field that the next nextFieldConstr call will start; 0 is envRef
    /// and 1 is linkPath.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Non-null only while the envRef field is being built; disposePrevious moves its result into
      /// envRefVal and clears it.
      /// </summary>
      private elmevio.fileformat.types.query.EnvRef.Constr envRefConstrOrNull;

      private elmevio.fileformat.types.query.LinkPath.Constr linkPathConstrOrNull;

      private elmevio.fileformat.types.query.EnvRef envRefVal;

      private elmevio.fileformat.types.query.LinkPath linkPathVal;

      public Constr() {
        next = 0;
        isDone = false;
        envRefConstrOrNull = null;
        linkPathConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new IdentExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Can run only after done; create then checks both collected values for null.
      /// </summary>
      public virtual IdentExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return IdentExpr.create(envRefVal, linkPathVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.IdentExpr.Constr owner;

        /// <summary>
        /// next - 1 is the index of the field started most recently, or -1 if none has been
        /// started. For example, after two nextFieldConstr calls next is 2, so done reaches case 1
        /// and finishes linkPath.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.envRefConstrOrNull);
              owner.envRefVal = owner.envRefConstrOrNull.dispose();
              owner.envRefConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.linkPathConstrOrNull);
              owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
              owner.linkPathConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// First call: nothing to finish, next becomes 1 and the EnvRef builder is returned. Second
        /// call: envRef is finished, next becomes 2 and the LinkPath builder is returned. A third
        /// call finishes linkPath and then throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.envRefConstrOrNull = elmevio.fileformat.types.query.EnvRef.constructor();
              result = owner.envRefConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.linkPathConstrOrNull = elmevio.fileformat.types.query.LinkPath.constructor();
              result = owner.linkPathConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends by throwing, even after the previous
        /// field has been finished and next advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been started and the build not yet marked done; it finishes
        /// linkPath before setting isDone.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(IdentExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.IdentExpr obj;

      /// <summary>
      /// Index 0 is envRef and 1 is linkPath, matching the build order in FieldConstr; any other
      /// index throws. The stored objects are returned directly as their own traversers.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEnvRef();
            break;
          case 1 :
            result = obj.getLinkPath();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so no field is ever reported as one.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(IdentExpr obj) {
        this.obj = obj;
      }
    }
  }
}
