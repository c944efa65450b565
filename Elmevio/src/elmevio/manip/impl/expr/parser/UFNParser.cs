/*
 * Turns a variable path written with user-facing names into a value expression. Every path element
 * but the last becomes a relationship link. Each link is looked up in the UFNames tables and
 * chosen by matching the entity reached so far. The last element becomes an attribute: it is
 * translated to its schema key, or replaced by a stored user-defined expression that is remapped
 * onto the caller's path. A link element may carry a direction prefix, a trailing '*' for
 * iteration, or an inline join definition in braces with equality conditions. Names not found in
 * the tables are kept as written.
 */
using System;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.data;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.ufn;
using elmevio.ufn.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using StringArray = elmevio.manip.impl.types.StringArray;

namespace elmevio.manip.impl.expr.parser
{
public class UFNParser
{
    /// <summary>
    /// Every element except the last is parsed as a link, and the last one is the attribute. The
    /// start entity comes from the environment entry for startRef. When it cannot be resolved, the
    /// empty entity is used instead, so link selection has no real entity to match against.
    /// </summary>
    public static ValueExpr parseAttrExprUFNames(VarRefPath varrefPath,ERSchema schema,DataEnv env,UFNames ufn)
    {
        EnvRefKind startRef = varrefPath.getEnvRef();
        StringArray path = varrefPath.getPath();
        EntityType t = DataEnvHelpers.tryGetEntity(env,mkEnvRef(startRef));
        EntityRef startEntity = t == null ? EntityRef.create("") : EntityRefHelpers.tryGetEntity(t);
        if (startEntity == null)
            startEntity = EntityRef.create("");
        LinkPath linkPath = parseVarRefPath(path.remove(path.size()-1),ufn,startEntity,schema);
        ValueExpr expr = parseAttrRef(path.get(path.size()-1),schema,ufn,env,linkPath,startRef);

        return expr;
    }

    private static ValueExpr parseAttrRef(String attrName,ERSchema schema,UFNames ufn,DataEnv env,
                                        LinkPath linkPath,EnvRefKind startRef)
    {
        // The attribute can be translated or expanded only when the whole link path resolves to an
        // entity. Otherwise the name is used as written.
        EntityType entTypeNotRef = tryResolve(env,startRef,linkPath,schema);
        if (entTypeNotRef != null)
        {
            EntityRef startEntity = EntityRefHelpers.tryGetEntity(entTypeNotRef);
            if (startEntity != null)
            {
                attrName = getAttrName(attrName,startEntity,ufn);

                ValueExpr valueExpr = tryGetAttrExprFromUFExprName(attrName,startEntity,ufn,schema,
                                                                    env,startRef,linkPath);
                if (valueExpr != null)
                    return valueExpr;
            }
        }
       
        // Fallback: a plain attribute reference typed as string. It uses the translated key when
        // the entity was resolved.
        return 
            ValueExpr.createAttribute(
                AttrValueExpr.create(
                                            mkEnvRef(startRef),
                                            AttrRef.create(attrName),
                                            linkPath,
                                            DataType.createString()
                ));
    }

    /// <summary>
    /// First checks that the start entity exists, then returns the target of the last link. Each
    /// step looks up only its own link in the schema, so any unknown relationship makes the result
    /// null. An empty path yields the start entity.
    /// </summary>
    private static EntityType tryResolve(DataEnv env,EnvRefKind startRef,LinkPath path,ERSchema er)
    {
        EntityType entTypeNotRef = tryResolve(env,mkEnvRef(startRef)); 
        if (entTypeNotRef == null)
            return null;

        for (int i = 0; i < path.size(); i ++)
        {
            
            entTypeNotRef = tryGetLinkEntity(path.get(i),er,true);
            if (entTypeNotRef == null)
                return null;
        }

        return entTypeNotRef;
    }



