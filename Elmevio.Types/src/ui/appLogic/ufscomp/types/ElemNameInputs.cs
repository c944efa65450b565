/*
 * Pairs a StringInput name with an ElemNameKind as an immutable value. create and the two set
 * methods check both parts against null, and each set method returns a new pair with one part
 * replaced. Equality compares the parts with their own eq methods, and GetHashCode folds their
 * hashes once into the cached hash field.
 */
using System;
using ocean.common;
using elmevio.ui.appLogic.dialog.types;
using schema.runtime.err;

namespace elmevio.ui.appLogic.ufscomp.types {

public class ElemNameInputs
   : schema.runtime.datatypes.ImmObject {

  const int TYPE_HASH = 660406627;
  int hash = 0;

  readonly StringInput/*!*/ name;
  readonly ElemNameKind/*!*/ kind;

  /// <summary>
  /// Does no checks of its own; the null checks live in create and the set methods, so both fields
  /// are non-null for every instance they build.
  /// </summary>
  ElemNameInputs(StringInput/*!*/ name,
      ElemNameKind/*!*/ kind)
  { hash = 0;
    this.name = name;
    this.kind = kind;
  }

  public static ElemNameInputs/*!*/ create(StringInput/*!*/ name,
      ElemNameKind/*!*/ kind)
  { SchemaException.ensure(name != null);
    SchemaException.ensure(kind != null);
    ElemNameInputs/*!*/ result = new ElemNameInputs(name, kind);
    return result;
  }

  public virtual StringInput/*!*/ getName()
  { StringInput/*!*/ result = name;
    return result;
  }

  public virtual ElemNameKind/*!*/ getKind()
  { ElemNameKind/*!*/ result = kind;
    return result;
  }

  /// <summary>
  /// Returns a copy with the new name and the current kind; the receiver is left as it was. setKind
  /// works the same way for the kind.
  /// </summary>
  public virtual ElemNameInputs/*!*/ setName(StringInput/*!*/ name)
  { SchemaException.ensure(name != null);
    ElemNameInputs/*!*/ result = new ElemNameInputs(name, kind);
    return result;
  }

  public virtual ElemNameInputs/*!*/ setKind(ElemNameKind/*!*/ kind)
  { SchemaException.ensure(kind != null);
    ElemNameInputs/*!*/ result = new ElemNameInputs(name, kind);
    return result;
  }

  public override bool Equals(Object obj)
  { bool result = obj is ElemNameInputs && eq((ElemNameInputs)obj);
    return result;
  }

  public virtual bool eq(ElemNameInputs obj)
  { bool/*!*/ result;
    if (obj == null)
      result = false;
    else if (this == obj)
      result = true;
    else
      result =
        ElemNameInputs.eqName(this, obj) && ElemNameInputs.eqKind(this, obj);
    return result;
  }

  /// <summary>
  /// Two null names count as equal and a single null counts as unequal; otherwise the comparison
  /// uses StringInput's eq. eqKind follows the same rule for the kind.
  /// </summary>
  static bool eqName(ElemNameInputs/*!*/ o1, ElemNameInputs/*!*/ o2)
  { bool/*!*/ result =
      o1.getName() == null && o2.getName() == null ||
      o1.getName() != null && o2.getName() != null &&
      o1.getName().eq(o2.getName());
    return result;
  }

  static bool eqKind(ElemNameInputs/*!*/ o1, ElemNameInputs/*!*/ o2)
  { bool/*!*/ result =
      o1.getKind() == null && o2.getKind() == null ||
      o1.getKind() != null && o2.getKind() != null &&
      o1.getKind().eq(o2.getKind());
    return result;
  }

  public override String/*!*/ ToString()
  { java.lang.StringBuffer/*!*/ result = new java.lang.StringBuffer();
    result.append("{");
    result.append("name=");
    result.append((object)getName());
    result.append(", ");
    result.append("kind=");
    result.append((object)getKind());
    result.append("}");
    String/*!*/ text = result.ToString();
    return text;
  }

  /// <summary>
  /// Starts at TYPE_HASH and XORs in each part's hash plus its own offset, dereferencing both parts
  /// on the strength of the null checks. A 0 result becomes TYPE_HASH so the cache stays valid.
  /// </summary>
  public override int GetHashCode()
  { if (hash == 0) {
      hash = ElemNameInputs.TYPE_HASH;
      
      hash ^= (name.GetHashCode()) + -605825061;
      hash ^= (kind.GetHashCode()) + -605906716;
      
      if (hash == 0)
        hash = ElemNameInputs.TYPE_HASH;
    }
    return hash;
  }

  public virtual Object/*!*/ MemberwiseClone()
  { com.ms.vjsharp.lang.ObjectImpl.clone(this);
    Object/*!*/ result = base.MemberwiseClone();
    return result;
  }
}

}
