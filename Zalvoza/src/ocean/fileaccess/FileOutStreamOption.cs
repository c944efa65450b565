/*
 * Holds one of two outcomes of opening a file for writing: an open java.io.FileOutputStream
 * (variant 0) or an error text (variant 1). The constructor checks through SchemaException.ensure
 * that the value is not null. Instances are built only through createFileOutputStream and
 * createError. A caller tests the variant with isFileOutputStream or isError before calling the
 * matching as method, which fails through ensure on the other variant. Equality compares both
 * variant and value, and the hash is computed on first use and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace ocean.fileaccess {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FileOutStreamOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1735719609;

    /// <summary>
    /// Cached hash, where 0 means not yet computed, so GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    private FileOutStreamOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static ocean.fileaccess.FileOutStreamOption createFileOutputStream(java.io.FileOutputStream value) {
      return new FileOutStreamOption(0, value);
    }

    public static ocean.fileaccess.FileOutStreamOption createError(string value) {
      return new FileOutStreamOption(1, value);
    }

    public virtual bool isFileOutputStream() {
      return variant == 0;
    }

    public virtual java.io.FileOutputStream asFileOutputStream() {
      schema.runtime.err.SchemaException.ensure(isFileOutputStream());
      return (java.io.FileOutputStream) value;
    }

    public virtual bool isError() {
      return variant == 1;
    }

    public virtual string asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (string) value;
    }

    public virtual void match() {
      if (!isFileOutputStream() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isFileOutputStream()) {
        asFileOutputStream();
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// An error holding the text "denied" prints as error(denied), and a stream prints through its
    /// own string form inside fileOutputStream(...).
    /// </summary>
    public override string ToString() {
      string name;
      if (isFileOutputStream()) {
        name = new java.lang.StringBuffer().append("fileOutputStream(").append((object) asFileOutputStream()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append(asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FileOutStreamOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FileOutStreamOption && eq((FileOutStreamOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed differs by variant: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
        // 1*(1-79)+1601 = 1523.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is replaced by TYPE_HASH, so the cache test above does not treat it as
        // unset and recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
