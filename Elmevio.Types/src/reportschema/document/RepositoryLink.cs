/*
 * Immutable link made of a destination report path and its link parameters, both of which are
 * schema objects themselves. create and the setters keep both parts non-null, and equality and
 * hashing delegate to the two parts. FieldTraverser exposes the parts at indexes 0 and 1. Constr
 * builds an instance field by field through nested typed builders and then calls create from
 * dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RepositoryLink : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RepositoryLink";

    static RepositoryLink() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1210116476;

    private int hash;

    /// <summary>
    /// Never null, because create and setDestRep check it; GetHashCode relies on this when it calls
    /// GetHashCode on the field without a null test.
    /// </summary>
    private readonly elmevio.reportschema.document.ReposedReportPath destRep;

    private readonly elmevio.reportschema.document.RSLinkParams @params;

    private RepositoryLink(elmevio.reportschema.document.ReposedReportPath destRep, elmevio.reportschema.document.RSLinkParams @params) {
      hash = 0;
      this.destRep = destRep;
      this.@params = @params;
    }

    public static elmevio.reportschema.document.RepositoryLink create(elmevio.reportschema.document.ReposedReportPath destRep, elmevio.reportschema.document.RSLinkParams @params) {
      schema.runtime.err.SchemaException.ensure(destRep != null);
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RepositoryLink(destRep, @params);
    }

    public virtual elmevio.reportschema.document.ReposedReportPath getDestRep() {
      return destRep;
    }

    public virtual elmevio.reportschema.document.RSLinkParams getParams() {
      return @params;
    }

    /// <summary>
    /// Returns a copy with the path replaced; the same parameters object is passed on to the new
    /// instance.
    /// </summary>
    public virtual elmevio.reportschema.document.RepositoryLink setDestRep(elmevio.reportschema.document.ReposedReportPath destRep) {
      schema.runtime.err.SchemaException.ensure(destRep != null);
      return new RepositoryLink(destRep, @params);
    }

    public virtual elmevio.reportschema.document.RepositoryLink setParams(elmevio.reportschema.document.RSLinkParams @params) {
      schema.runtime.err.SchemaException.ensure(@params != null);
      return new RepositoryLink(destRep, @params);
    }

    public override bool Equals(object obj) {
      return obj is RepositoryLink && eq((RepositoryLink) obj);
    }

    public virtual bool eq(RepositoryLink obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Each part is compared by its own eq method, so two links are equal when their paths and
      // parameters are equal by value, even if they are different objects.
      return eqDestRep(this, obj) && eqParams(this, obj);
    }

    private static bool eqDestRep(elmevio.reportschema.document.RepositoryLink o1, elmevio.reportschema.document.RepositoryLink o2) {
      elmevio.reportschema.document.ReposedReportPath destRep1 = o1.getDestRep();
      elmevio.reportschema.document.ReposedReportPath destRep2 = o2.getDestRep();
      if (destRep1 == null) {
        return destRep2 == null;
      }
      return destRep2 != null && destRep1.eq(destRep2);
    }

    private static bool eqParams(elmevio.reportschema.document.RepositoryLink o1, elmevio.reportschema.document.RepositoryLink o2) {
      elmevio.reportschema.document.RSLinkParams params1 = o1.getParams();
      elmevio.reportschema.document.RSLinkParams params2 = o2.getParams();
      if (params1 == null) {
        return params2 == null;
      }
      return params2 != null && params1.eq(params2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("destRep=");
      // Appends each part's own text form, giving {destRep=..., params=...}.
      buffer.append((object) getDestRep());
      buffer.append(", ");
      buffer.append("params=");
      buffer.append((object) getParams());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part's hash is offset by its own constant before the XOR, because + binds tighter
        // than ^; a part hash of 0 would XOR in -846330037 unchanged.
        h ^= destRep.GetHashCode() + -846330037;
        h ^= @params.GetHashCode() + 1975075542;
        // 0 marks an uncomputed hash, so a zero result is replaced by TYPE_HASH to keep the cache
        // working.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RepositoryLink.FieldTraverser(this);
    }

    public static RepositoryLink.Constr constructor() {
      return new RepositoryLink.Constr();
    }

    /// <summary>
    /// Build state shared by every FieldConstr from asUntyped. next counts the fields started, and
    /// each ConstrOrNull slot holds the open sub-builder until disposePrevious turns it into a
    /// value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.ReposedReportPath.Constr destRepConstrOrNull;

      private elmevio.reportschema.document.RSLinkParams.Constr paramsConstrOrNull;

      private elmevio.reportschema.document.ReposedReportPath destRepVal;

      private elmevio.reportschema.document.RSLinkParams paramsVal;

      public Constr() {
        next = 0;
        isDone = false;
        destRepConstrOrNull = null;
        paramsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RepositoryLink.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; create then rejects a missing path or missing parameters.
      /// </summary>
      public virtual RepositoryLink dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RepositoryLink.create(destRepVal, paramsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RepositoryLink.Constr owner;

        /// <summary>
        /// Closes the field at index next-1 by calling the nested builder's dispose, which returns
        /// the finished part, and then clears the slot. With next 0 nothing is open; an index of 2
        /// or more throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.destRepConstrOrNull);
              owner.destRepVal = owner.destRepConstrOrNull.dispose();
              owner.destRepConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.paramsConstrOrNull);
              owner.paramsVal = owner.paramsConstrOrNull.dispose();
              owner.paramsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens the next one with a fresh typed builder and
        /// returns its untyped view, through which the caller fills that part's own fields. The
        /// order is destRep first, then params; a third call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.destRepConstrOrNull = elmevio.reportschema.document.ReposedReportPath.constructor();
              result = owner.destRepConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.paramsConstrOrNull = elmevio.reportschema.document.RSLinkParams.constructor();
              result = owner.paramsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to be started and no earlier done. It closes params, the last open
        /// field, and allows dispose to run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RepositoryLink.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RepositoryLink obj;

      /// <summary>
      /// The parts are schema traversers themselves, so they are returned unwrapped. Index 0 is
      /// destRep, 1 is params, and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getDestRep();
            break;
          case 1 :
            result = obj.getParams();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither part is reported as a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RepositoryLink obj) {
        this.obj = obj;
      }
    }
  }
}
