/*
 * Holds a non-null path string as an immutable value whose equality and hash depend only on that
 * string. create and setPath both reject null and build a fresh instance, so a path is never null
 * once built. The hash is computed on first use and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FSPath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2083173010;

    /// <summary>
    /// Zero means the hash has not been computed yet; GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private readonly string path;

    private FSPath(string path) {
      hash = 0;
      this.path = path;
    }

    public static elmevio.ui.compLib.types.FSPath create(string path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new FSPath(path);
    }

    public virtual string getPath() {
      return path;
    }

    /// <summary>
    /// Returns a new FSPath and leaves this one unchanged.
    /// </summary>
    public virtual elmevio.ui.compLib.types.FSPath setPath(string path) {
      schema.runtime.err.SchemaException.ensure(path != null);
      return new FSPath(path);
    }

    public override bool Equals(object obj) {
      return obj is FSPath && eq((FSPath) obj);
    }

    public virtual bool eq(FSPath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPath(this, obj);
    }

    private static bool eqPath(elmevio.ui.compLib.types.FSPath o1, elmevio.ui.compLib.types.FSPath o2) {
      string path1 = o1.getPath();
      string path2 = o2.getPath();
      // create and setPath reject null, so in practice both paths are non-null and the string
      // comparison decides.
      if (path1 == null) {
        return path2 == null;
      }
      return path2 != null && com.ms.vjsharp.lang.StringImpl.equals(path1, (object) path2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("path=");
      // A path of docs gives "{path=docs}".
      buffer.append(getPath());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(path) + -605765259;
        // A computed zero is stored as TYPE_HASH so that zero keeps meaning "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
