/*
 * Binds a non-null name to a non-null SelValue in an immutable value. create, setName and
 * setSelValue each check their argument through SchemaException.ensure and return a new instance,
 * so both fields stay non-null in every instance. eq compares the name with the J# string equality
 * and the SelValue with its own eq, and GetHashCode caches a mix of the two.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTValueParamNd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seeds the hash and replaces a computed 0, because 0 in hash means not yet computed.
    /// </summary>
    private const int TYPE_HASH = -572995595;

    private int hash;

    private readonly string name;

    private readonly SelValue selValue;

    private UFTValueParamNd(string name, SelValue selValue) {
      hash = 0;
      this.name = name;
      this.selValue = selValue;
    }

    public static elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd create(string name, SelValue selValue) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(selValue != null);
      return new UFTValueParamNd(name, selValue);
    }

    public virtual string getName() {
      return name;
    }

    public virtual SelValue getSelValue() {
      return selValue;
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFTValueParamNd(name, selValue);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd setSelValue(SelValue selValue) {
      schema.runtime.err.SchemaException.ensure(selValue != null);
      return new UFTValueParamNd(name, selValue);
    }

    public override bool Equals(object obj) {
      return obj is UFTValueParamNd && eq((UFTValueParamNd) obj);
    }

    public virtual bool eq(UFTValueParamNd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The name is checked first, so differing names skip the SelValue comparison.
      return eqName(this, obj) && eqSelValue(this, obj);
    }

    private static bool eqName(elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd o1, elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Compares string contents, not references.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqSelValue(elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd o1, elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd o2) {
      SelValue selValue1 = o1.getSelValue();
      SelValue selValue2 = o2.getSelValue();
      if (selValue1 == null) {
        return selValue2 == null;
      }
      return selValue2 != null && selValue1.eq(selValue2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("selValue=");
      buffer.append((object) getSelValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The name is hashed by StringImpl.hashCode, which, like the content comparison in eqName,
        // depends only on the characters, so equal names give equal hashes.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        // The SelValue term uses the same offset as in UFTValueNd; the seed and the name term set
        // the two types apart.
        h ^= selValue.GetHashCode() + -321731961;
        // A mix of 0 falls back to TYPE_HASH, so the cache is filled after the first call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
