/*
 * Defines immutable value types: an entity-and-environment record, an index-and-text record, a
 * two-way choice between an expression and an error description, a fixed set of fifteen operators,
 * and two list wrappers. Every "set", "add", "put", "insert", "remove" or "move" builds a new
 * instance and leaves the receiver unchanged, so a value can be shared freely once built. The
 * factories and mutators check their arguments with SchemaException.ensure before construction.
 * Equals checks the runtime type, then delegates to a typed eq that compares fields. The records
 * and the choice type compute their hash codes lazily and cache them.
 */
using System;

namespace elmevio.manip.impl.types
{
/// <summary>
/// Immutable pair of an entity reference and an environment reference. It can only be built through
/// create or the set methods, which reject null for either field.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EntityInfo : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Seed for the hash code. It is also stored whenever the mixed hash works out to zero, because
    /// zero in the hash field means "not yet computed".
    /// </summary>
    private const int TYPE_HASH = 510127953;
    /// <summary>
    /// Cached hash code, filled on the first GetHashCode call. This field is not readonly because
    /// it is written after construction. The value 0 is the "not computed" marker.
    /// </summary>
    private int hash;
    private readonly elmevio.odl.intf.types.erschema.EntityRef entity;
    private readonly elmevio.odl.intf.types.query.EnvRef envRef;
    /// <summary>
    /// Private, so create and the set methods are the only entry points, and their null checks
    /// always run first.
    /// </summary>
    private EntityInfo(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.EnvRef envRef) 
		: base()
    {
        // Starts as 0, which means the hash is not computed yet; GetHashCode fills it on first
        // use.
        this.hash = 0;
		this.entity = entity;
		this.envRef = envRef;
    }
    public static elmevio.manip.impl.types.EntityInfo create(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.EnvRef envRef)
    {
        // Both references are required. A null argument fails here, so the constructed object is
        // never left with a null field.
        schema.runtime.err.SchemaException.ensure(entity != null);
        schema.runtime.err.SchemaException.ensure(envRef != null);
        elmevio.manip.impl.types.EntityInfo result = new elmevio.manip.impl.types.EntityInfo(entity, envRef);
        return result;
    }
    public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity()
    {
        elmevio.odl.intf.types.erschema.EntityRef result = this.entity;
        return result;
    }
    public virtual elmevio.odl.intf.types.query.EnvRef getEnvRef()
    {
        elmevio.odl.intf.types.query.EnvRef result = this.envRef;
        return result;
    }
    /// <summary>
    /// Returns a new EntityInfo with the given entity and this object's envRef; the receiver stays
    /// as it was. The new instance starts with an uncomputed hash.
    /// </summary>
    public virtual elmevio.manip.impl.types.EntityInfo setEntity(elmevio.odl.intf.types.erschema.EntityRef entity)
    {
        schema.runtime.err.SchemaException.ensure(entity != null);
        elmevio.manip.impl.types.EntityInfo result = new elmevio.manip.impl.types.EntityInfo(entity, this.envRef);
        return result;
    }
    /// <summary>
    /// Counterpart of setEntity: keeps this object's entity, replaces envRef and returns a new
    /// instance.
    /// </summary>
    public virtual elmevio.manip.impl.types.EntityInfo setEnvRef(elmevio.odl.intf.types.query.EnvRef envRef)
    {
        schema.runtime.err.SchemaException.ensure(envRef != null);
        elmevio.manip.impl.types.EntityInfo result = new elmevio.manip.impl.types.EntityInfo(this.entity, envRef);
        return result;
    }
    public override bool Equals(object obj)
    {
        // Any argument that is not an EntityInfo gives false, null included. Otherwise comparison
        // is field by field in eq, not by reference.
        bool result = obj is elmevio.manip.impl.types.EntityInfo && this.eq((elmevio.manip.impl.types.EntityInfo)obj);
        return result;
    }
    /// <summary>
    /// Null gives false and the same reference gives true without looking at fields. Otherwise the
    /// result is true only if both entity and envRef match through their own eq methods.
    /// </summary>
    public virtual bool eq(elmevio.manip.impl.types.EntityInfo obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else
        {
            // Both parts must match. The && operator skips the envRef comparison once the entities
            // differ.
            result = elmevio.manip.impl.types.EntityInfo.eqEntity(this, obj) && elmevio.manip.impl.types.EntityInfo.eqEnvRef(this, obj);
        }
        return result;
    }
    private static bool eqEntity(elmevio.manip.impl.types.EntityInfo o1, elmevio.manip.impl.types.EntityInfo o2)
    {
        elmevio.odl.intf.types.erschema.EntityRef i1 = o1.getEntity();
        elmevio.odl.intf.types.erschema.EntityRef i2 = o2.getEntity();
        // Two null references count as equal and one null against non-null counts as unequal; only
        // when both are present is the referenced type's eq consulted.
        bool result = i1 == null ? i2 == null : (i2 != null && i1.eq(i2));
        return result;
    }
    private static bool eqEnvRef(elmevio.manip.impl.types.EntityInfo o1, elmevio.manip.impl.types.EntityInfo o2)
    {
        elmevio.odl.intf.types.query.EnvRef i1 = o1.getEnvRef();
        elmevio.odl.intf.types.query.EnvRef i2 = o2.getEnvRef();
        // Uses the same null-aware rule as eqEntity, applied to envRef.
        bool result = i1 == null ? i2 == null : (i2 != null && i1.eq(i2));
        return result;
    }
    public override string ToString()
    {
        // Produces text such as "{entity=E, envRef=R}", where E and R are the string forms of the
        // two references as StringBuffer.append renders objects.
        java.lang.StringBuffer s = new java.lang.StringBuffer();
        s.append("{");
        s.append("entity=");
        s.append(this.getEntity());
        s.append(", ");
        s.append("envRef=");
        s.append(this.getEnvRef());
        s.append("}");
        string result = s.ToString();
        return result;
    }
    public override int GetHashCode()
    {
        // The hash is computed once and then reused. This works because the fields are readonly,
        // so the result cannot go stale.
        if (this.hash == 0)
        {
            int result = TYPE_HASH;
            // Each field's hash is offset by its own constant before XOR. Two fields with equal
            // hashes then do not cancel each other out, as they would with a plain XOR.
            result ^= this.entity.GetHashCode() + 1672228147;
            result ^= this.envRef.GetHashCode() + 1672265142;
            // A mix that comes out as exactly 0 is replaced by TYPE_HASH. If 0 were stored, the
            // next call would see "not computed" and mix the hash again.
            this.hash = result != 0 ? result : TYPE_HASH;
        }
        return this.hash;
    }
}


