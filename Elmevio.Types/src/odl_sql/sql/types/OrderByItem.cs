/*
 * Pairs an OrderByExpr with an OrderKind to form one ORDER BY item. Both parts must be non-null,
 * which create and the set* methods check. The set* methods return a new item and leave this one
 * unchanged. Equality delegates to each part's eq method, and the hash is built from both parts on
 * first use and cached.
 */
using System;

using schema.runtime.@internal.datatypes;

using ocean.common;

using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.datatypes;





namespace elmevio.odl_sql.sql.types {

  public class OrderByItem : ImmObject {
    private const int TYPE_HASH = -1479810856;

    /// <summary>
    /// Cached hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly OrderByExpr orderByExpr;
    private readonly OrderKind order;

    /// <summary>
    /// Does no null checks itself; create and the set* methods check before calling it.
    /// </summary>
    private OrderByItem(OrderByExpr orderByExpr, OrderKind order) {
      this.hash = 0;
      this.orderByExpr = orderByExpr;
      this.order = order;
    }

    public static OrderByItem create(OrderByExpr orderByExpr, OrderKind order) {
      SchemaException.ensure(orderByExpr != null);
      SchemaException.ensure(order != null);
      OrderByItem val = new OrderByItem(orderByExpr, order);
      return (val);
    }

    public virtual OrderByExpr getOrderByExpr() {
      OrderByExpr val = orderByExpr;
      return (val);
    }

    public virtual OrderKind getOrder() {
      OrderKind val = order;
      return (val);
    }

    /// <summary>
    /// Returns a new item with the expression replaced and the same order.
    /// </summary>
    public virtual OrderByItem setOrderByExpr(OrderByExpr orderByExpr) {
      SchemaException.ensure(orderByExpr != null);
      OrderByItem val = new OrderByItem(orderByExpr, order);
      return (val);
    }

    public virtual OrderByItem setOrder(OrderKind order) {
      SchemaException.ensure(order != null);
      OrderByItem val = new OrderByItem(orderByExpr, order);
      return (val);
    }

    public override System.Boolean Equals(System.Object obj) {
      System.Boolean val = false;
      if (obj is OrderByItem && eq((OrderByItem)obj)) {
        val = true;
      }
      else {
        val = false;
      }
      return (val);
    }

    public virtual System.Boolean eq(OrderByItem obj) {
      System.Boolean val = false;
      if (obj == null) {
        val = false;
      }
      else if (this == obj) {
        val = true;
      }
      else {
        System.Boolean same;
        // Both parts must match; the order is compared only when the expressions matched.
        if (!(eqOrderByExpr(this, obj) && eqOrder(this, obj))) {
          same = false;
        }
        else {
          same = true;
        }
        val = same;
      }
      return (val);
    }

    /// <summary>
    /// Null-tolerant: two nulls count as equal and one null as different; otherwise OrderByExpr.eq
    /// decides.
    /// </summary>
    private static System.Boolean eqOrderByExpr(OrderByItem o1, OrderByItem o2) {
      OrderByExpr first = o1.getOrderByExpr();
      OrderByExpr second = o2.getOrderByExpr();
      System.Boolean same;
      if (first == null) {
        if (second != null) {
          same = false;
        }
        else {
          same = true;
        }
      }
      else if (second == null || !first.eq(second)) {
        same = false;
      }
      else {
        same = true;
      }
      System.Boolean val = same;
      return (val);
    }

    private static System.Boolean eqOrder(OrderByItem o1, OrderByItem o2) {
      OrderKind first = o1.getOrder();
      OrderKind second = o2.getOrder();
      System.Boolean same;
      if (first == null) {
        if (second != null) {
          same = false;
        }
        else {
          same = true;
        }
      }
      else if (second == null || !first.eq(second)) {
        same = false;
      }
      else {
        same = true;
      }
      System.Boolean val = same;
      return (val);
    }

    /// <summary>
    /// Produces, for example, {orderByExpr=column(id), order=desc}, using each part's ToString.
    /// </summary>
    public override System.String ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("orderByExpr=");
      buf.append(getOrderByExpr());
      buf.append(", ");
      buf.append("order=");
      buf.append(getOrder());
      buf.append("}");
      System.String val = buf.ToString();
      return (val);
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash, each part offset by its own constant. The fields are
    /// readonly, so computing the hash once is enough. A result of 0 is stored as TYPE_HASH so the
    /// cache marker stays free.
    /// </summary>
    public override System.Int32 GetHashCode() {
      System.Int32 val = 0;
      if (hash == 0) {
        val = TYPE_HASH;
        val ^= orderByExpr.GetHashCode() + 643530890;
        val ^= order.GetHashCode() + -1599286274;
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
