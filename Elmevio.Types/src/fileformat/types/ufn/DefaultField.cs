/*
 * Immutable record of four fields, deprecated_fields, attr, linkPath and expr, of which only
 * linkPath is required and the rest may be null. Instances come from create, from the setters
 * (each returns a copy with one field replaced), or from the nested Constr. Constr receives the
 * fields one at a time, in index order 0 to 3, through FieldConstr, and calls create once done has
 * run. FieldTraverser exposes the same four fields by the same indexes. Equality and the cached
 * hash both cover all four fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DefaultField : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor to the shared schema from MetaSchemaElmevioGrs rather than to
    /// a schema of its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DefaultField";

    static DefaultField() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -509350055;

    /// <summary>
    /// Lazily cached hash code, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.ufn.AttrOrExpr deprecated_fields;

    private readonly elmevio.fileformat.types.erschema.AttrRef attr;

    private readonly elmevio.fileformat.types.query.ScalarLinkPath linkPath;

    private readonly elmevio.fileformat.types.ufn.ExprWithName expr;

    /// <summary>
    /// Stores its arguments without checks. Its callers are create and the setters, which keep
    /// linkPath non-null, and the hash cache starts at 0 so each new copy computes its own.
    /// </summary>
    private DefaultField(elmevio.fileformat.types.ufn.AttrOrExpr deprecated_fields, elmevio.fileformat.types.erschema.AttrRef attr, elmevio.fileformat.types.query.ScalarLinkPath linkPath, elmevio.fileformat.types.ufn.ExprWithName expr) {
      hash = 0;
      this.deprecated_fields = deprecated_fields;
      this.attr = attr;
      this.linkPath = linkPath;
      this.expr = expr;
    }

    /// <summary>
    /// The OrNull suffixes mark the parameters that may be null; linkPath alone is passed to
    /// SchemaException.ensure as non-null before construction.
    /// </summary>
    public static elmevio.fileformat.types.ufn.DefaultField create(elmevio.fileformat.types.ufn.AttrOrExpr deprecated_fieldsOrNull, elmevio.fileformat.types.erschema.AttrRef attrOrNull, elmevio.fileformat.types.query.ScalarLinkPath linkPath, elmevio.fileformat.types.ufn.ExprWithName exprOrNull) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new DefaultField(deprecated_fieldsOrNull, attrOrNull, linkPath, exprOrNull);
    }

    public virtual elmevio.fileformat.types.ufn.AttrOrExpr tryGetDeprecated_fields() {
      return deprecated_fields;
    }

    public virtual elmevio.fileformat.types.erschema.AttrRef tryGetAttr() {
      return attr;
    }

    public virtual elmevio.fileformat.types.query.ScalarLinkPath getLinkPath() {
      return linkPath;
    }

    public virtual elmevio.fileformat.types.ufn.ExprWithName tryGetExpr() {
      return expr;
    }

    /// <summary>
    /// Each setter returns a new DefaultField with one field replaced and leaves this one
    /// unchanged; setLinkPath repeats the non-null check that create makes.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.DefaultField setDeprecated_fields(elmevio.fileformat.types.ufn.AttrOrExpr deprecated_fieldsOrNull) {
      return new DefaultField(deprecated_fieldsOrNull, attr, linkPath, expr);
    }

    public virtual elmevio.fileformat.types.ufn.DefaultField setAttr(elmevio.fileformat.types.erschema.AttrRef attrOrNull) {
      return new DefaultField(deprecated_fields, attrOrNull, linkPath, expr);
    }

    public virtual elmevio.fileformat.types.ufn.DefaultField setLinkPath(elmevio.fileformat.types.query.ScalarLinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new DefaultField(deprecated_fields, attr, linkPath, expr);
    }

    public virtual elmevio.fileformat.types.ufn.DefaultField setExpr(elmevio.fileformat.types.ufn.ExprWithName exprOrNull) {
      return new DefaultField(deprecated_fields, attr, linkPath, exprOrNull);
    }

    public override bool Equals(object obj) {
      return obj is DefaultField && eq((DefaultField) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true without comparing fields; otherwise all
    /// four fields must match, each through its own eq method.
    /// </summary>
    public virtual bool eq(DefaultField obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDeprecated_fields(this, obj) && eqAttr(this, obj) && eqLinkPath(this, obj) && eqExpr(this, obj);
    }

    /// <summary>
    /// All four eq helpers follow one pattern: two nulls compare equal, a null against a value
    /// compares unequal, and two values are compared with the field type's eq.
    /// </summary>
    private static bool eqDeprecated_fields(elmevio.fileformat.types.ufn.DefaultField o1, elmevio.fileformat.types.ufn.DefaultField o2) {
      elmevio.fileformat.types.ufn.AttrOrExpr deprecated_fields1 = o1.tryGetDeprecated_fields();
      elmevio.fileformat.types.ufn.AttrOrExpr deprecated_fields2 = o2.tryGetDeprecated_fields();
      if (deprecated_fields1 == null) {
        return deprecated_fields2 == null;
      }
      return deprecated_fields2 != null && deprecated_fields1.eq(deprecated_fields2);
    }

    private static bool eqAttr(elmevio.fileformat.types.ufn.DefaultField o1, elmevio.fileformat.types.ufn.DefaultField o2) {
      elmevio.fileformat.types.erschema.AttrRef attr1 = o1.tryGetAttr();
      elmevio.fileformat.types.erschema.AttrRef attr2 = o2.tryGetAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqLinkPath(elmevio.fileformat.types.ufn.DefaultField o1, elmevio.fileformat.types.ufn.DefaultField o2) {
      elmevio.fileformat.types.query.ScalarLinkPath linkPath1 = o1.getLinkPath();
      elmevio.fileformat.types.query.ScalarLinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqExpr(elmevio.fileformat.types.ufn.DefaultField o1, elmevio.fileformat.types.ufn.DefaultField o2) {
      elmevio.fileformat.types.ufn.ExprWithName expr1 = o1.tryGetExpr();
      elmevio.fileformat.types.ufn.ExprWithName expr2 = o2.tryGetExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("deprecated_fields=");
      buffer.append((object) tryGetDeprecated_fields());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) tryGetAttr());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) tryGetExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field adds its own constant to its hash before the XOR, and a null optional field
    /// contributes the constant alone, so a missing field still changes the result.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= deprecated_fields != null ? deprecated_fields.GetHashCode() + -951739531 : -951739531;
        h ^= attr != null ? attr.GetHashCode() + -606193855 : -606193855;
        // No null check is needed here because create and setLinkPath guard linkPath, and every
        // other path copies a value that was already checked.
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= expr != null ? expr.GetHashCode() + -606070971 : -606070971;
        // If the XOR lands on 0, TYPE_HASH is stored instead, since a stored 0 would look
        // uncomputed and force the work again on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new DefaultField.FieldTraverser(this);
    }

    public static DefaultField.Constr constructor() {
      return new DefaultField.Constr();
    }

    /// <summary>
    /// Builder used field by field. Obtain a FieldConstr through asUntyped and call nextFieldConstr
    /// or skipNextOptField once for each of the four fields in order. Then call done, and finally
    /// dispose to get the DefaultField.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to be supplied, from 0 to 4; 4 means all four fields have been
      /// handled.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Sub-constructor of the field currently being filled. It is kept until the following step
      /// and set back to null once its value has been taken.
      /// </summary>
      private elmevio.fileformat.types.ufn.AttrOrExpr.Constr deprecated_fieldsConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrRef.Constr attrConstrOrNull;

      private elmevio.fileformat.types.query.ScalarLinkPath.Constr linkPathConstrOrNull;

      private elmevio.fileformat.types.ufn.ExprWithName.Constr exprConstrOrNull;

      /// <summary>
      /// Finished field values that dispose passes to create; a skipped optional field leaves its
      /// value null.
      /// </summary>
      private elmevio.fileformat.types.ufn.AttrOrExpr deprecated_fieldsVal;

      private elmevio.fileformat.types.erschema.AttrRef attrVal;

      private elmevio.fileformat.types.query.ScalarLinkPath linkPathVal;

      private elmevio.fileformat.types.ufn.ExprWithName exprVal;

      public Constr() {
        next = 0;
        isDone = false;
        deprecated_fieldsConstrOrNull = null;
        attrConstrOrNull = null;
        linkPathConstrOrNull = null;
        exprConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DefaultField.Constr.FieldConstr(this);
      }

      public virtual DefaultField dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return DefaultField.create(deprecated_fieldsVal, attrVal, linkPathVal, exprVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.DefaultField.Constr owner;

        /// <summary>
        /// Finishes the field started most recently, at index next - 1, storing its
        /// sub-constructor's dispose result as the value. Index -1 means nothing has been started
        /// yet, and a skipped optional field has no sub-constructor and is left as it is.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              if (owner.deprecated_fieldsConstrOrNull != null) {
                owner.deprecated_fieldsVal = owner.deprecated_fieldsConstrOrNull.dispose();
                owner.deprecated_fieldsConstrOrNull = null;
              }
              break;
            case 1 :
              if (owner.attrConstrOrNull != null) {
                owner.attrVal = owner.attrConstrOrNull.dispose();
                owner.attrConstrOrNull = null;
              }
              break;
            case 2 :
              // linkPath has no null test like the optional fields, because skipNextOptField
              // throws for index 2; reaching this case therefore means nextFieldConstr created its
              // sub-constructor.
              schema.runtime.err.SchemaException.errN(owner.linkPathConstrOrNull);
              owner.linkPathVal = owner.linkPathConstrOrNull.dispose();
              owner.linkPathConstrOrNull = null;
              break;
            case 3 :
              if (owner.exprConstrOrNull != null) {
                owner.exprVal = owner.exprConstrOrNull.dispose();
                owner.exprConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field first, then starts a fresh sub-constructor for field next
        /// and advances the counter. The caller fills the returned constructor before its next
        /// call, and any index past 3 throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.deprecated_fieldsConstrOrNull = elmevio.fileformat.types.ufn.AttrOrExpr.constructor();
              result = owner.deprecated_fieldsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attrConstrOrNull = elmevio.fileformat.types.erschema.AttrRef.constructor();
              result = owner.attrConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.linkPathConstrOrNull = elmevio.fileformat.types.query.ScalarLinkPath.constructor();
              result = owner.linkPathConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.exprConstrOrNull = elmevio.fileformat.types.ufn.ExprWithName.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skips the field at next and stores null for it. Only indexes 0, 1 and 3 are optional, so
        /// skipping linkPath at index 2, or going past index 3, throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.deprecated_fieldsVal = null;
              break;
            case 1 :
              owner.attrVal = null;
              break;
            case 3 :
              owner.exprVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The type has no fields with default values, so there is nothing to skip to a default;
        /// FieldTraverser.isDefault likewise answers false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Example: nextFieldConstr for field 0 sets next to 1, then skipNextOptField for attr sets
        /// it to 2, nextFieldConstr for linkPath to 3, and skipNextOptField for expr to 4. done
        /// then passes the next == 4 check, finds nothing to dispose at index 3, and sets isDone.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(DefaultField.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the same field order as FieldConstr: index 0 is deprecated_fields, 1 attr, 2
    /// linkPath and 3 expr. Absent optional fields come back as null, and any other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.DefaultField obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.tryGetDeprecated_fields();
            break;
          case 1 :
            result = obj.tryGetAttr();
            break;
          case 2 :
            result = obj.getLinkPath();
            break;
          case 3 :
            result = obj.tryGetExpr();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(DefaultField obj) {
        this.obj = obj;
      }
    }
  }
}
