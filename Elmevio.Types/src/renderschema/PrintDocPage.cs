/*
 * An immutable wrapper holding the draw commands for one printed page. The commands are required
 * both by create and by setCmds, which returns a new page instead of changing this one. Equality
 * follows the commands' eq, and the hash is cached after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PrintDocPage : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2132102298;

    /// <summary>
    /// Cached hash. The value 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.renderschema.DrawCmds cmds;

    private PrintDocPage(elmevio.renderschema.DrawCmds cmds) {
      hash = 0;
      this.cmds = cmds;
    }

    public static elmevio.renderschema.PrintDocPage create(elmevio.renderschema.DrawCmds cmds) {
      schema.runtime.err.SchemaException.ensure(cmds != null);
      return new PrintDocPage(cmds);
    }

    public virtual elmevio.renderschema.DrawCmds getCmds() {
      return cmds;
    }

    /// <summary>
    /// Builds a fresh page with the given commands. Nothing from the receiver carries over, because
    /// cmds is its only field.
    /// </summary>
    public virtual elmevio.renderschema.PrintDocPage setCmds(elmevio.renderschema.DrawCmds cmds) {
      schema.runtime.err.SchemaException.ensure(cmds != null);
      return new PrintDocPage(cmds);
    }

    public override bool Equals(object obj) {
      return obj is PrintDocPage && eq((PrintDocPage) obj);
    }

    public virtual bool eq(PrintDocPage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Identity and null are already settled above. Otherwise two pages are equal exactly when
      // their command lists are eq.
      return eqCmds(this, obj);
    }

    /// <summary>
    /// The null branch is kept for totality. create and setCmds reject null, so instances built
    /// through them never reach it.
    /// </summary>
    private static bool eqCmds(elmevio.renderschema.PrintDocPage o1, elmevio.renderschema.PrintDocPage o2) {
      elmevio.renderschema.DrawCmds cmds1 = o1.getCmds();
      elmevio.renderschema.DrawCmds cmds2 = o2.getCmds();
      if (cmds1 == null) {
        return cmds2 == null;
      }
      return cmds2 != null && cmds1.eq(cmds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cmds=");
      buffer.append((object) getCmds());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// h starts at TYPE_HASH and is XORed with the commands' hash plus a fixed offset.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= cmds.GetHashCode() + -606141495;
        // If the result is 0, TYPE_HASH is stored instead, because 0 marks the cache as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
