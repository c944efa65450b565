/*
 * Immutable value holding an ArgsOpenUfn, an ArgsOpenGrs and an optional repository file path. The
 * two nested values are required and are checked by create and by their set methods. The path may
 * be null; tryGetRepositoryFile then reports it as absent, and eq and GetHashCode treat null as a
 * value of its own. Changing a field returns a new instance. eq checks ufn, grs and then the path,
 * and stops at the first difference.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.appargs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ArgsOpenDoc : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 6485713;

    private int hash;

    private readonly ArgsOpenUfn ufn;

    private readonly ArgsOpenGrs grs;

    /// <summary>
    /// May be null, so every reader of this field must allow for that.
    /// </summary>
    private readonly string repositoryFile;

    private ArgsOpenDoc(ArgsOpenUfn ufn, ArgsOpenGrs grs, string repositoryFile) {
      hash = 0;
      this.ufn = ufn;
      this.grs = grs;
      this.repositoryFile = repositoryFile;
    }

    /// <summary>
    /// ufn and grs must be non-null; repositoryFileOrNull is stored as given, null included.
    /// </summary>
    public static elmevio.ui.appLogic.appargs.types.ArgsOpenDoc create(ArgsOpenUfn ufn, ArgsOpenGrs grs, string repositoryFileOrNull) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      schema.runtime.err.SchemaException.ensure(grs != null);
      return new ArgsOpenDoc(ufn, grs, repositoryFileOrNull);
    }

    public virtual ArgsOpenUfn getUfn() {
      return ufn;
    }

    public virtual ArgsOpenGrs getGrs() {
      return grs;
    }

    /// <summary>
    /// Returns null when no repository file was supplied.
    /// </summary>
    public virtual string tryGetRepositoryFile() {
      return repositoryFile;
    }

    public virtual elmevio.ui.appLogic.appargs.types.ArgsOpenDoc setUfn(ArgsOpenUfn ufn) {
      schema.runtime.err.SchemaException.ensure(ufn != null);
      return new ArgsOpenDoc(ufn, grs, repositoryFile);
    }

    public virtual elmevio.ui.appLogic.appargs.types.ArgsOpenDoc setGrs(ArgsOpenGrs grs) {
      schema.runtime.err.SchemaException.ensure(grs != null);
      return new ArgsOpenDoc(ufn, grs, repositoryFile);
    }

    /// <summary>
    /// Unlike the other set methods this one checks nothing, so passing null clears the path.
    /// </summary>
    public virtual elmevio.ui.appLogic.appargs.types.ArgsOpenDoc setRepositoryFile(string repositoryFileOrNull) {
      return new ArgsOpenDoc(ufn, grs, repositoryFileOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ArgsOpenDoc && eq((ArgsOpenDoc) obj);
    }

    public virtual bool eq(ArgsOpenDoc obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUfn(this, obj) && eqGrs(this, obj) && eqRepositoryFile(this, obj);
    }

    private static bool eqUfn(elmevio.ui.appLogic.appargs.types.ArgsOpenDoc o1, elmevio.ui.appLogic.appargs.types.ArgsOpenDoc o2) {
      ArgsOpenUfn ufn1 = o1.getUfn();
      ArgsOpenUfn ufn2 = o2.getUfn();
      if (ufn1 == null) {
        return ufn2 == null;
      }
      return ufn2 != null && ufn1.eq(ufn2);
    }

    private static bool eqGrs(elmevio.ui.appLogic.appargs.types.ArgsOpenDoc o1, elmevio.ui.appLogic.appargs.types.ArgsOpenDoc o2) {
      ArgsOpenGrs grs1 = o1.getGrs();
      ArgsOpenGrs grs2 = o2.getGrs();
      if (grs1 == null) {
        return grs2 == null;
      }
      return grs2 != null && grs1.eq(grs2);
    }

    /// <summary>
    /// Two missing paths compare equal, and a missing path never equals a present one; two present
    /// paths are compared by content.
    /// </summary>
    private static bool eqRepositoryFile(elmevio.ui.appLogic.appargs.types.ArgsOpenDoc o1, elmevio.ui.appLogic.appargs.types.ArgsOpenDoc o2) {
      string repositoryFile1 = o1.tryGetRepositoryFile();
      string repositoryFile2 = o2.tryGetRepositoryFile();
      if (repositoryFile1 == null) {
        return repositoryFile2 == null;
      }
      return repositoryFile2 != null && com.ms.vjsharp.lang.StringImpl.equals(repositoryFile1, (object) repositoryFile2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ufn=");
      buffer.append((object) getUfn());
      buffer.append(", ");
      buffer.append("grs=");
      buffer.append((object) getGrs());
      buffer.append(", ");
      buffer.append("repositoryFile=");
      buffer.append(tryGetRepositoryFile());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // ufn and grs are dereferenced without a check, which relies on create and the set methods
        // having kept them non-null.
        h ^= ufn.GetHashCode() + 1227390125;
        h ^= grs.GetHashCode() + 1227377048;
        // A null path adds only the constant, so it needs no dereference; a present path adds its
        // string hash plus the same constant.
        h ^= repositoryFile != null ? com.ms.vjsharp.lang.StringImpl.hashCode(repositoryFile) + -1884452554 : -1884452554;
        // A zero result becomes TYPE_HASH, so the cache marker is never stored as a real hash.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