/// <summary>
/// Immutable list of EntityInfo values backed by an ObjectArray. Each changing operation wraps the
/// array returned by the matching ObjectArray call in a new EntityInfoArray, so the receiver keeps
/// its contents.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EntityInfoArray : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty list, built on ObjectArray.ZERO, which the public constructor also uses.
    /// </summary>
    public static readonly elmevio.manip.impl.types.EntityInfoArray EMPTY = new elmevio.manip.impl.types.EntityInfoArray();
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    /// <summary>
    /// Private, so outside code cannot wrap an arbitrary ObjectArray; elements enter only through
    /// add, put and insert, which reject null.
    /// </summary>
    private EntityInfoArray(schema.runtime.@internal.datatypes.ObjectArray arr) 
		: base()
    {
		this.arr = arr;
    }
    public EntityInfoArray() 
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }
    /// <summary>
    /// Delegates equality to the backing ObjectArray's Equals, so the result follows that class's
    /// comparison of elements.
    /// </summary>
    public virtual bool eq(elmevio.manip.impl.types.EntityInfoArray obj)
    {
        bool result = this.arr.Equals(obj.arr);
        return result;
    }
    public override bool Equals(object obj)
    {
        bool result = obj is elmevio.manip.impl.types.EntityInfoArray && this.eq((elmevio.manip.impl.types.EntityInfoArray)obj);
        return result;
    }
    public virtual int size()
    {
        int result = this.arr.size();
        return result;
    }
    /// <summary>
    /// Null elements are refused here, so get never returns null for an element stored through this
    /// class. Index and position rules for put, insert, remove and move are those of ObjectArray.
    /// </summary>
    public virtual elmevio.manip.impl.types.EntityInfoArray @add(elmevio.manip.impl.types.EntityInfo elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        elmevio.manip.impl.types.EntityInfoArray result = new elmevio.manip.impl.types.EntityInfoArray(this.arr.add(elem));
        return result;
    }
    public virtual elmevio.manip.impl.types.EntityInfoArray put(int i, elmevio.manip.impl.types.EntityInfo elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        elmevio.manip.impl.types.EntityInfoArray result = new elmevio.manip.impl.types.EntityInfoArray(this.arr.put(i, elem));
        return result;
    }
    public virtual elmevio.manip.impl.types.EntityInfoArray insert(int pos, elmevio.manip.impl.types.EntityInfo elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        elmevio.manip.impl.types.EntityInfoArray result = new elmevio.manip.impl.types.EntityInfoArray(this.arr.insert(pos, elem));
        return result;
    }
    public virtual elmevio.manip.impl.types.EntityInfoArray remove(int index)
    {
        elmevio.manip.impl.types.EntityInfoArray result = new elmevio.manip.impl.types.EntityInfoArray(this.arr.remove(index));
        return result;
    }
    public virtual elmevio.manip.impl.types.EntityInfoArray move(int oldpos, int newpos)
    {
        elmevio.manip.impl.types.EntityInfoArray result = new elmevio.manip.impl.types.EntityInfoArray(this.arr.move(oldpos, newpos));
        return result;
    }
    /// <summary>
    /// Appends the elements of obj to this list in order, one add at a time, so each element passes
    /// add's null check again. For example, [a] concat [b, c] goes [a] to [a, b] to [a, b, c]. An
    /// empty obj returns this same instance.
    /// </summary>
    public virtual elmevio.manip.impl.types.EntityInfoArray concat(elmevio.manip.impl.types.EntityInfoArray obj)
    {
        elmevio.manip.impl.types.EntityInfoArray result = this;
        for (int i = 0; i < obj.size(); i++)
        {
            result = result.add(obj.get(i));
        }
        return result;
    }
    public virtual elmevio.manip.impl.types.EntityInfo get(int ix)
    {
        // The cast does not fail for elements stored through this class, because add, put and
        // insert accept only EntityInfo values.
        elmevio.manip.impl.types.EntityInfo result = (elmevio.manip.impl.types.EntityInfo)this.arr.get(ix);
        return result;
    }
    /// <summary>
    /// The index comes from ObjectArray.find, which decides both how elements are matched and what
    /// it returns when elem is absent.
    /// </summary>
    public virtual int find(elmevio.manip.impl.types.EntityInfo elem)
    {
        int result = this.arr.find(elem);
        return result;
    }
    /// <summary>
    /// Renders the list as "[x, y, z]" using each element's ToString. The separator is written only
    /// between elements, so an empty list prints "[]" and a one-element list prints "[x]".
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer s = new java.lang.StringBuffer();
        s.append("[");
        for (int i = 0; i < this.size(); i++)
        {
            s.append(this.get(i));
            if (i < this.size() - 1)
            {
                s.append(", ");
            }
        }
        s.append("]");
        string result = s.ToString();
        return result;
    }
    public override int GetHashCode()
    {
        // Takes its hash from the backing array. Lists that are equal through eq, which compares
        // the same arrays, therefore share a hash as far as ObjectArray keeps Equals and
        // GetHashCode consistent.
        int result = this.arr.GetHashCode();
        return result;
    }
}


