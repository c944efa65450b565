/*
 * Holds a two-valued sort direction: ascending is tag 0 and descending is tag 1. createAsc and
 * createDesc hand out one shared static instance per direction. Equality and hashing depend only
 * on the tag.
 */
using System;

using schema.runtime.@internal.datatypes;

using ocean.common;

using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.datatypes;





namespace elmevio.odl_sql.sql.types {

  public class OrderKind : ImmObject {
    private const int TYPE_HASH = 1612120034;

    /// <summary>
    /// The factories return these shared instances, so repeated createAsc calls give the same
    /// object.
    /// </summary>
    private static readonly OrderKind CONST_ASC = new OrderKind(0);
    private static readonly OrderKind CONST_DESC = new OrderKind(1);

    private readonly int variant;

    private OrderKind(int variant) {
      this.variant = variant;
    }

    public static OrderKind createAsc() {
      OrderKind val = CONST_ASC;
      return (val);
    }

    public static OrderKind createDesc() {
      OrderKind val = CONST_DESC;
      return (val);
    }

    /// <summary>
    /// Returns nothing; it throws Err.errM(this) when the tag is neither 0 nor 1.
    /// </summary>
    public virtual void match() {
      if (isAsc()) {
      }
      else if (isDesc()) {
      }
      else {
        throw Err.errM(this);
      }
    }

    public virtual System.Boolean isAsc() {
      System.Boolean val = variant == 0;
      return (val);
    }

    public virtual System.Boolean isDesc() {
      System.Boolean val = variant == 1;
      return (val);
    }

    public override System.String ToString() {
      System.String val = null;
      if (isAsc()) {
        val = "asc";
      }
      else if (isDesc()) {
        val = "desc";
      }
      else {
        throw SchemaException.err();
      }
      return (val);
    }

    /// <summary>
    /// Compares tags only, so a copy made by MemberwiseClone still equals its source.
    /// </summary>
    public virtual System.Boolean eq(OrderKind obj) {
      System.Boolean val = false;
      if (obj == null) {
        val = false;
      }
      else {
        System.Boolean same;
        if (variant == obj.variant) {
          same = true;
        }
        else {
          same = false;
        }
        val = same;
      }
      return (val);
    }

    public override System.Boolean Equals(System.Object obj) {
      System.Boolean val = false;
      if (obj is OrderKind && eq((OrderKind)obj)) {
        val = true;
      }
      else {
        val = false;
      }
      return (val);
    }

    /// <summary>
    /// Computed on each call because it depends only on the tag. The addition runs before the XOR,
    /// giving 1601 ^ TYPE_HASH for asc and 1523 ^ TYPE_HASH for desc.
    /// </summary>
    public override System.Int32 GetHashCode() {
      System.Int32 val = variant * (variant - 79) + 1601 ^ TYPE_HASH;
      return (val);
    }

    public virtual System.Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      System.Object val = base.MemberwiseClone();
      return (val);
    }
  }
}
