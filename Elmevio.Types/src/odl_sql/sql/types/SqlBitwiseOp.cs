/*
 * Enumerates the three bitwise SQL operators, and, or and xor, as shared singleton instances
 * selected by an integer variant from 0 to 2. The create functions hand out those singletons, and
 * the is functions test the variant. Equality and hashing depend on the variant alone, so the hash
 * is cheap and is computed on each call rather than cached.
 */
using System;

namespace elmevio.odl_sql.sql.types
{
public class SqlBitwiseOp : schema.runtime.datatypes.ImmObject
{
   // Implementation: smart constructors

   private const int TYPE_HASH  =  -454541596;

   // Some literals
   private static readonly SqlBitwiseOp CONST_BITWISEAND = new SqlBitwiseOp(0);
   private static readonly SqlBitwiseOp CONST_BITWISEOR = new SqlBitwiseOp(1);
   private static readonly SqlBitwiseOp CONST_BITWISEXOR = new SqlBitwiseOp(2);

   // Implementation: class/record representation

   private readonly int    variant;

   // Private implementation:
   private SqlBitwiseOp(int variant) { this.variant = variant; }

   // Constructor function:
   static public SqlBitwiseOp/*!*/ 
   createBitwiseAnd() {
      return CONST_BITWISEAND;
   }

   static public SqlBitwiseOp/*!*/ 
   createBitwiseOr() {
      return CONST_BITWISEOR;
   }

   static public SqlBitwiseOp/*!*/ 
   createBitwiseXor() {
      return CONST_BITWISEXOR;
   }

   // Match function:
   public virtual void 
   match() {

      if (this.isBitwiseAnd()) {
      } else if (this.isBitwiseOr()) {
      } else if (this.isBitwiseXor()) {
      } else {
         // Reached only for a variant outside 0 to 2, which the private constructor, used solely
         // by the three literals, never produces.
         throw ocean.common.Err.errM(this);
      }

   }

   // Accessor function:
   public virtual bool 
   isBitwiseAnd() { return variant == 0; }

   // Accessor function:
   public virtual bool 
   isBitwiseOr() { return variant == 1; }

   // Accessor function:
   public virtual bool 
   isBitwiseXor() { return variant == 2; }



   // Standard functions:
   public override System.String/*!*/ 
   ToString() {

      if (this.isBitwiseAnd()) return "bitwiseAnd";
      else if (this.isBitwiseOr()) return "bitwiseOr";
      else if (this.isBitwiseXor()) return "bitwiseXor";
      else throw schema.runtime.err.SchemaException.err();

   }
   public virtual bool 
   eq(SqlBitwiseOp/*!*/ obj) {

      if (obj == null) return false;
      // There is no payload, so the variant alone decides equality, and two distinct instances
      // with the same variant would still be equal.
      return this.variant == obj.variant;

   }
   public override bool 
   Equals(Object/*!*/ obj) {

      return obj is SqlBitwiseOp/*!*/ && this.eq((SqlBitwiseOp/*!*/) obj);

   }
   public override int 
   GetHashCode() {

      // Example for bitwiseOr (variant 1): 1 * (1 - 79) + 1601 = 1523, which is then XORed with
      // TYPE_HASH.
      return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;

   }

   // Clone.
   public new virtual Object 
   MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
   }

}
}
