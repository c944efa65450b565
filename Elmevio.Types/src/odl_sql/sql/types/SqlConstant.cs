/*
 * Represents a SQL literal as a tagged value. An integer variant from 0 to 5 marks it as a string,
 * int, decimal, float, monetary or other value, and value holds its text. Every kind, the numeric
 * ones included, keeps the literal as a String, so nothing is parsed here and the text passes
 * through as given. Callers test the kind with an is method and read the text with the matching as
 * method, which fails on any other kind. Equality compares kind and text, and the hash is computed
 * once and cached in hash.
 */
using System;

namespace elmevio.odl_sql.sql.types
{
public class SqlConstant : schema.runtime.datatypes.ImmObject
{
   // Implementation: smart constructors

   private const int TYPE_HASH  =  -1989017742;

   /// <summary>
   /// Cache for GetHashCode, where zero means not yet computed.
   /// </summary>
   private int hash; // For memoizing the hash code

   // Implementation: class/record representation

   private readonly int    variant;
   private readonly Object value;

   // Private implementation:
   private SqlConstant(int variant, Object value) {

      // Every create function passes its argument straight here, so null literal text fails at
      // construction rather than at first use.
      schema.runtime.err.SchemaException.ensure(value != null);

      this.variant = variant;
      this.value = value;
      this.hash = 0;

   }

   // Constructor function:
   static public SqlConstant/*!*/ 
   createStringValue(System.String/*!*/ value) {
      return new SqlConstant(0, value);
   }

   static public SqlConstant/*!*/ 
   createIntValue(System.String/*!*/ value) {
      // The same text under different create functions gives unequal constants, because the
      // variant takes part in eq and the hash. For example, createIntValue("5") is not equal to
      // createDecimalValue("5").
      return new SqlConstant(1, value);
   }

   static public SqlConstant/*!*/ 
   createDecimalValue(System.String/*!*/ value) {
      return new SqlConstant(2, value);
   }

   static public SqlConstant/*!*/ 
   createFloatValue(System.String/*!*/ value) {
      return new SqlConstant(3, value);
   }

   static public SqlConstant/*!*/ 
   createMonetaryValue(System.String/*!*/ value) {
      return new SqlConstant(4, value);
   }

   static public SqlConstant/*!*/ 
   createOtherValue(System.String/*!*/ value) {
      return new SqlConstant(5, value);
   }

   // Accessor function:
   public virtual bool 
   isStringValue() { return variant == 0; }
   // Accessor function:
   public virtual System.String/*!*/ 
   asStringValue() {

      // Reading one kind's text through another kind's accessor fails here, so callers must branch
      // on the is methods first.
      schema.runtime.err.SchemaException.ensure(this.isStringValue());

      return (string/*!*/) value;

   }


   // Accessor function:
   public virtual bool 
   isIntValue() { return variant == 1; }
   // Accessor function:
   public virtual System.String/*!*/ 
   asIntValue() {

      schema.runtime.err.SchemaException.ensure(this.isIntValue());

      return (string/*!*/) value;

   }


   // Accessor function:
   public virtual bool 
   isDecimalValue() { return variant == 2; }
   // Accessor function:
   public virtual System.String/*!*/ 
   asDecimalValue() {

      schema.runtime.err.SchemaException.ensure(this.isDecimalValue());

      return (string/*!*/) value;

   }


   // Accessor function:
   public virtual bool 
   isFloatValue() { return variant == 3; }
   // Accessor function:
   public virtual System.String/*!*/ 
   asFloatValue() {

      schema.runtime.err.SchemaException.ensure(this.isFloatValue());

      return (string/*!*/) value;

   }


   // Accessor function:
   public virtual bool 
   isMonetaryValue() { return variant == 4; }
   // Accessor function:
   public virtual System.String/*!*/ 
   asMonetaryValue() {

      schema.runtime.err.SchemaException.ensure(this.isMonetaryValue());

      return (string/*!*/) value;

   }


   // Accessor function:
   public virtual bool 
   isOtherValue() { return variant == 5; }
   // Accessor function:
   public virtual System.String/*!*/ 
   asOtherValue() {

      schema.runtime.err.SchemaException.ensure(this.isOtherValue());

      return (string/*!*/) value;

   }


   // Match function:
   public virtual void 
   match() {

      if (this.isStringValue()) {
      } else if (this.isIntValue()) {
      } else if (this.isDecimalValue()) {
      } else if (this.isFloatValue()) {
      } else if (this.isMonetaryValue()) {
      } else if (this.isOtherValue()) {
      } else {
         throw ocean.common.Err.errM(this);
      }

   }

   // Unpack Match function:
   public virtual void 
   matchUnpack() {

      // Each branch calls its as method only to run that accessor's variant check, and the
      // returned text is dropped.
      if (this.isStringValue()) {

         {

            this.asStringValue();

         }

      } else if (this.isIntValue()) {

         {

            this.asIntValue();

         }

      } else if (this.isDecimalValue()) {

         {

            this.asDecimalValue();

         }

      } else if (this.isFloatValue()) {

         {

            this.asFloatValue();

         }

      } else if (this.isMonetaryValue()) {

         {

            this.asMonetaryValue();

         }

      } else if (this.isOtherValue()) {

         {

            this.asOtherValue();

         }

      } else {
         throw ocean.common.Err.errM(this);
      }

   }



   // Standard functions:
   public override System.String/*!*/ 
   ToString() {

      // Example: createIntValue("42") prints as intValue(42), with the text inserted without
      // quoting or escaping.
      if (this.isStringValue()) return "stringValue(" + this.asStringValue() + ")";
      else if (this.isIntValue()) return "intValue(" + this.asIntValue() + ")";
      else if (this.isDecimalValue()) return "decimalValue(" + this.asDecimalValue() + ")";
      else if (this.isFloatValue()) return "floatValue(" + this.asFloatValue() + ")";
      else if (this.isMonetaryValue()) return "monetaryValue(" + this.asMonetaryValue() + ")";
      else if (this.isOtherValue()) return "otherValue(" + this.asOtherValue() + ")";
      else throw schema.runtime.err.SchemaException.err();

   }
   public virtual bool 
   eq(SqlConstant/*!*/ obj) {

      if (obj == null) return false;
      if (this == obj) return true;
      // The constructor never stores a null value, so the null branch is not taken and the texts
      // are compared with String.Equals, which is an ordinal comparison.
      return
        this.variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value));

   }
   public override bool 
   Equals(Object/*!*/ obj) {

      return obj is SqlConstant/*!*/ && this.eq((SqlConstant/*!*/) obj);

   }
   public override int 
   GetHashCode() {

      if (this.hash == 0) {
         // Example for an int constant (variant 1): 1 * (1 - 79) + 1601 = 1523, which is then
         // XORed with the text's hash.
         int h=this.variant * (this.variant - 79) + 1601;
         if (value != null) {
           Object v = value; 
           // value is always a string here, so the text is hashed with StringImpl.hashCode rather
           // than string.GetHashCode.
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
      // its result is discarded, and then the base call makes the shallow copy.
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
   }

}
}
