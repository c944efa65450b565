/*
 * Holds an immutable pair of strings, a name and an expression text, with value equality and a
 * cached hash. Instances come only from create, which checks both strings for null via ensure. The
 * setters never modify this object; each returns a new instance with one field replaced. Equals
 * delegates to eq, which compares both fields with Java string equality. GetHashCode mixes the two
 * string hashes with TYPE_HASH and keeps the result in the hash field after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.mgrs {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFExprDialogResult : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1679126219;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; this is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly string exprText;

    private UFExprDialogResult(string name, string exprText) {
      hash = 0;
      this.name = name;
      this.exprText = exprText;
    }

    public static elmevio.ui.appLogic.mgrs.UFExprDialogResult create(string name, string exprText) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(exprText != null);
      return new UFExprDialogResult(name, exprText);
    }

    public virtual string getName() {
      return name;
    }

    public virtual string getExprText() {
      return exprText;
    }

    /// <summary>
    /// Returns a copy with the new name and the same exprText. Callers must use the returned value,
    /// because this instance's readonly fields stay as they were.
    /// </summary>
    public virtual elmevio.ui.appLogic.mgrs.UFExprDialogResult setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFExprDialogResult(name, exprText);
    }

    public virtual elmevio.ui.appLogic.mgrs.UFExprDialogResult setExprText(string exprText) {
      schema.runtime.err.SchemaException.ensure(exprText != null);
      return new UFExprDialogResult(name, exprText);
    }

    public override bool Equals(object obj) {
      return obj is UFExprDialogResult && eq((UFExprDialogResult) obj);
    }

    public virtual bool eq(UFExprDialogResult obj) {
      if (obj == null) {
        return false;
      }
      // The reference check skips the field comparison when both sides are the same object.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqExprText(this, obj);
    }

    private static bool eqName(elmevio.ui.appLogic.mgrs.UFExprDialogResult o1, elmevio.ui.appLogic.mgrs.UFExprDialogResult o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqExprText(elmevio.ui.appLogic.mgrs.UFExprDialogResult o1, elmevio.ui.appLogic.mgrs.UFExprDialogResult o2) {
      string exprText1 = o1.getExprText();
      string exprText2 = o2.getExprText();
      if (exprText1 == null) {
        return exprText2 == null;
      }
      return exprText2 != null && com.ms.vjsharp.lang.StringImpl.equals(exprText1, (object) exprText2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("exprText=");
      buffer.append(getExprText());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(exprText) + 871409170;
        // If the XOR mix comes out 0, TYPE_HASH is stored instead, so a zero result is not
        // recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
