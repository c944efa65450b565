/*
 * Holds an optional page header and an optional page footer, each an RSPageHeader, as one
 * immutable pair that the schema runtime can read as a struct and build field by field. Unlike
 * RSPageHeader, either field may be null, and create, the setters, equality, the hash and the
 * builder all accept an absent value. Values flow out through FieldTraverser, which returns each
 * RSPageHeader or null directly. They flow in through Constr, where each field is either built
 * with a nested RSPageHeader.Constr or skipped as optional, before done and dispose produce the
 * result.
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
  public class RSPageHeaderFooter : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSPageHeaderFooter";

    static RSPageHeaderFooter() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 206875416;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSPageHeader header;

    private readonly elmevio.fileformat.types.document.RSPageHeader footer;

    private RSPageHeaderFooter(elmevio.fileformat.types.document.RSPageHeader header, elmevio.fileformat.types.document.RSPageHeader footer) {
      hash = 0;
      this.header = header;
      this.footer = footer;
    }

    /// <summary>
    /// Nothing is checked here: null for either argument means that part is absent, and
    /// tryGetHeader and tryGetFooter then return null.
    /// </summary>
    public static elmevio.fileformat.types.document.RSPageHeaderFooter create(elmevio.fileformat.types.document.RSPageHeader headerOrNull, elmevio.fileformat.types.document.RSPageHeader footerOrNull) {
      return new RSPageHeaderFooter(headerOrNull, footerOrNull);
    }

    public virtual elmevio.fileformat.types.document.RSPageHeader tryGetHeader() {
      return header;
    }

    public virtual elmevio.fileformat.types.document.RSPageHeader tryGetFooter() {
      return footer;
    }

    /// <summary>
    /// Returns a copy with the header replaced, leaving the footer and this instance unchanged;
    /// passing null removes the header.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSPageHeaderFooter setHeader(elmevio.fileformat.types.document.RSPageHeader headerOrNull) {
      return new RSPageHeaderFooter(headerOrNull, footer);
    }

    /// <summary>
    /// Same rule for the footer: the header is carried over and null removes the footer.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSPageHeaderFooter setFooter(elmevio.fileformat.types.document.RSPageHeader footerOrNull) {
      return new RSPageHeaderFooter(header, footerOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSPageHeaderFooter && eq((RSPageHeaderFooter) obj);
    }

    public virtual bool eq(RSPageHeaderFooter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqHeader(this, obj) && eqFooter(this, obj);
    }

    /// <summary>
    /// Null-aware comparison: both null counts as equal, exactly one null as unequal, and otherwise
    /// RSPageHeader.eq decides.
    /// </summary>
    private static bool eqHeader(elmevio.fileformat.types.document.RSPageHeaderFooter o1, elmevio.fileformat.types.document.RSPageHeaderFooter o2) {
      elmevio.fileformat.types.document.RSPageHeader header1 = o1.tryGetHeader();
      elmevio.fileformat.types.document.RSPageHeader header2 = o2.tryGetHeader();
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    /// <summary>
    /// Same rule as eqHeader, applied to the footer.
    /// </summary>
    private static bool eqFooter(elmevio.fileformat.types.document.RSPageHeaderFooter o1, elmevio.fileformat.types.document.RSPageHeaderFooter o2) {
      elmevio.fileformat.types.document.RSPageHeader footer1 = o1.tryGetFooter();
      elmevio.fileformat.types.document.RSPageHeader footer2 = o2.tryGetFooter();
      if (footer1 == null) {
        return footer2 == null;
      }
      return footer2 != null && footer1.eq(footer2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("header=");
      buffer.append((object) tryGetHeader());
      buffer.append(", ");
      buffer.append("footer=");
      buffer.append((object) tryGetFooter());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // An absent part still contributes its offset on its own, so a header-only pair and a
      // footer-only pair with the same RSPageHeader hash differently. With header hash H, the
      // first XORs in H+1749232605 and 1701641963, the second 1749232605 and H+1701641963. A
      // result of exactly 0 is replaced by TYPE_HASH so that the cache test keeps working.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= header != null ? header.GetHashCode() + 1749232605 : 1749232605;
        h ^= footer != null ? footer.GetHashCode() + 1701641963 : 1701641963;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSPageHeaderFooter.FieldTraverser(this);
    }

    public static RSPageHeaderFooter.Constr constructor() {
      return new RSPageHeaderFooter.Constr();
    }

    public class Constr {
      /// <summary>
      /// Counts fields that were either issued or skipped; done expects it to be 2.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSPageHeader.Constr headerConstrOrNull;

      private elmevio.fileformat.types.document.RSPageHeader.Constr footerConstrOrNull;

      /// <summary>
      /// Stays null when the field is skipped, which create accepts.
      /// </summary>
      private elmevio.fileformat.types.document.RSPageHeader headerVal;

      private elmevio.fileformat.types.document.RSPageHeader footerVal;

      public Constr() {
        next = 0;
        isDone = false;
        headerConstrOrNull = null;
        footerConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSPageHeaderFooter.Constr.FieldConstr(this);
      }

      public virtual RSPageHeaderFooter dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSPageHeaderFooter.create(headerVal, footerVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSPageHeaderFooter.Constr owner;

        /// <summary>
        /// Closes field next-1 if a constructor for it is still pending. The null test matters
        /// because a skipped field has no constructor, and its value stays the null set by
        /// skipNextOptField. Example: skipping the header moves next from 0 to 1; the following
        /// nextFieldConstr runs this with case 0, finds no header constructor and goes on to hand
        /// out the footer constructor.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              if (owner.headerConstrOrNull != null) {
                owner.headerVal = owner.headerConstrOrNull.dispose();
                owner.headerConstrOrNull = null;
              }
              break;
            case 1 :
              if (owner.footerConstrOrNull != null) {
                owner.footerVal = owner.footerConstrOrNull.dispose();
                owner.footerConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Each field is built by a nested RSPageHeader.Constr that the caller fills through
        /// asUntyped. It is disposed by the next call here, by skipNextOptField, or by done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.headerConstrOrNull = elmevio.fileformat.types.document.RSPageHeader.constructor();
              result = owner.headerConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.footerConstrOrNull = elmevio.fileformat.types.document.RSPageHeader.constructor();
              result = owner.footerConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Marks the next field as absent: the previous field is closed first, next moves past the
        /// skipped field, and its value is set to null. Skipping past index 1 is a schema error.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.headerVal = null;
              break;
            case 1 :
              owner.footerVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Both fields must have been issued or skipped, in any mix, before done; it then closes
        /// the footer if it was built rather than skipped.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSPageHeaderFooter.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSPageHeaderFooter obj;

      /// <summary>
      /// Returns the stored RSPageHeader, or null when that part is absent, so readers must expect
      /// a null traverser for either field.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.tryGetHeader();
            break;
          case 1 :
            result = obj.tryGetFooter();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is reported as holding a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSPageHeaderFooter obj) {
        this.obj = obj;
      }
    }
  }
}
