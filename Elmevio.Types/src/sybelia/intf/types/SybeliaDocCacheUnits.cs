/*
 * Holds an ordered list of SybeliaDocCacheUnit values on top of an ObjectArray and never changes
 * it in place. add, put, insert, remove, move and concat each return a new SybeliaDocCacheUnits
 * wrapping whatever array the ObjectArray call hands back. add, put and insert reject null
 * elements, which is what lets get cast without a check. Equality and hash come straight from the
 * backing array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.lang;

namespace elmevio.sybelia.intf.types {
    

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SybeliaDocCacheUnits : schema.runtime.datatypes.ImmObject {
  
  /// <summary>
  /// Shared empty list over ObjectArray.ZERO, the same backing the public constructor uses.
  /// </summary>
  public static readonly SybeliaDocCacheUnits EMPTY = new SybeliaDocCacheUnits();
  
  private readonly ObjectArray arr;
  
  private SybeliaDocCacheUnits(ObjectArray arr) {
    this.arr = arr;
  }
  
  public SybeliaDocCacheUnits() :this(ObjectArray.ZERO) {
  }
  
  public virtual bool eq(SybeliaDocCacheUnits obj) {
    bool res = arr.Equals(obj.arr);
    return res;
  }
  
  public override bool Equals(object obj) {
    return obj is SybeliaDocCacheUnits && eq((SybeliaDocCacheUnits)obj);
  }
  
  public virtual int size() {
    int res = arr.size();
    return res;
  }
  
  public virtual SybeliaDocCacheUnits add(SybeliaDocCacheUnit elem) {
    SchemaException.ensure(elem!=null);
    SybeliaDocCacheUnits res = new SybeliaDocCacheUnits(arr.add(elem));
    return res;
  }
  
  public virtual SybeliaDocCacheUnits put(int i, SybeliaDocCacheUnit elem) {
    SchemaException.ensure(elem!=null);
    SybeliaDocCacheUnits res = new SybeliaDocCacheUnits(arr.put(i,elem));
    return res;
  }
  
  public virtual SybeliaDocCacheUnits insert(int pos, SybeliaDocCacheUnit elem) {
    SchemaException.ensure(elem!=null);
    SybeliaDocCacheUnits res = new SybeliaDocCacheUnits(arr.insert(pos,elem));
    return res;
  }
  
  public virtual SybeliaDocCacheUnits remove(int index) {
    SybeliaDocCacheUnits res = new SybeliaDocCacheUnits(arr.remove(index));
    return res;
  }
  
  public virtual SybeliaDocCacheUnits move(int oldpos, int newpos) {
    SybeliaDocCacheUnits res = new SybeliaDocCacheUnits(arr.move(oldpos,newpos));
    return res;
  }
  
  /// <summary>
  /// Appends obj's elements in index order through add, so each one passes the null check again.
  /// With two elements here and three in obj, three add calls run and each gives a new list. If obj
  /// is empty the loop never runs and this itself is returned.
  /// </summary>
  public virtual SybeliaDocCacheUnits concat(SybeliaDocCacheUnits obj) {
    SybeliaDocCacheUnits result = this;
    for(int i = 0;i < obj.size();i ++ ) {
      result = result.add(obj.get(i));
    }
    return result;
  }
  
  public virtual SybeliaDocCacheUnit get(int ix) {
    // The cast holds for lists built here, because add, put and insert accept only
    // SybeliaDocCacheUnit.
    SybeliaDocCacheUnit res = (SybeliaDocCacheUnit)arr.get(ix);
    SybeliaDocCacheUnit u = res;
    return u;
  }
  
  public virtual int find(SybeliaDocCacheUnit elem) {
    int res = arr.find(elem);
    return res;
  }
  
  public override string ToString() {
    StringBuffer buf = new StringBuffer();
    buf.append("[");
    // The separator goes after every element but the last, so two elements print as [a, b] and
    // none print as [].
    for(int i = 0;i < size();i ++ ) {
      buf.append((object)get(i));
      if (i< size()-1) {
        buf.append(", ");
      }
    }
    buf.append("]");
    string repr = buf.ToString();
    return repr;
  }
  
  /// <summary>
  /// Unlike the record types, the hash is not cached; the array's hash is fetched on each call.
  /// </summary>
  public override int GetHashCode() {
    int res = arr.GetHashCode();
    return res;
  }
  
  [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  [JavaFlags(0x408004)]
  public virtual object MemberwiseClone() {
    ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

}
} // namespace
