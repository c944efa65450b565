/*
 * Holds an immutable RemapperKey and RemapperAction pair and compares and hashes it by value.
 * Construction goes through create, which refuses a null key or action. setKey and setAction each
 * build a new instance with one field replaced. eq compares the key and then the action through
 * their own eq methods, and GetHashCode caches a hash mixed from both fields.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.reportschema {
public class SelectedRemapper:ImmObject
{
    private const int TYPE_HASH = -1700206065;
    private int hash;
    /// <summary>
    /// Not null after create, setKey or setAction, which GetHashCode relies on.
    /// </summary>
    private readonly RemapperKey key;
    private readonly RemapperAction action;
    private SelectedRemapper(RemapperKey key,RemapperAction action)
    {
        this.hash=0;
        this.key=key;
        this.action=action;
    }
    
    public static SelectedRemapper create(RemapperKey key,RemapperAction action)
    {
        schema.runtime.err.SchemaException.ensure(key!=null);
        schema.runtime.err.SchemaException.ensure(action!=null);
        SelectedRemapper result=new SelectedRemapper(key,action);
        return result;
        
    }
    public virtual RemapperKey getKey()
    {
        RemapperKey result=this.key;
        return result;
        
    }
    public virtual RemapperAction getAction()
    {
        RemapperAction result=this.action;
        return result;
        
    }
    /// <summary>
    /// The receiver keeps its old key, so the caller must use the returned object.
    /// </summary>
    public virtual SelectedRemapper setKey(RemapperKey key)
    {
        schema.runtime.err.SchemaException.ensure(key!=null);
        SelectedRemapper result=new SelectedRemapper(key,action);
        return result;
        
    }
    public virtual SelectedRemapper setAction(RemapperAction action)
    {
        schema.runtime.err.SchemaException.ensure(action!=null);
        SelectedRemapper result=new SelectedRemapper(key,action);
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        System.Boolean result=((obj is SelectedRemapper)&&eq((SelectedRemapper)obj));
        return result;
        
    }
    /// <summary>
    /// null gives false, the same reference gives true, and otherwise both fields must match.
    /// </summary>
    public virtual System.Boolean eq(SelectedRemapper obj)
    {
        System.Boolean result;
        if(obj==null)
        {
            result=false;
        }
        else
        {
            if(this==obj)
            {
                result=true;
            }
            else
            {
                result=((eqKey(this,obj)&&eqAction(this,obj)));
            }
        }
        return result;
        
    }
    private static System.Boolean eqKey(SelectedRemapper o1,SelectedRemapper o2)
    {
        RemapperKey o1Key=o1.getKey();
        RemapperKey o2Key=o2.getKey();
        // Null-tolerant comparison, although the factories keep key non-null. For two present
        // keys, RemapperKey.eq decides.
        System.Boolean result=(o1Key==null?o2Key==null:(o2Key!=null&&o1Key.eq(o2Key)));
        return result;
        
    }
    private static System.Boolean eqAction(SelectedRemapper o1,SelectedRemapper o2)
    {
        RemapperAction o1Action=o1.getAction();
        RemapperAction o2Action=o2.getAction();
        System.Boolean result=(o1Action==null?o2Action==null:(o2Action!=null&&o1Action.eq(o2Action)));
        return result;
        
    }
    public override System.String ToString()
    {
        StringBuffer s=new StringBuffer();
        s.append("{");
        s.append("key=");
        s.append(this.getKey());
        s.append(", ");
        s.append("action=");
        s.append(this.getAction());
        s.append("}");
        System.String result=s.ToString();
        return result;
        
    }
    public override System.Int32 GetHashCode()
    {
        // Computed once and stored, so later calls return the cached field without touching key or
        // action.
        if(this.hash==0)
        {
            this.hash=TYPE_HASH;
            this.hash^=this.key.GetHashCode()+1227380495;
            this.hash^=this.action.GetHashCode()+1547552646;
            // Zero would look like an empty cache and force recomputation, so TYPE_HASH stands in
            // for it.
            this.hash=(this.hash==0?TYPE_HASH:this.hash);
        }
        System.Int32 result=this.hash;
        return result;
        
    }
    
}
}
