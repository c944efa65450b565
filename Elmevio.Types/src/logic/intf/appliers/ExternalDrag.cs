/*
 * Pairs query arguments (RSQueryArgs) with a LogicCmd in an immutable value object, and both must
 * be non-null. Instances come from create. setArgsToSet and setLogicCmd each copy the other field
 * into a new instance. Equality tests both fields with their eq methods in order. GetHashCode
 * mixes both fields' hash codes into a value cached in hash, so the fields' own hash codes must
 * not change once they are held here.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.logic.intf.appliers
{
    using elmevio.logic.intf.appliers;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExternalDrag
       : ImmObject
    {
        private const int TYPE_HASH = -1222083649;
        /// <summary>
        /// Lazily computed hash, where zero means it is still to be computed.
        /// </summary>
        private int hash;
        
        private readonly RSQueryArgs argsToSet;
        private readonly LogicCmd logicCmd;
        
        
        /// <summary>
        /// Reached only through create and the setters, which perform the null checks this
        /// constructor leaves out.
        /// </summary>
        private ExternalDrag(RSQueryArgs argsToSet, LogicCmd logicCmd)
        {
            hash = 0;
            
            this.argsToSet = argsToSet;
            this.logicCmd = logicCmd;
        }
        
        public static ExternalDrag create(RSQueryArgs argsToSet, LogicCmd logicCmd)
        {
            SchemaException.ensure(argsToSet != null);
            SchemaException.ensure(logicCmd != null);
            
            ExternalDrag result = new ExternalDrag(argsToSet, logicCmd);
            return result;
        }
        
        
        public virtual RSQueryArgs getArgsToSet()
        {
            RSQueryArgs result = argsToSet;
            return result;
        }
        
        public virtual LogicCmd getLogicCmd()
        {
            LogicCmd result = logicCmd;
            return result;
        }
        
        /// <summary>
        /// Returns a new instance that keeps the existing logicCmd reference, while the receiver
        /// keeps its old arguments.
        /// </summary>
        public virtual ExternalDrag setArgsToSet(RSQueryArgs argsToSet)
        {
            SchemaException.ensure(argsToSet != null);
            
            ExternalDrag result = new ExternalDrag(argsToSet, logicCmd);
            return result;
        }
        
        public virtual ExternalDrag setLogicCmd(LogicCmd logicCmd)
        {
            SchemaException.ensure(logicCmd != null);
            
            ExternalDrag result = new ExternalDrag(argsToSet, logicCmd);
            return result;
        }
        
        
        
        public override bool Equals(Object obj)
        {
            bool result = obj is ExternalDrag 
                        && this.eq((ExternalDrag)obj); 
            return result;
        }
        
        /// <summary>
        /// Typed equality used by Equals. A caller that already holds an ExternalDrag can call it
        /// directly and skip the type test.
        /// </summary>
        public virtual bool eq(ExternalDrag obj) 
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
                // The && stops at the first unequal field, so logicCmd is compared only when the
                // arguments match.
                result = eqArgsToSet(this, obj) && eqLogicCmd(this, obj);
            }
            return result;
        }
        
        private static bool eqArgsToSet(ExternalDrag o1, ExternalDrag o2)
        {
            RSQueryArgs v1 = o1.getArgsToSet(); RSQueryArgs v2 = o2.getArgsToSet();
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        /// <summary>
        /// This is the same null-tolerant pattern as eqArgsToSet, even though neither field can be
        /// null after create.
        /// </summary>
        private static bool eqLogicCmd(ExternalDrag o1, ExternalDrag o2)
        {
            LogicCmd v1 = o1.getLogicCmd(); LogicCmd v2 = o2.getLogicCmd();
            bool result = v1 == null ?
                            v2 == null :
                            v2 != null && v1.eq(v2);
            return result;
        }
        
        
        public override String ToString()
        {
            StringBuffer sb = new StringBuffer();
            
            sb.append("{");
            sb.append("argsToSet=");
            sb.append(getArgsToSet());
            sb.append(", ");
            sb.append("logicCmd=");
            sb.append(getLogicCmd());
            sb.append("}");

            String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashh = TYPE_HASH;
                
                // Both fields are dereferenced directly, relying on the null checks made when the
                // instance was built.
                hashh ^= argsToSet.GetHashCode() + -1351871046;
                hashh ^= logicCmd.GetHashCode() + 523020876;
                
                // A zero result is swapped for TYPE_HASH so the zero test above keeps its meaning.
                this.hash = (hashh == 0) ? TYPE_HASH : hashh;
            }
            int result = hash;
            return result;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227076)]public virtual Object MemberwiseClone()
        {
ObjectImpl.clone((System.Object) this);Object result	=	 base.MemberwiseClone();
            return result;
        }
    }
}
