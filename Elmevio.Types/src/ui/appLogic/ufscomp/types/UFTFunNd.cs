/*
 * Keeps a FunctionRef, a Function and an optional name string as one immutable value. The two
 * typed fields are required by create and by their setters. The name string may be null, and
 * setUfnName can clear it. Each setter returns a fresh instance with one field replaced. eq
 * compares name, function and ufnName in that order, and GetHashCode combines all three once and
 * caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.ufscomp.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFTFunNd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash mix and substitute for a mix that comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -2011139726;

    /// <summary>
    /// 0 until GetHashCode has run; setters produce new objects, so a cached value never goes
    /// stale.
    /// </summary>
    private int hash;

    private readonly FunctionRef name;

    private readonly Function function;

    /// <summary>
    /// May be null; it is compared and hashed with that case handled separately.
    /// </summary>
    private readonly string ufnName;

    private UFTFunNd(FunctionRef name, Function function, string ufnName) {
      hash = 0;
      this.name = name;
      this.function = function;
      this.ufnName = ufnName;
    }

    /// <summary>
    /// name and function fail the ensure check when null; ufnNameOrNull is stored unchanged.
    /// </summary>
    public static elmevio.ui.appLogic.ufscomp.types.UFTFunNd create(FunctionRef name, Function function, string ufnNameOrNull) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(function != null);
      return new UFTFunNd(name, function, ufnNameOrNull);
    }

    public virtual FunctionRef getName() {
      return name;
    }

    public virtual Function getFunction() {
      return function;
    }

    public virtual string tryGetUfnName() {
      return ufnName;
    }

    /// <summary>
    /// The replacement FunctionRef is checked as in create, and function and ufnName are carried
    /// over.
    /// </summary>
    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNd setName(FunctionRef name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFTFunNd(name, function, ufnName);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNd setFunction(Function function) {
      schema.runtime.err.SchemaException.ensure(function != null);
      return new UFTFunNd(name, function, ufnName);
    }

    public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNd setUfnName(string ufnNameOrNull) {
      return new UFTFunNd(name, function, ufnNameOrNull);
    }

    public override bool Equals(object obj) {
      return obj is UFTFunNd && eq((UFTFunNd) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference before any field is compared.
    /// </summary>
    public virtual bool eq(UFTFunNd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqFunction(this, obj) && eqUfnName(this, obj);
    }

    private static bool eqName(elmevio.ui.appLogic.ufscomp.types.UFTFunNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFunNd o2) {
      FunctionRef name1 = o1.getName();
      FunctionRef name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && name1.eq(name2);
    }

    private static bool eqFunction(elmevio.ui.appLogic.ufscomp.types.UFTFunNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFunNd o2) {
      Function function1 = o1.getFunction();
      Function function2 = o2.getFunction();
      if (function1 == null) {
        return function2 == null;
      }
      return function2 != null && function1.eq(function2);
    }

    /// <summary>
    /// Name strings match when both are absent, or when StringImpl.equals finds the same content; a
    /// present name never matches an absent one.
    /// </summary>
    private static bool eqUfnName(elmevio.ui.appLogic.ufscomp.types.UFTFunNd o1, elmevio.ui.appLogic.ufscomp.types.UFTFunNd o2) {
      string ufnName1 = o1.tryGetUfnName();
      string ufnName2 = o2.tryGetUfnName();
      if (ufnName1 == null) {
        return ufnName2 == null;
      }
      return ufnName2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufnName1, (object) ufnName2);
    }

    /// <summary>
    /// Output looks like {name=..., function=..., ufnName=...}, with ufnName appended as a string.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append((object) getName());
      buffer.append(", ");
      buffer.append("function=");
      buffer.append((object) getFunction());
      buffer.append(", ");
      buffer.append("ufnName=");
      buffer.append(tryGetUfnName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // name and function are hashed without null checks because construction rules them out; a
      // null ufnName contributes only its offset.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= name.GetHashCode() + -605825061;
        h ^= function.GetHashCode() + -118445784;
        h ^= ufnName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792 : 1379224792;
        // Keeps 0 free as the "not computed" marker by storing TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
