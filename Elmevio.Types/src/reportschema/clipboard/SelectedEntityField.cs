/*
 * Describes one selected field of an entity as an immutable record of four required parts: an
 * attribute-or-expression choice, a scalar link path, a name and an expression format. create
 * checks that no part is null. Each set method returns a new record with one part replaced and
 * leaves the original unchanged. Equality compares the parts one by one, and the hash is computed
 * once and cached. For the schema runtime the record reads as a struct through FieldTraverser. It
 * is built through Constr and FieldConstr, which fill the four fields strictly in order and then
 * pass them through create's checks again.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectedEntityField : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared with the other clipboard types and taken from MetaSchemaRSClipboard.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "SelectedEntityField";

    static SelectedEntityField() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Starting value of the hash, and the fallback when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 601563420;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr;

    private readonly elmevio.odl.intf.types.query.ScalarLinkPath linkPath;

    private readonly string name;

    private readonly elmevio.reportschema.document.ExprFormat format;

    /// <summary>
    /// Does no checks itself; create and the set methods check their arguments before calling it.
    /// </summary>
    private SelectedEntityField(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.ScalarLinkPath linkPath, string name, elmevio.reportschema.document.ExprFormat format) {
      hash = 0;
      this.attrOrExpr = attrOrExpr;
      this.linkPath = linkPath;
      this.name = name;
      this.format = format;
    }

    /// <summary>
    /// The public way to build an instance directly; any null part fails its ensure check.
    /// </summary>
    public static elmevio.reportschema.clipboard.SelectedEntityField create(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.ScalarLinkPath linkPath, string name, elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(format != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedAttrOrExpr getAttrOrExpr() {
      return attrOrExpr;
    }

    public virtual elmevio.odl.intf.types.query.ScalarLinkPath getLinkPath() {
      return linkPath;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.reportschema.document.ExprFormat getFormat() {
      return format;
    }

    /// <summary>
    /// Returns a copy with attrOrExpr replaced and leaves this instance unchanged; the other set
    /// methods work the same way for their own field.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.SelectedEntityField setAttrOrExpr(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField setLinkPath(elmevio.odl.intf.types.query.ScalarLinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField setFormat(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public override bool Equals(object obj) {
      return obj is SelectedEntityField && eq((SelectedEntityField) obj);
    }

    public virtual bool eq(SelectedEntityField obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // True only when all four parts match, each compared by its own eq or, for the name, by
      // string content.
      return eqAttrOrExpr(this, obj) && eqLinkPath(this, obj) && eqName(this, obj) && eqFormat(this, obj);
    }

    private static bool eqAttrOrExpr(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr1 = o1.getAttrOrExpr();
      elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr2 = o2.getAttrOrExpr();
      if (attrOrExpr1 == null) {
        return attrOrExpr2 == null;
      }
      return attrOrExpr2 != null && attrOrExpr1.eq(attrOrExpr2);
    }

    private static bool eqLinkPath(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      elmevio.odl.intf.types.query.ScalarLinkPath linkPath1 = o1.getLinkPath();
      elmevio.odl.intf.types.query.ScalarLinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqName(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Names compare by content, not by reference.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqFormat(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      elmevio.reportschema.document.ExprFormat format1 = o1.getFormat();
      elmevio.reportschema.document.ExprFormat format2 = o2.getFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    /// <summary>
    /// Produces {attrOrExpr=a, linkPath=l, name=n, format=f}, where each value is the part's own
    /// text.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attrOrExpr=");
      buffer.append((object) getAttrOrExpr());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) getFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus a constant offset that differs per
    /// field; the name is hashed with StringImpl.hashCode. A zero result is stored as TYPE_HASH so
    /// the hash == 0 test keeps meaning not cached.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attrOrExpr.GetHashCode() + 1875149081;
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= format.GetHashCode() + 1701724487;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this object as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new SelectedEntityField.FieldTraverser(this);
    }

    public static SelectedEntityField.Constr constructor() {
      return new SelectedEntityField.Constr();
    }

    /// <summary>
    /// Builder state shared with FieldConstr. next is the index of the field to start next, from 0
    /// to 4. Each field ending in ConstrOrNull holds the nested constructor of the field in
    /// progress, and each field ending in Val holds a finished value. isDone is set by
    /// FieldConstr.done.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.clipboard.SelectedAttrOrExpr.Constr attrOrExprConstrOrNull;

      private elmevio.odl.intf.types.query.ScalarLinkPath.Constr linkPathConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.reportschema.document.ExprFormat.Constr formatConstrOrNull;

      private elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExprVal;

      private elmevio.odl.intf.types.query.ScalarLinkPath linkPathVal;

      private string nameVal;

      private elmevio.reportschema.document.ExprFormat formatVal;

      public Constr() {
        next = 0;
        isDone = false;
        attrOrExprConstrOrNull = null;
        linkPathConstrOrNull = null;
        nameConstrOrNull = null;
        formatConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new SelectedEntityField.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done has set isDone; create then checks again that every
      /// collected value is non-null.
      /// </summary>
      public virtual SelectedEntityField dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return SelectedEntityField.create(attrOrExprVal, linkPathVal, nameVal, formatVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.SelectedEntityField.Constr owner;

        /// <summary>
        /// Turns the nested constructor of the field started last, at index next − 1, into its
        /// finished value and clears that constructor. With next at 0 nothing has been started, so
        /// it does nothing. For the name, the SimpleConstr result is read as a string.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.attrOrExprConstrOrNull);
              owner.attrOrExprVal = owner.attrOrExprConstrOrNull.dispose();
              owner.attrOrExprConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.linkPathConstrOrNull);
              owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
              owner.linkPathConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.formatConstrOrNull);
              owner.formatVal = owner.formatConstrOrNull.dispose();
              owner.formatConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields are built strictly in order: 0 attrOrExpr, 1 linkPath, 2 name, 3 format. Each
        /// call first finishes the previous field, then starts the next one. Example: the third
        /// call sees next = 2, stores linkPathVal from the link path constructor, sets next to 3
        /// and returns a SimpleConstr for the name. A fifth call finishes the format field and then
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.attrOrExprConstrOrNull = elmevio.reportschema.clipboard.SelectedAttrOrExpr.constructor();
              result = owner.attrOrExprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.linkPathConstrOrNull = elmevio.odl.intf.types.query.ScalarLinkPath.constructor();
              result = owner.linkPathConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 3 :
              owner.formatConstrOrNull = elmevio.reportschema.document.ExprFormat.constructor();
              result = owner.formatConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All four fields are required, so skipping one always ends in an exception.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all four fields to have been started (next == 4) and runs at most once. It
        /// finishes the format field, which no later nextFieldConstr call would otherwise finish.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(SelectedEntityField.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.SelectedEntityField obj;

      /// <summary>
      /// Maps indexes 0–3 to the parts in the same order Constr builds them. The name is a plain
      /// string, so it is wrapped in a NameTraverser, while the other parts are returned as their
      /// own traversers.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getAttrOrExpr();
            break;
          case 1 :
            result = obj.getLinkPath();
            break;
          case 2 :
            result = new SelectedEntityField.FieldTraverser.NameTraverser(this);
            break;
          case 3 :
            result = obj.getFormat();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as defaulted, in line with skipNextDefField always throwing.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(SelectedEntityField obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the name field to the schema runtime as a simple string value.
      /// </summary>
      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.clipboard.SelectedEntityField.FieldTraverser owner;

        /// <summary>
        /// Reads the name from the record through the owning FieldTraverser each time it is asked.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(SelectedEntityField.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