    /// <summary>
    /// Builds an environment reference of the given kind that carries no entity name.
    /// </summary>
    private static EnvRef  mkEnvRef(EnvRefKind @ref)
    {
        return EnvRef.create(@ref,EntityRef.create(""));
    }
    private static RelLink tryGetLinkFromUFName(String linkName,UFNames ufn,EntityRef startEntity,ERSchema schema)
    {
        // The caller strips a trailing '*' before this call and applies its own iterate flag
        // afterwards with setIterate.
        bool iterate = linkName.EndsWith("*");
    

        // An element starting with a brace is tried as an inline join. If it does not parse, it
        // falls through to the name lookup.
        if (linkName.StartsWith("{"))
        {
            UserDefRel userDefRel = tryParseUserDefLink(linkName,ufn);
            if (userDefRel != null)
                return
                    RelLink.create(
                            RelRef.create(""),
                            true,
                            userDefRel,
                            iterate
                    );
        }

        RelLinks rels = UFNFactory.create().tryGetLinksFromUFName(linkName,ufn);

        if (rels == null || rels.size() == 0)
            return null;

        
        // find the right one
        RelLink ret = rels.get(0);
        // Keeps the last candidate whose starting entity, in its own direction, equals
        // startEntity. With no match, the first candidate is returned. For example, with
        // candidates leaving from Order and from Invoice and startEntity Invoice, the Invoice one
        // is picked.
        for (int i = rels.size(),j = 0; j < i; j ++)
        {
            RelLink rel = rels.get(j);
            EntityType entType = tryGetLinkEntity(rel,schema,false);
            EntityRef entityRef = entType == null ? null : EntityRefHelpers.tryGetEntity(entType);
            if (entityRef != null && entityRef.eq(startEntity))
                ret = rel;
        }

        return ret;
    }
    /// <summary>
    /// Parses text such as '{A join B on x = y, p == q}'. An entity name may begin with '*' for a
    /// many quantity; otherwise the quantity is one. Names are translated through the entity name
    /// table. For example, '{*Order join Customer}' gives Order (many) to Customer (one) with no
    /// conditions. Any condition that cannot be parsed makes the whole result null.
    /// </summary>
    private static UserDefRel tryParseUserDefLink(String str,UFNames ufn)
    {
        String tokjoin = ' ' + "join" + ' ';
        String token = ' ' + "on" + ' ';
        String qtyOne = '*'.ToString();

        str = trimCurlyBraces(str);

        // The tokens need surrounding spaces and are matched case-sensitively, so 'A JOIN B' and
        // 'A join(B)' are rejected.
        int toIdx = str.IndexOf(tokjoin, StringComparison.Ordinal);
        if (toIdx == -1)
            return null;

        String entName1 = str.Substring(0,toIdx).Trim();
   
        RelQty qty1 = null;
        if (entName1.StartsWith(qtyOne))
        {
            qty1 = RelQty.createMany();
            entName1 = entName1.Substring(1);
        }
        else 
            qty1 = RelQty.createOne();

        str = str.Substring((toIdx + tokjoin.Length ));

    
        toIdx = str.IndexOf(token, StringComparison.Ordinal);
        bool on_part = true;

        if (toIdx == -1)
        {
            // With no ' on ', a space in the trimmed remainder means more than one word after '
            // join ', and the link is rejected.
            if (discreteText(str.Trim()))
                return null;

            toIdx =str.Length;
            on_part = false;
        }

        String entName2 = str.Substring(0,toIdx).Trim();

        RelQty qty2 = null;
        if (entName2.StartsWith(qtyOne))
        {
            qty2 = RelQty.createMany();
            entName2 = entName2.Substring(1);
        }
        else
            qty2 = RelQty.createOne();

        EntityRef entity1 = getEntityRef(entName1,ufn);
        EntityRef entity2 = getEntityRef(entName2,ufn);

        EqConds conds = EqConds.EMPTY;
        if (!on_part) 
            return UserDefRel.create(
                        Relationship.create(entity1,entity2,qty1,qty2),conds);
        
        str = str.Substring((toIdx + token.Length));
        // ' on ' followed by nothing yields a relationship with an empty condition set.
        if (str.Trim().Length == 0)
            return UserDefRel.create(
                        Relationship.create(entity1,entity2,qty1,qty2),conds);
        

        // Splits the text at each comma. A toIdx of -1 marks the last piece, which ends the loop
        // once that piece is added.
        for (;;)
        {
            EqCond cond = null;
            toIdx = str.IndexOf(",");
            if (toIdx != -1)
            {
                cond = tryParseEqCond(str.Substring(0,toIdx),entity1,entity2,ufn);

                str = str.Substring(toIdx + 1);
            }
            else
                cond = tryParseEqCond(str.Substring(0),entity1,entity2,ufn);

            if (cond == null)
                return null;

            conds = conds.add(cond);
            if (toIdx == -1)
                break;
        }
        return 
            UserDefRel.create(
                    Relationship.create(entity1,entity2,qty1,qty2),conds);
    }

    /// <summary>
    /// Returns true when the text contains any space, which after trimming means it has more than
    /// one word.
    /// </summary>
    private static bool discreteText(String str)
    {
        for (int i = 0; i < str.Length; i ++)
            if (str[i] == ' ')
                return true;
        
        return false;
    }

    private static EntityRef getEntityRef(String entName,UFNames ufn)
    {
        EntityRef entity = tryGetEntityFromUFName(entName,ufn);
        if (entity == null)
            entity = EntityRef.create(entName);
        return entity;
    }
    /// <summary>
    /// Removes at most one '{' at the start and one '}' at the end.
    /// </summary>
    private static String trimCurlyBraces(String str)
    {
        if (str.Length > 0 && str[0] == '{')
            str = str.Substring(1);

        if (str.Length > 0 && str[str.Length - 1] == '}')
            str = str.Substring(0,(str.Length -1));

        return str;
    }

