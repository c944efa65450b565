/*
 * Represents one ORDER BY sort key as a tagged union: a column name (tag 0), an SqlExpr (tag 1) or
 * a select-list position (tag 2), stored as one object field beside its tag. The factories fix the
 * tag, and each as* accessor checks the tag before casting the payload back. Equality compares tag
 * then payload. The hash is computed on first use and cached in the only non-readonly field.
 */
using System;

using schema.runtime.@internal.datatypes;

using ocean.common;

using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.datatypes;





namespace elmevio.odl_sql.sql.types {

  public class OrderByExpr : ImmObject {
    private const int TYPE_HASH = -1479925830;
    /// <summary>
    /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int variant;
    private readonly Object value;

    /// <summary>
    /// Private, so instances come from the create* factories; a null payload fails the
    /// SchemaException.ensure check.
    /// </summary>
    private OrderByExpr(int variant, Object value) {
      this.hash = 0;
      SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static OrderByExpr createColumn(System.String value) {
      OrderByExpr val = new OrderByExpr(0, value);
      return (val);
    }

    public static OrderByExpr createExpr(SqlExpr value) {
      OrderByExpr val = new OrderByExpr(1, value);
      return (val);
    }

    public static OrderByExpr createSelectItem(System.Int32 value) {
      // The int is boxed as java.lang.Integer to fit the object field; asSelectItem unboxes it
      // with intValue.
      OrderByExpr val = new OrderByExpr(2, new java.lang.Integer(value));
      return (val);
    }

    public virtual System.Boolean isColumn() {
      System.Boolean val = variant == 0;
      return (val);
    }

    public virtual System.String asColumn() {
      // Asking for the wrong form fails this tag check rather than the cast below.
      SchemaException.ensure(isColumn());
      System.String val = (System.String)value;
      return (val);
    }

    public virtual System.Boolean isExpr() {
      System.Boolean val = variant == 1;
      return (val);
    }

    public virtual SqlExpr asExpr() {
      SchemaException.ensure(isExpr());
      SqlExpr val = (SqlExpr)value;
      return (val);
    }

    public virtual System.Boolean isSelectItem() {
      System.Boolean val = variant == 2;
      return (val);
    }

    public virtual System.Int32 asSelectItem() {
      SchemaException.ensure(isSelectItem());
      System.Int32 val = ((java.lang.Integer)value).intValue();
      return (val);
    }

    /// <summary>
    /// Returns nothing; its only effect is throwing Err.errM(this) when the tag is none of 0, 1 or
    /// 2.
    /// </summary>
    public virtual void match() {
      if (isColumn()) {
      }
      else if (isExpr()) {
      }
      else if (isSelectItem()) {
      }
      else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// Also runs the accessor for the matching tag, so its check and cast execute; the unpacked
    /// value is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isColumn()) {
        asColumn();
      }
      else if (isExpr()) {
        asExpr();
      }
      else if (isSelectItem()) {
        asSelectItem();
      }
      else {
        throw Err.errM(this);
      }
    }

    /// <summary>
    /// For example, createSelectItem(3) prints selectItem(3) and createColumn("id") prints
    /// column(id).
    /// </summary>
    public override System.String ToString() {
      System.String val = null;
      if (isColumn()) {
        System.String text = ("column(" + asColumn() + ")");
        val = text;
      }
      else if (isExpr()) {
        SqlExpr expr = asExpr();
        System.String text = ("expr(" + expr + ")");
        val = text;
      }
      else if (isSelectItem()) {
        System.Int32 selectItem = asSelectItem();
        System.String text = ("selectItem(" + selectItem + ")");
        val = text;
      }
      else {
        throw SchemaException.err();
      }
      return (val);
    }

    /// <summary>
    /// A null argument gives false, and the same instance gives true without comparing payloads;
    /// otherwise tags must match and payloads must be Equals.
    /// </summary>
    public virtual System.Boolean eq(OrderByExpr obj) {
      System.Boolean val = false;
      if (obj == null) {
        val = false;
      }
      else if (this == obj) {
        val = true;
      }
      else if (variant == obj.variant) {
        System.Boolean sameValue;
        if (value == null) {
          if (obj.value != null) {
            sameValue = false;
          }
          else {
            sameValue = true;
          }
        }
        else if (obj.value == null || !value.Equals(obj.value)) {
          sameValue = false;
        }
        else {
          sameValue = true;
        }
        val = sameValue;
      }
      else {
        val = false;
      }
      return (val);
    }

    public override System.Boolean Equals(System.Object obj) {
      System.Boolean val = false;
      if (obj is OrderByExpr && eq((OrderByExpr)obj)) {
        val = true;
      }
      else {
        val = false;
      }
      return (val);
    }

    /// <summary>
    /// The per-tag base variant * (variant - 79) + 1601 gives 1601 for tag 0, 1523 for tag 1 and
    /// 1447 for tag 2, and is XORed with the payload hash. String payloads are hashed through
    /// StringImpl.hashCode. A result of 0 is stored as TYPE_HASH.
    /// </summary>
    public override System.Int32 GetHashCode() {
      System.Int32 val = 0;
      if (hash == 0) {
        val = variant * (variant - 79) + 1601;
        if (value != null) {
          System.Int32 valueHash;
          if (value is System.String) {
            valueHash = com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value);
          }
          else {
            valueHash = value.GetHashCode();
          }
          val = val ^ valueHash;
        }
        else {
          val ^= TYPE_HASH;
        }
        hash = val != 0 ? val : TYPE_HASH;
      }
      return (hash);
    }

    /// <summary>
    /// Hides Object.MemberwiseClone with a public method returning a shallow copy.
    /// </summary>
    public virtual System.Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      System.Object val = base.MemberwiseClone();
      return (val);
    }
  }
}