/// <summary>
/// Immutable pair of an integer index and a non-null text. Any int value is accepted for the index,
/// including negative ones.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprErrorInfo : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 1550475329;
    /// <summary>
    /// Cached hash; 0 means not yet computed, as in EntityInfo.
    /// </summary>
    private int hash;
    private readonly int ix;
    private readonly string text;
    private ExprErrorInfo(int ix, string text) 
		: base()
    {
        this.hash = 0;
		this.ix = ix;
		this.text = text;
    }
    /// <summary>
    /// Only text is checked for null. The index has no range check at all.
    /// </summary>
    public static elmevio.manip.impl.types.ExprErrorInfo create(int ix, string text)
    {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(text != null);
        elmevio.manip.impl.types.ExprErrorInfo result = new elmevio.manip.impl.types.ExprErrorInfo(ix, text);
        return result;
    }
    public virtual int getIx()
    {
        int result = this.ix;
        return result;
    }
    public virtual string getText()
    {
        string result = this.text;
        return result;
    }
    /// <summary>
    /// Returns a copy with a new index and the same text. The receiver, including its cached hash,
    /// is left as it was.
    /// </summary>
    public virtual elmevio.manip.impl.types.ExprErrorInfo setIx(int ix)
    {
        schema.runtime.err.SchemaException.ensure(true);
        elmevio.manip.impl.types.ExprErrorInfo result = new elmevio.manip.impl.types.ExprErrorInfo(ix, this.text);
        return result;
    }
    /// <summary>
    /// Returns a copy with a new text and the same index. A null text fails the check before the
    /// copy is built.
    /// </summary>
    public virtual elmevio.manip.impl.types.ExprErrorInfo setText(string text)
    {
        schema.runtime.err.SchemaException.ensure(text != null);
        elmevio.manip.impl.types.ExprErrorInfo result = new elmevio.manip.impl.types.ExprErrorInfo(this.ix, text);
        return result;
    }
    public override bool Equals(object obj)
    {
        bool result = obj is elmevio.manip.impl.types.ExprErrorInfo && this.eq((elmevio.manip.impl.types.ExprErrorInfo)obj);
        return result;
    }
    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise both the index and the text
    /// must match.
    /// </summary>
    public virtual bool eq(elmevio.manip.impl.types.ExprErrorInfo obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else
        {
            result = elmevio.manip.impl.types.ExprErrorInfo.eqIx(this, obj) && elmevio.manip.impl.types.ExprErrorInfo.eqText(this, obj);
        }
        return result;
    }
    private static bool eqIx(elmevio.manip.impl.types.ExprErrorInfo o1, elmevio.manip.impl.types.ExprErrorInfo o2)
    {
        int i1 = o1.getIx();
        int i2 = o2.getIx();
        bool result = i1 == i2;
        return result;
    }
    private static bool eqText(elmevio.manip.impl.types.ExprErrorInfo o1, elmevio.manip.impl.types.ExprErrorInfo o2)
    {
        string i1 = o1.getText();
        string i2 = o2.getText();
        // string.Equals with a string argument compares ordinally, so the comparison is
        // case-sensitive and culture-independent: "Err" and "err" differ.
        bool result = i1 == null ? i2 == null : (i2 != null && i1.Equals(i2));
        return result;
    }
    public override string ToString()
    {
        // Produces text such as "{ix=3, text=msg}".
        java.lang.StringBuffer s = new java.lang.StringBuffer();
        s.append("{");
        s.append("ix=");
        s.append(this.getIx());
        s.append(", ");
        s.append("text=");
        s.append(this.getText());
        s.append("}");
        string result = s.ToString();
        return result;
    }
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int result = TYPE_HASH;
            // The index is added straight to its offset constant. int arithmetic here is unchecked
            // by default, so large indices wrap around instead of throwing.
            result ^= this.ix + -1345880449;
            // The text is hashed with StringImpl.hashCode rather than string.GetHashCode. This
            // keeps the result the same across runs, while .NET string hashes can vary per
            // process.
            result ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115;
            // A mix of exactly 0 falls back to TYPE_HASH so the cache marker stays meaningful.
            this.hash = result != 0 ? result : TYPE_HASH;
        }
        return this.hash;
    }
}


