/*
 * Holds an immutable record of two required Length values (topSpace, bottomSpace), two optional
 * HeaderFooter values (first, last) and one required HeaderFooter (normal), with equality, hashing
 * and text output over all five. Instances come from create, which checks the required fields for
 * null, or from the set methods, each of which returns a new instance that shares the other four
 * references. Constr builds an instance one field at a time: its FieldConstr opens a child
 * constructor per field in the fixed order topSpace, bottomSpace, first, last, normal, and
 * finishes each child when the next field starts. Constr.dispose assembles the result once done
 * has run, and FieldTraverser exposes the same five fields by index 0 to 4 for generic reading.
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
  /// <summary>
  /// All five field values are readonly and are set only by the private constructor, so the lazily
  /// computed hash is the only state that changes after construction.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSReportHeaders : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor from MetaSchemaElmevioGrs.SCHEMA, the same schema object
    /// the other types in this namespace use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSReportHeaders";

    static RSReportHeaders() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 759613169;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.@base.Length topSpace;

    private readonly elmevio.fileformat.types.@base.Length bottomSpace;

    /// <summary>
    /// first and last may be null, meaning absent; normal is required and is checked for null
    /// wherever it is set.
    /// </summary>
    private readonly elmevio.fileformat.types.document.HeaderFooter first;

    private readonly elmevio.fileformat.types.document.HeaderFooter last;

    private readonly elmevio.fileformat.types.document.HeaderFooter normal;

    /// <summary>
    /// Copies the references as given without checks; create and the set methods check the required
    /// fields before calling it, and the cache starts empty.
    /// </summary>
    private RSReportHeaders(elmevio.fileformat.types.@base.Length topSpace, elmevio.fileformat.types.@base.Length bottomSpace, elmevio.fileformat.types.document.HeaderFooter first, elmevio.fileformat.types.document.HeaderFooter last, elmevio.fileformat.types.document.HeaderFooter normal) {
      hash = 0;
      this.topSpace = topSpace;
      this.bottomSpace = bottomSpace;
      this.first = first;
      this.last = last;
      this.normal = normal;
    }

    /// <summary>
    /// first and last may be null to leave them absent; a null topSpace, bottomSpace or normal
    /// fails the ensure check before any instance is made.
    /// </summary>
    public static elmevio.fileformat.types.document.RSReportHeaders create(elmevio.fileformat.types.@base.Length topSpace, elmevio.fileformat.types.@base.Length bottomSpace, elmevio.fileformat.types.document.HeaderFooter firstOrNull, elmevio.fileformat.types.document.HeaderFooter lastOrNull, elmevio.fileformat.types.document.HeaderFooter normal) {
      schema.runtime.err.SchemaException.ensure(topSpace != null);
      schema.runtime.err.SchemaException.ensure(bottomSpace != null);
      schema.runtime.err.SchemaException.ensure(normal != null);
      return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, lastOrNull, normal);
    }

    public virtual elmevio.fileformat.types.@base.Length getTopSpace() {
      return topSpace;
    }

    public virtual elmevio.fileformat.types.@base.Length getBottomSpace() {
      return bottomSpace;
    }

    /// <summary>
    /// The tryGet prefix marks an optional field: the result is null when no first header or footer
    /// was set.
    /// </summary>
    public virtual elmevio.fileformat.types.document.HeaderFooter tryGetFirst() {
      return first;
    }

    public virtual elmevio.fileformat.types.document.HeaderFooter tryGetLast() {
      return last;
    }

    public virtual elmevio.fileformat.types.document.HeaderFooter getNormal() {
      return normal;
    }

    /// <summary>
    /// Returns a new instance with topSpace replaced; this instance and its cached hash stay as
    /// they are, and the other four references are shared with the new one.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSReportHeaders setTopSpace(elmevio.fileformat.types.@base.Length topSpace) {
      schema.runtime.err.SchemaException.ensure(topSpace != null);
      return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    public virtual elmevio.fileformat.types.document.RSReportHeaders setBottomSpace(elmevio.fileformat.types.@base.Length bottomSpace) {
      schema.runtime.err.SchemaException.ensure(bottomSpace != null);
      return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    /// <summary>
    /// No null check, because passing null is how the optional field is cleared.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSReportHeaders setFirst(elmevio.fileformat.types.document.HeaderFooter firstOrNull) {
      return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, last, normal);
    }

    public virtual elmevio.fileformat.types.document.RSReportHeaders setLast(elmevio.fileformat.types.document.HeaderFooter lastOrNull) {
      return new RSReportHeaders(topSpace, bottomSpace, first, lastOrNull, normal);
    }

    public virtual elmevio.fileformat.types.document.RSReportHeaders setNormal(elmevio.fileformat.types.document.HeaderFooter normal) {
      schema.runtime.err.SchemaException.ensure(normal != null);
      return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    /// <summary>
    /// Only RSReportHeaders instances reach eq, so any other type, and null, compares unequal.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSReportHeaders && eq((RSReportHeaders) obj);
    }

    /// <summary>
    /// A reference-equal argument short-circuits to true; otherwise the five fields are compared in
    /// declaration order and comparison stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RSReportHeaders obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTopSpace(this, obj) && eqBottomSpace(this, obj) && eqFirst(this, obj) && eqLast(this, obj) && eqNormal(this, obj);
    }

    /// <summary>
    /// Null-aware comparison used for every field: two nulls match, a single null does not, and two
    /// non-null values are compared with their own eq.
    /// </summary>
    private static bool eqTopSpace(elmevio.fileformat.types.document.RSReportHeaders o1, elmevio.fileformat.types.document.RSReportHeaders o2) {
      elmevio.fileformat.types.@base.Length topSpace1 = o1.getTopSpace();
      elmevio.fileformat.types.@base.Length topSpace2 = o2.getTopSpace();
      if (topSpace1 == null) {
        return topSpace2 == null;
      }
      return topSpace2 != null && topSpace1.eq(topSpace2);
    }

    private static bool eqBottomSpace(elmevio.fileformat.types.document.RSReportHeaders o1, elmevio.fileformat.types.document.RSReportHeaders o2) {
      elmevio.fileformat.types.@base.Length bottomSpace1 = o1.getBottomSpace();
      elmevio.fileformat.types.@base.Length bottomSpace2 = o2.getBottomSpace();
      if (bottomSpace1 == null) {
        return bottomSpace2 == null;
      }
      return bottomSpace2 != null && bottomSpace1.eq(bottomSpace2);
    }

    /// <summary>
    /// For the optional first field the null branches matter: an instance without a first header
    /// equals only another instance that also lacks one.
    /// </summary>
    private static bool eqFirst(elmevio.fileformat.types.document.RSReportHeaders o1, elmevio.fileformat.types.document.RSReportHeaders o2) {
      elmevio.fileformat.types.document.HeaderFooter first1 = o1.tryGetFirst();
      elmevio.fileformat.types.document.HeaderFooter first2 = o2.tryGetFirst();
      if (first1 == null) {
        return first2 == null;
      }
      return first2 != null && first1.eq(first2);
    }

    private static bool eqLast(elmevio.fileformat.types.document.RSReportHeaders o1, elmevio.fileformat.types.document.RSReportHeaders o2) {
      elmevio.fileformat.types.document.HeaderFooter last1 = o1.tryGetLast();
      elmevio.fileformat.types.document.HeaderFooter last2 = o2.tryGetLast();
      if (last1 == null) {
        return last2 == null;
      }
      return last2 != null && last1.eq(last2);
    }

    private static bool eqNormal(elmevio.fileformat.types.document.RSReportHeaders o1, elmevio.fileformat.types.document.RSReportHeaders o2) {
      elmevio.fileformat.types.document.HeaderFooter normal1 = o1.getNormal();
      elmevio.fileformat.types.document.HeaderFooter normal2 = o2.getNormal();
      if (normal1 == null) {
        return normal2 == null;
      }
      return normal2 != null && normal1.eq(normal2);
    }

    /// <summary>
    /// Builds text of the form {topSpace=..., bottomSpace=..., first=..., last=..., normal=...};
    /// the casts to object send each field through append(Object), so an absent optional field
    /// prints as null.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("topSpace=");
      buffer.append((object) getTopSpace());
      buffer.append(", ");
      buffer.append("bottomSpace=");
      buffer.append((object) getBottomSpace());
      buffer.append(", ");
      buffer.append("first=");
      buffer.append((object) tryGetFirst());
      buffer.append(", ");
      buffer.append("last=");
      buffer.append((object) tryGetLast());
      buffer.append(", ");
      buffer.append("normal=");
      buffer.append((object) getNormal());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached. Each field's hash is offset by its own constant and XORed into
    /// TYPE_HASH; an absent optional field contributes only its constant, so absence still changes
    /// the result. The required fields are dereferenced directly, relying on the non-null checks in
    /// create and the setters.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= topSpace.GetHashCode() + 1818362369;
        h ^= bottomSpace.GetHashCode() + -1123806645;
        h ^= first != null ? first.GetHashCode() + -1607852192 : -1607852192;
        h ^= last != null ? last.GetHashCode() + -605884442 : -605884442;
        h ^= normal.GetHashCode() + 1930757687;
        // A result of 0 is replaced by TYPE_HASH so that 0 keeps meaning not computed and the
        // cache is not recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports this value as a struct to the schema runtime, which then reads its fields through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSReportHeaders.FieldTraverser(this);
    }

    public static RSReportHeaders.Constr constructor() {
      return new RSReportHeaders.Constr();
    }

    /// <summary>
    /// Mutable builder state: next is the index of the next field to open, each ConstrOrNull holds
    /// the child constructor of the field currently open, and each Val holds a finished field
    /// value. isDone turns true only in FieldConstr.done.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.@base.Length.Constr topSpaceConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr bottomSpaceConstrOrNull;

      private elmevio.fileformat.types.document.HeaderFooter.Constr firstConstrOrNull;

      private elmevio.fileformat.types.document.HeaderFooter.Constr lastConstrOrNull;

      private elmevio.fileformat.types.document.HeaderFooter.Constr normalConstrOrNull;

      private elmevio.fileformat.types.@base.Length topSpaceVal;

      private elmevio.fileformat.types.@base.Length bottomSpaceVal;

      private elmevio.fileformat.types.document.HeaderFooter firstVal;

      private elmevio.fileformat.types.document.HeaderFooter lastVal;

      private elmevio.fileformat.types.document.HeaderFooter normalVal;

      /// <summary>
      /// The Val fields start null; the optional firstVal and lastVal stay null when their fields
      /// are skipped.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        topSpaceConstrOrNull = null;
        bottomSpaceConstrOrNull = null;
        firstConstrOrNull = null;
        lastConstrOrNull = null;
        normalConstrOrNull = null;
      }

      /// <summary>
      /// Every FieldConstr made here wraps this same Constr, so all of them share one position and
      /// one set of values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSReportHeaders.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run; create then checks again that topSpace, bottomSpace and normal
      /// were filled. For example, if first was skipped, firstVal is null and the result has no
      /// first header.
      /// </summary>
      public virtual RSReportHeaders dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSReportHeaders.create(topSpaceVal, bottomSpaceVal, firstVal, lastVal, normalVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSReportHeaders.Constr owner;

        /// <summary>
        /// Finishes the field opened by the most recent nextFieldConstr or skipNextOptField call,
        /// whose index is next - 1. For the required fields 0, 1 and 4, errN requires the child
        /// constructor to exist and its result is stored. For the optional fields 2 and 3, a null
        /// child means the field was skipped and its value is left null. Clearing the child makes a
        /// repeated call for the same index fail errN on a required field and do nothing on an
        /// optional one.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            // next is 0 before any field has been opened, so there is nothing to finish.
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.topSpaceConstrOrNull);
              owner.topSpaceVal = owner.topSpaceConstrOrNull.dispose();
              owner.topSpaceConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.bottomSpaceConstrOrNull);
              owner.bottomSpaceVal = owner.bottomSpaceConstrOrNull.dispose();
              owner.bottomSpaceConstrOrNull = null;
              break;
            case 2 :
              if (owner.firstConstrOrNull != null) {
                owner.firstVal = owner.firstConstrOrNull.dispose();
                owner.firstConstrOrNull = null;
              }
              break;
            case 3 :
              if (owner.lastConstrOrNull != null) {
                owner.lastVal = owner.lastConstrOrNull.dispose();
                owner.lastConstrOrNull = null;
              }
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.normalConstrOrNull);
              owner.normalVal = owner.normalConstrOrNull.dispose();
              owner.normalConstrOrNull = null;
              break;
            // next is above 5 only after a call past the last field, which is rejected here.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens the field at index next and advances next.
        /// Example: after topSpace and bottomSpace, next is 2, so this call disposes the Length
        /// constructor into bottomSpaceVal and returns a fresh HeaderFooter constructor for first.
        /// A sixth call first disposes normal and then throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.topSpaceConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.topSpaceConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.bottomSpaceConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.bottomSpaceConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.firstConstrOrNull = elmevio.fileformat.types.document.HeaderFooter.constructor();
              result = owner.firstConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.lastConstrOrNull = elmevio.fileformat.types.document.HeaderFooter.constructor();
              result = owner.lastConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.normalConstrOrNull = elmevio.fileformat.types.document.HeaderFooter.constructor();
              result = owner.normalConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only indexes 2 and 3 (first and last) can be skipped; skipping any other field throws.
        /// No child constructor is created, so the next disposePrevious sees a null child and keeps
        /// the null value.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.firstVal = null;
              break;
            case 3 :
              owner.lastVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Throws on every call; FieldTraverser.isDefault likewise reports no field as defaulted.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all five fields to have been opened or skipped (next == 5) and done not to have
        /// run yet. The final disposePrevious finishes normal, which no later nextFieldConstr call
        /// would close.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSReportHeaders.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view by field index, using the same order as construction; optional fields yield
    /// null when absent.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSReportHeaders obj;

      /// <summary>
      /// Field values are returned directly as traversers because Length and HeaderFooter are
      /// assignable to SchemaTraverser; an index outside 0 to 4 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getTopSpace();
            break;
          case 1 :
            result = obj.getBottomSpace();
            break;
          case 2 :
            result = obj.tryGetFirst();
            break;
          case 3 :
            result = obj.tryGetLast();
            break;
          case 4 :
            result = obj.getNormal();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, including out-of-range ones that tryGetField would reject.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSReportHeaders obj) {
        this.obj = obj;
      }
    }
  }
}
