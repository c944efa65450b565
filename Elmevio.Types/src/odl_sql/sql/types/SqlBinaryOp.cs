/*
 * Represents one binary operator of a SQL expression as a tagged value. An integer variant picks
 * the kind: 0 arith, 1 bitwise, 2 string concatenation, 3 nvl. Only variants 0 and 1 carry a
 * payload, an SqlArithOp or SqlBitwiseOp held in value. Instances come only from the static create
 * functions, and the two payload-free kinds are shared singletons. Callers test the kind with an
 * is method before calling the matching as method, which fails on any other kind. Equality
 * compares variant and payload, and the hash is computed once and cached in hash.
 */
using System;

namespace elmevio.odl_sql.sql.types
{
public class SqlBinaryOp : schema.runtime.datatypes.ImmObject
{
   // Implementation: smart constructors

   private const int TYPE_HASH  =  -483576432;

   /// <summary>
   /// Cache for GetHashCode, where zero means not yet computed.
   /// </summary>
   private int hash; // For memoizing the hash code

   // Some literals
   private static readonly SqlBinaryOp CONST_STRINGCONCAT = new SqlBinaryOp(2);
   /// <summary>
   /// createStringConcat and createNvl always return these same objects, so every such operator is
   /// one shared instance and compares equal both by reference and by eq.
   /// </summary>
   private static readonly SqlBinaryOp CONST_NVL = new SqlBinaryOp(3);

   // Implementation: class/record representation

   private readonly int    variant;
   private readonly Object value;

   // Private implementation:
   private SqlBinaryOp(int variant) { this.variant = variant; this.value = null; this.hash = 0; }

   // Private implementation:
   private SqlBinaryOp(int variant, Object value) {

      // Only createArith and createBitwise reach this constructor, so a non-null value goes with
      // variant 0 or 1, and variants 2 and 3 keep value null.
      schema.runtime.err.SchemaException.ensure(value != null);

      this.variant = variant;
      this.value = value;
      this.hash = 0;

   }

   // Constructor function:
   static public SqlBinaryOp/*!*/ 
   createArith(SqlArithOp value) {
      return new SqlBinaryOp(0, value);
   }

   static public SqlBinaryOp/*!*/ 
   createBitwise(SqlBitwiseOp value) {
      return new SqlBinaryOp(1, value);
   }

   static public SqlBinaryOp/*!*/ 
   createStringConcat() {
      return CONST_STRINGCONCAT;
   }

   static public SqlBinaryOp/*!*/ 
   createNvl() {
      return CONST_NVL;
   }

   // Accessor function:
   public virtual bool 
   isArith() { return variant == 0; }
   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.SqlArithOp/*!*/ 
   asArith() {

      // Calling asArith on any other variant fails here instead of reaching the cast below with a
      // wrong payload.
      schema.runtime.err.SchemaException.ensure(this.isArith());

      return (SqlArithOp/*!*/) value;

   }


   // Accessor function:
   public virtual bool 
   isBitwise() { return variant == 1; }
   // Accessor function:
   public virtual elmevio.odl_sql.sql.types.SqlBitwiseOp/*!*/ 
   asBitwise() {

      schema.runtime.err.SchemaException.ensure(this.isBitwise());

      return (SqlBitwiseOp/*!*/) value;

   }


   // Accessor function:
   public virtual bool 
   isStringConcat() { return variant == 2; }

   // Accessor function:
   public virtual bool 
   isNvl() { return variant == 3; }

   // Match function:
   public virtual void 
   match() {

      if (this.isArith()) {
      } else if (this.isBitwise()) {
      } else if (this.isStringConcat()) {
      } else if (this.isNvl()) {
      } else {
         throw ocean.common.Err.errM(this);
      }

   }

   // Unpack Match function:
   public virtual void 
   matchUnpack() {

      // Each as call here runs its variant check through ensure, and its returned payload is
      // dropped.
      if (this.isArith()) {

         {

            this.asArith();

         }

      } else if (this.isBitwise()) {

         {

            this.asBitwise();

         }

      } else if (this.isStringConcat()) {
      } else if (this.isNvl()) {
      } else {
         throw ocean.common.Err.errM(this);
      }

   }



   // Standard functions:
   public override System.String/*!*/ 
   ToString() {

      if (this.isArith()) return "arith(" + this.asArith() + ")";
      else if (this.isBitwise()) return "bitwise(" + this.asBitwise() + ")";
      else if (this.isStringConcat()) return "stringConcat";
      else if (this.isNvl()) return "nvl";
      else throw schema.runtime.err.SchemaException.err();

   }
   public virtual bool 
   eq(SqlBinaryOp/*!*/ obj) {

      if (obj == null) return false;
      if (this == obj) return true;
      return
        this.variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value));

   }
   public override bool 
   Equals(Object/*!*/ obj) {

      return obj is SqlBinaryOp/*!*/ && this.eq((SqlBinaryOp/*!*/) obj);

   }
   public override int 
   GetHashCode() {

      if (this.hash == 0) {
         // Example for stringConcat (variant 2, no payload): 2 * (2 - 79) + 1601 = 1447, which the
         // else branch then XORs with TYPE_HASH.
         int h=this.variant * (this.variant - 79) + 1601;
         if (value != null) {
           Object v = value; 
           // Payloads are operator objects, never strings, so their own GetHashCode is the branch
           // taken.
           h = h ^ (v is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) v) : v.GetHashCode());
         }
         else h = h ^ TYPE_HASH;
         // A combined value of exactly zero is replaced by TYPE_HASH, so a computed hash never
         // looks unset and is never recomputed.
         this.hash = (h == 0) ? TYPE_HASH : h;
      }
      return this.hash;
   }

   // Clone.
   public new virtual Object 
   MemberwiseClone() {
      // Hides Object.MemberwiseClone with a public virtual method. ObjectImpl.clone runs first and
      // its result is discarded, and then the base call makes the shallow copy, cached hash
      // included.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
   }

}
}
