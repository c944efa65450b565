/*
 * Extracts the parameter name carried by a RemapperKey, returning null for key kinds that carry
 * none and raising inconsistentSchema for unexpected kinds.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema;
using elmevio.odl.intf.types.query;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.complex.common
{
    public class ParamsHelper
    {

        /// <summary>
        /// An env-ref key gives a name only when its kind is a parameter; local env refs,
        /// domain-all keys and iteration-group keys give null, and a VParam key returns its own
        /// value.
        /// </summary>
        public static String tryGetParamName(RemapperKey key)
        {
            if(key.isEnvRef())
            {
                EnvRefKey envKey = key.asEnvRef();
                EnvRefKind kind = envKey.getKind();
                if(kind.isParam())
                {
                    return kind.asParam();
                }
                else
                if(kind.isLocal() || kind.isLocal())
                {
                    return null;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            if(key.isVParam())
            {
                return key.asVParam();
            }
            else
            if(key.isDomainAll() || key.isIterGroup())
            {
                return null;
            }
            throw ManipErrors.inconsistentSchema();
        }
    }
}
