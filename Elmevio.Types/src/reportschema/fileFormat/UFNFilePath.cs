/*
 * Pairs two strings, ufnPath and ufnFile, in an immutable value. Both must be non-null at create
 * and in each setter, which check with SchemaException.ensure and return a new instance. Equality
 * compares both strings with StringImpl.equals, and the hash uses StringImpl.hashCode on each, so
 * comparison and hashing go through the same string routines. The hash is computed once and then
 * cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.fileFormat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFNFilePath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1088368318;

    private int hash;

    private readonly string ufnPath;

    private readonly string ufnFile;

    /// <summary>
    /// Private, so create and the setters, with their null checks, are the only way to build an
    /// instance.
    /// </summary>
    private UFNFilePath(string ufnPath, string ufnFile) {
      hash = 0;
      this.ufnPath = ufnPath;
      this.ufnFile = ufnFile;
    }

    public static elmevio.reportschema.fileFormat.UFNFilePath create(string ufnPath, string ufnFile) {
      schema.runtime.err.SchemaException.ensure(ufnPath != null);
      schema.runtime.err.SchemaException.ensure(ufnFile != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public virtual string getUfnPath() {
      return ufnPath;
    }

    public virtual string getUfnFile() {
      return ufnFile;
    }

    public virtual elmevio.reportschema.fileFormat.UFNFilePath setUfnPath(string ufnPath) {
      schema.runtime.err.SchemaException.ensure(ufnPath != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public virtual elmevio.reportschema.fileFormat.UFNFilePath setUfnFile(string ufnFile) {
      schema.runtime.err.SchemaException.ensure(ufnFile != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public override bool Equals(object obj) {
      return obj is UFNFilePath && eq((UFNFilePath) obj);
    }

    public virtual bool eq(UFNFilePath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both strings must match for equality; the path is compared first and the file only if the
      // paths agree.
      return eqUfnPath(this, obj) && eqUfnFile(this, obj);
    }

    private static bool eqUfnPath(elmevio.reportschema.fileFormat.UFNFilePath o1, elmevio.reportschema.fileFormat.UFNFilePath o2) {
      string ufnPath1 = o1.getUfnPath();
      string ufnPath2 = o2.getUfnPath();
      // The null handling treats two null strings as equal, though create and the setters check
      // for null before construction.
      if (ufnPath1 == null) {
        return ufnPath2 == null;
      }
      return ufnPath2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnPath1, (object) ufnPath2);
    }

    private static bool eqUfnFile(elmevio.reportschema.fileFormat.UFNFilePath o1, elmevio.reportschema.fileFormat.UFNFilePath o2) {
      string ufnFile1 = o1.getUfnFile();
      string ufnFile2 = o2.getUfnFile();
      if (ufnFile1 == null) {
        return ufnFile2 == null;
      }
      return ufnFile2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnFile1, (object) ufnFile2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ufnPath=");
      buffer.append(getUfnPath());
      buffer.append(", ");
      buffer.append("ufnFile=");
      buffer.append(getUfnFile());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each string gets its own constant offset before the XOR, so identical path and file
        // strings do not simply cancel out to TYPE_HASH.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ufnPath) + 1379284594;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ufnFile) + 1378994121;
        // Zero marks the cache as empty, so a zero result is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
