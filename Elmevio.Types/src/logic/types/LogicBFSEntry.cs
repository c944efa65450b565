/*
 * A two-valued marker for a breadth-first search, notVisited or onPath, encoded as an int variant.
 * The create methods return one shared instance per value, and every query compares the variant
 * number. match and ToString throw for any other variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LogicBFSEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1714092641;

    /// <summary>
    /// One shared instance for each of the two values; eq compares variants rather than references.
    /// </summary>
    private static readonly LogicBFSEntry CONST_NOTVISITED = new LogicBFSEntry(0);

    private static readonly LogicBFSEntry CONST_ONPATH = new LogicBFSEntry(1);

    private readonly int variant;

    private LogicBFSEntry(int variant) {
      this.variant = variant;
    }

    public static elmevio.logic.types.LogicBFSEntry createNotVisited() {
      return CONST_NOTVISITED;
    }

    public static elmevio.logic.types.LogicBFSEntry createOnPath() {
      return CONST_ONPATH;
    }

    /// <summary>
    /// Throws when the variant is neither 0 nor 1.
    /// </summary>
    public virtual void match() {
      if (!isNotVisited() && !isOnPath()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNotVisited() {
      return variant == 0;
    }

    public virtual bool isOnPath() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isNotVisited()) {
        name = "notVisited";
      } else if (isOnPath()) {
        name = "onPath";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// A null argument gives false rather than an exception.
    /// </summary>
    public virtual bool eq(LogicBFSEntry obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is LogicBFSEntry && eq((LogicBFSEntry) obj);
    }

    /// <summary>
    /// Parsed as (variant*(variant-79)+1601) ^ TYPE_HASH: notVisited (0) gives 1601 ^ TYPE_HASH and
    /// onPath (1) gives 1*(-78)+1601 = 1523, XORed with TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
