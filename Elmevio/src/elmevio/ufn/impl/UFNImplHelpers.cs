/*
 * Static helpers that look up, set and remove user-facing names for entities, attributes,
 * expressions, relation links and functions, and fall back to the schema's own names when no
 * user-facing name is stored. They also turn a typed link name back into matching relation links,
 * check privilege groups, remove a user-defined entity from a schema, and fold user-defined
 * procedures, queries and keys into an SQL mapping. Every update is written through set or put
 * calls whose results are reassigned, so callers must keep the returned UFNames, UFSchema or
 * ODDLSchema. Privilege checks read a group's negative list first and then its positive or
 * negative kind.
 */
using System;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.impl.types;
using elmevio.ufn.intf.types;
using ocean.common;
using RelNameArray = elmevio.ufn.impl.types.RelNameArray;

namespace elmevio.ufn.impl
{
    public class UFNImplHelpers
    {
        /// <summary>
        /// Returns the stored user-facing entity name, or the entity's own name when the entity
        /// dictionary has no entry for it, so the result is never the lookup's null.
        /// </summary>
        public static string getEntityUFName(UFNames ufn, EntityRef @ref)
        {
            UFEntityName ufEntName = tryGetUFEntityName(ufn, @ref);
            return ufEntName!=null ? ufEntName.getName() : @ref.getEntityName();
        }

        /// <summary>
        /// Same fallback as for entities: the user-facing function name if one is stored, otherwise
        /// the function name held in the reference.
        /// </summary>
        public static string getFunUFName(UFNames ufn, FunctionRef @ref)
        {
            UFFunName funName = tryGetUFFunName(ufn, @ref);
            return funName!=null ? funName.getName() : @ref.getFn();

        }

        /// <summary>
        /// Returns null when the entity has no user-facing entry at all. When the entry still
        /// carries deprecated fields, those are converted and take precedence over the entry's
        /// current default fields.
        /// </summary>
        public static DefaultFields tryGetEntityUFFields(UFNames ufn, EntityRef @ref)
        {
            UFEntityName ufEntName = tryGetUFEntityName(ufn, @ref);
            DefaultFieldsOld deprecatedFields;
            if (ufEntName!=null)
            {
                deprecatedFields = ufEntName.tryGetDeprecated_fields();
                return deprecatedFields!=null ? convert(deprecatedFields) : ufEntName.getDefFields();
            }
            return null;
        }

        /// <summary>
        /// Turns each old field string into an attribute default field with an empty link path,
        /// keeping the old order. For example, old fields "code" and "title" give two default
        /// fields, for attribute "code" and then for attribute "title".
        /// </summary>
        private static DefaultFields convert(DefaultFieldsOld oldFields)
        {
            DefaultFields fields = DefaultFields.EMPTY;
            ScalarLinkPath emptyPath = ScalarLinkPath.createSimple(LinkPath.EMPTY);
            for (int i=0; i<oldFields.size(); i++)
            {
                string s = oldFields.get(i);
                fields = fields.add(DefaultField.create(AttrOrExpr.createAttr(AttrRef.create(s)), emptyPath));
            }
            return fields;
        }

        /// <summary>
        /// Looks the entity up by its name alone; a missing entry yields null, and the public
        /// getters use that null to choose their fallback.
        /// </summary>
        private static UFEntityName tryGetUFEntityName(UFNames ufn, EntityRef @ref)
        {
            string entityName = @ref.getEntityName();
            UFEntityName val = ufn.getEnt().getByEnt().tryGet(entityName);
            return val;
        }

        /// <summary>
        /// Function entries are wrapped in a dictionary element, so a missing element must be
        /// checked before its value is unwrapped.
        /// </summary>
        private static UFFunName tryGetUFFunName(UFNames ufn, FunctionRef @ref)
        {
            string name = @ref.getFn();
            UFFunDictElem ufFun = ufn.getFun().getByFun().tryGet(name);
            UFFunName val = (ufFun!=null) ? ufFun.getVal() : null;
            return val;
        }

        /// <summary>
        /// Falls back to the attribute key when no user-facing attribute name exists for this
        /// entity and attribute pair.
        /// </summary>
        public static string getAttrUFName(UFNames ufn, EntityRef ent, AttrRef attr)
        {
            UFAttrName ufAttrName = tryGetUFAttrName(ufn, ent, attr);
            return ufAttrName==null ? attr.getKey() : ufAttrName.getName();
        }

        /// <summary>
        /// Two-level lookup: first the attribute dictionary of the entity, then the attribute key
        /// inside it. A missing entity dictionary and a missing attribute both end in null.
        /// </summary>
        private static UFAttrName tryGetUFAttrName(UFNames ufn, EntityRef ent, AttrRef attr)
        {
            string ent_ = ent.getEntityName();
            string attr_ = attr.getKey();
            UFAttrDict dict = ufn.getAttr().getByEntAttr().tryGet(ent_);
            return dict == null ? null : dict.tryGet(attr_);
        }

        /// <summary>
        /// Dispatches on the kind of name. A normal name first stores the expression format, so the
        /// names are rebuilt from the updated schema, and is then written into the names taken from
        /// getEnhancedUFNames. A relation name requires a link element, because asLink throws for
        /// any other kind. Any other name kind throws.
        /// </summary>
        public static UFSchema setUFName(UFSchema ufs, UFSchemaElem elem, UFName name, ExprFormat exprFormat, DefaultFields fields)
        {
            UFSchema res;
            if (name.isNormal())
            {
                // Must run before getEnhancedUFNames, which reads the expressions from the schema,
                // so the new format is part of the names that are written back.
                ufs = updateUFExprFormat(ufs, elem, exprFormat);
                res = ufs.setNames(setUFName(getEnhancedUFNames(ufs), elem, name.asNormal(), exprFormat, fields));
            }
            else if (name.isRel())
            {
                res = ufs.setNames(setUFName(getEnhancedUFNames(ufs), asLink(elem), name.asRel()));
            }
            else throw Err.err();

            return res;
        }

        /// <summary>
        /// Only expression elements carry a stored format; attributes, entities, links,
        /// user-defined relations and functions pass through unchanged, and an unknown element kind
        /// throws.
        /// </summary>
        private static UFSchema updateUFExprFormat(UFSchema ufs, UFSchemaElem elem, ExprFormat exprFormat)
        {
            if (elem.isUfExpr())
            {
                ufs = UFExpressions.setUFExprFormat(ufs, elem.asUfExpr(), exprFormat);
            }
            else if (elem.isAttr() || elem.isEntity() || elem.isLink() || elem.isUserdefRel() || elem.isFun())
            {
                // nothing
            }
            else throw Err.err();

            return ufs;
        }

