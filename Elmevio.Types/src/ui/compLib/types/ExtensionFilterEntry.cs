/*
 * Pairs a description string with an Extensions set as one immutable record. create and both
 * set-methods reject null fields and return new instances. Equality compares the description as a
 * string and the extensions through their eq, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExtensionFilterEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1880905157;

    private int hash;

    private readonly string descr;

    private readonly elmevio.ui.compLib.types.Extensions extensions;

    /// <summary>
    /// Private so that every instance passes the null checks in create or a set-method.
    /// </summary>
    private ExtensionFilterEntry(string descr, elmevio.ui.compLib.types.Extensions extensions) {
      hash = 0;
      this.descr = descr;
      this.extensions = extensions;
    }

    public static elmevio.ui.compLib.types.ExtensionFilterEntry create(string descr, elmevio.ui.compLib.types.Extensions extensions) {
      schema.runtime.err.SchemaException.ensure(descr != null);
      schema.runtime.err.SchemaException.ensure(extensions != null);
      return new ExtensionFilterEntry(descr, extensions);
    }

    public virtual string getDescr() {
      return descr;
    }

    public virtual elmevio.ui.compLib.types.Extensions getExtensions() {
      return extensions;
    }

    /// <summary>
    /// Keeps the current extensions and replaces only the description.
    /// </summary>
    public virtual elmevio.ui.compLib.types.ExtensionFilterEntry setDescr(string descr) {
      schema.runtime.err.SchemaException.ensure(descr != null);
      return new ExtensionFilterEntry(descr, extensions);
    }

    public virtual elmevio.ui.compLib.types.ExtensionFilterEntry setExtensions(elmevio.ui.compLib.types.Extensions extensions) {
      schema.runtime.err.SchemaException.ensure(extensions != null);
      return new ExtensionFilterEntry(descr, extensions);
    }

    public override bool Equals(object obj) {
      return obj is ExtensionFilterEntry && eq((ExtensionFilterEntry) obj);
    }

    public virtual bool eq(ExtensionFilterEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDescr(this, obj) && eqExtensions(this, obj);
    }

    private static bool eqDescr(elmevio.ui.compLib.types.ExtensionFilterEntry o1, elmevio.ui.compLib.types.ExtensionFilterEntry o2) {
      string descr1 = o1.getDescr();
      string descr2 = o2.getDescr();
      // Two null descriptions count as equal; non-null ones are compared by content through
      // StringImpl.equals.
      if (descr1 == null) {
        return descr2 == null;
      }
      return descr2 != null && com.ms.vjsharp.lang.StringImpl.equals(descr1, (object) descr2);
    }

    private static bool eqExtensions(elmevio.ui.compLib.types.ExtensionFilterEntry o1, elmevio.ui.compLib.types.ExtensionFilterEntry o2) {
      elmevio.ui.compLib.types.Extensions extensions1 = o1.getExtensions();
      elmevio.ui.compLib.types.Extensions extensions2 = o2.getExtensions();
      if (extensions1 == null) {
        return extensions2 == null;
      }
      return extensions2 != null && extensions1.eq(extensions2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("descr=");
      // Appended as a string, so the text reads like "{descr=Images, extensions=...}" followed by
      // the extensions' own rendering.
      buffer.append(getDescr());
      buffer.append(", ");
      buffer.append("extensions=");
      buffer.append((object) getExtensions());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Zero means not yet computed, and a zero result is swapped for TYPE_HASH so the cache stays
      // filled.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Hashes descr through StringImpl.hashCode and extensions through GetHashCode, each
        // shifted by its own offset before the XOR. No null checks are needed because both fields
        // are required.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(descr) + -1609817935;
        h ^= extensions.GetHashCode() + 391089508;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
