/*
 * Keeps a report repository and a compact UF schema together as one value and lets the schema
 * runtime read and build it. Neither part may be null. For reading, schemaStructTrav returns a
 * FieldTraverser that maps field index 0 to rep and index 1 to ufn. For building, constructor()
 * returns a Constr whose FieldConstr is driven one field at a time through nextFieldConstr and
 * then done, after which Constr.dispose assembles the value through create. Setters return new
 * instances, and equality and the cached hash are computed from both parts.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportRepositoryFile : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned once in the static constructor from the shared metaschema, so every instance
    /// reports that same schema object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ReportRepositoryFile";

    static ReportRepositoryFile() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 835107418;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed, which is why a computed 0 is never
    /// stored.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.repository.ReportRepository rep;

    private readonly elmevio.fileformat.types.ufn.UFSchemaCompact ufn;

    private ReportRepositoryFile(elmevio.fileformat.types.repository.ReportRepository rep, elmevio.fileformat.types.ufn.UFSchemaCompact ufn) {
      hash = 0;
      this.rep = rep;
      this.ufn = ufn;
    }

    /// <summary>
    /// Both parts must be non-null or SchemaException.ensure fails, and rep is checked first.
    /// Constr.dispose also ends here, so values built field by field get the same checks.
    /// </summary>
    public static elmevio.fileformat.ReportRepositoryFile create(elmevio.fileformat.types.repository.ReportRepository rep, elmevio.fileformat.types.ufn.UFSchemaCompact ufn) {
      schema.runtime.err.SchemaException.ensure(rep != null);
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ReportRepositoryFile(rep, ufn);
    }

    public virtual elmevio.fileformat.types.repository.ReportRepository getRep() {
      return rep;
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact getUfn() {
      return ufn;
    }

    /// <summary>
    /// Returns a copy with rep replaced. This instance and its cached hash stay as they are, and
    /// the new instance starts again with hash 0.
    /// </summary>
    public virtual elmevio.fileformat.ReportRepositoryFile setRep(elmevio.fileformat.types.repository.ReportRepository rep) {
      schema.runtime.err.SchemaException.ensure(rep != null);
      return new ReportRepositoryFile(rep, ufn);
    }

    public virtual elmevio.fileformat.ReportRepositoryFile setUfn(elmevio.fileformat.types.ufn.UFSchemaCompact ufn) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ReportRepositoryFile(rep, ufn);
    }

    /// <summary>
    /// Accepts anything typed as ReportRepositoryFile, subclasses included, and defers to eq. Null
    /// or any other type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ReportRepositoryFile && eq((ReportRepositoryFile) obj);
    }

    public virtual bool eq(ReportRepositoryFile obj) {
      if (obj == null) {
        return false;
      }
      // Reference identity short-circuits the comparison of the parts.
      if ((object) this == (object) obj) {
        return true;
      }
      // Each part is compared through its own eq, so two separately built files with equal parts
      // are equal. Comparison stops at the first mismatch.
      return eqRep(this, obj) && eqUfn(this, obj);
    }

    private static bool eqRep(elmevio.fileformat.ReportRepositoryFile o1, elmevio.fileformat.ReportRepositoryFile o2) {
      elmevio.fileformat.types.repository.ReportRepository rep1 = o1.getRep();
      elmevio.fileformat.types.repository.ReportRepository rep2 = o2.getRep();
      if (rep1 == null) {
        return rep2 == null;
      }
      return rep2 != null && rep1.eq(rep2);
    }

    private static bool eqUfn(elmevio.fileformat.ReportRepositoryFile o1, elmevio.fileformat.ReportRepositoryFile o2) {
      elmevio.fileformat.types.ufn.UFSchemaCompact ufn1 = o1.getUfn();
      elmevio.fileformat.types.ufn.UFSchemaCompact ufn2 = o2.getUfn();
      if (ufn1 == null) {
        return ufn2 == null;
      }
      return ufn2 != null && ufn1.eq(ufn2);
    }

    /// <summary>
    /// Produces text of the form {rep=..., ufn=...}, with each part rendered by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rep=");
      buffer.append((object) getRep());
      buffer.append(", ");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily from both parts on the first call and returned from the cache afterwards.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each part's hash is offset by its own constant before the XOR, so the same hash in rep
        // or in ufn adds a different term.
        h ^= rep.GetHashCode() + 1227387213;
        h ^= ufn.GetHashCode() + 1227390125;
        // If the XOR comes out as 0, the seed 835107418 is stored instead, keeping 0 free as the
        // not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a fresh traverser over this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ReportRepositoryFile.FieldTraverser(this);
    }

    public static ReportRepositoryFile.Constr constructor() {
      return new ReportRepositoryFile.Constr();
    }

    /// <summary>
    /// Collects field values one at a time for the schema runtime. next counts how many field
    /// constructors have been handed out, and isDone records that done has run. The OrNull fields
    /// hold the sub-constructor of the field being filled until the following step finishes it into
    /// repVal or ufnVal.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.repository.ReportRepository.Constr repConstrOrNull;

      private elmevio.fileformat.types.ufn.UFSchemaCompact.Constr ufnConstrOrNull;

      private elmevio.fileformat.types.repository.ReportRepository repVal;

      private elmevio.fileformat.types.ufn.UFSchemaCompact ufnVal;

      public Constr() {
        next = 0;
        isDone = false;
        repConstrOrNull = null;
        ufnConstrOrNull = null;
      }

      /// <summary>
      /// Every call wraps the same Constr, so several untyped views share next, isDone and the
      /// collected values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ReportRepositoryFile.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done. The collected values then go through create, which
      /// checks them again for null.
      /// </summary>
      public virtual ReportRepositoryFile dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ReportRepositoryFile.create(repVal, ufnVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.ReportRepositoryFile.Constr owner;

        /// <summary>
        /// Finishes the field handed out by the last nextFieldConstr call, picked by next - 1. The
        /// value -1 means nothing has been handed out yet, 0 finishes rep and 1 finishes ufn. The
        /// pending constructor is cleared after its value is stored.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.repConstrOrNull);
              owner.repVal = owner.repConstrOrNull.dispose();
              owner.repConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.ufnConstrOrNull);
              owner.ufnVal = owner.ufnConstrOrNull.dispose();
              owner.ufnConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: on the first call next is 0, so disposePrevious does nothing, next becomes 1 and
        /// a ReportRepository constructor is returned. The second call finishes that constructor
        /// into repVal, sets next to 2 and returns a UFSchemaCompact constructor. A third call
        /// would finish ufn and then throw in the default branch, because there is no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          // next is advanced before the switch, so the disposePrevious in the following call finds
          // this field.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.repConstrOrNull = elmevio.fileformat.types.repository.ReportRepository.constructor();
              result = owner.repConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.ufnConstrOrNull = elmevio.fileformat.types.ufn.UFSchemaCompact.constructor();
              result = owner.ufnConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field here can be skipped. The previous field is finished and the counter advanced,
        /// then the call always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Default-valued fields are rejected as well, in line with FieldTraverser.isDefault
        /// returning false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly two nextFieldConstr calls beforehand and may run only once. The last
        /// field is finished here, because no further nextFieldConstr call would finish it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ReportRepositoryFile.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.ReportRepositoryFile obj;

      /// <summary>
      /// ReportRepository and UFSchemaCompact are traversers themselves, so the stored parts are
      /// returned directly. Any index other than 0 or 1 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getRep();
            break;
          case 1 :
            result = obj.getUfn();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ReportRepositoryFile obj) {
        this.obj = obj;
      }
    }
  }
}