        /// <summary>
        /// Narrows an element to a link for the relation-name path; every non-link kind is rejected
        /// with an error.
        /// </summary>
        private static UFRelLink asLink(UFSchemaElem elem)
        {
            UFRelLink res;
            if (elem.isLink())
            {
                res = elem.asLink();
            }
            else if (elem.isAttr() || elem.isEntity() || elem.isUfExpr() || elem.isUserdefRel() || elem.isFun())
            {
                throw Err.err();
            }
            else throw Err.err();

            return res;
        }

        /// <summary>
        /// Keeps the entity's current user-facing name, or its own name if none is stored, and
        /// replaces only the default fields. Calling it for an entity without an entry therefore
        /// creates one under its plain name.
        /// </summary>
        public static UFNames setEntityUFFields(UFNames names, EntityRef ent, DefaultFields fields)
        {
            string ufName = getEntityUFName(names, ent);
            UFNames newNames = names.setEnt(UFNCollections.setEntUFName(names.getEnt(), ent, ufName, fields));
            return newNames;
        }

        /// <summary>
        /// Writes a normal name into the collection that matches the element kind. Entities also
        /// take the default fields, attributes and expressions take the format, and functions take
        /// only the name.
        /// </summary>
        private static UFNames setUFName(UFNames names, UFSchemaElem elem, string name, ExprFormat exprFormat, DefaultFields fields)
        {
            UFNames res;
            if (elem.isEntity())
            {
                res = names.setEnt(UFNCollections.setEntUFName(names.getEnt(), elem.asEntity(), name, fields));
            }
            else if (elem.isAttr())
            {
                res = setAttrName(names, elem.asAttr(), name, exprFormat);
            }
            else if (elem.isUfExpr())
            {
                res = setAttrName(names, elem.asUfExpr(), name, exprFormat);
            }
            else if (elem.isLink())
            {
                // For a link, the direction decides which side of the relation the name belongs
                // to.
                RelRef relRef = elem.asLink().getRelLink().getRelRef();
                bool fwd = elem.asLink().getRelLink().getForward();
                UFRelName relName = tryGetUFRelName(names, relRef);
                // With no stored relation name, the given name fills the side of the link
                // direction and the other side stays null.
                if (relName==null)
                {
                    res = fwd ? setRelUFName(names, relRef, name, null) : setRelUFName(names, relRef, null, name);
                }
                else
                {
                    // When the relation already has names, those existing names are written back
                    // as they are, keeping one-way or two-way shape, and the given name is not
                    // applied.
                    RelNames oldRelNames = relName.getName();
                    if (oldRelNames.isOneWay())
                    {
                        OneWayRelName rel = oldRelNames.asOneWay();
                        if (rel.isForward())
                        {
                            res = setRelUFName(names, relRef, rel.asForward(), null);
                        }
                        else if (rel.isBackward())
                        {
                            res = setRelUFName(names, relRef, null, rel.asBackward());
                        }
                        else throw Err.errM(rel);
                    }
                    else if (oldRelNames.isTwoWay())
                    {
                        res = setRelUFName(names, relRef, oldRelNames.asTwoWay().getNameFwd(), oldRelNames.asTwoWay().getNameBkw());
                    }
                    else throw Err.errM(oldRelNames);
                }
            }
            else if (elem.isUserdefRel())
            {
                // User-defined relations are left untouched here, so the names are returned
                // unchanged.
                res = names; // we do not change UserDefRel !!!
            }
            else if (elem.isFun())
            {
                res = names.setFun(UFNCollections.setFunUFName(names.getFun(), elem.asFun(), name));
            }
            else throw Err.err();

            return res;
        }


        /// <summary>
        /// Stores a complete relation name set for the link's relation. A one-way forward name
        /// fills only the forward side and a one-way backward name only the backward side, while a
        /// two-way name fills both.
        /// </summary>
        private static UFNames setUFName(UFNames names, UFRelLink link, RelNames relNames)
        {
            UFNames res;
            if (relNames.isOneWay())
            {
                OneWayRelName rel = relNames.asOneWay();
                if (rel.isForward())
                {
                    res = setRelUFName(names, link.getRelLink().getRelRef(), rel.asForward(), null);
                }
                else if (rel.isBackward())
                {
                    res = setRelUFName(names, link.getRelLink().getRelRef(), null, rel.asBackward());
                }
                else throw Err.errM(rel);
            }
            else if (relNames.isTwoWay())
            {
                res = setRelUFName(names, link.getRelLink().getRelRef(), relNames.asTwoWay().getNameFwd(), relNames.asTwoWay().getNameBkw());
            }
            else throw Err.errM(relNames);

            return res;
        }

        /// <summary>
        /// The null arguments mark a direction with no user-facing name; both values go to the
        /// relation collection together.
        /// </summary>
        private static UFNames setRelUFName(UFNames names, RelRef rel, string nameFwdOrNull, string nameBkwOrNull)
        {
            UFNames newNames = names.setRel(UFNCollections.setRelUFName(names.getRel(), rel, nameFwdOrNull, nameBkwOrNull));
            return newNames;
        }

        /// <summary>
        /// Stores the name and format under the attribute's entity and attribute key; expressions
        /// use this path as well.
        /// </summary>
        public static UFNames setAttrName(UFNames names, EntityAttrRef entityAttr, string name, ExprFormat exprFormat)
        {
            UFNames newNames = names.setAttr(UFNCollections.setAttrUFName(names.getAttr(), entityAttr.getEntity(), entityAttr.getAttr(), name, exprFormat));
            return newNames;
        }

        /// <summary>
        /// Reads the current name of any element in the same shape setUFName takes: normal names
        /// for entities, attributes, expressions and functions, and a relation name set for links.
        /// User-defined relations yield null.
        /// </summary>
        public static UFName tryGetUFName(UFNames ufn, UFSchemaElem elem)
        {
            UFName res;
            if (elem.isEntity())
            {
                res = UFName.createNormal(getEntityUFName(ufn, elem.asEntity()));
            }
            else if (elem.isAttr())
            {
                EntityAttrRef attrRef = elem.asAttr();
                res = UFName.createNormal(getAttrUFName(ufn, attrRef.getEntity(), attrRef.getAttr()));
            }
            else if (elem.isUfExpr())
            {
                // Expressions are looked up in the attribute dictionary, the same as plain
                // attributes.
                EntityAttrRef attrRef = elem.asUfExpr();
                res = UFName.createNormal(getAttrUFName(ufn, attrRef.getEntity(), attrRef.getAttr()));
            }
            else if (elem.isLink())
            {
                res = UFName.createRel(getRelUFName(ufn, elem.asLink()));
            }
            else if (elem.isFun())
            {
                res = UFName.createNormal(getFunUFName(ufn, elem.asFun()));
            }
            else if (elem.isUserdefRel())
            {
                res = null;
            }
            else throw Err.err();

            return res;
        }

