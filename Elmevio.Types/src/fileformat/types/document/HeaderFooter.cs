/*
 * Holds a header and a footer, both rich-content values, as a record that is never changed after
 * creation and whose two fields must not be null. create checks both fields, but the private
 * constructor does not, so each setter checks its own argument and copies the other field into a
 * new instance. Readers use FieldTraverser, which returns the stored RSContent values at index 0
 * and 1. Builders use Constr through FieldConstr: nextFieldConstr is called once per field in
 * order, and each call closes the previous field's nested builder. done then closes the last
 * builder, and Constr.dispose assembles the record through create.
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
  public class HeaderFooter : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "HeaderFooter";

    static HeaderFooter() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1793129128;

    /// <summary>
    /// Cached hash, where 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSContent header;

    private readonly elmevio.fileformat.types.document.RSContent footer;

    /// <summary>
    /// Does no null check, so callers run their ensures first.
    /// </summary>
    private HeaderFooter(elmevio.fileformat.types.document.RSContent header, elmevio.fileformat.types.document.RSContent footer) {
      hash = 0;
      this.header = header;
      this.footer = footer;
    }

    public static elmevio.fileformat.types.document.HeaderFooter create(elmevio.fileformat.types.document.RSContent header, elmevio.fileformat.types.document.RSContent footer) {
      schema.runtime.err.SchemaException.ensure(header != null);
      schema.runtime.err.SchemaException.ensure(footer != null);
      return new HeaderFooter(header, footer);
    }

    public virtual elmevio.fileformat.types.document.RSContent getHeader() {
      return header;
    }

    public virtual elmevio.fileformat.types.document.RSContent getFooter() {
      return footer;
    }

    /// <summary>
    /// Returns a new record with the header replaced and the same footer; this instance keeps its
    /// values.
    /// </summary>
    public virtual elmevio.fileformat.types.document.HeaderFooter setHeader(elmevio.fileformat.types.document.RSContent header) {
      schema.runtime.err.SchemaException.ensure(header != null);
      return new HeaderFooter(header, footer);
    }

    public virtual elmevio.fileformat.types.document.HeaderFooter setFooter(elmevio.fileformat.types.document.RSContent footer) {
      schema.runtime.err.SchemaException.ensure(footer != null);
      return new HeaderFooter(header, footer);
    }

    public override bool Equals(object obj) {
      return obj is HeaderFooter && eq((HeaderFooter) obj);
    }

    public virtual bool eq(HeaderFooter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares field by field, delegating to RSContent.eq.
      return eqHeader(this, obj) && eqFooter(this, obj);
    }

    /// <summary>
    /// The null branches treat two missing headers as equal, but records made through create never
    /// hold one.
    /// </summary>
    private static bool eqHeader(elmevio.fileformat.types.document.HeaderFooter o1, elmevio.fileformat.types.document.HeaderFooter o2) {
      elmevio.fileformat.types.document.RSContent header1 = o1.getHeader();
      elmevio.fileformat.types.document.RSContent header2 = o2.getHeader();
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    private static bool eqFooter(elmevio.fileformat.types.document.HeaderFooter o1, elmevio.fileformat.types.document.HeaderFooter o2) {
      elmevio.fileformat.types.document.RSContent footer1 = o1.getFooter();
      elmevio.fileformat.types.document.RSContent footer2 = o2.getFooter();
      if (footer1 == null) {
        return footer2 == null;
      }
      return footer2 != null && footer1.eq(footer2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("header=");
      buffer.append((object) getHeader());
      buffer.append(", ");
      buffer.append("footer=");
      buffer.append((object) getFooter());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash is offset by its own constant before it is XORed in, so swapping header
    /// and footer usually changes the result. A result of 0 is replaced by TYPE_HASH so that 0 can
    /// still mean "not computed".
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= header.GetHashCode() + 1749232605;
        h ^= footer.GetHashCode() + 1701641963;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new HeaderFooter.FieldTraverser(this);
    }

    public static HeaderFooter.Constr constructor() {
      return new HeaderFooter.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open: 0 for header, 1 for footer, and 2 once both have been
      /// opened.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done; dispose refuses to run until it is true.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Builder of the field that is open now; disposePrevious sets it back to null once it has
      /// taken the value.
      /// </summary>
      private elmevio.fileformat.types.document.RSContent.Constr headerConstrOrNull;

      private elmevio.fileformat.types.document.RSContent.Constr footerConstrOrNull;

      private elmevio.fileformat.types.document.RSContent headerVal;

      private elmevio.fileformat.types.document.RSContent footerVal;

      public Constr() {
        next = 0;
        isDone = false;
        headerConstrOrNull = null;
        footerConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new HeaderFooter.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Passes the collected values to create, so a field whose builder yielded null fails there.
      /// </summary>
      public virtual HeaderFooter dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return HeaderFooter.create(headerVal, footerVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.HeaderFooter.Constr owner;

        /// <summary>
        /// Closes the builder of the field before owner.next. At next 0 nothing has been opened
        /// yet. At next 1 the header builder becomes headerVal, and at next 2 the footer builder
        /// becomes footerVal. Any other position throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.headerConstrOrNull);
              owner.headerVal = owner.headerConstrOrNull.dispose();
              owner.headerConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.footerConstrOrNull);
              owner.footerVal = owner.footerConstrOrNull.dispose();
              owner.footerConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, moves the cursor, then opens a fresh RSContent builder. For
        /// example, the first call opens header and sets next to 1. The second disposes header,
        /// opens footer and sets next to 2. A third call would dispose footer and then throw,
        /// because there is no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.headerConstrOrNull = elmevio.fileformat.types.document.RSContent.constructor();
              result = owner.headerConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.footerConstrOrNull = elmevio.fileformat.types.document.RSContent.constructor();
              result = owner.footerConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so a skip ends in an exception after the previous field has
        /// been closed and the cursor has moved.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that both fields have been opened (next == 2) and that done has not run yet.
        /// The disposePrevious call here is what turns the footer builder into footerVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(HeaderFooter.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.HeaderFooter obj;

      /// <summary>
      /// RSContent values are returned as they are, since they serve as schema traversers
      /// themselves; any index other than 0 or 1 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getHeader();
            break;
          case 1 :
            result = obj.getFooter();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, because the record has no fields with default values.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(HeaderFooter obj) {
        this.obj = obj;
      }
    }
  }
}
