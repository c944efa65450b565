/*
 * Carries an immutable command to insert a constant date: the date string, a userId, the RSCaret
 * insertion point, the NewElemStyle for the new element and the ERSchema in use. create rejects a
 * null in any of the five fields. Each set method re-checks its one argument and builds a new
 * command with the other four copied over, so no path stores a null field. Equality and hashing
 * cover all five fields, and the hash is computed lazily and cached in the only field that is not
 * readonly.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class InsertConstDateCmd : global::schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 386741058;

    private int hash;

    /// <summary>
    /// Kept as text; nothing here parses the date or checks its format, so any non-null string is
    /// accepted.
    /// </summary>
    private readonly string date;

    private readonly string userId;

    private readonly RSCaret caret;

    private readonly NewElemStyle style;

    private readonly ERSchema schema;

    /// <summary>
    /// Performs no checks of its own; only create and the set methods call it, and each of them
    /// checks the values it brings in first.
    /// </summary>
    private InsertConstDateCmd(string date, string userId, RSCaret caret, NewElemStyle style, ERSchema schema) {
      hash = 0;
      this.date = date;
      this.userId = userId;
      this.caret = caret;
      this.style = style;
      this.schema = schema;
    }

    /// <summary>
    /// The checks run in field order, so when several arguments are null, the check for date fails
    /// first, then userId, caret, style and schema.
    /// </summary>
    public static elmevio.logic.intf.types.InsertConstDateCmd create(string date, string userId, RSCaret caret, NewElemStyle style, ERSchema schema) {
      global::schema.runtime.err.SchemaException.ensure(date != null);
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      global::schema.runtime.err.SchemaException.ensure(caret != null);
      global::schema.runtime.err.SchemaException.ensure(style != null);
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      return new InsertConstDateCmd(date, userId, caret, style, schema);
    }

    public virtual string getDate() {
      return date;
    }

    public virtual string getUserId() {
      return userId;
    }

    public virtual RSCaret getCaret() {
      return caret;
    }

    public virtual NewElemStyle getStyle() {
      return style;
    }

    public virtual ERSchema getSchema() {
      return schema;
    }

    public virtual elmevio.logic.intf.types.InsertConstDateCmd setDate(string date) {
      global::schema.runtime.err.SchemaException.ensure(date != null);
      return new InsertConstDateCmd(date, userId, caret, style, schema);
    }

    public virtual elmevio.logic.intf.types.InsertConstDateCmd setUserId(string userId) {
      global::schema.runtime.err.SchemaException.ensure(userId != null);
      return new InsertConstDateCmd(date, userId, caret, style, schema);
    }

    public virtual elmevio.logic.intf.types.InsertConstDateCmd setCaret(RSCaret caret) {
      global::schema.runtime.err.SchemaException.ensure(caret != null);
      return new InsertConstDateCmd(date, userId, caret, style, schema);
    }

    public virtual elmevio.logic.intf.types.InsertConstDateCmd setStyle(NewElemStyle style) {
      global::schema.runtime.err.SchemaException.ensure(style != null);
      return new InsertConstDateCmd(date, userId, caret, style, schema);
    }

    /// <summary>
    /// Replacing the schema keeps the same caret and style objects, and nothing here verifies that
    /// they still fit the new schema.
    /// </summary>
    public virtual elmevio.logic.intf.types.InsertConstDateCmd setSchema(ERSchema schema) {
      global::schema.runtime.err.SchemaException.ensure(schema != null);
      return new InsertConstDateCmd(date, userId, caret, style, schema);
    }

    public override bool Equals(object obj) {
      return obj is InsertConstDateCmd && eq((InsertConstDateCmd) obj);
    }

    public virtual bool eq(InsertConstDateCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Strings compare by value through StringImpl.equals, and caret, style and schema compare
      // through their own eq methods. The chain stops at the first field that differs.
      return eqDate(this, obj) && eqUserId(this, obj) && eqCaret(this, obj) && eqStyle(this, obj) && eqSchema(this, obj);
    }

    private static bool eqDate(elmevio.logic.intf.types.InsertConstDateCmd o1, elmevio.logic.intf.types.InsertConstDateCmd o2) {
      string date1 = o1.getDate();
      string date2 = o2.getDate();
      if (date1 == null) {
        return date2 == null;
      }
      return date2 != null && com.ms.vjsharp.lang.StringImpl.equals(date1, (object) date2);
    }

    private static bool eqUserId(elmevio.logic.intf.types.InsertConstDateCmd o1, elmevio.logic.intf.types.InsertConstDateCmd o2) {
      string userId1 = o1.getUserId();
      string userId2 = o2.getUserId();
      if (userId1 == null) {
        return userId2 == null;
      }
      return userId2 != null && com.ms.vjsharp.lang.StringImpl.equals(userId1, (object) userId2);
    }

    private static bool eqCaret(elmevio.logic.intf.types.InsertConstDateCmd o1, elmevio.logic.intf.types.InsertConstDateCmd o2) {
      RSCaret caret1 = o1.getCaret();
      RSCaret caret2 = o2.getCaret();
      if (caret1 == null) {
        return caret2 == null;
      }
      return caret2 != null && caret1.eq(caret2);
    }

    private static bool eqStyle(elmevio.logic.intf.types.InsertConstDateCmd o1, elmevio.logic.intf.types.InsertConstDateCmd o2) {
      NewElemStyle style1 = o1.getStyle();
      NewElemStyle style2 = o2.getStyle();
      if (style1 == null) {
        return style2 == null;
      }
      return style2 != null && style1.eq(style2);
    }

    private static bool eqSchema(elmevio.logic.intf.types.InsertConstDateCmd o1, elmevio.logic.intf.types.InsertConstDateCmd o2) {
      ERSchema schema1 = o1.getSchema();
      ERSchema schema2 = o2.getSchema();
      if (schema1 == null) {
        return schema2 == null;
      }
      return schema2 != null && schema1.eq(schema2);
    }

    /// <summary>
    /// Builds {date=..., userId=..., caret=..., style=..., schema=...}, with caret, style and
    /// schema rendered by their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("date=");
      buffer.append(getDate());
      buffer.append(", ");
      buffer.append("userId=");
      buffer.append(getUserId());
      buffer.append(", ");
      buffer.append("caret=");
      buffer.append((object) getCaret());
      buffer.append(", ");
      buffer.append("style=");
      buffer.append((object) getStyle());
      buffer.append(", ");
      buffer.append("schema=");
      buffer.append((object) getSchema());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash is shifted by its own constant before the XOR, so the same string in date
    /// or in userId contributes a different amount.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(date) + -606122754;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
        // caret, style and schema enter through GetHashCode, while eq compares them with eq.
        // Commands that are eq-equal therefore hash alike only as long as those types keep the two
        // in step.
        h ^= caret.GetHashCode() + -1610861517;
        h ^= style.GetHashCode() + -1595512223;
        h ^= schema.GetHashCode() + 2062515953;
        // A total of 0 would look uncomputed and be recalculated on every call, so TYPE_HASH is
        // stored in its place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
