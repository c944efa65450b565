/*
 * Represents one of two fixed states, notVisited and onPath, as an int variant held by two shared
 * instances; equality, printing and hashing all depend only on that variant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BFSEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -794552029;

    /// <summary>
    /// The constructor is private and the factories return these two fields, so each state has
    /// exactly one object.
    /// </summary>
    private static readonly BFSEntry CONST_NOTVISITED = new BFSEntry(0);

    private static readonly BFSEntry CONST_ONPATH = new BFSEntry(1);

    private readonly int variant;

    private BFSEntry(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.BFSEntry createNotVisited() {
      return CONST_NOTVISITED;
    }

    public static elmevio.reportschema.document.BFSEntry createOnPath() {
      return CONST_ONPATH;
    }

    /// <summary>
    /// Throws unless the variant is one of the two known states.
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

    public virtual bool eq(BFSEntry obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is BFSEntry && eq((BFSEntry) obj);
    }

    public override int GetHashCode() {
      // C# applies * before + before ^, so variant 0 hashes to 1601 ^ TYPE_HASH and variant 1 to
      // (1 * -78 + 1601) = 1523 ^ TYPE_HASH, which keeps the two states apart.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}
