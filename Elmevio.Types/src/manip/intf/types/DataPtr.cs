/*
 * Represents a sequence of DataPtrKind elements kept in an ObjectArray. Every modifying method
 * wraps whatever ObjectArray the matching arr call returns in a new DataPtr, so callers chain
 * calls and keep the returned value. add, put and insert check the element for null through
 * SchemaException.ensure; remove and move pass their indexes straight to the array. Equality and
 * hashing delegate to the wrapped array, and no hash is cached here.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.reportschema.document;
using java.util;
using java.lang;


namespace elmevio.manip.intf.types {

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class DataPtr : ImmObject {
    /// <summary>
    /// Shared instance built from ObjectArray.ZERO; the public parameterless constructor makes
    /// equivalent ones.
    /// </summary>
    public static readonly DataPtr EMPTY = new DataPtr();
    private readonly ObjectArray arr;

    private DataPtr(ObjectArray arr) {
        this.arr = arr;
    }

    public DataPtr() : this(ObjectArray.ZERO) {
    }
    public virtual bool eq(DataPtr obj) {
        bool result = arr.Equals(obj.arr);
        return result;
    }

    public override bool Equals(Object obj) {
        bool result = (obj is DataPtr && eq((DataPtr)obj));
        return result;
    }

    public virtual int size() {
        int result = arr.size();
        return result;
    }

    /// <summary>
    /// Appends at the end of the wrapped array's result; the DataPtr this is called on is not
    /// reassigned.
    /// </summary>
    public virtual DataPtr add(DataPtrKind elem) {
        SchemaException.ensure(elem != null);
        DataPtr result = new DataPtr(arr.add(elem));
        return result;
    }

    public virtual DataPtr put(int i, DataPtrKind elem) {
        SchemaException.ensure(elem != null);
        DataPtr result = new DataPtr(arr.put(i, elem));
        return result;
    }

    public virtual DataPtr insert(int pos, DataPtrKind elem) {
        SchemaException.ensure(elem != null);
        DataPtr result = new DataPtr(arr.insert(pos, elem));
        return result;
    }

    /// <summary>
    /// No element check is needed here; index handling is left to ObjectArray.remove.
    /// </summary>
    public virtual DataPtr remove(int index) {
        DataPtr result = new DataPtr(arr.remove(index));
        return result;
    }

    public virtual DataPtr move(int oldpos, int newpos) {
        DataPtr result = new DataPtr(arr.move(oldpos, newpos));
        return result;
    }

    /// <summary>
    /// Appends each element of obj in order through add. Example: [a, b].concat([c]) gives [a, b,
    /// c]; with an empty obj the loop never runs and this same instance is returned.
    /// </summary>
    public virtual DataPtr concat(DataPtr obj) {
        DataPtr result = this;
        for (int i = 0; i < obj.size(); ++i)
            result = result.add(obj.get(i));
        return result;
    }

    public virtual DataPtrKind get(int ix) {
        // The cast is expected to hold because add, put and insert accept only DataPtrKind
        // elements.
        DataPtrKind result = (DataPtrKind)arr.get(ix);
        return result;
    }

    public virtual int find(DataPtrKind elem) {
        int result = arr.find(elem);
        return result;
    }

    /// <summary>
    /// Example: two elements a and b give "[a, b]"; the separator is written only between elements,
    /// so an empty pointer gives "[]".
    /// </summary>
    public override String ToString() {
        StringBuffer b = new StringBuffer();
        b.append("[");
        for (int i = 0; i < size(); ++i) {
            b.append(get(i));
            if (i < size() - 1)
                b.append(", ");
        }
        b.append("]");
        return b.ToString();
    }

    /// <summary>
    /// Delegates to the array each time, which keeps it in line with eq, which also delegates to
    /// the array.
    /// </summary>
    public override int GetHashCode() {
        int result = arr.GetHashCode();
        return result;
    }

    /// <summary>
    /// Calls ObjectImpl.clone, then returns the shallow copy from object.MemberwiseClone, which
    /// shares the same ObjectArray reference.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] [com.ms.vjsharp.cor.JavaFlags(4227076)] public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        object result = base.MemberwiseClone();
        return result;
    }
}
}