/// <summary>
/// Two-way choice holding either an Expr (variant 0) or an ExprErrorDescr (variant 1) in a single
/// object field. The variant number records which cast is valid.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprErrorOption : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -172823736;
    private int hash;
    /// <summary>
    /// 0 for the expression choice and 1 for the error choice. Only the two create methods set it,
    /// so no other value is ever stored.
    /// </summary>
    private readonly int variant;
    private readonly object value;
    private ExprErrorOption(int variant, object value) 
		: base()
    {
        this.hash = 0;
        // Rejects a null payload whichever variant is built, so createExpr(null) and
        // createError(null) both fail here.
        schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
    }
    public static elmevio.manip.impl.types.ExprErrorOption createExpr(elmevio.reportschema.document.Expr value)
    {
        elmevio.manip.impl.types.ExprErrorOption result = new elmevio.manip.impl.types.ExprErrorOption(0, value);
        return result;
    }
    public static elmevio.manip.impl.types.ExprErrorOption createError(elmevio.manip.intf.types.ExprErrorDescr value)
    {
        elmevio.manip.impl.types.ExprErrorOption result = new elmevio.manip.impl.types.ExprErrorOption(1, value);
        return result;
    }
    public virtual bool isExpr()
    {
        bool result = this.variant == 0;
        return result;
    }
    /// <summary>
    /// Asking for the expression of an error choice fails this check before the cast is reached,
    /// and the same holds for asError on an expression choice.
    /// </summary>
    public virtual elmevio.reportschema.document.Expr asExpr()
    {
        schema.runtime.err.SchemaException.ensure(this.isExpr());
        elmevio.reportschema.document.Expr result = (elmevio.reportschema.document.Expr)this.value;
        return result;
    }
    public virtual bool isError()
    {
        bool result = this.variant == 1;
        return result;
    }
    public virtual elmevio.manip.intf.types.ExprErrorDescr asError()
    {
        schema.runtime.err.SchemaException.ensure(this.isError());
        elmevio.manip.intf.types.ExprErrorDescr result = (elmevio.manip.intf.types.ExprErrorDescr)this.value;
        return result;
    }
    /// <summary>
    /// Returns without action for either known variant. It throws through Err.errM for any other
    /// variant number.
    /// </summary>
    public virtual void match()
    {
        if (this.isExpr())
        {
            return ;
        }
        else if (this.isError())
        {
            return ;
        }
        throw ocean.common.Err.errM(this);
    }
    /// <summary>
    /// Unpacks the payload through asExpr or asError, each of which checks the variant again before
    /// casting.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (this.isExpr())
        {
            elmevio.reportschema.document.Expr expr = this.asExpr();
        }
        else if (this.isError())
        {
            elmevio.manip.intf.types.ExprErrorDescr error = this.asError();
        }
        else
        {
            throw ocean.common.Err.errM(this);
        }
    }
    /// <summary>
    /// Renders "expr(...)" or "error(...)" around the payload's own string form.
    /// </summary>
    public override string ToString()
    {
        string result;
        if (this.isExpr())
        {
            result = "expr(" + this.asExpr() + ")";
        }
        else if (this.isError())
        {
            result = "error(" + this.asError() + ")";
        }
        else
        {
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
    }
    /// <summary>
    /// Two choices are equal only if they have the same variant and payloads that are equal by the
    /// payload's Equals. An Expr and an ExprErrorDescr are therefore never equal, even if they
    /// compare equal as objects.
    /// </summary>
    public virtual bool eq(elmevio.manip.impl.types.ExprErrorOption obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else if (this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))))
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    public override bool Equals(object obj)
    {
        bool result = obj is elmevio.manip.impl.types.ExprErrorOption && this.eq((elmevio.manip.impl.types.ExprErrorOption)obj);
        return result;
    }
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // The seed depends only on the variant: variant 0 gives 0*(0-79)+1601 = 1601 and
            // variant 1 gives 1*(1-79)+1601 = 1523. The two choices thus start from different
            // seeds.
            int result = this.variant * (this.variant - 79) + 1601;
            if (this.value != null)
            {
                object v = this.value;
                // String payloads go through StringImpl.hashCode, and every other payload uses its
                // own GetHashCode; the result is XORed into the variant seed.
                result ^= (!(v is string) ? v.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)v));
            }
            else
            {
                result ^= TYPE_HASH;
            }
            // A mix of exactly 0 is replaced by TYPE_HASH so the lazy cache is not recomputed on
            // every call.
            this.hash = result != 0 ? result : TYPE_HASH;
        }
        return this.hash;
    }
}


