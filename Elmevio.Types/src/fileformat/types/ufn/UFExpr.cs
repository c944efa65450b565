/*
 * Holds an immutable six-field record (entity reference, attribute reference, value expression,
 * data type, optional expression format and break-symbol format) and connects it to the schema
 * runtime in both directions. Instances come from create or from the setters, each of which
 * returns a fresh object. Equality and a lazily cached hash cover all six fields. FieldTraverser
 * exposes the fields by index 0 to 5 for reading. Constr with its FieldConstr rebuilds an instance
 * field by field in that same order, lets only the format be skipped, and hands the collected
 * values to create.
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
  public class UFExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFExpr";

    /// <summary>
    /// SCHEMA is taken from the shared MetaSchemaElmevioGrs.SCHEMA when the class is first
    /// initialised, and the list and name types beside it read the same object.
    /// </summary>
    static UFExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1794668506;

    /// <summary>
    /// Caches the computed hash code. 0 means "not computed yet", which is why GetHashCode never
    /// stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntityRef entity;

    private readonly elmevio.fileformat.types.erschema.AttrRef attr;

    private readonly elmevio.fileformat.types.query.ValueExpr expr;

    private readonly elmevio.fileformat.types.datatypes.DataType type;

    private readonly elmevio.fileformat.types.ufn.ExprFormat format;

    private readonly elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol;

    /// <summary>
    /// Performs no checks of its own. It is private and is reached only from create and the
    /// setters, which vet their arguments before calling it.
    /// </summary>
    private UFExpr(elmevio.fileformat.types.erschema.EntityRef entity, elmevio.fileformat.types.erschema.AttrRef attr, elmevio.fileformat.types.query.ValueExpr expr, elmevio.fileformat.types.datatypes.DataType type, elmevio.fileformat.types.ufn.ExprFormat format, elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol) {
      hash = 0;
      this.entity = entity;
      this.attr = attr;
      this.expr = expr;
      this.type = type;
      this.format = format;
      this.breakSymbol = breakSymbol;
    }

    /// <summary>
    /// Every argument except formatOrNull goes through a SchemaException.ensure non-null check, so
    /// format is the one field this path passes through unchecked.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFExpr create(elmevio.fileformat.types.erschema.EntityRef entity, elmevio.fileformat.types.erschema.AttrRef attr, elmevio.fileformat.types.query.ValueExpr expr, elmevio.fileformat.types.datatypes.DataType type, elmevio.fileformat.types.ufn.ExprFormat formatOrNull, elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new UFExpr(entity, attr, expr, type, formatOrNull, breakSymbol);
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getEntity() {
      return entity;
    }

    public virtual elmevio.fileformat.types.erschema.AttrRef getAttr() {
      return attr;
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType getType() {
      return type;
    }

    /// <summary>
    /// The try prefix marks the field that may be null, because create and setFormat both pass a
    /// null format through.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.ExprFormat tryGetFormat() {
      return format;
    }

    public virtual elmevio.fileformat.types.ufn.BreakSymbolFormat getBreakSymbol() {
      return breakSymbol;
    }

    /// <summary>
    /// Each setter leaves this instance untouched and returns a new UFExpr that copies the other
    /// five fields, with its hash cache starting again at 0.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFExpr setEntity(elmevio.fileformat.types.erschema.EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new UFExpr(entity, attr, expr, type, format, breakSymbol);
    }

    public virtual elmevio.fileformat.types.ufn.UFExpr setAttr(elmevio.fileformat.types.erschema.AttrRef attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new UFExpr(entity, attr, expr, type, format, breakSymbol);
    }

    public virtual elmevio.fileformat.types.ufn.UFExpr setExpr(elmevio.fileformat.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new UFExpr(entity, attr, expr, type, format, breakSymbol);
    }

    public virtual elmevio.fileformat.types.ufn.UFExpr setType(elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new UFExpr(entity, attr, expr, type, format, breakSymbol);
    }

    /// <summary>
    /// Unlike the other setters this has no null check, so passing null yields a copy without a
    /// format.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFExpr setFormat(elmevio.fileformat.types.ufn.ExprFormat formatOrNull) {
      return new UFExpr(entity, attr, expr, type, formatOrNull, breakSymbol);
    }

    public virtual elmevio.fileformat.types.ufn.UFExpr setBreakSymbol(elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol) {
      schema.runtime.err.SchemaException.ensure(breakSymbol != null);
      return new UFExpr(entity, attr, expr, type, format, breakSymbol);
    }

    /// <summary>
    /// Calls eq only for UFExpr arguments; null or any other type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is UFExpr && eq((UFExpr) obj);
    }

    /// <summary>
    /// After the null and same-reference shortcuts, compares field by field in the order entity,
    /// attr, expr, type, format, breakSymbol; &amp;&amp; stops at the first field that differs.
    /// </summary>
    public virtual bool eq(UFExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqAttr(this, obj) && eqExpr(this, obj) && eqType(this, obj) && eqFormat(this, obj) && eqBreakSymbol(this, obj);
    }

    /// <summary>
    /// Each of these helpers counts two nulls as equal and one null as unequal, and otherwise uses
    /// the field type's own eq. The null branches matter most for format, the one field create and
    /// setFormat accept without a check.
    /// </summary>
    private static bool eqEntity(elmevio.fileformat.types.ufn.UFExpr o1, elmevio.fileformat.types.ufn.UFExpr o2) {
      elmevio.fileformat.types.erschema.EntityRef entity1 = o1.getEntity();
      elmevio.fileformat.types.erschema.EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqAttr(elmevio.fileformat.types.ufn.UFExpr o1, elmevio.fileformat.types.ufn.UFExpr o2) {
      elmevio.fileformat.types.erschema.AttrRef attr1 = o1.getAttr();
      elmevio.fileformat.types.erschema.AttrRef attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqExpr(elmevio.fileformat.types.ufn.UFExpr o1, elmevio.fileformat.types.ufn.UFExpr o2) {
      elmevio.fileformat.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.fileformat.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqType(elmevio.fileformat.types.ufn.UFExpr o1, elmevio.fileformat.types.ufn.UFExpr o2) {
      elmevio.fileformat.types.datatypes.DataType type1 = o1.getType();
      elmevio.fileformat.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqFormat(elmevio.fileformat.types.ufn.UFExpr o1, elmevio.fileformat.types.ufn.UFExpr o2) {
      elmevio.fileformat.types.ufn.ExprFormat format1 = o1.tryGetFormat();
      elmevio.fileformat.types.ufn.ExprFormat format2 = o2.tryGetFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    private static bool eqBreakSymbol(elmevio.fileformat.types.ufn.UFExpr o1, elmevio.fileformat.types.ufn.UFExpr o2) {
      elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol1 = o1.getBreakSymbol();
      elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbol2 = o2.getBreakSymbol();
      if (breakSymbol1 == null) {
        return breakSymbol2 == null;
      }
      return breakSymbol2 != null && breakSymbol1.eq(breakSymbol2);
    }

    /// <summary>
    /// Lists the six fields in declaration order inside braces, separated by ", ", in the same
    /// order eq compares them.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) tryGetFormat());
      buffer.append(", ");
      buffer.append("breakSymbol=");
      buffer.append((object) getBreakSymbol());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then reused. Starting from TYPE_HASH, each field's hash plus a fixed
    /// per-field constant is XORed in, covering the same six fields that eq compares.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= attr.GetHashCode() + -606193855;
        h ^= expr.GetHashCode() + -606070971;
        h ^= type.GetHashCode() + -605623158;
        // Format is the only field tested for null here. A missing format contributes its bare
        // constant instead of calling GetHashCode on null.
        h ^= format != null ? format.GetHashCode() + 1701724487 : 1701724487;
        h ^= breakSymbol.GetHashCode() + 910608423;
        // Because 0 marks an empty cache, a mix that comes out 0 is stored as TYPE_HASH instead;
        // otherwise such a record would be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Returns a new FieldTraverser on each call. It keeps only a reference to this record and no
    /// position, so separate traversers do not affect each other.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFExpr.FieldTraverser(this);
    }

    public static UFExpr.Constr constructor() {
      return new UFExpr.Constr();
    }

    /// <summary>
    /// Builds a UFExpr incrementally. Each field gets its own sub-constructor, opened strictly in
    /// field order, and its result is collected into the matching Val slot when the next field
    /// starts; dispose then passes the six slots to create.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Count of fields opened or skipped so far, from 0 to 6. The field at next - 1 is the one
      /// whose sub-constructor may still be open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done once all six fields are in; dispose will not build before that.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Each sub-constructor field is non-null only between the call that opens its field and the
      /// call that collects it into the Val slot.
      /// </summary>
      private elmevio.fileformat.types.erschema.EntityRef.Constr entityConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrRef.Constr attrConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr.Constr exprConstrOrNull;

      private elmevio.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;

      private elmevio.fileformat.types.ufn.ExprFormat.Constr formatConstrOrNull;

      private elmevio.fileformat.types.ufn.BreakSymbolFormat.Constr breakSymbolConstrOrNull;

      /// <summary>
      /// Collected field values. formatVal stays null when the format field is skipped.
      /// </summary>
      private elmevio.fileformat.types.erschema.EntityRef entityVal;

      private elmevio.fileformat.types.erschema.AttrRef attrVal;

      private elmevio.fileformat.types.query.ValueExpr exprVal;

      private elmevio.fileformat.types.datatypes.DataType typeVal;

      private elmevio.fileformat.types.ufn.ExprFormat formatVal;

      private elmevio.fileformat.types.ufn.BreakSymbolFormat breakSymbolVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityConstrOrNull = null;
        attrConstrOrNull = null;
        exprConstrOrNull = null;
        typeConstrOrNull = null;
        formatConstrOrNull = null;
        breakSymbolConstrOrNull = null;
      }

      /// <summary>
      /// Every wrapper returned here shares this builder's state, so several wrappers from one
      /// Constr advance a single field counter.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. The values still pass through create, so its null checks apply
      /// to the collected fields as well.
      /// </summary>
      public virtual UFExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFExpr.create(entityVal, attrVal, exprVal, typeVal, formatVal, breakSymbolVal);
      }

      /// <summary>
      /// Drives the owner's state through the struct protocol: one nextFieldConstr or
      /// skipNextOptField call per field in order, then done.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFExpr.Constr owner;

        /// <summary>
        /// Collects the field opened by the previous step, found at next - 1: its sub-constructor
        /// is disposed into the Val slot and then cleared. A value of -1 means no field has been
        /// opened yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entityConstrOrNull);
              owner.entityVal = owner.entityConstrOrNull.dispose();
              owner.entityConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attrConstrOrNull);
              owner.attrVal = owner.attrConstrOrNull.dispose();
              owner.attrConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            // Format is tested for null instead of being required, because skipNextOptField moves
            // past field 4 without opening a sub-constructor. For example, after a skip next is 5;
            // the following call lands here with formatConstrOrNull null, and formatVal keeps the
            // null the skip set.
            case 4 :
              if (owner.formatConstrOrNull != null) {
                owner.formatVal = owner.formatConstrOrNull.dispose();
                owner.formatConstrOrNull = null;
              }
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.breakSymbolConstrOrNull);
              owner.breakSymbolVal = owner.breakSymbolConstrOrNull.dispose();
              owner.breakSymbolConstrOrNull = null;
              break;
            // Reached only when next is 7 or more, which happens only after an earlier
            // nextFieldConstr call past the sixth field has already thrown.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field first, then bumps next before opening the new one. The counter
        /// therefore moves even when the index is out of range and the switch throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entityConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.entityConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attrConstrOrNull = elmevio.fileformat.types.erschema.AttrRef.constructor();
              result = owner.attrConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.exprConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.typeConstrOrNull = elmevio.fileformat.types.datatypes.DataType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            // A format sub-constructor is opened only when the caller supplies a format; an absent
            // format goes through skipNextOptField instead.
            case 4 :
              owner.formatConstrOrNull = elmevio.fileformat.types.ufn.ExprFormat.constructor();
              result = owner.formatConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.breakSymbolConstrOrNull = elmevio.fileformat.types.ufn.BreakSymbolFormat.constructor();
              result = owner.breakSymbolConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 4, the format, may be skipped. The previous field (type) is collected as
        /// usual, then format is recorded as absent. Skipping any other index throws after next has
        /// already advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 4 :
              owner.formatVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field has a default value, which matches FieldTraverser.isDefault always returning
        /// false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all six fields to be opened or skipped (next == 6) and no earlier done. It
        /// collects breakSymbol, the last field, before marking the owner finished so dispose can
        /// run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 6);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only counterpart of FieldConstr, using the same field indices 0 to 5.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFExpr obj;

      /// <summary>
      /// Each field value is itself a SchemaTraverser and is returned directly. Index 4 returns
      /// null when the record has no format, and any index outside 0 to 5 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntity();
            break;
          case 1 :
            result = obj.getAttr();
            break;
          case 2 :
            result = obj.getExpr();
            break;
          case 3 :
            result = obj.getType();
            break;
          case 4 :
            result = obj.tryGetFormat();
            break;
          case 5 :
            result = obj.getBreakSymbol();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFExpr obj) {
        this.obj = obj;
      }
    }
  }
}