        /// <summary>
        /// Without a stored entry the relation name is used for both directions. For example,
        /// relation "Orders" with no user-facing name gives a two-way name with "Orders" forward
        /// and "Orders" backward.
        /// </summary>
        private static RelNames getRelUFName(UFNames ufn, UFRelLink link)
        {
            RelRef rel = link.getRelLink().getRelRef();
            UFRelName relName = tryGetUFRelName(ufn, rel);
            RelNames names;
            if (relName==null)
            {
                string name = rel.getRelName();
                names = RelNames.createTwoWay(TwoWayRelName.create(name, name));
            }
            else
            {
                names = relName.getName();
            }
            return names;
        }

        /// <summary>
        /// Tells whether a user-facing entry is stored, without any fallback to schema names.
        /// User-defined relations always answer false.
        /// </summary>
        public static bool hasUFName(UFNames ufn, UFSchemaElem elem)
        {
            bool val;
            if (elem.isAttr())
            {
                val = hasUFAttr(ufn, elem.asAttr());
            }
            else if (elem.isEntity())
            {
                val = (tryGetUFEntityName(ufn, elem.asEntity()) != null);
            }
            else if (elem.isLink())
            {
                val = (tryGetUFRelName(ufn, elem.asLink().getRelLink().getRelRef()) != null);
            }
            else if (elem.isUfExpr())
            {
                val = hasUFAttr(ufn, elem.asUfExpr());
            }
            else if (elem.isUserdefRel())
            {
                val = false;
            }
            else if (elem.isFun())
            {
                val = (tryGetUFFunName(ufn, elem.asFun()) != null);
            }
            else throw Err.err();

            return val;
        }

        private static bool hasUFAttr(UFNames ufn, EntityAttrRef attr)
        {
            bool val = (tryGetUFAttrName(ufn, attr.getEntity(), attr.getAttr()) != null);
            return val;
        }

        /// <summary>
        /// Falls back to the relation name when the stored names give nothing for the requested
        /// direction, which includes a one-way name asked for the other direction.
        /// </summary>
        public static string getLinkUFName(UFNames ufn, RelRef @ref, bool fwd)
        {
            string val = tryGetLinkUFName(ufn, @ref, fwd);
            return val != null ? val : @ref.getRelName();
        }

        /// <summary>
        /// Names a link either through the user-defined relations, when the link carries one, or
        /// through the stored relation names. A user-defined relation missing from the array yields
        /// null.
        /// </summary>
        public static string tryGetLinkUFName(UFNames ufn, UFUserDefRelArray userDefRels, RelLink link)
        {
            string name;

            UserDefRel userDefRel = link.tryGetUserDefRel();
            if (userDefRel==null)
            {
                name = tryGetLinkUFName(ufn, link.getRelRef(), link.getForward());
            }
            else
            {
                UFUserDefRel ufRel = tryFind(userDefRels, userDefRel);
                if (ufRel != null)
                {
                    // The label is chosen by link direction: the forward name for a forward link
                    // and the backward name otherwise.
                    string labelName = link.getForward() ? ufRel.getName() : ufRel.getNameBkw();
                    Relationship rel = userDefRel.getRel();
                    // For a relation from an entity back to itself with equal forward and backward
                    // names, both directions would read the same, so an arrow marks the direction.
                    // For example, a self relation named "parent" both ways gives "->parent"
                    // forward and "<-parent" backward.
                    if (rel.getEntFrom().eq(rel.getEntTo()) && eq(ufRel.getName(), ufRel.getNameBkw()))
                    {
                        labelName = getDir(link.getForward()) + labelName;
                    }
                    name = labelName;
                }
                else name = null;
            }

            return name;
        }

        /// <summary>
        /// C# string equality compares the characters, and two nulls count as equal.
        /// </summary>
        private static bool eq(string s1, string s2)
        {
            bool val = s1==s2;
            return val;
        }

        private static string getDir(bool forward)
        {
            return forward ? "->" : "<-";
        }

        /// <summary>
        /// Linear search that returns the first user-defined relation equal to the one given, or
        /// null if none matches.
        /// </summary>
        private static UFUserDefRel tryFind(UFUserDefRelArray array, UserDefRel rel)
        {
            for (int i = 0; i < array.size(); i++)
            {
                if (array.get(i).getRel().eq(rel)) return array.get(i);
            }
            return null;
        }

        /// <summary>
        /// Returns null when the relation has no entry. A one-way name answers only the direction
        /// it was stored for: a forward one-way name "owns" gives "owns" for fwd true and null for
        /// fwd false.
        /// </summary>
        public static string tryGetLinkUFName(UFNames ufn, RelRef @ref, bool fwd)
        {
            UFRelName rel = tryGetUFRelName(ufn, @ref);
            string name;
            if (rel==null)
            {
                name = null;
            }
            else
            {
                RelNames names = rel.getName();
                if (names.isOneWay())
                {
                    OneWayRelName ufName = names.asOneWay();
                    if (ufName.isForward())
                    {
                        name = fwd ? ufName.asForward() : null;
                    }
                    else if (ufName.isBackward())
                    {
                        name = fwd ? null : ufName.asBackward();
                    }
                    else throw Err.errM(ufName);
                }
                else if (names.isTwoWay())
                {
                    name = fwd ? names.asTwoWay().getNameFwd() : names.asTwoWay().getNameBkw();
                }
                else throw Err.errM(names);
            }

            return name;
        }

        /// <summary>
        /// Relation entries are keyed by the relation name held in the reference.
        /// </summary>
        private static UFRelName tryGetUFRelName(UFNames ufn, RelRef @ref)
        {
            string name = @ref.getRelName();
            UFRelName val = ufn.getRel().getByRel().tryGet(name);
            return val;
        }

        /// <summary>
        /// Removes the entry from the collection matching the element kind. Attributes and
        /// expressions share the attribute collection and differ only by the flag passed to the
        /// removal. User-defined relations leave the names unchanged.
        /// </summary>
        public static UFNames removeUFName(UFNames names, UFSchemaElem elem)
        {
            UFNames newNames;
            if (elem.isAttr())
            {
                newNames = names.setAttr(UFNCollections.remove(names.getAttr(), elem.asAttr(), false));
            }
            else if (elem.isEntity())
            {
                newNames = names.setEnt(UFNCollections.remove(names.getEnt(), elem.asEntity()));
            }
            else if (elem.isLink())
            {
                newNames = names.setRel(UFNCollections.remove(names.getRel(), elem.asLink().getRelLink().getRelRef()));
            }
            else if (elem.isUfExpr())
            {
                newNames = names.setAttr(UFNCollections.remove(names.getAttr(), elem.asUfExpr(), true));
            }
            else if (elem.isUserdefRel())
            {
                newNames = names; // nothing
            }
            else if (elem.isFun())
            {
                newNames = names.setFun(UFNCollections.remove(names.getFun(), elem.asFun()));
            }
            else throw Err.err();

            return newNames;
        }

