/*
 * Immutable pairing of a parameter name with a LinkRemapperAction, compared and hashed by value.
 * create and both set methods refuse null fields. A set method returns a new object that keeps the
 * other field from the current one. The name is compared and hashed through StringImpl and the
 * action through its own eq and GetHashCode, and the combined hash is cached after the first call.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.reportschema {
public class SelectedLinkRemapper:ImmObject
{
    private const int TYPE_HASH = 1744436905;
    /// <summary>
    /// Cached hash, zero until it is first computed.
    /// </summary>
    private int hash;
    private readonly System.String paramName;
    private readonly LinkRemapperAction action;
    private SelectedLinkRemapper(System.String paramName,LinkRemapperAction action)
    {
        this.hash=0;
        this.paramName=paramName;
        this.action=action;
    }
    
    public static SelectedLinkRemapper create(System.String paramName,LinkRemapperAction action)
    {
        // Both fields are checked here, which lets GetHashCode use them without null tests.
        schema.runtime.err.SchemaException.ensure(paramName!=null);
        schema.runtime.err.SchemaException.ensure(action!=null);
        SelectedLinkRemapper result=new SelectedLinkRemapper(paramName,action);
        return result;
        
    }
    public virtual System.String getParamName()
    {
        System.String result=this.paramName;
        return result;
        
    }
    public virtual LinkRemapperAction getAction()
    {
        LinkRemapperAction result=this.action;
        return result;
        
    }
    /// <summary>
    /// Returns a new remapper with the given name and the same action. Only null is checked, not
    /// the content of the name.
    /// </summary>
    public virtual SelectedLinkRemapper setParamName(System.String paramName)
    {
        schema.runtime.err.SchemaException.ensure(paramName!=null);
        SelectedLinkRemapper result=new SelectedLinkRemapper(paramName,action);
        return result;
        
    }
    public virtual SelectedLinkRemapper setAction(LinkRemapperAction action)
    {
        schema.runtime.err.SchemaException.ensure(action!=null);
        SelectedLinkRemapper result=new SelectedLinkRemapper(paramName,action);
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        System.Boolean result=((obj is SelectedLinkRemapper)&&eq((SelectedLinkRemapper)obj));
        return result;
        
    }
    public virtual System.Boolean eq(SelectedLinkRemapper obj)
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
                // The names are compared first, and the actions only when the names match.
                result=((eqParamName(this,obj)&&eqAction(this,obj)));
            }
        }
        return result;
        
    }
    private static System.Boolean eqParamName(SelectedLinkRemapper o1,SelectedLinkRemapper o2)
    {
        System.String o1ParamName=o1.getParamName();
        System.String o2ParamName=o2.getParamName();
        // String equality goes through StringImpl.equals, with a null test on each side, so two
        // null names would count as equal.
        System.Boolean result=(o1ParamName==null?o2ParamName==null:(o2ParamName!=null&&com.ms.vjsharp.lang.StringImpl.equals(o1ParamName,(System.Object)o2ParamName)));
        return result;
        
    }
    private static System.Boolean eqAction(SelectedLinkRemapper o1,SelectedLinkRemapper o2)
    {
        LinkRemapperAction o1Action=o1.getAction();
        LinkRemapperAction o2Action=o2.getAction();
        // Same null handling as for the name, with LinkRemapperAction.eq making the final
        // decision.
        System.Boolean result=(o1Action==null?o2Action==null:(o2Action!=null&&o1Action.eq(o2Action)));
        return result;
        
    }
    public override System.String ToString()
    {
        StringBuffer s=new StringBuffer();
        s.append("{");
        s.append("paramName=");
        s.append(this.getParamName());
        s.append(", ");
        s.append("action=");
        s.append(this.getAction());
        s.append("}");
        System.String result=s.ToString();
        return result;
        
    }
    public override System.Int32 GetHashCode()
    {
        if(this.hash==0)
        {
            this.hash=TYPE_HASH;
            // The name's hash plus a fixed offset is XORed into the seed, and then the action's
            // hash plus another offset. Both sums wrap in the default unchecked context.
            this.hash^=com.ms.vjsharp.lang.StringImpl.hashCode(this.paramName)+-1577489048;
            this.hash^=this.action.GetHashCode()+1547552646;
            // A zero result is replaced by TYPE_HASH so that the cache is not mistaken for empty.
            this.hash=(this.hash==0?TYPE_HASH:this.hash);
        }
        System.Int32 result=this.hash;
        return result;
        
    }
    
}
}
