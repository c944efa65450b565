/*
 * Holds an immutable binary SQL expression: two operand SqlExpr values and the SqlBinaryOp that
 * joins them. create and the set functions reject null for every part, so all three fields are
 * always non-null. The set functions return a new instance with one part replaced and leave this
 * one as it was. Equality compares part by part through each part's eq, and GetHashCode combines
 * the three parts' hashes once and caches the result in hash.
 */
using System;

namespace elmevio.odl_sql.sql.types
{
public class SqlBinaryOpExpr : schema.runtime.datatypes.ImmObject
{
   // Implementation: smart constructors

   private const int TYPE_HASH  =  2006522789;

   /// <summary>
   /// Starts at zero in every new instance, including those built by the set functions, so each
   /// computes its own hash on first use.
   /// </summary>
   private int hash; // For memoizing the hash code

   // Implementation: class/record representation

   private readonly elmevio.odl_sql.sql.types.SqlExpr/*!*/ expr1;
   private readonly elmevio.odl_sql.sql.types.SqlExpr/*!*/ expr2;
   private readonly elmevio.odl_sql.sql.types.SqlBinaryOp/*!*/ op;

   // Private implementation:
   private SqlBinaryOpExpr(SqlExpr/*!*/ expr1, SqlExpr/*!*/ expr2, SqlBinaryOp/*!*/ op) { this.expr1 = expr1; this.expr2 = expr2; this.op = op; this.hash = 0; }

   // Constructor function:
   static public SqlBinaryOpExpr/*!*/ 
   create(SqlExpr/*!*/ expr1, SqlExpr/*!*/ expr2, SqlBinaryOp/*!*/ op) {

      // Operand order is kept as given. expr1 and expr2 are compared and hashed separately, so
      // swapping two unequal operands gives an unequal expression.
      schema.runtime.err.SchemaException.ensure(expr1 != null);

      schema.runtime.err.SchemaException.ensure(expr2 != null);

      schema.runtime.err.SchemaException.ensure(op != null);

      return new SqlBinaryOpExpr(expr1, expr2, op);

   }



   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.SqlExpr/*!*/ 
      getExpr1() { return expr1; }

   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.SqlExpr/*!*/ 
      getExpr2() { return expr2; }

   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.SqlBinaryOp/*!*/ 
      getOp() { return op; }

   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlBinaryOpExpr/*!*/ 
   setExpr1(SqlExpr/*!*/ expr1) {

      schema.runtime.err.SchemaException.ensure(expr1 != null);

      // The other two fields are passed on unchanged, so the new expression shares them with this
      // one.
      return new SqlBinaryOpExpr(expr1, this.expr2, this.op);

   }


   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlBinaryOpExpr/*!*/ 
   setExpr2(SqlExpr/*!*/ expr2) {

      schema.runtime.err.SchemaException.ensure(expr2 != null);

      return new SqlBinaryOpExpr(this.expr1, expr2, this.op);

   }


   // Standard functions:
   public virtual elmevio.odl_sql.sql.types.SqlBinaryOpExpr/*!*/ 
   setOp(SqlBinaryOp/*!*/ op) {

      schema.runtime.err.SchemaException.ensure(op != null);

      return new SqlBinaryOpExpr(this.expr1, this.expr2, op);

   }


   // Infrastructural help functions:
   public virtual bool 
   eq(SqlBinaryOpExpr/*!*/ obj) {

      if (obj == null) return false;
      if (this == obj) return true;
      // The checks short-circuit in field order, so the operator is compared only once both
      // operands match.
      return
        eqExpr1(this, obj) && eqExpr2(this, obj) && eqOp(this, obj);

   }
   public override bool 
   Equals(Object/*!*/ obj) {

      // A null or differently typed obj fails the is test, so Equals returns false without calling
      // eq.
      return obj is SqlBinaryOpExpr/*!*/ && this.eq((SqlBinaryOpExpr/*!*/) obj);

   }

   // Infrastructural help functions:
   static private bool 
   eqExpr1(SqlBinaryOpExpr/*!*/ o1, SqlBinaryOpExpr/*!*/ o2) { SqlExpr/*!()*/ o1Expr1 = o1.getExpr1(), o2Expr1 = o2.getExpr1(); return o1Expr1 == null ? o2Expr1 == null : o1Expr1.eq(o2Expr1); }

   // Infrastructural help functions:
   static private bool 
   eqExpr2(SqlBinaryOpExpr/*!*/ o1, SqlBinaryOpExpr/*!*/ o2) { SqlExpr/*!()*/ o1Expr2 = o1.getExpr2(), o2Expr2 = o2.getExpr2(); return o1Expr2 == null ? o2Expr2 == null : o1Expr2.eq(o2Expr2); }

   // Infrastructural help functions:
   static private bool 
   eqOp(SqlBinaryOpExpr/*!*/ o1, SqlBinaryOpExpr/*!*/ o2) { SqlBinaryOp/*!()*/ o1Op = o1.getOp(), o2Op = o2.getOp(); return o1Op == null ? o2Op == null : o1Op.eq(o2Op); }

   // Standard functions:
   public override System.String/*!*/ 
   ToString() {

      // Produces text of the form {expr1=..., expr2=..., op=...}, with each part rendered by its
      // own ToString.
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("expr1="); buf.append((Object) this.getExpr1()); buf.append(", ");
         buf.append("expr2="); buf.append((Object) this.getExpr2()); buf.append(", ");
         buf.append("op="); buf.append((Object) this.getOp()); 
         buf.append("}");
      return buf.ToString();

   }


   // Standard functions:
   public override int 
   GetHashCode() {

      if (this.hash == 0) {
         int h = TYPE_HASH;
            // Each part's hash gets its own added constant before the XOR, so two operands with
            // the same hash do not cancel each other out.
            h = h ^ (expr1.GetHashCode() + -1608330868)
                  ^ (expr2.GetHashCode() + -1608330867)
                  ^ (op.GetHashCode() + -1345880271);
         // A combined value of zero becomes TYPE_HASH, so the check above never mistakes a
         // computed hash for an unset one.
         this.hash = (h == 0) ? TYPE_HASH : h;
      }
      return this.hash;
   }

   // Clone.
   public new virtual Object 
   MemberwiseClone() {
      // ObjectImpl.clone runs first and its result is discarded. The base call then makes the
      // shallow copy, which carries the cached hash along, still valid because all fields are
      // identical.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
   }

}
}
