/*
 * Holds an immutable pairing of a row array and a column schema. The create factory and each
 * setter require their argument to be non-null. Setters never change the instance; they build a
 * new ConvertGrid that shares the field left untouched. Equality compares both parts through their
 * own eq methods, and the hash is computed once from both parts and cached in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertGrid : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the cached hash, and the value stored instead when the mixed result comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 583512953;

    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it on the first call, and nothing else
    /// changes after construction.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.ConvertGridRowArray rows;

    private readonly elmevio.convertschema.ColSchema colSchema;

    /// <summary>
    /// Private, so every instance has passed the non-null checks in create or in a setter.
    /// </summary>
    private ConvertGrid(elmevio.convertschema.ConvertGridRowArray rows, elmevio.convertschema.ColSchema colSchema) {
      hash = 0;
      this.rows = rows;
      this.colSchema = colSchema;
    }

    public static elmevio.convertschema.ConvertGrid create(elmevio.convertschema.ConvertGridRowArray rows, elmevio.convertschema.ColSchema colSchema) {
      schema.runtime.err.SchemaException.ensure(rows != null);
      schema.runtime.err.SchemaException.ensure(colSchema != null);
      return new ConvertGrid(rows, colSchema);
    }

    public virtual elmevio.convertschema.ConvertGridRowArray getRows() {
      return rows;
    }

    public virtual elmevio.convertschema.ColSchema getColSchema() {
      return colSchema;
    }

    /// <summary>
    /// Returns a new grid with the given rows and this grid's column schema; the receiver keeps its
    /// old rows, so callers must use the return value.
    /// </summary>
    public virtual elmevio.convertschema.ConvertGrid setRows(elmevio.convertschema.ConvertGridRowArray rows) {
      schema.runtime.err.SchemaException.ensure(rows != null);
      return new ConvertGrid(rows, colSchema);
    }

    public virtual elmevio.convertschema.ConvertGrid setColSchema(elmevio.convertschema.ColSchema colSchema) {
      schema.runtime.err.SchemaException.ensure(colSchema != null);
      return new ConvertGrid(rows, colSchema);
    }

    /// <summary>
    /// The is test makes a null or a foreign type give false before eq is reached.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ConvertGrid && eq((ConvertGrid) obj);
    }

    /// <summary>
    /// Short-circuits on reference identity, then requires both the rows and the column schema to
    /// match; rows are checked first, so the schema compare is skipped when the rows differ.
    /// </summary>
    public virtual bool eq(ConvertGrid obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRows(this, obj) && eqColSchema(this, obj);
    }

    /// <summary>
    /// Treats two null row arrays as equal and one null as unequal, then delegates to
    /// ConvertGridRowArray.eq.
    /// </summary>
    private static bool eqRows(elmevio.convertschema.ConvertGrid o1, elmevio.convertschema.ConvertGrid o2) {
      elmevio.convertschema.ConvertGridRowArray rows1 = o1.getRows();
      elmevio.convertschema.ConvertGridRowArray rows2 = o2.getRows();
      if (rows1 == null) {
        return rows2 == null;
      }
      return rows2 != null && rows1.eq(rows2);
    }

    private static bool eqColSchema(elmevio.convertschema.ConvertGrid o1, elmevio.convertschema.ConvertGrid o2) {
      elmevio.convertschema.ColSchema colSchema1 = o1.getColSchema();
      elmevio.convertschema.ColSchema colSchema2 = o2.getColSchema();
      if (colSchema1 == null) {
        return colSchema2 == null;
      }
      return colSchema2 != null && colSchema1.eq(colSchema2);
    }

    /// <summary>
    /// Renders {rows=..., colSchema=...}, with each part formatted by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rows=");
      buffer.append((object) getRows());
      buffer.append(", ");
      buffer.append("colSchema=");
      buffer.append((object) getColSchema());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs each field's hash plus a fixed offset into TYPE_HASH. Because zero marks the cache as
    /// empty, a zero result is replaced by TYPE_HASH, so the next call reuses the stored value
    /// instead of recomputing it.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rows.GetHashCode() + -605692119;
        h ^= colSchema.GetHashCode() + 1929770993;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
