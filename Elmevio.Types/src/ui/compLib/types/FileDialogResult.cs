/*
 * Holds the result of a file dialog as a tagged value with two variants. Variant 0 (OK) carries an
 * FSPath, and variant 1 (CANCEL) carries nothing and is one shared instance. Callers test the
 * variant with isOK or isCANCEL before calling asOK, which fails on CANCEL. Equality compares the
 * variant and the payload, and the hash is computed once and then kept.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FileDialogResult : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into the hash when there is no payload, and used in its place when the mixed hash
    /// comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 181063489;

    /// <summary>
    /// Lazily filled hash cache, where 0 means not yet computed; it is not readonly because
    /// GetHashCode writes it.
    /// </summary>
    private int hash;

    /// <summary>
    /// createCANCEL always returns this one object, so CANCEL results are also equal by reference.
    /// </summary>
    private static readonly FileDialogResult CONST_CANCEL = new FileDialogResult(1);

    /// <summary>
    /// 0 stands for OK and 1 for CANCEL; every test on the result compares this field.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private FileDialogResult(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// The payload constructor refuses null, so an OK result always holds a path.
    /// </summary>
    private FileDialogResult(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ui.compLib.types.FileDialogResult createOK(elmevio.ui.compLib.types.FSPath value) {
      return new FileDialogResult(0, value);
    }

    public static elmevio.ui.compLib.types.FileDialogResult createCANCEL() {
      return CONST_CANCEL;
    }

    public virtual bool isOK() {
      return variant == 0;
    }

    /// <summary>
    /// Throws through SchemaException.ensure when called on CANCEL; check isOK first.
    /// </summary>
    public virtual elmevio.ui.compLib.types.FSPath asOK() {
      schema.runtime.err.SchemaException.ensure(isOK());
      return (elmevio.ui.compLib.types.FSPath) value;
    }

    public virtual bool isCANCEL() {
      return variant == 1;
    }

    /// <summary>
    /// Throws unless the variant is one of the two known ones.
    /// </summary>
    public virtual void match() {
      if (!isOK() && !isCANCEL()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isOK()) {
        asOK();
      } else if (isCANCEL()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isOK()) {
        name = new java.lang.StringBuffer().append("OK(").append((object) asOK()).append(")").ToString();
      } else if (isCANCEL()) {
        name = "CANCEL";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FileDialogResult obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The payload is compared with Equals, so two OK results with equal paths are equal even
      // when they are different objects.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FileDialogResult && eq((FileDialogResult) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // For CANCEL this gives 1 * (1 - 79) + 1601 = 1523, which is then XORed with TYPE_HASH.
        // For OK it gives 1601, which is then XORed with the path's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of zero is swapped for TYPE_HASH, so a stored 0 can only mean "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
