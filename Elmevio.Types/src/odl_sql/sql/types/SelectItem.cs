/*
 * Represents one entry of a select list as an immutable tagged value with three variants: a column
 * (tag 0, holding a ColumnItem), an aliased column (tag 1, holding a ColumnAliasItem) and the
 * match-all star (tag 2, with no payload). Factory methods choose the tag and payload. The is*
 * tests read the tag, and each as* accessor checks the tag before casting the stored object.
 * Equality compares tag and payload, and the hash is built lazily from both and then cached.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SelectItem : ImmObject
{
    private const int TYPE_HASH = 337191503;
    /// <summary>
    /// Cache for GetHashCode; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    
    /// <summary>
    /// The one shared star instance, so every createMatchAllStar call returns the same reference
    /// and eq can match it by identity.
    /// </summary>
    private static readonly SelectItem CONST_MATCHALLSTAR = new SelectItem(2);
    
    /// <summary>
    /// Tag: 0 is column, 1 is column alias, 2 is match-all star; these are the only values the
    /// factories pass in.
    /// </summary>
    private readonly int variant;
    private readonly System.Object value;
    
    /// <summary>
    /// Constructor without a payload, used only for the star instance.
    /// </summary>
    private SelectItem(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }
    
    /// <summary>
    /// Constructor for variants that carry a payload; SchemaException.ensure rejects a null value,
    /// so tags 0 and 1 always hold an object.
    /// </summary>
    private SelectItem(int variant, System.Object value)
    {
        this.hash = 0;
        int valueSet;
        if (value == null)
        {
            valueSet = 0;
        }
        else
        {
            valueSet = 1;
        }
        SchemaException.ensure(valueSet != 0);
        this.variant = variant;
        this.value = value;
    }

    public static SelectItem createColumn(ColumnItem value)
    {
        SelectItem result = new SelectItem(0, (System.Object) value);
        return result;
    }
    
    public static SelectItem createColAlias(ColumnAliasItem value)
    {
        SelectItem result = new SelectItem(1, (System.Object) value);
        return result;
    }
    
    public static SelectItem createMatchAllStar()
    {
        SelectItem result = CONST_MATCHALLSTAR;
        return result;
    }
    
    /// <summary>
    /// Builds the alias item through ColumnAliasItem.create first and then wraps it as tag 1.
    /// </summary>
    public static SelectItem mkColAlias(string alias, ColumnItem expr)
    {
        SelectItem result = createColAlias(ColumnAliasItem.create(alias, expr));
        return result;
    }
    
    public virtual bool isColumn()
    {
        bool result;
        if (variant != 0)
        {
            result = false;
        }
        else
        {
            result = true;
        }
        return result;
    }
    
    /// <summary>
    /// Fails through SchemaException.ensure unless the tag is 0, so callers test isColumn before
    /// calling it; asColAlias follows the same rule for tag 1.
    /// </summary>
    public virtual ColumnItem asColumn()
    {
        SchemaException.ensure(this.isColumn());
        var result = (ColumnItem) this.value;
        return result;
    }
    
    public virtual bool isColAlias()
    {
        var result = ((variant == 1) ? true : false);
        return result;
    }
    
    public virtual ColumnAliasItem asColAlias()
    {
        SchemaException.ensure(this.isColAlias());
        var result = (ColumnAliasItem) this.value;
        return result;
    }
    
    public virtual bool isMatchAllStar()
    {
        var result = ((variant == 2) ? true : false);
        return result;
    }
    
    /// <summary>
    /// Throws via Err.errM when the tag is none of the three known variants; otherwise it does
    /// nothing.
    /// </summary>
    public virtual void match()
    {
        if (!this.isColumn() && !this.isColAlias() && !this.isMatchAllStar())
        {
            throw Err.errM((System.Object) this);
        }
    }
    
    /// <summary>
    /// Like match, but also calls the as* accessor of the matching variant, so that accessor's tag
    /// check runs as well.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (this.isColumn())
        {
            this.asColumn();
        }
        else if (this.isColAlias())
        {
            this.asColAlias();
        }
        else if (!this.isMatchAllStar())
        {
            throw Err.errM((System.Object) this);
        }
    }
    
    /// <summary>
    /// Gives for example column(x) or colAlias(y) from the payload's own string form, or
    /// matchAllStar for the star.
    /// </summary>
    public override string ToString()
    {
        string result;
        if (this.isColumn())
        {
            result = new StringBuffer().append(new StringBuffer().append("column(").append(this.asColumn()).ToString()).append(")").ToString();
        }
        else if (this.isColAlias())
        {
            result = new StringBuffer().append(new StringBuffer().append("colAlias(").append(this.asColAlias()).ToString()).append(")").ToString();
        }
        else if (this.isMatchAllStar())
        {
            result = "matchAllStar";
        }
        else
        {
            throw SchemaException.err();
        }
        return result;
    }
    
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
    
    /// <summary>
    /// The same reference is equal at once. Otherwise the tags must match and the payloads are
    /// compared with Equals. A null payload only occurs for the star, where two null payloads count
    /// as equal.
    /// </summary>
    public virtual bool eq(SelectItem obj)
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
            int equal;
            if (variant != obj.variant)
            {
                equal = 0;
            }
            else if (value == null)
            {
                equal = (obj.value == null) ? 1 : 0;
            }
            else if (obj.value == null || !value.Equals(obj.value))
            {
                equal = 0;
            }
            else
            {
                equal = 1;
            }
            result = ((equal != 0) ? true : false);
        }
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        int equal;
        if (!(obj is SelectItem) || !this.eq((SelectItem) obj))
        {
            equal = 0;
        }
        else
        {
            equal = 1;
        }
        bool result = (equal != 0) ? true : false;
        return result;
    }
    
    /// <summary>
    /// Seeds h from the tag as variant*(variant-79)+1601, which gives 1601 for 0, 1523 for 1 and
    /// 1447 for 2. A payload is mixed in by XOR, using StringImpl.hashCode for strings and
    /// GetHashCode for anything else. The star, which has no payload, is XORed with TYPE_HASH
    /// instead.
    /// </summary>
    public override int GetHashCode()
    {
        Int32 h;
        if (this.hash == 0)
        {
            h = this.variant * (this.variant - 79) + 1601;
            if (this.value != null)
            {
                var o = this.value;
                h = h ^ ((o is string) ? StringImpl.hashCode((string) o) : o.GetHashCode());
            }
            else
            {
                h ^= TYPE_HASH;
            }
            // A computed 0 is stored as TYPE_HASH so the cache check above still treats the hash
            // as computed.
            this.hash = (h != 0) ? h : TYPE_HASH;
        }
        var result = this.hash;
        return result;
    }
}
}
