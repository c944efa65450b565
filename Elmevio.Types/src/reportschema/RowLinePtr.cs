/*
 * Represents a two-case tagged union. Tag 0 holds an InsideRowPtr, and tag 1 holds a row int boxed
 * as java.lang.Integer. The factory methods fix the tag and the value, the is methods test the
 * tag, and the as methods assert the tag before casting the value back. eq, Equals and GetHashCode
 * all combine the tag and the value, so an insideRow case never equals a beforeRow case.
 */
namespace elmevio.reportschema
{

public class RowLinePtr : schema.runtime.datatypes.ImmObject
{
  private const int TYPE_HASH = 1084352320;
  /// <summary>
  /// Cached hash code. 0 means it has not been computed yet.
  /// </summary>
  private int hash;
  private readonly int variant;
  private readonly object value;
  
  private RowLinePtr(int variant, object value)
  {
    this.hash = 0;
    // The value is asserted non-null before it is stored.
    schema.runtime.err.SchemaException.ensure(value != null);
    this.variant = variant;
    this.value = value;
  }
  
  public static RowLinePtr createInsideRow(elmevio.reportschema.InsideRowPtr value)
  {
    elmevio.reportschema.RowLinePtr new_ = new RowLinePtr(0, value);
    return new_;
  }
  
  public static RowLinePtr createBeforeRow(int value)
  {
    // The int is boxed so it fits the shared object field, and asBeforeRow unboxes it with
    // intValue.
    elmevio.reportschema.RowLinePtr new_ = new RowLinePtr(1, new java.lang.Integer(value));
    return new_;
  }
  
  /// <summary>
  /// Builds the InsideRowPtr from row and cols through InsideRowPtr.create, then wraps it as tag 0.
  /// </summary>
  public static RowLinePtr mkInsideRow(int row, elmevio.reportschema.RSLinePtrOptions cols)
  {
    elmevio.reportschema.RowLinePtr new_ = createInsideRow(elmevio.reportschema.InsideRowPtr.create(row, cols));
    return new_;
  }
  
  public virtual bool isInsideRow()
  {
    bool result = this.variant == 0;
    return result;
  }
  
  public virtual elmevio.reportschema.InsideRowPtr asInsideRow()
  {
    schema.runtime.err.SchemaException.ensure(this.isInsideRow());
    elmevio.reportschema.InsideRowPtr result = (elmevio.reportschema.InsideRowPtr) this.value;
    return result;
  }
  
  public virtual bool isBeforeRow()
  {
    bool result = this.variant == 1;
    return result;
  }
  
  public virtual int asBeforeRow()
  {
    // Asking a tag 0 value for its row fails this ensure check before the cast.
    schema.runtime.err.SchemaException.ensure(this.isBeforeRow());
    int result = ((java.lang.Integer) this.value).intValue();
    return result;
  }
  
  public virtual void match()
  {
    if (this.isInsideRow()) {
      return;
    }
    if (this.isBeforeRow()) {
      return;
    }
    // Only tags 0 and 1 are known. Any other tag reaches Err.errM(this).
    throw ocean.common.Err.errM(this);
  }
  
  public virtual void matchUnpack()
  {
    if (this.isInsideRow()) {
      this.asInsideRow();
    } else if (this.isBeforeRow()) {
      this.asBeforeRow();
    } else {
      throw ocean.common.Err.errM(this);
    }
  }
  
  public override string ToString()
  {
    string result;
    if (this.isInsideRow()) {
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("insideRow(").append((object) this.asInsideRow()).ToString()).append(")").ToString();
    } else if (this.isBeforeRow()) {
      // For example, createBeforeRow(3) prints beforeRow(3).
      result = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("beforeRow(").append(this.asBeforeRow()).ToString()).append(")").ToString();
    } else {
      throw schema.runtime.err.SchemaException.err();
    }
    return result;
  }
  
  public virtual bool eq(elmevio.reportschema.RowLinePtr obj)
  {
    bool result;
    if (obj == null) {
      result = false;
    } else if ((object) this == (object) obj) {
      result = true;
    } else     {
      bool equal;
      // Tags must match first, and then the values are compared with their own Equals.
      if (this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value))) {
        equal = true;
      } else {
        equal = false;
      }
      result = equal;
    }
    return result;
  }
  
  public override bool Equals(object obj)
  {
    bool result;
    if (!(obj is elmevio.reportschema.RowLinePtr) || !this.eq((elmevio.reportschema.RowLinePtr) obj)) {
      result = false;
    } else {
      result = true;
    }
    return result;
  }
  
  public override int GetHashCode()
  {
    if (this.hash == 0) {
      // The tag seed is 1601 for tag 0 and 1523 (1*(1-79)+1601) for tag 1. The value's hash is
      // then XORed in.
      int tmp = this.variant * (this.variant - 79) + 1601;
      if (this.value != null) {
        tmp ^= (!(this.value is string) ? this.value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
      } else {
        tmp ^= TYPE_HASH;
      }
      // A computed 0 is replaced by TYPE_HASH, since 0 marks an uncached hash.
      this.hash = tmp != 0 ? tmp : TYPE_HASH;
    }
    int result = this.hash;
    return result;
  }
  
  public new virtual object MemberwiseClone()
  {
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    object result = base.MemberwiseClone();
    return result;
  }
}

}