        /// <summary>
        /// Only attributes and expressions have a stored format; every other element kind gets the
        /// plain format with no break symbol.
        /// </summary>
        public static ExprFormat getUFFormat(UFNames ufn, UFSchemaElem elem)
        {
            ExprFormat frmt;
            if (elem.isAttr())
            {
                EntityAttrRef attrRef = elem.asAttr();
                frmt = getAttrUFFormat(ufn, attrRef.getEntity(), attrRef.getAttr());

            }
            else if (elem.isUfExpr())
            {
                EntityAttrRef attrRef = elem.asUfExpr();
                frmt = getAttrUFFormat(ufn, attrRef.getEntity(), attrRef.getAttr());

            }
            else
            {
                frmt = ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone());
            }

            return frmt;
        }

        /// <summary>
        /// Uses the stored format when an attribute entry exists and has one, and the plain format
        /// with no break symbol in every other case, so the result is never null.
        /// </summary>
        public static ExprFormat getAttrUFFormat(UFNames ufn, EntityRef ent, AttrRef attr)
        {
            UFAttrName ufAttrName = tryGetUFAttrName(ufn, ent, attr);
            ExprFormat val = (ufAttrName != null && ufAttrName.tryGetFormat() != null) ? ufAttrName.tryGetFormat() : ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone());
            return val;
        }

        /// <summary>
        /// A name ending in "*" marks the links as iterating, and the name without the star is the
        /// lookup key. Matches come from the named relations in both directions and from
        /// the user-defined relations in both directions. An empty result is returned as null and
        /// never as an empty list.
        /// </summary>
        public static RelLinks tryGetLinksFromUFName(string linkName, UFNames ufn)
        {
            // Results are collected in a fixed order: named relations forward, named relations
            // backward, user-defined relations forward, then user-defined relations backward.
            RelLinks links = RelLinks.EMPTY;
            bool iterate = linkName.EndsWith("*", StringComparison.Ordinal);
            // Only one trailing star is stripped. For example, "owner*" sets iterate and searches
            // for "owner", while "owner" searches for the same key without iterate.
            if (iterate) linkName = linkName.Substring(0, linkName.Length - 1);

            links = links.concat(findRelLinks(linkName, ufn.getRel(), iterate));
            // User-defined relations are present only on names built by getEnhancedUFNames; when
            // they are absent, only named relations are searched.
            UFUserDefRelArray userdefRels = ufn.tryGetUserDefRels();
            if (userdefRels!=null)
            {
                links = links.concat(findUserRelLinks(linkName, userdefRels, iterate));
            }
            RelLinks resLinks;
            resLinks = links.size()==0 ? null : links;
            return resLinks;
        }

        /// <summary>
        /// Searches the forward labels before the backward labels, so a label used both ways yields
        /// two links.
        /// </summary>
        private static RelLinks findUserRelLinks(string linkName, UFUserDefRelArray userdefRels, bool iterate)
        {
            RelLinks links = RelLinks.EMPTY;
            links = links.concat(findUserdefRels(linkName, userdefRels, true, iterate));
            links = links.concat(findUserdefRels(linkName, userdefRels, false, iterate));
            return links;
        }

        /// <summary>
        /// Every user-defined relation whose label in the given direction equals the name yields
        /// one link, which carries the relation itself rather than a looked-up relation key.
        /// </summary>
        private static RelLinks findUserdefRels(string linkName, UFUserDefRelArray userdefRels, bool forward, bool iterate)
        {
            RelLinks links = RelLinks.EMPTY;
            for (int i = 0; i < userdefRels.size(); i++)
            {
                UFUserDefRel rel = userdefRels.get(i);
                string labeName = forward ? rel.getName() : rel.getNameBkw();
                if (labeName==linkName)
                {
                    links = links.add(RelLink.create(RelRef.create(""), forward, rel.getRel(), iterate)); 
                }
            }
            return links;
        }

        /// <summary>
        /// The name is looked up in the forward-name and backward-name dictionaries separately;
        /// each match becomes a link in that direction without a user-defined relation.
        /// </summary>
        private static RelLinks findRelLinks(string linkName, UFRelCol rel, bool iterate)
        {
            RelLinks links = RelLinks.EMPTY;
            RelNameArray keys = tryFindRelNames(linkName, rel, true);
            RelLinks links1 = tryGetlinks(keys, true, iterate);
            if (links1!=null)
            {
                links = links.concat(links1);
            }
            RelNameArray keys2 = tryFindRelNames(linkName, rel, false);
            RelLinks links2 = tryGetlinks(keys2, false, iterate);
            if (links2!=null)
            {
                links = links.concat(links2);
            }
            return links;
        }

        /// <summary>
        /// A null key array passes through as null so findRelLinks can skip it; otherwise each
        /// relation key becomes one link in the given direction.
        /// </summary>
        private static RelLinks tryGetlinks(RelNameArray keysOrNull, bool forward, bool iterate)
        {
            RelLinks links = RelLinks.EMPTY;

            RelLinks resLinks;
            if (keysOrNull!=null)
            {
                int size = keysOrNull.size();
                for (int i = 0; i < size; i++)
                {
                    string key = keysOrNull.get(i);
                    links = links.add(RelLink.create(RelRef.create(key), forward, null, iterate));
                }
                resLinks = links;
            }
            else resLinks = null;
            return resLinks;
        }

        /// <summary>
        /// The dictionaries map a user-facing name to every relation that uses it, so one name can
        /// match several relations. For example, forward name "owner" on relations "R1" and "R2"
        /// gives keys "R1" and "R2". A missing or empty entry gives null.
        /// </summary>
        private static RelNameArray tryFindRelNames(string name, UFRelCol col, bool fwd)
        {
            UFRelArrayDict dict = fwd ? col.getByNameFwd() : col.getByNameBkw();
            UFRelArray arr = dict.tryGet(name);
            RelNameArray res;
            if (arr == null || arr.size() == 0)
            {
                res = null; // not found
            }
            else
            {
                // found
                int size = arr.size();
                RelNameArray arr2 = RelNameArray.EMPTY;
                for (int i = 0; i < size; i++)
                {
                    UFRelName ufRel = arr.get(i);
                    arr2 = arr2.add(ufRel.getRel().getRelName());
                }
                res = arr2;
            }

            return res;
        }

        /// <summary>
        /// The try variants return null instead of falling back to schema names, for callers that
        /// must know whether a user-facing name exists.
        /// </summary>
        public static string tryGetEntityUFName(UFNames ufn, EntityRef ent)
        {
            UFEntityName val = tryGetUFEntityName(ufn, ent);
            return val != null ? val.getName() : null;
        }

        public static string tryGetFunUFName(UFNames ufn, FunctionRef fun)
        {
            UFFunName funName = tryGetUFFunName(ufn, fun);
            return funName!=null ? funName.getName() : null;
        }

        public static string tryGetAttrUFName(UFNames ufn, EntityRef ent, AttrRef attr)
        {
            UFAttrName ufAttrName = tryGetUFAttrName(ufn, ent, attr);
            string res = ufAttrName!=null ? ufAttrName.getName() : null;
            return res;
        }

        /// <summary>
        /// Null privileges and the "none" group option both yield null, which the check methods
        /// treat as no checking. A selected group name that is not among the groups also yields
        /// null from the lookup.
        /// </summary>
        public static PrivilegeGroup tryGetGroup(SchemaPrivileges privilegesOrNull)
        {
            PrivilegeGroup group;
            if (privilegesOrNull==null)
            {
                group = null;
            }
            else
            {
                SchemaPrivileges privs = privilegesOrNull;
                GroupOption option = privs.getCurrGroup();
                if (option.isNone())
                {
                    group = null;
                }
                else if (option.isGroup())
                {
                    string name = option.asGroup().getGroupName();
                    group = privs.getPrivilegeGroups().tryGet(name);
                }
                else throw Err.err();
            }

            return group;
        }

        /// <summary>
        /// The negative privileges are read first: an entity denied with all its attributes fails
        /// at once, while a partial attribute denial still lets the entity through. For a positive
        /// group the entity must then be listed, and for a negative group it passes. For example, a
        /// positive group listing only "Customer" rejects "Invoice".
        /// </summary>
        public static bool checkEntity(PrivilegeGroup groupOrNull, EntityRef ent)
        {
            bool res;
            if (groupOrNull==null)
            {
                res = true; // no privileges checking
            }
            else
            {
                PrivilegeGroup group = groupOrNull;
                string entName = ent.getEntityName();
                Privileges priv = group.getNegativeP();
                EntityPrivilege ep = priv.getEntities().tryGet(entName);
                if (ep!=null)
                {
                    AttrPrivileges attrs = ep.getAttrs();
                    if (attrs.isAll())
                    {
                        return false;
                    }
                    else if (attrs.isSome())
                    {
                        // continue
                    }
                    else throw Err.err();
                }
                PrivilegeKind kind = group.getPrivilegeKind();
                if (kind.isPositive())
                {
                    ep = kind.asPositive().getEntities().tryGet(entName);
                    res = ep!=null;
                }
                else if (kind.isNegative())
                {
                    res = true;
                }
                else throw Err.err();
            }
            return res;
        }

        /// <summary>
        /// Adds attribute level rules to the entity rules. A negative entry denies the attribute
        /// when it covers all attributes or names this one. A positive group then allows it only if
        /// the entity is listed and its entry covers all attributes or names this one; a negative
        /// group allows it.
        /// </summary>
        public static bool checkAttr(PrivilegeGroup groupOrNull, EntityRef ent, AttrRef attr)
        {
            bool res;
            if (groupOrNull == null)
            {
                res = true; // no checking
            }
            else
            {
                PrivilegeGroup group = groupOrNull;
                Privileges priv = group.getNegativeP();
                string entName = ent.getEntityName();
                EntityPrivilege ep = priv.getEntities().tryGet(entName);
                if (ep!=null)
                {
                    AttrPrivileges attrs = ep.getAttrs();
                    if (attrs.isAll())
                    {
                        return false;
                    }
                    else if (attrs.isSome())
                    {
                        if (attrs.asSome().find(attr) >= 0)
                        {
                            return false;
                        }
                        else
                        {
                            // continue
                        }
                    }
                    else throw Err.err();
                }
                PrivilegeKind pkind = group.getPrivilegeKind();
                if (pkind.isPositive())
                {
                    ep = pkind.asPositive().getEntities().tryGet(entName);
                    if (ep!=null)
                    {
                        AttrPrivileges attrs = ep.getAttrs();
                        if (attrs.isAll())
                        {
                            res = true;
                        }
                        else if (attrs.isSome())
                        {
                            res = attrs.asSome().find(attr) >= 0;
                        }
                        else throw Err.err();
                    }
                    else
                    {
                        res = false;
                    }
                }
                else if (pkind.isNegative())
                {
                    res = true;
                }
                else throw Err.err();
            }
            return res;
        }

        /// <summary>
        /// A function on the negative list is denied whatever the group kind; otherwise a positive
        /// group requires it on the positive list and a negative group allows it.
        /// </summary>
        public static bool checkFunction(PrivilegeGroup groupOrNull, FunctionRef func)
        {
            bool res;
            if (groupOrNull == null)
            {
                res = true; // no checking
            }
            else
            {
                PrivilegeGroup group = groupOrNull;
                PrivilegeKind kind = group.getPrivilegeKind();
                if (group.getNegativeP().getFunctions().find(func) >= 0)
                {
                    res = false;
                }
                else if (kind.isPositive())
                {
                    res = kind.asPositive().getFunctions().find(func) >= 0;
                }
                else if (kind.isNegative())
                {
                    res = true;
                }
                else throw Err.err();
            }
            return res;
        }

        /// <summary>
        /// Returns false at the first pair whose entity or attribute check fails. An empty list, or
        /// a null group, gives true.
        /// </summary>
        public static bool checkEntityAttrs(PrivilegeGroup privilegeGroupOrNull, EntityAttrRefs entityAttrs)
        {
            bool res;
            if (privilegeGroupOrNull == null)
            {
                res = true; // no privileges checking
            }
            else
            {
                for (int i = 0; i < entityAttrs.size(); i++)
                {
                    EntityAttrRef entAttr = entityAttrs.get(i);
                    if (!checkEntity(privilegeGroupOrNull, entAttr.getEntity()))
                    {
                        return false;
                    }
                    else if (!checkAttr(privilegeGroupOrNull, entAttr.getEntity(), entAttr.getAttr()))
                    {
                        return false;
                    }
                }
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Attaches the schema's user-defined relations and expressions to its names, so lookups
        /// that take only UFNames, such as link resolution, can see them.
        /// </summary>
        public static UFNames getEnhancedUFNames(UFSchema ufs)
        {
            UFNames names = ufs.getNames();
            names = names.setUserDefRels(ufs.getUserDefRels()).setUfExprs(ufs.getExprs());
            return names;
        }

        /// <summary>
        /// Each step takes the schema returned by the previous one, so later steps work on the
        /// already reduced schema: the entity itself, relations touching it, its expressions, its
        /// user-facing names, its privilege entries and its user-defined key.
        /// </summary>
        public static UFSchema removeUserDefEnt(UFSchema ufs, string name)
        {
            ufs = removeEnt(ufs, name);
            ufs = removeEntRels(ufs, name);
            ufs = removeFromExprs(ufs, name);
            ufs = removeFromUFN(ufs, name);
            ufs = removeFromPrivileges(ufs, name);
            ufs = removeFromDefKeys(ufs, name);
            return ufs;
        }

        private static UFSchema removeFromDefKeys(UFSchema ufs, string entName)
        {
            UFUserDefKeysArray arr = ufs.getUserDefKeys();
            arr = removeFromDefKeys(arr, entName);
            ufs = ufs.setUserDefKeys(arr);
            return ufs;
        }

        /// <summary>
        /// Walks from the end and removes only the first match found there, so at most one key
        /// entry for the entity is removed.
        /// </summary>
        private static UFUserDefKeysArray removeFromDefKeys(UFUserDefKeysArray keys, string entName)
        {
            int size = keys.size();
            for (int i = size - 1; i >= 0; i--)
            {
                UFDefKey key = keys.get(i);
                if (entName==key.getEntName())
                {
                    return keys.remove(i);
                }
            }
            return keys;
        }

        /// <summary>
        /// Schemas without privileges are returned unchanged.
        /// </summary>
        private static UFSchema removeFromPrivileges(UFSchema ufs, string entName)
        {
            SchemaPrivileges privs = ufs.tryGetPrivileges();
            UFSchema res;
            if (privs==null)
            {
                res = ufs;
            }
            else
            {
                PrivilegeGroups groups = privs.getPrivilegeGroups();
                groups = removeFromPrivileges(groups, entName);
                privs = privs.setPrivilegeGroups(groups);
                ufs = ufs.setPrivileges(privs);
                res = ufs;
            }
            return res;
        }

        /// <summary>
        /// Every group is rebuilt, whether or not it mentions the entity, and written back with
        /// put, which replaces it.
        /// </summary>
        private static PrivilegeGroups removeFromPrivileges(PrivilegeGroups pgs, string entName)
        {
            PrivilegeGroup[] all = pgs.getAll();
            int size = all.Length;
            for (int i = size - 1; i >= 0; i--)
            {
                PrivilegeGroup pg = all[i];
                Err.errN(pg);
                Privileges negP = pg.getNegativeP();
                negP = removeFromPrivileges(negP, entName);
                pg = pg.setNegativeP(negP);
                // Positive groups list entities in their kind, so the entity is removed there as
                // well; negative kinds carry no entity list to reduce.
                PrivilegeKind kind = pg.getPrivilegeKind();
                kind = removeFromPrivileges(kind, entName);
                pg = pg.setPrivilegeKind(kind);
                pgs = pgs.put(pg);
            }
            return pgs;
        }

        private static PrivilegeKind removeFromPrivileges(PrivilegeKind kind, string entName)
        {
            PrivilegeKind res;
            if (kind.isPositive())
            {
                Privileges privs = kind.asPositive();
                privs = removeFromPrivileges(privs, entName);
                res = PrivilegeKind.createPositive(privs);
            }
            else if (kind.isNegative())
            {
                res = kind;
            }
            else throw Err.errM(kind);

            return res;
        }

        private static Privileges removeFromPrivileges(Privileges privs, string entName)
        {
            Entities ents = privs.getEntities();
            ents = removeFromPrivileges(ents, entName);
            privs = privs.setEntities(ents);
            return privs;
        }

        /// <summary>
        /// Removes the entity by name as soon as one privilege entry for it is found.
        /// </summary>
        private static Entities removeFromPrivileges(Entities ents, string entName)
        {
            EntityPrivilege[] all = ents.getAll();
            int size = all.Length;
            for (int i = size - 1; i >= 0; i--)
            {
                EntityPrivilege entp = all[i];
                Err.errN(entp);
                if (entName==entp.getEntityName())
                {
                    return ents.remove(entName);
                }
            }
            return ents;
        }

        private static UFSchema removeFromExprs(UFSchema ufs, string entName)
        {
            UFExprs exprs = ufs.getExprs();
            exprs = removeFromExprs(exprs, entName);
            ufs = ufs.setExprs(exprs);
            return ufs;
        }

        /// <summary>
        /// Attributes are removed before the entity entry; the attribute dictionary is found by the
        /// entity name.
        /// </summary>
        private static UFSchema removeFromUFN(UFSchema ufs, string entName)
        {
            UFNames names = ufs.getNames();
            names = removeAttrsFromUFN(names, entName);
            names = removeEntFromUFN(names, entName);
            ufs = ufs.setNames(names);
            return ufs;
        }

        private static UFNames removeEntFromUFN(UFNames ufn, string entName)
        {
            UFSchemaElem elem = UFSchemaElem.createEntity(EntityRef.create(entName));
            ufn = removeUFName(ufn, elem);
            return ufn;
        }

        /// <summary>
        /// Each attribute entry of the entity is removed both as an expression and as a plain
        /// attribute, so a stored name goes whichever removal flag it needs.
        /// </summary>
        private static UFNames removeAttrsFromUFN(UFNames ufn, string entName)
        {
            UFAttrDict a = ufn.getAttr().getByEntAttr().tryGet(entName);
            if (a!=null)
            {
                foreach (UFAttrDict.Entry e in a.getAll())
                {
                    Err.errN(e);
                    UFSchemaElem elem = UFSchemaElem.createUfExpr(EntityAttrRef.create(e.value.getEnt(), e.value.getAttr()));
                    ufn = removeUFName(ufn, elem);
                    elem = UFSchemaElem.createAttr(EntityAttrRef.create(e.value.getEnt(), e.value.getAttr()));
                    ufn = removeUFName(ufn, elem);
                }
            }
            return ufn;
        }

        /// <summary>
        /// Walks from the end so removing item i leaves the indices still to be visited valid. A
        /// relation is dropped when either end is the entity, and the names and the relation array
        /// are written back at the end.
        /// </summary>
        private static UFSchema removeEntRels(UFSchema ufs, string entName)
        {
            UFUserDefRelArray rels = ufs.getUserDefRels();
            UFNames names = ufs.getNames();
            int size = rels.size();
            for (int i = size - 1; i >= 0; i--)
            {
                Relationship rel = rels.get(i).getRel().getRel();
                if (entName==rel.getEntFrom().getEntityName() || entName==rel.getEntTo().getEntityName())
                {
                    UFUserDefRel removedRel = rels.get(i);
                    rels = rels.remove(i);
                    UFSchemaElem elem = UFSchemaElem.createUserdefRel(removedRel.getIdent());
                    names = removeUFName(names, elem);
                }
            }
            ufs = ufs.setNames(names);
            ufs = ufs.setUserDefRels(rels);
            return ufs;
        }

        private static UFSchema removeEnt(UFSchema ufs, string name)
        {
            UFUserDefEntArray userDefEnts = ufs.getUserDefEnts();
            userDefEnts = removeEnt(userDefEnts, name);
            ufs = ufs.setUserDefEnts(userDefEnts);
            return ufs;
        }

        /// <summary>
        /// Removes only the first user-defined entity with the given name.
        /// </summary>
        private static UFUserDefEntArray removeEnt(UFUserDefEntArray userDefEnts, string name)
        {
            for (int i = 0; i < userDefEnts.size(); i++)
            {
                if (userDefEnts.get(i).getName()==name)
                {
                    return userDefEnts.remove(i);
                }
            }
            return userDefEnts;
        }

        private static UFExprs removeFromExprs(UFExprs exprs, string entName)
        {
            int size = exprs.size();
            // Every expression of the entity is removed. The loop runs from the end, so removing
            // item i does not shift the indices still to be visited.
            for (int i = size - 1; i >= 0; i--)
            {
                UFExpr expr = exprs.get(i);
                if (entName==expr.getEntity().getEntityName())
                {
                    exprs = exprs.remove(i);
                }
            }
            return exprs;
        }

        /// <summary>
        /// Applies procedure return types first, then user queries, then user-defined keys, each
        /// step working on the schema the previous step returned.
        /// </summary>
        public static ODDLSchema addUFSInfo(ODDLSchema sch, UFSchema ufSchema, bool sameServer)
        {
            UFUserDefEntArray userDefEnts = ufSchema.getUserDefEnts();
            sch = addProcRetTypes(sch, userDefEnts, sameServer);
            sch = addUserQueries(sch, userDefEnts);
            sch = addUserDefKeys(sch, ufSchema.getUserDefKeys());
            return sch;
        }

        /// <summary>
        /// Keys only matter for SQL mappings; an XML mapping is returned unchanged and any other
        /// mapping kind throws.
        /// </summary>
        public static ODDLSchema addUserDefKeys(ODDLSchema sch, UFUserDefKeysArray userDefKeys)
        {
            Mapping mapping = sch.getMapping();
            ODDLSchema resSchema;
            if (mapping.isSql())
            {
                SQLMapping sql = updateMapping(mapping.asSql(), userDefKeys);
                resSchema = sch.setMapping(Mapping.createSql(sql));
            }
            else if (mapping.isXml())
            {
                resSchema = sch;
            }
            else  throw Err.errM(mapping);

            return resSchema;
        }

        /// <summary>
        /// A key replaces an entity's primary-key columns only when that entity already uses
        /// user-defined columns or has no key columns. For example, an entity mapped with key
        /// column "id" from the database keeps it, while one with no key columns takes the user key
        /// and is marked user-defined.
        /// </summary>
        private static SQLMapping updateMapping(SQLMapping mapping, UFUserDefKeysArray userDefKeys)
        {
            EntitiesSQLMapping entities = mapping.getEntities();
            for (int i = 0, size = userDefKeys.size(); i < size; i++)
            {
                UFDefKey key = userDefKeys.get(i);
                EntitySQLMapping entityMapping = entities.tryGet(key.getEntName());
                if (entityMapping!=null)
                {
                    if (entityMapping.getUserDefCols() || entityMapping.getPkCols().size()==0)
                    {
                        entityMapping = entityMapping.setPkCols(key.getCols());
                        entityMapping = entityMapping.setUserDefCols(true);
                        entities = entities.put(key.getEntName(), entityMapping);
                    }
                    else
                    {
                        // here user key could have been defined already
                        // we just ignore user setting 
                    }
                }
                else
                {
                    // we could ignore it also, because it can be user entity that is not supported by the current server
                    // on current server mapping is not defined for this entity
                }

            }
            SQLMapping resMapping = mapping.setEntities(entities);
            return resMapping;
        }

        /// <summary>
        /// Only stored-procedure entities are handled here; user queries are added by
        /// addUserQueries and any other kind throws.
        /// </summary>
        private static ODDLSchema addProcRetTypes(ODDLSchema sch, UFUserDefEntArray userDefEnts, bool sameServer)
        {
            int size = userDefEnts.size();
            for (int i = 0; i < size; i++)
            {
                UFUserDefEnt ent = userDefEnts.get(i);
                EntKind kind = ent.getEntKind();
                if (kind.isStProc())
                {
                    sch = updateProcRetType(sch, ent.getEnt().getCols(), ent.getName(), sameServer);
                }
                else if (kind.isUserQuery())
                {
                    continue;
                }
                else throw Err.errM(kind);

            }
            return sch;
        }

        /// <summary>
        /// Only SQL mappings are changed, and only for a procedure known to the ER schema whose
        /// return type is unknown or a table. Such a procedure is set to return a table, an entity
        /// with the procedure's name is built from its result columns, and the SQL mapping gets a
        /// matching entity. Simple return types are kept as they are.
        /// </summary>
        private static ODDLSchema updateProcRetType(ODDLSchema schema, SPResultColArray retColumns, string procName, bool sameServer)
        {
            Mapping mapping = schema.getMapping();
            ODDLSchema resSchema;
            if (mapping.isSql())
            {
                ERSchema erSchema = schema.getEr();
                Function oldProc = erSchema.getFunctions().tryGet(procName);
                if (oldProc==null)
                {
                    resSchema = schema;
                }
                else
                {
                    FunctionDefs functions = erSchema.getFunctions();
                    ReturnType oldRetType = oldProc.getReturnType();
                    if (oldRetType.isSimple())
                    {
                        resSchema = schema;
                    }
                    else if (oldRetType.isUnknown() || oldRetType.isTable())
                    {
                        Function proc = oldProc.setReturnType(ReturnType.createTable());
                        functions = functions.put(procName, proc);

                        EntityDefs entDefs = erSchema.getEntities();
                        RecAttrType attrType = getRecAttrType(retColumns);
                        entDefs = entDefs.put(procName, Entity.create(attrType, true));

                        erSchema = erSchema.setFunctions(functions);
                        erSchema = erSchema.setEntities(entDefs);

                        SQLMapping sql = getSqlMapping(mapping);
                        sql = setProcSqlMapping(sql, proc, procName, retColumns, sameServer);

                        // The schema is rebuilt from the updated ER schema and SQL mapping because
                        // both changed together.
                        resSchema = ODDLSchema.create(erSchema, Mapping.createSql(sql));
                    }
                    else throw Err.errM(oldRetType);
                }
            }
            else if (mapping.isXml())
            {
                resSchema = schema; // not needed for XML
            }
            else throw Err.errM(mapping);

            return resSchema;
        }

        /// <summary>
        /// Called only after the SQL case was chosen; an XML or other mapping reaching here throws.
        /// </summary>
        private static SQLMapping getSqlMapping(Mapping mapping)
        {
            SQLMapping sqlMapping;
            if (mapping.isSql())
            {
                sqlMapping = mapping.asSql();
            }
            else if (mapping.isXml())
            {
                throw Err.err();
            }
            else throw Err.errM(mapping);


            return sqlMapping;
        }

        /// <summary>
        /// Each result column becomes a record field from its name to its type, in column order.
        /// </summary>
        private static RecAttrType getRecAttrType(SPResultColArray retColumns)
        {
            RecAttrType res = RecAttrType.EMPTY;
            for (int i = 0, size = retColumns.size(); i < size; i++)
            {
                SPResultCol col = retColumns.get(i);
                res = res.put(col.getName(), col.getType());
            }
            return res;
        }

        /// <summary>
        /// The column's position in the result is stored with each attribute mapping. For example,
        /// columns "id" and "name" map to positions 0 and 1.
        /// </summary>
        private static AttrsSQLMapping getAttrsSQLMapping(SPResultColArray retColumns)
        {
            AttrsSQLMapping attrs = AttrsSQLMapping.EMPTY;
            for (int i = 0, size = retColumns.size(); i < size; i++)
            {
                SPResultCol col = retColumns.get(i);
                attrs = attrs.put(col.getName(), AttrSQLMapping.create(col.getName(), toSqlType(col.getType().getType()), new java.lang.Integer(i)));
            }
            return attrs;
        }

        /// <summary>
        /// Only columns flagged as key columns are added, in result order, so a result without
        /// flagged columns gives an empty key.
        /// </summary>
        private static PKColumns getPKColumns(SPResultColArray retColumns)
        {
            PKColumns cols = PKColumns.EMPTY;
            for (int i = 0, size = retColumns.size(); i < size; i++)
            {
                SPResultCol col = retColumns.get(i);
                if (col.getIsKeyCol())
                {
                    cols = cols.add(PKColumn.create(col.getName(), col.getType().getType(), toSqlType(col.getType().getType())));
                }
            }
            return cols;
        }

        /// <summary>
        /// Integers and decimals map to "numeric", booleans and strings to "varchar", and datetimes
        /// to "datetime"; an error type or any other type throws.
        /// </summary>
        private static string toSqlType(elmevio.odl.intf.types.datatypes.DataType type)
        {
            string res;
            if (type.isInteger())
            {
                res = "numeric";
            }
            else if (type.isBoolean())
            {
                res = "varchar";
            }
            else if (type.isDecimal())
            {
                res = "numeric";
            }
            else if (type.isString())
            {
                res = "varchar";
            }
            else if (type.isDatetime())
            {
                res = "datetime";
            }
            else if(type.isError())
            {
                throw Err.err();
            }
            else throw Err.errM(type);

            return res;
        }

        /// <summary>
        /// The procedure must already have an SQL function entry, which the ensure call requires.
        /// Its definition is replaced by the updated procedure, and the entity mapping takes the
        /// function's SQL name as its table. The status is ok when sameServer is true and created
        /// as wrong otherwise.
        /// </summary>
        private static SQLMapping setProcSqlMapping(SQLMapping sqlMapping, Function proc, string procName, SPResultColArray retColumns, bool sameServer)
        {
            FunctionMapping functions = sqlMapping.getFunctions();
            SQLFunction existing = functions.tryGet(procName);
            Err.ensure(existing!=null);

            existing = existing.setDef(proc);
            functions = functions.put(procName, existing);

            EntitiesSQLMapping entities = sqlMapping.getEntities();
            entities = entities.put(procName, EntitySQLMapping.create(SQLTableDef.createSqlTableName(existing.getName()), getAttrsSQLMapping(retColumns), getPKColumns(retColumns), true, !sameServer ? SQLEntityStatus.createWrong() : SQLEntityStatus.createOk()));

            sqlMapping = sqlMapping.setFunctions(functions);
            sqlMapping = sqlMapping.setEntities(entities);
            return sqlMapping;
        }

        /// <summary>
        /// Stored procedures have no query text, so null marks them; user queries carry their text.
        /// </summary>
        private static string tryGetQueryText(EntKind k)
        {
            string queryText;
            if (k.isStProc())
            {
                queryText = null;
            }
            else if (k.isUserQuery())
            {
                queryText = k.asUserQuery();
            }
            else throw Err.errM(k);

            return queryText;
        }

        /// <summary>
        /// Entities whose kind yields no query text, namely stored procedures, are skipped here.
        /// </summary>
        private static ODDLSchema addUserQueries(ODDLSchema sch, UFUserDefEntArray userDefEnts)
        {
            int size = userDefEnts.size();
            for (int i = 0; i < size; i++)
            {
                UFUserDefEnt ent = userDefEnts.get(i);
                string queryText = tryGetQueryText(ent.getEntKind());
                if (queryText!=null)
                {
                    sch = addUserQueries(sch, ent.getEnt().getCols(), ent.getName(), queryText);
                }
            }
            return sch;
        }

        /// <summary>
        /// For an SQL mapping, the query's columns become a new entity and a mapping entry; XML
        /// mappings are returned unchanged and other kinds throw.
        /// </summary>
        private static ODDLSchema addUserQueries(ODDLSchema schema, SPResultColArray cols, string queryName, string queryText)
        {
            Mapping mapping = schema.getMapping();
            ODDLSchema resSchema;
            if (mapping.isSql())
            {
                ERSchema erSchema = schema.getEr();
                EntityDefs entDefs = erSchema.getEntities();
                RecAttrType attrType = getRecAttrType(cols);
                entDefs = entDefs.put(queryName, Entity.create(attrType, false));
                erSchema = erSchema.setEntities(entDefs);

                SQLMapping sql = getSqlMapping(mapping);
                sql = setSqlMapping(sql, queryName, cols, queryText);

                resSchema = ODDLSchema.create(erSchema, Mapping.createSql(sql));
            }
            else if (mapping.isXml())
            {
                resSchema = schema; // not needed for XML
            }
            else throw Err.errM(mapping);

            return resSchema;
        }

        /// <summary>
        /// The entity mapping is built on the query text instead of a table name, with attribute
        /// positions and key columns taken from the same column list, and status ok.
        /// </summary>
        private static SQLMapping setSqlMapping(SQLMapping sqlMapping, string queryName, SPResultColArray cols, string queryText)
        {
            EntitiesSQLMapping entities = sqlMapping.getEntities();
            EntitySQLMapping ent = EntitySQLMapping.create(SQLTableDef.createSqlQuery(queryText), getAttrsSQLMapping(cols), getPKColumns(cols), true, SQLEntityStatus.createOk());
            entities = entities.put(queryName, ent);

            sqlMapping = sqlMapping.setEntities(entities);
            return sqlMapping;
        }
    }
}
