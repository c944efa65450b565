/*
 * Holds a tree node's children as one of three immutable cases selected by variant: 0 for none, 1
 * for lazy, 2 for an explicit TreeViewNodes list carried in value. The none and lazy cases are
 * shared singletons, while each createChildren call builds a new instance. Callers test the case
 * with the is methods before calling asChildren. Equality and the cached hash combine the variant
 * with the list's own equality and hash.
 */
namespace elmevio.logic.intf.appliers
{
using System;

public class TreeChildren :
    schema.runtime.datatypes.ImmObject
{    private const int TYPE_HASH = 450890717;
    private int hash;

    /// <summary>
    /// Both cases without a list are built once, so every createNone or createLazy call returns the
    /// same instance and eq takes its ReferenceEquals shortcut.
    /// </summary>
    private static readonly TreeChildren CONST_NONE = new TreeChildren(0);
    private static readonly TreeChildren CONST_LAZY = new TreeChildren(1);

    private readonly int variant;
    private readonly Object value;

    private TreeChildren(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }

    /// <summary>
    /// Only the children case uses this constructor, and a null list is rejected by
    /// SchemaException.ensure.
    /// </summary>
    private TreeChildren(int variant, Object value)
    {
        this.hash = 0;
        schema.runtime.err.SchemaException.ensure((value != null));
        this.variant = variant;
        this.value = value;
    }

    public static TreeChildren createNone()
    {
        TreeChildren result = CONST_NONE;
        return result;
    }

    public static TreeChildren createLazy()
    {
        TreeChildren result = CONST_LAZY;
        return result;
    }

    public static TreeChildren createChildren(TreeViewNodes value)
    {
        TreeChildren result = new TreeChildren(2, (Object)value);
        return result;
    }

    public virtual bool isNone()
    {
        bool result = (variant == 0);
        return result;
    }

    public virtual bool isLazy()
    {
        bool result = (variant == 1);
        return result;
    }

    public virtual bool isChildren()
    {
        bool result = (variant == 2);
        return result;
    }

    public virtual TreeViewNodes asChildren()
    {
        // Guards the cast below, so asking a none or lazy value for its list fails this check
        // instead of returning null.
        schema.runtime.err.SchemaException.ensure(this.isChildren());
        TreeViewNodes result = ((TreeViewNodes) value);
        return result;
    }

    public virtual void match()
    {
        if (isNone())
        {
        }
        else if (isLazy())
        {
        }
        else if (isChildren())
        {
        }
        else
        {
            // Reached only for a variant other than 0, 1 or 2, which the factories never produce.
            throw ocean.common.Err.errM(this);
        }
    }

    public virtual void matchUnpack()
    {
        if (isNone())
        {
        }
        else if (this.isLazy())
        {
        }
        else if (isChildren())
        {
            TreeViewNodes children = ((TreeViewNodes) this.asChildren());
        }
        else
        {
            throw ocean.common.Err.errM(this);
        }
    }

    public override String ToString()
    {
        String result;
        if (isNone())
        {
            result = "none"; 
        }
        else if (isLazy())
        {
            result = "lazy"; 
        }
        else if (isChildren())
        {
            // Nests the list's own text; an empty list, for example, prints as children([]).
            result = "children(" + asChildren() + ")"; 
        }
        else
        {
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
    }

    public virtual bool eq(TreeChildren obj)
    {
        bool result;
        if (obj == null) {
            result = false;
            }
        else if (ReferenceEquals(this, obj)) {
            result = true;
            }
        else {
            // Requires the same variant and an equal payload; none and lazy both carry null, so
            // for them the variant alone decides.
            result = variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value)); }
        return result;
    }

    public override bool Equals(Object obj)
    {
        bool result = (obj is TreeChildren) && eq((TreeChildren) obj);
        return result;
    }

    public override int GetHashCode()
    {
        // Zero marks the hash as not yet computed; a computed zero is replaced by TYPE_HASH so a
        // cached value is never zero.
        if (hash == 0)
        {
            // Gives each variant its own seed: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2
            // gives 2*(-77)+1601 = 1447.
            int result = variant * (variant - 79) + 1601;
            if (value != null)
            {
                result = result ^ (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : value.GetHashCode());
                hash = (result != 0 ? result : TYPE_HASH);
            }
            else
            {
                result = result ^ TYPE_HASH;
                hash = (result != 0 ? result : TYPE_HASH);
            }
        }
        return hash;
    }
}
}