/// <summary>
/// Enumeration of fifteen operators, numbered 0 to 14 in declaration order from neg to concat. The
/// constructor is private and is called only for the static constants, so every instance is one of
/// those fifteen shared objects.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprOperator : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -1430989351;
    /// <summary>
    /// The create methods return these shared instances instead of allocating. Two calls to
    /// createAdd() therefore return the same reference.
    /// </summary>
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_NEG = new elmevio.manip.impl.types.ExprOperator(0);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_NOT = new elmevio.manip.impl.types.ExprOperator(1);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_ADD = new elmevio.manip.impl.types.ExprOperator(2);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_SUB = new elmevio.manip.impl.types.ExprOperator(3);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_MUL = new elmevio.manip.impl.types.ExprOperator(4);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_DIV = new elmevio.manip.impl.types.ExprOperator(5);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_AND = new elmevio.manip.impl.types.ExprOperator(6);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_OR = new elmevio.manip.impl.types.ExprOperator(7);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_EQUAL = new elmevio.manip.impl.types.ExprOperator(8);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_LT = new elmevio.manip.impl.types.ExprOperator(9);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_GT = new elmevio.manip.impl.types.ExprOperator(10);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_NOTEQUAL = new elmevio.manip.impl.types.ExprOperator(11);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_LTEQUAL = new elmevio.manip.impl.types.ExprOperator(12);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_GTEQUAL = new elmevio.manip.impl.types.ExprOperator(13);
    private static readonly elmevio.manip.impl.types.ExprOperator CONST_CONCAT = new elmevio.manip.impl.types.ExprOperator(14);
    /// <summary>
    /// Operator number from 0 to 14. It drives isX, match, ToString, eq and GetHashCode, so
    /// renumbering a constant changes all five.
    /// </summary>
    private readonly int variant;
    private ExprOperator(int variant) 
		: base()
    {
		this.variant = variant;
    }
    public static elmevio.manip.impl.types.ExprOperator createNeg()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_NEG;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createNot()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_NOT;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createAdd()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_ADD;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createSub()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_SUB;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createMul()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_MUL;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createDiv()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_DIV;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createAnd()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_AND;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createOr()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_OR;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createEqual()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_EQUAL;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createLt()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_LT;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createGt()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_GT;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createNotEqual()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_NOTEQUAL;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createLtEqual()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_LTEQUAL;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createGtEqual()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_GTEQUAL;
        return result;
    }
    public static elmevio.manip.impl.types.ExprOperator createConcat()
    {
        elmevio.manip.impl.types.ExprOperator result = elmevio.manip.impl.types.ExprOperator.CONST_CONCAT;
        return result;
    }
    /// <summary>
    /// Tests the variants in declaration order and returns at the first match. The final throw
    /// through Err.errM is reached only for a number outside 0 to 14.
    /// </summary>
    public virtual void match()
    {
        if (this.isNeg())
        {
            return ;
        }
        else if (this.isNot())
        {
            return ;
        }
        else if (this.isAdd())
        {
            return ;
        }
        else if (this.isSub())
        {
            return ;
        }
        else if (this.isMul())
        {
            return ;
        }
        else if (this.isDiv())
        {
            return ;
        }
        else if (this.isAnd())
        {
            return ;
        }
        else if (this.isOr())
        {
            return ;
        }
        else if (this.isEqual())
        {
            return ;
        }
        else if (this.isLt())
        {
            return ;
        }
        else if (this.isGt())
        {
            return ;
        }
        else if (this.isNotEqual())
        {
            return ;
        }
        else if (this.isLtEqual())
        {
            return ;
        }
        else if (this.isGtEqual())
        {
            return ;
        }
        else if (this.isConcat())
        {
            return ;
        }
        throw ocean.common.Err.errM(this);
    }
    public virtual bool isNeg()
    {
        bool result = this.variant == 0;
        return result;
    }
    public virtual bool isNot()
    {
        bool result = this.variant == 1;
        return result;
    }
    public virtual bool isAdd()
    {
        bool result = this.variant == 2;
        return result;
    }
    public virtual bool isSub()
    {
        bool result = this.variant == 3;
        return result;
    }
    public virtual bool isMul()
    {
        bool result = this.variant == 4;
        return result;
    }
    public virtual bool isDiv()
    {
        bool result = this.variant == 5;
        return result;
    }
    public virtual bool isAnd()
    {
        bool result = this.variant == 6;
        return result;
    }
    public virtual bool isOr()
    {
        bool result = this.variant == 7;
        return result;
    }
    public virtual bool isEqual()
    {
        bool result = this.variant == 8;
        return result;
    }
    public virtual bool isLt()
    {
        bool result = this.variant == 9;
        return result;
    }
    public virtual bool isGt()
    {
        bool result = this.variant == 10;
        return result;
    }
    public virtual bool isNotEqual()
    {
        bool result = this.variant == 11;
        return result;
    }
    public virtual bool isLtEqual()
    {
        bool result = this.variant == 12;
        return result;
    }
    public virtual bool isGtEqual()
    {
        bool result = this.variant == 13;
        return result;
    }
    public virtual bool isConcat()
    {
        bool result = this.variant == 14;
        return result;
    }
    /// <summary>
    /// Maps each variant to its lower-camel name, for example 11 to "notEqual" and 14 to "concat".
    /// A number outside the fifteen throws SchemaException.
    /// </summary>
    public override string ToString()
    {
        string result;
        if (this.isNeg())
        {
            result = "neg";
        }
        else if (this.isNot())
        {
            result = "not";
        }
        else if (this.isAdd())
        {
            result = "add";
        }
        else if (this.isSub())
        {
            result = "sub";
        }
        else if (this.isMul())
        {
            result = "mul";
        }
        else if (this.isDiv())
        {
            result = "div";
        }
        else if (this.isAnd())
        {
            result = "and";
        }
        else if (this.isOr())
        {
            result = "or";
        }
        else if (this.isEqual())
        {
            result = "equal";
        }
        else if (this.isLt())
        {
            result = "lt";
        }
        else if (this.isGt())
        {
            result = "gt";
        }
        else if (this.isNotEqual())
        {
            result = "notEqual";
        }
        else if (this.isLtEqual())
        {
            result = "ltEqual";
        }
        else if (this.isGtEqual())
        {
            result = "gtEqual";
        }
        else if (this.isConcat())
        {
            result = "concat";
        }
        else
        {
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
    }
    /// <summary>
    /// Equality depends only on the variant number. Null gives false, and no same-reference
    /// shortcut is needed because the comparison is a single int test.
    /// </summary>
    public virtual bool eq(elmevio.manip.impl.types.ExprOperator obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else
        {
            result = this.variant == obj.variant;
        }
        return result;
    }
    public override bool Equals(object obj)
    {
        bool result = obj is elmevio.manip.impl.types.ExprOperator && this.eq((elmevio.manip.impl.types.ExprOperator)obj);
        return result;
    }
    public override int GetHashCode()
    {
        // Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. For
        // example, add (2) gives 2*(-77)+1601 = 1447 and concat (14) gives 14*(-65)+1601 = 691,
        // each then XORed with TYPE_HASH. The hash is cheap enough that it is not cached.
        int result = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        return result;
    }
}


