/*
 * Holds a repository as a root RRepDirectory plus an int uniqueIdent in an immutable value. create
 * and setRoot check root for null with SchemaException.ensure, while uniqueIdent accepts any int.
 * Each setter returns a new instance. Equality compares the root with its own eq and then the int.
 * The hash combines both and is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.repository {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportRepository : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1074307138;

    private int hash;

    private readonly elmevio.reportschema.repository.RRepDirectory root;

    /// <summary>
    /// Compared by value in eq and added into the hash; no range is enforced, so zero and negative
    /// values are accepted.
    /// </summary>
    private readonly int uniqueIdent;

    private ReportRepository(elmevio.reportschema.repository.RRepDirectory root, int uniqueIdent) {
      hash = 0;
      this.root = root;
      this.uniqueIdent = uniqueIdent;
    }

    public static elmevio.reportschema.repository.ReportRepository create(elmevio.reportschema.repository.RRepDirectory root, int uniqueIdent) {
      schema.runtime.err.SchemaException.ensure(root != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ReportRepository(root, uniqueIdent);
    }

    public virtual elmevio.reportschema.repository.RRepDirectory getRoot() {
      return root;
    }

    public virtual int getUniqueIdent() {
      return uniqueIdent;
    }

    public virtual elmevio.reportschema.repository.ReportRepository setRoot(elmevio.reportschema.repository.RRepDirectory root) {
      schema.runtime.err.SchemaException.ensure(root != null);
      return new ReportRepository(root, uniqueIdent);
    }

    /// <summary>
    /// Keeps the same root reference, so the directory tree is shared between the old and the new
    /// instance.
    /// </summary>
    public virtual elmevio.reportschema.repository.ReportRepository setUniqueIdent(int uniqueIdent) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ReportRepository(root, uniqueIdent);
    }

    public override bool Equals(object obj) {
      return obj is ReportRepository && eq((ReportRepository) obj);
    }

    public virtual bool eq(ReportRepository obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The root is compared first; the int check runs only when the directory trees are equal by
      // RRepDirectory.eq.
      return eqRoot(this, obj) && eqUniqueIdent(this, obj);
    }

    private static bool eqRoot(elmevio.reportschema.repository.ReportRepository o1, elmevio.reportschema.repository.ReportRepository o2) {
      elmevio.reportschema.repository.RRepDirectory root1 = o1.getRoot();
      elmevio.reportschema.repository.RRepDirectory root2 = o2.getRoot();
      if (root1 == null) {
        return root2 == null;
      }
      return root2 != null && root1.eq(root2);
    }

    private static bool eqUniqueIdent(elmevio.reportschema.repository.ReportRepository o1, elmevio.reportschema.repository.ReportRepository o2) {
      return o1.getUniqueIdent() == o2.getUniqueIdent();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("root=");
      buffer.append((object) getRoot());
      buffer.append(", ");
      buffer.append("uniqueIdent=");
      buffer.append(getUniqueIdent());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= root.GetHashCode() + -605692366;
        // For uniqueIdent near int.MaxValue this sum leaves the int range; in C#'s default
        // unchecked context it wraps around rather than throwing.
        h ^= uniqueIdent + 1850468687;
        // A zero result is replaced by TYPE_HASH because zero in the hash field means not yet
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
