/*
 * Two-valued immutable marker for the left or right side, backed by an integer variant. The
 * private constructor is called only for the two shared constants, so createLeft and createRight
 * always hand out the same two instances. As a result, the throwing branches in match and ToString
 * run only for a variant other than 0 or 1.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.reportschema.selAndPtrs{
  [Serializable]
  public class Side: ImmObject
  {
    private static readonly int TYPE_HASH = 2576759;
    readonly private int variant;

    ///////////////////////
    //implementace
    ///////////////////////

    // konstrukcni metoda pro storu
    private Side(int variant): base()
    {
      this.variant = variant;
    }

    ///////////////////////
    // konstrukce pro storu
    ///////////////////////

    // konstanty
    private static readonly Side CONST_LEFT = new Side(0);
    private static readonly Side CONST_RIGHT = new Side(1);

    ///////////////////////
    // rozhrani
    ///////////////////////

    public static Side createLeft()
    {
      // Returns the shared instance, so repeated calls give reference-equal objects.
      Side result = CONST_LEFT;
      return result;
    }

    public static Side createRight()
    {
      Side result = CONST_RIGHT;
      return result;
    }

    // nelze samostatne umistit do typu vzhledem ke implementaci
    public virtual void match()
    {
      if (isLeft()) {}
      else if (isRight()) {}
      else {
        throw Err.errM(this);
      }
    }

    public virtual bool isLeft()
    {
      bool result = variant == 0;
      return result;
    }

    public virtual bool isRight()
    {
      bool result = variant == 1;
      return result;
    }

    public override string ToString()
    {
      string result;
      if (isLeft()) {
        result = "left";
      }
      else if (isRight()) {
        result = "right";
      }
      else {
        throw SchemaException.err();
      }
      return result;
    }

    public virtual bool eq(Side obj)
    {
      bool result;
      if (obj == null) {
        result = false;
      }
      else {
        // Compares the variant only, so for the two shared constants the result agrees with
        // reference comparison.
        result = variant == obj.variant;
      }
      return result;
    }

    public override bool Equals(Object obj)
    {
      bool result = obj is Side && eq((Side)obj);
      return result;
    }

    public override int GetHashCode()
    {
      // Addition binds tighter than XOR, so left yields 1601 ^ TYPE_HASH and right yields (1 * -78
      // + 1601) = 1523 ^ TYPE_HASH.
      int result = variant * (variant - 79) + 1601 ^ Side.TYPE_HASH;
      return result;
    }
  }
}
