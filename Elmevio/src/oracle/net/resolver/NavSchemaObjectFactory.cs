using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.net.TNSAddress;

namespace oracle.net.resolver
{
    [JavaInterfaces("1;oracle/net/TNSAddress/SchemaObjectFactoryInterface;")]
    public class NavSchemaObjectFactory:SchemaObjectFactoryInterface
    {
        public NavSchemaObjectFactory()
        {
        }
        
        /// <summary>This is the factory method for creating SchemaObject type
        /// </summary>
        /// <params>type This would be the type of the Schema object </params>
        public virtual SchemaObject create(int param0)
        {
            // Subtracting zero leaves the code as it is, so each case label equals the type code.
            switch (param0 - 0)
            {
                // Creates resolver schema objects from an integer type code: 0 to 4 give an
                // address, address list, description, description list or service alias, each
                // built with this factory as its argument.
                case 0: 
                    return new oracle.net.resolver.NavAddress(this);

                case 1: 
                    return new oracle.net.resolver.NavAddressList(this);

                case 2: 
                    return new oracle.net.resolver.NavDescription(this);

                case 3: 
                    return new oracle.net.resolver.NavDescriptionList(this);

                case 4: 
                    return new oracle.net.resolver.NavServiceAlias(this);

                    // Any other code, for example 5 or -1, returns null rather than throwing.
                    default: 
                        return null;
                
            }
        }

        [JavaFlags(4227072)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone runs first and its result is discarded; the returned object is the
            // shallow copy from base.MemberwiseClone.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
