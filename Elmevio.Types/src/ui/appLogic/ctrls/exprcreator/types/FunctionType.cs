/*
 * Immutable value naming a function type and holding its FunctionSpecs list. create and the set
 * methods reject null and return new instances. eq compares the name by content and then the list
 * through FunctionSpecs.eq, which compares the backing arrays. GetHashCode mixes the name hash
 * with the list hash and caches the result, so the list is hashed at most once per instance unless
 * the zero fallback applies.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.ctrls.exprcreator.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctionType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -46850222;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    /// <summary>
    /// Never null after create or setSpecs, though it may be the empty list.
    /// </summary>
    private readonly elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionSpecs specs;

    private FunctionType(string name, elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionSpecs specs) {
      hash = 0;
      this.name = name;
      this.specs = specs;
    }

    public static elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType create(string name, elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionSpecs specs) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(specs != null);
      return new FunctionType(name, specs);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionSpecs getSpecs() {
      return specs;
    }

    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new FunctionType(name, specs);
    }

    /// <summary>
    /// Returns a new FunctionType that keeps this name and takes the given list.
    /// </summary>
    public virtual elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType setSpecs(elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionSpecs specs) {
      schema.runtime.err.SchemaException.ensure(specs != null);
      return new FunctionType(name, specs);
    }

    public override bool Equals(object obj) {
      return obj is FunctionType && eq((FunctionType) obj);
    }

    public virtual bool eq(FunctionType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqSpecs(this, obj);
    }

    private static bool eqName(elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType o1, elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// List equality is delegated to FunctionSpecs.eq, and null on both sides counts as equal.
    /// </summary>
    private static bool eqSpecs(elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType o1, elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionType o2) {
      elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionSpecs specs1 = o1.getSpecs();
      elmevio.ui.appLogic.ctrls.exprcreator.types.FunctionSpecs specs2 = o2.getSpecs();
      if (specs1 == null) {
        return specs2 == null;
      }
      return specs2 != null && specs1.eq(specs2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("specs=");
      // The list prints through FunctionSpecs.ToString, so it appears nested in square brackets
      // inside the braces.
      buffer.append((object) getSpecs());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // specs is read without a null check, which relies on the non-null rule from create and
        // setSpecs.
        h ^= specs.GetHashCode() + -1595650872;
        // A zero result is stored as TYPE_HASH, so the zero marker keeps meaning "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