    /// <summary>
    /// Prefers '==' over '='; lenEqual is the index just past the operator. For 'a == b', idx is 2
    /// and lenEqual is 4, which gives 'a' and 'b'. The left name is translated against the first
    /// entity and the right name against the second.
    /// </summary>
    private static EqCond tryParseEqCond(String str,EntityRef entity1,EntityRef entity2,UFNames ufn) 
    {
        int idx = str.IndexOf("==");
        int lenEqual = idx + "==".Length;
        if (idx == -1)
        {
            idx = str.IndexOf("=");
            lenEqual = idx + "=".Length;
        }

        if (idx == -1)
            return null;

        String attr1 = str.Substring(0,idx).Trim();
        String attr2 = str.Substring(lenEqual).Trim();


        attr1 = getAttrName(attr1,entity1,ufn);
        attr2 = getAttrName(attr2,entity2,ufn);


        return EqCond.create(attr1,attr2);
    }

    private static bool eq(String s1,String s2)
    {
        return s1.Equals(s2);
    }

    /// <summary>
    /// Maps a user-facing attribute name to its schema key for the given entity. An unknown entity
    /// or name returns the input unchanged.
    /// </summary>
    private static String getAttrName(String attrName,EntityRef ent,UFNames ufn)
    {
        UFAttrDict attrs = ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());

        if (attrs == null)
            return attrName;

        AttrRef attr = tryFindName(attrName,attrs);

        return attr == null ? attrName : attr.getKey();

    }

    /// <summary>
    /// Matches the display name exactly and case-sensitively; the first match in dictionary order
    /// wins.
    /// </summary>
    private static AttrRef tryFindName(String name,UFAttrDict dict)
    {
        foreach (UFAttrName attrName in dict.getAllValues())
        {
            if (eq(attrName.getName(),name))
                return attrName.getAttr();
        }

        return null;
    }

