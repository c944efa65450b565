/*
 * Holds an immutable pair of header/footer values, normal and page, and exposes it to the schema
 * runtime for reading and building. create and the two setters reject null parts and return new
 * instances, so a value never changes once made. FieldTraverser maps indexes 0 and 1 to normal and
 * page, and Constr fills them in that same order through nested constructors before building
 * through create.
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
  public class RSIterHeaders : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSIterHeaders";

    static RSIterHeaders() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1593097293;

    /// <summary>
    /// Cached hash, 0 meaning not yet computed; every new instance, including copies from the
    /// setters, starts empty.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSHeaderFooter normal;

    private readonly elmevio.fileformat.types.document.RSPageHeaderFooter page;

    private RSIterHeaders(elmevio.fileformat.types.document.RSHeaderFooter normal, elmevio.fileformat.types.document.RSPageHeaderFooter page) {
      hash = 0;
      this.normal = normal;
      this.page = page;
    }

    /// <summary>
    /// Both parts must be non-null; the setters and Constr.dispose go through the same checks, so
    /// every instance holds two non-null parts.
    /// </summary>
    public static elmevio.fileformat.types.document.RSIterHeaders create(elmevio.fileformat.types.document.RSHeaderFooter normal, elmevio.fileformat.types.document.RSPageHeaderFooter page) {
      schema.runtime.err.SchemaException.ensure(normal != null);
      schema.runtime.err.SchemaException.ensure(page != null);
      return new RSIterHeaders(normal, page);
    }

    public virtual elmevio.fileformat.types.document.RSHeaderFooter getNormal() {
      return normal;
    }

    public virtual elmevio.fileformat.types.document.RSPageHeaderFooter getPage() {
      return page;
    }

    /// <summary>
    /// Copy-on-write: replaces normal in a new instance and shares page with this one.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSIterHeaders setNormal(elmevio.fileformat.types.document.RSHeaderFooter normal) {
      schema.runtime.err.SchemaException.ensure(normal != null);
      return new RSIterHeaders(normal, page);
    }

    public virtual elmevio.fileformat.types.document.RSIterHeaders setPage(elmevio.fileformat.types.document.RSPageHeaderFooter page) {
      schema.runtime.err.SchemaException.ensure(page != null);
      return new RSIterHeaders(normal, page);
    }

    public override bool Equals(object obj) {
      return obj is RSIterHeaders && eq((RSIterHeaders) obj);
    }

    /// <summary>
    /// Reference identity short-circuits; otherwise normal is compared before page, each with its
    /// own eq.
    /// </summary>
    public virtual bool eq(RSIterHeaders obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqNormal(this, obj) && eqPage(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal, and a null on one side only is a mismatch.
    /// </summary>
    private static bool eqNormal(elmevio.fileformat.types.document.RSIterHeaders o1, elmevio.fileformat.types.document.RSIterHeaders o2) {
      elmevio.fileformat.types.document.RSHeaderFooter normal1 = o1.getNormal();
      elmevio.fileformat.types.document.RSHeaderFooter normal2 = o2.getNormal();
      if (normal1 == null) {
        return normal2 == null;
      }
      return normal2 != null && normal1.eq(normal2);
    }

    private static bool eqPage(elmevio.fileformat.types.document.RSIterHeaders o1, elmevio.fileformat.types.document.RSIterHeaders o2) {
      elmevio.fileformat.types.document.RSPageHeaderFooter page1 = o1.getPage();
      elmevio.fileformat.types.document.RSPageHeaderFooter page2 = o2.getPage();
      if (page1 == null) {
        return page2 == null;
      }
      return page2 != null && page1.eq(page2);
    }

    /// <summary>
    /// Produces text of the form {normal=..., page=...}, using each part's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("normal=");
      buffer.append((object) getNormal());
      buffer.append(", ");
      buffer.append("page=");
      buffer.append((object) getPage());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the type constant with each part's hash plus a per-field offset. A result of 0 is
    /// stored as TYPE_HASH, keeping 0 free as the not-computed marker so the value is never
    /// recomputed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= normal.GetHashCode() + 1930757687;
        h ^= page.GetHashCode() + -605765665;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSIterHeaders.FieldTraverser(this);
    }

    public static RSIterHeaders.Constr constructor() {
      return new RSIterHeaders.Constr();
    }

    /// <summary>
    /// Builds an RSIterHeaders in two steps. next counts the fields opened (0 to 2), each
    /// ConstrOrNull slot holds the open nested constructor, and each Val slot holds the finished
    /// part. The sequence is asUntyped, then two nextFieldConstr calls, then done, then dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSHeaderFooter.Constr normalConstrOrNull;

      private elmevio.fileformat.types.document.RSPageHeaderFooter.Constr pageConstrOrNull;

      private elmevio.fileformat.types.document.RSHeaderFooter normalVal;

      private elmevio.fileformat.types.document.RSPageHeaderFooter pageVal;

      public Constr() {
        next = 0;
        isDone = false;
        normalConstrOrNull = null;
        pageConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSIterHeaders.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only once done has run; the parts then pass through create and its null checks.
      /// </summary>
      public virtual RSIterHeaders dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSIterHeaders.create(normalVal, pageVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSIterHeaders.Constr owner;

        /// <summary>
        /// Closes the field opened last, found as next - 1. For example, with next at 2, case 1
        /// disposes the page constructor into pageVal and clears the slot. At next 0 nothing is
        /// open yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.normalConstrOrNull);
              owner.normalVal = owner.normalConstrOrNull.dispose();
              owner.normalConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.pageConstrOrNull);
              owner.pageVal = owner.pageConstrOrNull.dispose();
              owner.pageConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next one. The first call opens normal and
        /// the second closes normal and opens page. A third call closes page, leaves next at 3 and
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.normalConstrOrNull = elmevio.fileformat.types.document.RSHeaderFooter.constructor();
              result = owner.normalConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.pageConstrOrNull = elmevio.fileformat.types.document.RSPageHeaderFooter.constructor();
              result = owner.pageConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping throws after the previous field is closed and the
        /// counter advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this throws at once.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs both fields opened and no earlier done, then closes page before flagging
        /// completion; after a single nextFieldConstr call, the next == 2 check fails.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSIterHeaders.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Returns the normal and page parts themselves for indexes 0 and 1, in the same order
    /// FieldConstr fills them. Any other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSIterHeaders obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getNormal();
            break;
          case 1 :
            result = obj.getPage();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// False for both fields, consistent with skipNextDefField always throwing.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSIterHeaders obj) {
        this.obj = obj;
      }
    }
  }
}