/// <summary>
/// Immutable sequence of ValueExprWithPos values backed by an ObjectArray. It offers the same
/// copy-on-change operations as EntityInfoArray. The name says stack, but only the general list
/// operations are shown: add appends at the end and remove takes an explicit index.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExprStack : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Shared empty stack over ObjectArray.ZERO, the same starting array the public constructor
    /// uses.
    /// </summary>
    public static readonly elmevio.manip.impl.types.ExprStack EMPTY = new elmevio.manip.impl.types.ExprStack();
    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    private ExprStack(schema.runtime.@internal.datatypes.ObjectArray arr) 
		: base()
    {
		this.arr = arr;
    }
    public ExprStack() 
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
    {
    }
    /// <summary>
    /// Equal when the backing arrays are equal by ObjectArray.Equals, so two stacks holding equal
    /// elements in the same order compare equal under that class's rules.
    /// </summary>
    public virtual bool eq(elmevio.manip.impl.types.ExprStack obj)
    {
        bool result = this.arr.Equals(obj.arr);
        return result;
    }
    public override bool Equals(object obj)
    {
        bool result = obj is elmevio.manip.impl.types.ExprStack && this.eq((elmevio.manip.impl.types.ExprStack)obj);
        return result;
    }
    public virtual int size()
    {
        int result = this.arr.size();
        return result;
    }
    /// <summary>
    /// Appends an element and returns a new stack. Null elements are refused, which keeps get from
    /// returning null for stored entries.
    /// </summary>
    public virtual elmevio.manip.impl.types.ExprStack add(elmevio.manip.impl.types.ValueExprWithPos elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        elmevio.manip.impl.types.ExprStack result = new elmevio.manip.impl.types.ExprStack(this.arr.add(elem));
        return result;
    }
    public virtual elmevio.manip.impl.types.ExprStack put(int i, elmevio.manip.impl.types.ValueExprWithPos elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        elmevio.manip.impl.types.ExprStack result = new elmevio.manip.impl.types.ExprStack(this.arr.put(i, elem));
        return result;
    }
    public virtual elmevio.manip.impl.types.ExprStack insert(int pos, elmevio.manip.impl.types.ValueExprWithPos elem)
    {
        schema.runtime.err.SchemaException.ensure(elem != null);
        elmevio.manip.impl.types.ExprStack result = new elmevio.manip.impl.types.ExprStack(this.arr.insert(pos, elem));
        return result;
    }
    /// <summary>
    /// Builds a stack without the element at index; the range check and shifting are those of
    /// ObjectArray.remove. Code that uses this as a stack must pass size() - 1 to drop the last
    /// element added.
    /// </summary>
    public virtual elmevio.manip.impl.types.ExprStack remove(int index)
    {
        elmevio.manip.impl.types.ExprStack result = new elmevio.manip.impl.types.ExprStack(this.arr.remove(index));
        return result;
    }
    public virtual elmevio.manip.impl.types.ExprStack move(int oldpos, int newpos)
    {
        elmevio.manip.impl.types.ExprStack result = new elmevio.manip.impl.types.ExprStack(this.arr.move(oldpos, newpos));
        return result;
    }
    /// <summary>
    /// Appends obj's elements after this stack's elements in their original order, so the first
    /// element of obj ends up just above this stack's last element. If obj is empty, this same
    /// instance is returned.
    /// </summary>
    public virtual elmevio.manip.impl.types.ExprStack concat(elmevio.manip.impl.types.ExprStack obj)
    {
        elmevio.manip.impl.types.ExprStack result = this;
        for (int i = 0; i < obj.size(); i++)
        {
            result = result.add(obj.get(i));
        }
        return result;
    }
    public virtual elmevio.manip.impl.types.ValueExprWithPos get(int ix)
    {
        // The cast holds for any element added through add, put or insert, since those accept only
        // ValueExprWithPos.
        elmevio.manip.impl.types.ValueExprWithPos result = (elmevio.manip.impl.types.ValueExprWithPos)this.arr.get(ix);
        return result;
    }
    public virtual int find(elmevio.manip.impl.types.ValueExprWithPos elem)
    {
        int result = this.arr.find(elem);
        return result;
    }
    /// <summary>
    /// Prints from index 0 upward, for example "[e0, e1]", with separators only between entries and
    /// "[]" when the stack is empty.
    /// </summary>
    public override string ToString()
    {
        java.lang.StringBuffer s = new java.lang.StringBuffer();
        s.append("[");
        for (int i = 0; i < this.size(); i++)
        {
            s.append(this.get(i));
            if (i < this.size() - 1)
            {
                s.append(", ");
            }
        }
        s.append("]");
        string result = s.ToString();
        return result;
    }
    public override int GetHashCode()
    {
        // The hash is taken from the backing ObjectArray, matching eq, which also compares the
        // arrays.
        int result = this.arr.GetHashCode();
        return result;
    }
}


}
