/*
 * Static helpers for user-facing names and schemas. The static constructor builds shared empty
 * collections once. Each lookup or update creates a fresh factory through UFNFactory.create() and
 * delegates to it. Schema-level calls (tryGetLinkUFName, removeUFName) pass the schema's names
 * through getEnhancedUFNames rather than using them directly. isLinkOK resolves a name to links
 * and uses getFrom to find each link's start entity from its direction.
 */
namespace elmevio.ufn.helpers
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using elmevio.ufn.intf.types;
    using elmevio.odl.intf.types.server;
    using elmevio.odl.intf.types.erschema;
    using elmevio.ufn.intf;
    using elmevio.odl.intf.types.query;
    
    
    public class UFNHelpers : System.Object
    {
        static UFNHelpers()
        {
            // The same empty collections as UFNCollections builds; the user-defined relations and
            // expressions of an empty UFNames are left unset, as uncompactify leaves them.
            EMPTY_UFATTR_COL = UFAttrCol.create(UFAttrArray.EMPTY, UFAttrDictDict.EMPTY, UFAttrArrayDict.EMPTY);
            EMPTY_UFREL_COL = UFRelCol.create(UFRelArray.EMPTY, UFRelArrayDict.EMPTY, UFRelArrayDict.EMPTY, UFRelDict.EMPTY);
            EMPTY_UFENTITY_COL = UFEntityCol.create(UFEntityArray.EMPTY, UFEntityDict.EMPTY, UFEntityArrayDict.EMPTY);
            EMPTY_UFFUN_COL = UFFunCol.create(UFFunArray.EMPTY, UFFunDict.EMPTY, UFFunArrayDict.EMPTY);
            // This assignment must come after the four collection assignments above, because it
            // reads those fields; placed earlier, it would receive null collections.
            EMPTY_UFNAMES = UFNames.create(EMPTY_UFENTITY_COL, EMPTY_UFATTR_COL, EMPTY_UFREL_COL, (UFUserDefRelArray)null, (UFExprs)null, EMPTY_UFFUN_COL);
        }
        
        private static readonly UFAttrCol EMPTY_UFATTR_COL;
        
        private static readonly UFRelCol EMPTY_UFREL_COL;
        
        private static readonly UFEntityCol EMPTY_UFENTITY_COL;
        
        private static readonly UFFunCol EMPTY_UFFUN_COL;
        
        /// <summary>
        /// Shared by every schema that getEmptySchema builds, so no caller gets its own separate
        /// empty names instance.
        /// </summary>
        public static readonly UFNames EMPTY_UFNAMES;
        
        [JavaFlags(25)]
        public static UFSchema getEmptySchema(Server serverOrNull)
        {
            // Stays null when no server is given, and the schema then carries no database server
            // option.
            DatabaseServerOption converted = null;
            if ((serverOrNull != null))
            {
                converted = ServerHelpers.convertServer(serverOrNull);
                // A server whose conversion equals the None option is stored as null rather than
                // as None. So with no server and with a server that converts to None, the schema
                // gets the same null value.
                if (converted.eq(DatabaseServerOption.createNone()))
                {
                    converted = null;
                }
            }
            // Built from the shared EMPTY_UFNAMES and the EMPTY instances of each array type, with
            // only the server option varying between calls.
            return UFSchema.create(EMPTY_UFNAMES, UFExprs.EMPTY, UFUserDefEntArray.EMPTY, UFRelDefaultArray.EMPTY, UFUserDefRelArray.EMPTY, converted, null, UFUserDefKeysArray.EMPTY);
        }
        
        public static System.String getEntityUFName(UFNames ufn, System.String entName)
        {
            // The plain name is wrapped in an EntityRef before the lookup; getFunctionUFName and
            // getAttrUFName do the same with FunctionRef and AttrRef.
            return UFNFactory.create().getEntityUFName(ufn, EntityRef.create(entName));
        }
        
        public static System.String getFunctionUFName(UFNames ufn, System.String funcName)
        {
            return UFNFactory.create().getFunctionUFName(ufn, FunctionRef.create(funcName));
        }

        /// <summary>
        /// Returns the empty default fields when the element is not an entity or has no fields.
        /// </summary>
        public static DefaultFields getEntityUFFields(UFNames ufn, UFSchemaElem elem)
        {
            if (elem.isEntity())
            {
                // A null result from the factory falls through to DefaultFields.EMPTY below, so
                // callers never receive null.
                DefaultFields res = UFNFactory.create().tryGetEntityUFFields(ufn, elem.asEntity());
                if ((res != null))
                {
                    return res;
                }
            }
            return DefaultFields.EMPTY;
        }
        
        public static System.String tryGetLinkUFName(UFSchema ufs, RelLink link)
        {
            // The schema's user-defined relationships are passed alongside the enhanced names, so
            // links built on them can be resolved too.
            return UFNFactory.create().tryGetLinkUFName(getEnhancedUFNames(ufs), ufs.getUserDefRels(), link);
        }
        
        public static UFSchema removeUFName(UFSchema ufs, UFSchemaElem elem)
        {
            UFNames names = UFNFactory.create().removeUFName(getEnhancedUFNames(ufs), elem);
            // The names returned by the factory replace the schema's names through setNames, and
            // setNames' result is returned.
            return ufs.setNames(names);
        }
        
        public static System.String getAttrUFName(UFNames ufn, System.String entName, System.String attrKey)
        {
            return UFNFactory.create().getAttrUFName(ufn, EntityRef.create(entName), AttrRef.create(attrKey));
        }
        
        /// <summary>
        /// Returns false when any link named by this name starts at the given entity. User-defined
        /// relationships are checked first. A relationship that cannot be found, or a name that
        /// gives no links, does not count against it.
        /// </summary>
        public static bool isLinkOK(RelationshipDefs rels, UFNames ufNames, EntityRef start, System.String name)
        {
            RelLinks res = UFNFactory.create().tryGetLinksFromUFName(name, ufNames);
            if ((res == null))
            {
                return true;
            }
            for (int i = 0; (i < res.size()); i = (i + 1))
            {
                RelLink rLink = res.get(i);
                UserDefRel udRel = rLink.tryGetUserDefRel();
                if ((udRel != null))
                {
                    // Example: a forward link over a user-defined relationship from A to B starts
                    // at A; if start is A, the name is rejected.
                    EntityRef leftSide = getFrom(udRel.getRel(), rLink.getForward());
                    if (leftSide.eq(start))
                    {
                        return false;
                    }
                }
                else
                {
                    // Ordinary links are looked up by relationship name; a relationship missing
                    // from rels is skipped rather than treated as a clash.
                    Relationship rel = rels.tryGet(rLink.getRelRef().getRelName());
                    if ((rel != null))
                    {
                        EntityRef leftSide = getFrom(rel, rLink.getForward());
                        if (leftSide.eq(start))
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached only when no resolved link starts at the given entity.
            return true;
        }
        
        /// <summary>
        /// Going forward a link starts at the relationship's from-entity; going backward it starts
        /// at the to-entity.
        /// </summary>
        private static EntityRef getFrom(Relationship rel, bool linkFwd)
        {
            if (linkFwd)
            {
                return rel.getEntFrom();
            }
            else
            {
                return rel.getEntTo();
            }
        }
        
        public static UFNames getEnhancedUFNames(UFSchema ufs)
        {
            return UFNFactory.create().getEnhancedUFNames(ufs);
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone runs before the memberwise copy, so any exception it throws stops
            // the copy.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            // The text comes from ObjectImpl.jloToString instead of the default .NET type name.
            return ObjectImpl.jloToString(this);
        }
    }
}
