/*
 * Pairs an optional header RSContent with an optional footer RSContent as an immutable schema
 * struct. The setters return new instances, and equality and hashing treat a missing side as a
 * value of its own. Constr and its FieldConstr let the schema runtime build an instance field by
 * field, always header first and then footer. Each field is either filled through a nested
 * RSContent constructor or skipped as absent. FieldTraverser reads the same two fields back by
 * index 0 and 1.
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
  public class RSHeaderFooter : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSHeaderFooter";

    static RSHeaderFooter() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 409381737;

    /// <summary>
    /// Cached hash in which 0 means not yet computed. This is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSContent header;

    private readonly elmevio.reportschema.document.RSContent footer;

    private RSHeaderFooter(elmevio.reportschema.document.RSContent header, elmevio.reportschema.document.RSContent footer) {
      hash = 0;
      this.header = header;
      this.footer = footer;
    }

    /// <summary>
    /// Either part may be null and no check is made, unlike RSIter, whose parts are all required.
    /// </summary>
    public static elmevio.reportschema.document.RSHeaderFooter create(elmevio.reportschema.document.RSContent headerOrNull, elmevio.reportschema.document.RSContent footerOrNull) {
      return new RSHeaderFooter(headerOrNull, footerOrNull);
    }

    public virtual elmevio.reportschema.document.RSContent tryGetHeader() {
      return header;
    }

    public virtual elmevio.reportschema.document.RSContent tryGetFooter() {
      return footer;
    }

    public virtual elmevio.reportschema.document.RSHeaderFooter setHeader(elmevio.reportschema.document.RSContent headerOrNull) {
      return new RSHeaderFooter(headerOrNull, footer);
    }

    public virtual elmevio.reportschema.document.RSHeaderFooter setFooter(elmevio.reportschema.document.RSContent footerOrNull) {
      return new RSHeaderFooter(header, footerOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSHeaderFooter && eq((RSHeaderFooter) obj);
    }

    public virtual bool eq(RSHeaderFooter obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqHeader(this, obj) && eqFooter(this, obj);
    }

    private static bool eqHeader(elmevio.reportschema.document.RSHeaderFooter o1, elmevio.reportschema.document.RSHeaderFooter o2) {
      elmevio.reportschema.document.RSContent header1 = o1.tryGetHeader();
      elmevio.reportschema.document.RSContent header2 = o2.tryGetHeader();
      // Two nulls match, and null against non-null does not. Otherwise the two contents decide
      // through their own eq.
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    private static bool eqFooter(elmevio.reportschema.document.RSHeaderFooter o1, elmevio.reportschema.document.RSHeaderFooter o2) {
      elmevio.reportschema.document.RSContent footer1 = o1.tryGetFooter();
      elmevio.reportschema.document.RSContent footer2 = o2.tryGetFooter();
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
      // XORs into the type seed a fixed salt per field, plus that field's own hash when the field
      // is present. With both parts null, h is TYPE_HASH ^ 1749232605 ^ 1701641963, the same value
      // for every empty pair. A zero result is replaced by TYPE_HASH so that 0 stays free as the
      // uncomputed marker.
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
      return new RSHeaderFooter.FieldTraverser(this);
    }

    public static RSHeaderFooter.Constr constructor() {
      return new RSHeaderFooter.Constr();
    }

    /// <summary>
    /// Build state shared with FieldConstr. The next field holds the index of the next field to
    /// start, each ConstrOrNull slot holds a field's constructor while that field is being filled,
    /// and each Val field holds a finished value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSContent.Constr headerConstrOrNull;

      private elmevio.reportschema.document.RSContent.Constr footerConstrOrNull;

      private elmevio.reportschema.document.RSContent headerVal;

      private elmevio.reportschema.document.RSContent footerVal;

      public Constr() {
        next = 0;
        isDone = false;
        headerConstrOrNull = null;
        footerConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSHeaderFooter.Constr.FieldConstr(this);
      }

      /// <summary>
      /// A field that was skipped leaves its value null, which create accepts.
      /// </summary>
      public virtual RSHeaderFooter dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSHeaderFooter.create(headerVal, footerVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSHeaderFooter.Constr owner;

        /// <summary>
        /// Finalizes the field started by the previous call, found as next - 1, where -1 means
        /// nothing has started yet. A null constructor in that slot means the field was skipped, so
        /// its null value is left alone. Clearing the slot after disposal keeps the same
        /// constructor from being disposed twice.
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

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Field numbers follow declaration order, header 0 and footer 1, the same indices
          // FieldTraverser uses. A third request throws.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.headerConstrOrNull = elmevio.reportschema.document.RSContent.constructor();
              result = owner.headerConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.footerConstrOrNull = elmevio.reportschema.document.RSContent.constructor();
              result = owner.footerConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Either field can be skipped. Its value becomes null, no constructor is created for that
        /// slot, and the counter still advances.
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
          // Neither field has a default value, so this always throws, which matches isDefault
          // returning false.
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been started or skipped (next == 2) before the last one is
        /// finalized. For example, nextFieldConstr for the header, then skipNextOptField for the
        /// footer, then done, yields a header with a null footer.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSHeaderFooter.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSHeaderFooter obj;

      /// <summary>
      /// Returns null for an absent header or footer.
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

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSHeaderFooter obj) {
        this.obj = obj;
      }
    }
  }
}