        /// <summary>
        /// Looks up a stored expression named exprName on the entity. Its references are rewritten
        /// through DataMapper so the expression is rebased onto startRef and linkPath.
        /// </summary>
        private static ValueExpr tryGetAttrExprFromUFExprName(String exprName,EntityRef ent,UFNames ufn,ERSchema schema,DataEnv env,EnvRefKind startRef,LinkPath linkPath)
        {
            UFExprs ufExprs = ufn.tryGetUfExprs();
            if (ufExprs == null)
            return null;

            UFExpr ufExpr = UFNFactory.createUFExprs().tryGetUFExpr(ufExprs,ent,AttrRef.create(exprName));
            if (ufExpr == null)
            return null;

            ValueExpr expr = ufExpr.getExpr();
            SelectedRemapperArray arr = createRemapperArray(startRef,linkPath);

            expr = DataMapper.mapValueExpr(schema,env,expr,arr);
            return expr;
        }
        /// <summary>
        /// A parameter reference gets an add-param remapper and a local reference a link-to
        /// remapper; any other kind throws.
        /// </summary>
        private static SelectedRemapperArray createRemapperArray(EnvRefKind startRef,LinkPath linkPath)
        {
            if (startRef.isParam())
            {
                return createParamRempapperArr(startRef.asParam(),linkPath);
            }
            else if (startRef.isLocal())
            {
                return createEntityRemapperArr(startRef,linkPath);
            }
            else
                throw ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// The action captures the caller's envRef and link path before envRef is reused as the
        /// local (0,0) key that selects what gets remapped.
        /// </summary>
        private static SelectedRemapperArray createEntityRemapperArr(EnvRefKind envRef,LinkPath linkPath)
        {
            EntityRef toNoEntity = EntityRef.create("");

            EnvRef fromNoEnvRef = EnvRef.create(envRef,toNoEntity);
            RemapperAction action = RemapperAction.mkLinkTo(toNoEntity,fromNoEnvRef,linkPath,EnvIdent.createUnknown());
            
            envRef = EnvRefKind.mkLocal(0,0);

            SelectedRemapper remapper = SelectedRemapper.create(RemapperKey.createEnvRef(EnvRefKey.create(envRef,false)),action);
            return (new SelectedRemapperArray()).add(remapper);
        }
        /// <summary>
        /// The parameter name serves as both the entity name and the parameter name of the action.
        /// </summary>
        private static SelectedRemapperArray createParamRempapperArr(String paramName,LinkPath linkPath)
        {
            RemapperAction action = RemapperAction.mkAddParam(EntityRef.create(paramName),paramName,linkPath);
        
            EnvRefKind envKind = EnvRefKind.mkLocal(0,0);

            SelectedRemapper remapper = SelectedRemapper.create(RemapperKey.createEnvRef(EnvRefKey.create(envKind,false)),action);
            return (new SelectedRemapperArray()).add(remapper);
        }

    /// <summary>
    /// With getTargetEntity true, returns the entity the link arrives at: entTo when forward,
    /// entFrom when backward. With false, the direction is inverted to give the entity the link
    /// leaves from. The result carries the link's iterate flag. Returns null when the relationship
    /// is not in the schema.
    /// </summary>
    private static EntityType tryGetLinkEntity(RelLink link,ERSchema er,bool getTargetEntity)
        {
            bool forward = true;
            Relationship rel = RelLinkHelper.tryGetRelationship(link,er.getRels());
            if (rel == null)
            return null;

            forward = link.getForward();
            if (!getTargetEntity)
            forward = forward ^ true;

            EntityRef entityRef = forward ? rel.getEntTo() : rel.getEntFrom();

            return EntityType.create(EntityRefOption.createEntity(entityRef),link.getIterate());
        }
        private static EntityType tryResolve(DataEnv env,EnvRef envRef)
        {
            EntityType entType = DataEnvHelpers.tryGetEntity(env,envRef);
            return entType;
        }

        /// <summary>
        /// Each parsed link's target becomes the start entity for the next element, so an ambiguous
        /// name is resolved in context. An unresolved target resets the start entity to the empty
        /// entity.
        /// </summary>
        public static LinkPath parseVarRefPath(StringArray path,UFNames ufn,EntityRef startEntity,ERSchema schema)
        {
            LinkPath linkPath = LinkPath.EMPTY;

            for (int i = 0; i < path.size(); i++)
            {
                RelLink link = parseLinkWithUFN(path.get(i),ufn,startEntity,schema);
                linkPath = linkPath.add(link);

                EntityType entityType = tryGetLinkEntity(link,schema,true);
                if (entityType == null)
                    startEntity = EntityRef.create("");
                else
                {
                    startEntity = EntityRefHelpers.tryGetEntity(entityType);
                    if (startEntity == null)

                    startEntity = EntityRef.create("");
                }
            }

            return linkPath;
        }

        /// <summary>
        /// For example, '-&gt;owner*' gives iterate true, forward true and the name 'owner'. The
        /// '*' is stripped before the direction prefix is checked, so it must come last.
        /// </summary>
        private static RelLink parseLinkWithUFN(String str,UFNames ufn,EntityRef startEntity,ERSchema schema)
        {
            bool? forward = null;
            
            bool iterate = false;

            // Checks for a trailing ('*') character and strips it
            if (str.EndsWith("*"))
            {
            iterate = true;
            str = str.Substring(0,str.Length - 1);
            }

            // Check for forward and backward directions ['->','<-']
            if (str.StartsWith("->") || str.StartsWith("<-"))
            {
            forward = str.StartsWith("->");
            str = str.Substring(2);
            }

            // A name not found in the tables becomes a raw relationship reference with forward
            // false and no join definition.
            RelLink link = tryGetLinkFromUFName(str,ufn,startEntity,schema);

            // If no link has been detected from the UFNames table
            if (link == null)
            {
                // The element itself is treated as link name.
                link = RelLink.create(RelRef.create(str),false,null,iterate);
            }

            // The iterate flag and any direction taken from the text override what the lookup
            // produced. Without a prefix, the link keeps its own direction.
            link = link.setIterate(iterate);

            if (forward != null)
            link = link.setForward(forward.Value);

            return link;
        }

        /// <summary>
        /// Returns the first entity registered under the name, or null when there is none.
        /// </summary>
        public static EntityRef tryGetEntityFromUFName(String name,UFNames ufn)
        {
            UFEntityArray ents = ufn.getEnt().getByName().tryGet(name);

            if (ents == null || ents.size() == 0)
                return null;

            return ents.get(0).getEnt();
        }

        /// <summary>
        /// Returns null when the function name is unknown or maps to anything other than exactly
        /// one function; the second case is also logged.
        /// </summary>
        public static FunctionRef tryGetFunFromUFName(FunctionRef fun,UFNames ufn)
        {
            UFFunArrayDictElem funArr = ufn.getFun().getByName().tryGet(fun.getFn());

            if (funArr == null)
                return null;

            UFFunArray funArrVal = funArr.getVal();
            if (funArrVal.size() != 1)
            {
                ManipLog.inconsistentData("ufn error: UFFunArray.Length != 1 for " + fun + " : " + funArrVal);

                return null;
            }

            return funArrVal.get(0).getFn();
        }
    }
}
