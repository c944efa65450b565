/*
 * Collects the part of an ERSchema that an RSQuery actually uses: the entities, relationships and
 * functions it reaches, returned as a new, smaller ERSchema. The static extractSupport builds a
 * one-shot instance, and its three accumulator fields grow as the recursive process overloads walk
 * the query parameters and node tree. As iterators, aggregations and group-bys bind new
 * identifiers, the walk extends or cuts a QueryEnv through TrustedEnvUtils, so that later
 * attribute and ident references resolve to the right entity. Entities enter with an empty
 * attribute set and gain only the attributes referenced. Three passes then follow: return entities
 * and SQL-query-backed entities get their full attribute set, and each collected entity gets its
 * primary-key attributes from the mapping.
 */
using System;
using elmevio.odl.impl.common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.impl.utils
{
    /// <summary>
    /// Holds per-call state, so each instance serves one extraction and is never exposed; callers
    /// use the static extractSupport.
    /// </summary>
    public class SupportExtractor
    {
        /// <summary>
        /// Source schema, and the only place entity, relationship and function definitions are
        /// looked up from.
        /// </summary>
        private readonly ERSchema er;

        private readonly RSQuery query;

        /// <summary>
        /// Built over the same source schema; used to extend or cut the environment whenever the
        /// walk enters a binding scope.
        /// </summary>
        private readonly TrustedEnvUtils trusted;

        /// <summary>
        /// Decides between SQL and XML primary-key lookup and whether an entity is backed by a SQL
        /// query.
        /// </summary>
        private readonly Mapping mapping;

        /// <summary>
        /// Identifier used for bindings that have no name of their own, such as exists, count,
        /// aggregation and compare-many iterators.
        /// </summary>
        private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();

        /// <summary>
        /// Accumulated entities; starts empty and is replaced by the value each put returns.
        /// </summary>
        private EntityDefs ents = EntityDefs.EMPTY;

        private RelationshipDefs rels = RelationshipDefs.EMPTY;

        private FunctionDefs funct = FunctionDefs.EMPTY;

        /// <summary>
        /// Captures the schema's ER part and mapping; the accumulators keep their empty initial
        /// values.
        /// </summary>
        private SupportExtractor(ODDLSchema oddl, RSQuery query)
        {
            er = oddl.getEr();
            this.query = query;
            this.mapping = oddl.getMapping();
            this.trusted = new TrustedEnvUtils(er);
        }

        /// <summary>
        /// Adds an entity with its attributes cleared. An entry that already exists is left alone,
        /// so attributes collected earlier are kept: if "A" already holds attribute x, a later call
        /// returns early and x survives. Names missing from the source schema are ignored silently.
        /// </summary>
        private void addSupport(EntityRef @ref)
        {
            string name = @ref.getEntityName();
            if (ents.hasKey(name))
            {
                return;
            }
            Entity e = er.getEntities().tryGet(name);
            if (e != null)
            {
                ents = ents.put(name, e.setAttr(RecAttrType.EMPTY));
            }
        }

        /// <summary>
        /// Adds a relationship and both endpoint entities; the early return on a known name also
        /// stops endpoints being re-added.
        /// </summary>
        private void addSupport(RelRef @ref)
        {
            string name = @ref.getRelName();
            if (rels.hasKey(name))
            {
                return;
            }
            Relationship rel = er.getRels().tryGet(name);
            if (rel != null)
            {
                rels = rels.put(name, rel);
                addSupport(rel.getEntFrom());
                addSupport(rel.getEntTo());
            }
        }

        /// <summary>
        /// Adds one attribute to an entity. The entity is added first, so whenever the source
        /// lookup below succeeds, ents is sure to contain entName and the tryGet further down finds
        /// it. An unknown entity or attribute key ends the call with nothing but the entity
        /// recorded.
        /// </summary>
        private void addSupport(EntityRef ent, AttrRef @ref)
        {
            addSupport(ent);
            String entName = ent.getEntityName();
            String attKey = @ref.getKey();
            Entity fr = er.getEntities().tryGet(entName);
            if (fr == null)
            {
                return;
            }
            FieldAttrType fat = fr.getAttr().tryGet(attKey);
            if (fat == null)
            {
                return;
            }
            Entity e = ents.tryGet(entName);
            // Merges the single attribute into whatever subset the entity already has, rather than
            // copying the full source attribute set.
            e = e.setAttr(e.getAttr().put(attKey, fat));
            ents = ents.put(entName, e);
        }

        /// <summary>
        /// Only public entry point; creates a fresh extractor per call, so repeated calls share no
        /// state.
        /// </summary>
        public static ERSchema extractSupport(RSQuery query, ODDLSchema oddl)
        {
            SupportExtractor extractor = new SupportExtractor(oddl, query);
            ERSchema result = extractor.extractSupport();
            return result;
        }

        /// <summary>
        /// Parameters and the query tree are walked first, which decides the entity set. The later
        /// passes only read that set and fill in attributes: full sets for return and user-query
        /// entities, then primary keys.
        /// </summary>
        private ERSchema extractSupport()
        {
            process(query.getParams());
            // The root node is walked in the root environment built from the query itself; nested
            // nodes get extended environments.
            process(query.getRoot(), EnvUtils.mkRootEnv(query));
            proccesProcEnts();
            processUserQueries();
            processPK(ents);
            return ERSchema.create(ents, rels, funct);
        }

        /// <summary>
        /// Runs the primary-key pass for every key in the entity collection it is given.
        /// </summary>
        private void processPK(EntityDefs ents)
        {
            foreach (EntityDefs.Entry e in ents.getAll())
            {
                Err.errN(e);
                String key = e.key;
                addSupportPKs(key);
            }
        }

        /// <summary>
        /// Chooses the key source by mapping kind; a mapping that is neither SQL nor XML throws.
        /// </summary>
        private void addSupportPKs(String entName)
        {
            Mapping m = mapping;
            if (m.isSql())
            {
                addSupportSqlPKs(m.asSql(), entName);
            }
            else if (m.isXml())
            {
                addSupportXmlPKs(m.asXml(), entName);
            }
            else
            {
                throw Err.errM(m);
            }
        }

        /// <summary>
        /// For XML mappings the helper's PK columns are used directly as attribute keys, with no
        /// translation through an attribute mapping.
        /// </summary>
        private void addSupportXmlPKs(XMLMapping mapping, String entName)
        {
            EntityRef entity = EntityRef.create(entName);
            PKColumns pkCols = RSQueryArgHelper.getXMLPKColumns(entity, mapping.getEntities());
            for (int i = 0; i < pkCols.size(); i++)
            {
                addSupport(entity, AttrRef.create(pkCols.get(i).getSqlColumn()));
            }
        }

        /// <summary>
        /// For SQL mappings each PK column is translated back to the attribute key that maps to it.
        /// A column no attribute maps to only produces a warning, so that key stays out of the
        /// result.
        /// </summary>
        private void addSupportSqlPKs(SQLMapping mapping, String entName)
        {
            EntitySQLMapping e = mapping.getEntities().tryGet(entName);
            Err.errN(e);
            PKColumns pkCols = e.getPkCols();
            for (int i = 0; i < pkCols.size(); i++)
            {
                PKColumn pk = pkCols.get(i);
                AttrRef @ref = tryFigureAttrRef(e.getAttrs(), pk.getSqlColumn());
                if (@ref != null)
                {
                    addSupport(EntityRef.create(entName), @ref);
                }
                else
                {
                    ODLErr.warn("odl mapping has no info about key " + pk.getSqlColumn());
                }
            }
        }

        /// <summary>
        /// Linear scan over the attribute mappings; the first attribute whose SQL column equals
        /// sqlColumn wins. string.Equals is ordinal and case-sensitive, so "ID" does not match
        /// "id". Returns null when nothing matches.
        /// </summary>
        private AttrRef tryFigureAttrRef(AttrsSQLMapping attrs, String sqlColumn)
        {
            foreach (AttrsSQLMapping.Entry e in attrs.getAll())
            {
                Err.errN(e);
                if (e.value.getSqlColumn().Equals(sqlColumn))
                {
                    return AttrRef.create(e.key);
                }
            }
            return null;
        }

        /// <summary>
        /// Entities flagged as return entities get their complete source attribute set, replacing
        /// the partial set gathered from references.
        /// </summary>
        private void proccesProcEnts()
        {
            foreach (EntityDefs.Entry e in ents.getAll())
            {
                Err.errN(e);
                Entity value = e.value;
                if (e.value.getIsReturnEntity())
                {
                    Entity v2 = er.getEntities().tryGet(e.key);
                    Err.errN(v2);
                    value = value.setAttr(v2.getAttr());
                    ents = ents.put(e.key, value);
                }
            }
        }

        /// <summary>
        /// Each parameter's entity type is added with no attributes; attributes come only from
        /// references in the tree.
        /// </summary>
        private void process(RSQueryParams @params)
        {
            EntityRef[] refs = @params.getAllValues();
            for (int i = 0; i < refs.Length; i++)
            {
                addSupport(refs[i]);
            }
        }

        /// <summary>
        /// Variables are walked before iterators, all in this node's environment. Each iterator
        /// extends the environment only for its own nested node, so bindings do not carry over from
        /// one iterator to the next.
        /// </summary>
        private void process(RSQueryNode node, QueryEnv env)
        {
            QueryVars vars = node.getVars();
            int i;
            for (i = 0; i < vars.size(); i++)
            {
                process(vars.get(i).getExpr(), env);
            }
            QueryIters iters = node.getIters();
            for (i = 0; i < iters.size(); i++)
            {
                process(iters.get(i), env);
            }
        }

        /// <summary>
        /// Variable expressions are either value or ident expressions; any other kind throws.
        /// </summary>
        private void process(QueryVarExpr expr, QueryEnv env)
        {
            if (expr.isValueExpr())
            {
                process(expr.asValueExpr(), env);
            }
            else if (expr.isIdentExpr())
            {
                process(expr.asIdentExpr(), env);
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        /// <summary>
        /// References whose environment entry does not resolve to an entity type add nothing, not
        /// even their link path. Otherwise the entity and every link on the path are added.
        /// </summary>
        private void process(IdentExpr expr, QueryEnv env)
        {
            EntityType type = EnvUtils.tryResolveEntityRef(expr.getEnvRef(), env);
            if (type == null)
            {
                return;
            }
            EntityRef entRef = EntityRefHelpers.tryGetEntity(type);
            if (entRef == null)
            {
                return;
            }
            addSupport(entRef);
            LinkPath path = expr.getLinkPath();
            for (int i = 0; i < path.size(); i++)
            {
                addSupport(path.get(i));
            }
        }

        /// <summary>
        /// The iterator's for-expression is walked under an identifier made from the iterator key.
        /// The environment is then extended with that same identifier, so the nested node can
        /// resolve references to it.
        /// </summary>
        private void process(QueryIter iter, QueryEnv env)
        {
            process(iter.getExpr(), env, EnvIdent.createIdent(iter.getKey()));
            env = trusted.extendEnv(env, iter.getExpr().getIter(), EnvIdent.createIdent(iter.getKey()));
            process(iter.getNode(), env);
        }

        /// <summary>
        /// Dispatches on expression kind. Constants, parameters, special SQL, references, errors
        /// and for-expressions add nothing. Composite kinds recurse into their parts, with exists
        /// and count given UNKNOWN as their binding name. Any kind not listed throws.
        /// </summary>
        private void process(ValueExpr expr, QueryEnv env)
        {
            if (expr.isConstVal())
            {
                return;
            }
            if (expr.isValueParam())
            {
                return;
            }
            if (expr.isUnary())
            {
                process(expr.asUnary().getExpr(), env);
                return;
            }
            if (expr.isBinaryExpr())
            {
                process(expr.asBinaryExpr().getE1(), env);
                process(expr.asBinaryExpr().getE2(), env);
                return;
            }
            if (expr.isMultiExpr())
            {
                process(expr.asMultiExpr(), env);
                return;
            }
            if (expr.isAttribute())
            {
                process(expr.asAttribute(), env);
                return;
            }
            if (expr.isAggregation())
            {
                process(expr.asAggregation(), env);
                return;
            }
            if (expr.isCmpMany())
            {
                process(expr.asCmpMany(), env);
                return;
            }
            if (expr.isExists())
            {
                process(expr.asExists(), env, UNKNOWN);
                return;
            }
            if (expr.isCount())
            {
                process(expr.asCount(), env, UNKNOWN);
                return;
            }
            if (expr.isSpecialSql())
            {
                return;
            }
            if (expr.isValueRef() || expr.isValueRef())
            {
                return;
            }
            if (expr.isParentheses())
            {
                process(expr.asParentheses(), env);
                return;
            }
            if (expr.isExprRef() || expr.isError() || expr.isForExpr())
            {
                return;
            }
            if (expr.isAggregationWithRef())
            {
                process(expr.asAggregationWithRef(), env);
                return;
            }
            if (expr.isCmpManyWithRef())
            {
                process(expr.asCmpManyWithRef(), env);
                return;
            }
            if (expr.isExistsWithRef())
            {
                process(expr.asExistsWithRef(), env, UNKNOWN);
                return;
            }
            if (expr.isCountWithRef())
            {
                process(expr.asCountWithRef(), env, UNKNOWN);
                return;
            }
            if (expr.isHierarchyExpr())
            {
                process(expr.asHierarchyExpr(), env);
                return;
            }
            throw Err.errM(expr);
        }

        /// <summary>
        /// For a path, the environment is cut at envRef before the path element is walked, so it
        /// resolves against the scope that reference names. A level kind adds nothing, and any
        /// other kind throws.
        /// </summary>
        private void process(HierarchyExpr expr, QueryEnv env)
        {
            EnvRef envRef = expr.getEnvRef();
            HierarchyExprKind kind = expr.getKind();
            if (kind.isPath())
            {
                env = trusted.cutEnv(env, envRef);
                process(kind.asPath().getPathElem(), env);
            }
            else
            {
                if (kind.isLevel())
                {
                    return;
                }
                throw Err.errM(kind);
            }
        }

        /// <summary>
        /// Arguments are always walked first. Built-in kinds then add nothing more, a user function
        /// also adds its definition, and an unknown kind throws after its arguments have been
        /// walked.
        /// </summary>
        private void process(MultiValueExpr expr, QueryEnv env)
        {
            process(expr.getExprs(), env);
            MultiExprKind kind = expr.getKind();
            if (kind.isSubstring() || kind.isInList() || kind.isIfElse() || kind.isToday() || kind.isCreateDate() || kind.isCreateTime() || kind.isStrCat() || kind.isInfixStrCat())
            {
                return;
            }
            if (kind.isUserFunc())
            {
                addSupport(kind.asUserFunc());
                return;
            }
            throw Err.errM(kind);
        }

        private void process(ValueExprs exprs, QueryEnv env)
        {
            for (int i = 0; i < exprs.size(); i++)
            {
                process(exprs.get(i), env);
            }
        }

        /// <summary>
        /// A for-expression recurses with the given identifier; a reference adds nothing; anything
        /// else throws.
        /// </summary>
        private void process(ForExprVal val, QueryEnv env, EnvIdent ident)
        {
            if (val.isForExpr())
            {
                process(val.asForExpr(), env, ident);
            }
            else
            {
                if (val.isRef())
                {
                    return;
                }
                throw Err.errM(val);
            }
        }

        /// <summary>
        /// The compared value is walked in the outer environment. The inner expression sees the
        /// iterator binding only when the iterator is a for-expression; a reference iterator leaves
        /// the environment unchanged.
        /// </summary>
        private void process(CmpManyWithRefExpr expr, QueryEnv env)
        {
            process(expr.getValueExpr(), env);
            process(expr.getIter(), env, UNKNOWN);
            ForExprVal iter = expr.getIter();
            if (iter.isForExpr())
            {
                env = trusted.extendEnv(env, iter.asForExpr(), UNKNOWN);
            }
            else
            {
                if (!iter.isRef())
                {
                    throw Err.errM(iter);
                }
            }
            process(expr.getExpr(), env);
        }

        /// <summary>
        /// Same scoping as the compare-many-with-reference case, but with no separate compared
        /// value.
        /// </summary>
        private void process(AggregationWithRefExpr expr, QueryEnv env)
        {
            process(expr.getIter(), env, UNKNOWN);
            ForExprVal iter = expr.getIter();
            if (iter.isForExpr())
            {
                env = trusted.extendEnv(env, iter.asForExpr(), UNKNOWN);
            }
            else
            {
                if (!iter.isRef())
                {
                    throw Err.errM(iter);
                }
            }
            process(expr.getExpr(), env);
        }

        /// <summary>
        /// First handled like an ident reference: the entity and link path are added. The entity
        /// owning the attribute is then resolved separately through resolveAttrEntity, and only
        /// that entity receives the attribute. Resolution failure at any step ends the call
        /// quietly.
        /// </summary>
        private void process(AttrValueExpr expr, QueryEnv env)
        {
            EntityType type = EnvUtils.tryResolveEntityRef(expr.getEnvRef(), env);
            if (type == null)
            {
                return;
            }
            EntityRef entRef = EntityRefHelpers.tryGetEntity(type);
            if (entRef == null)
            {
                return;
            }
            addSupport(entRef);
            LinkPath path = expr.getLinkPath();
            for (int i = 0; i < path.size(); i++)
            {
                addSupport(path.get(i));
            }
            entRef = EntityRefHelpers.tryGetEntity(trusted.resolveAttrEntity(expr, env));
            if (entRef == null)
            {
                return;
            }
            addSupport(entRef, expr.getAttrRef());
        }

        /// <summary>
        /// The iterator is walked in the outer environment, and the aggregated expression in the
        /// environment extended by that iterator.
        /// </summary>
        private void process(AggregationExpr expr, QueryEnv env)
        {
            process(expr.getIter(), env, UNKNOWN);
            env = trusted.extendEnv(env, expr.getIter(), UNKNOWN);
            process(expr.getExpr(), env);
        }

        /// <summary>
        /// The compared value and the iterator use the outer environment; only the inner expression
        /// sees the iterator binding.
        /// </summary>
        private void process(CmpManyExpr expr, QueryEnv env)
        {
            process(expr.getValueExpr(), env);
            process(expr.getIter(), env, UNKNOWN);
            env = trusted.extendEnv(env, expr.getIter(), UNKNOWN);
            process(expr.getExpr(), env);
        }

        /// <summary>
        /// Sort keys are evaluated with the iterator bound under the caller's identifier.
        /// </summary>
        private void process(OrderedForExpr expr, QueryEnv env, EnvIdent ident)
        {
            process(expr.getIter(), env, ident);
            env = trusted.extendEnv(env, expr.getIter(), ident);
            process(expr.getSortOrder(), env);
        }

        /// <summary>
        /// Each sort item's wrapped expression is walked in the same environment.
        /// </summary>
        private void process(SortOrder order, QueryEnv env)
        {
            for (int i = 0; i < order.size(); i++)
            {
                process(order.get(i).getExpr().getExpr(), env);
            }
        }

        /// <summary>
        /// An error for-expression adds nothing; an unlisted kind throws.
        /// </summary>
        private void process(ForExpr expr, QueryEnv env, EnvIdent ident)
        {
            if (expr.isForEntity())
            {
                process(expr.asForEntity(), env, ident);
            }
            else if (expr.isForJoin())
            {
                process(expr.asForJoin(), env, ident);
            }
            else if (expr.isGroupBy())
            {
                process(expr.asGroupBy(), env, ident);
            }
            else if (expr.isIterGroup())
            {
                process(expr.asIterGroup(), env, ident);
            }
            else
            {
                if (expr.isError())
                {
                    return;
                }
                throw Err.errM(expr);
            }
        }

        /// <summary>
        /// The filter sees the group itself bound under ident, not the group's underlying iterator.
        /// </summary>
        private void process(IterGroupExpr expr, QueryEnv env, EnvIdent ident)
        {
            env = trusted.extendEnv(env, ForExpr.createIterGroup(expr), ident);
            process(expr.getFilter(), env);
        }

        /// <summary>
        /// Two scopes are built from the same outer environment. Group items see the inner iterator
        /// under UNKNOWN, while the filter sees the group-by expression as a whole, also under
        /// UNKNOWN. Only the inner iterator is walked with the caller's ident.
        /// </summary>
        private void process(GroupByExpr expr, QueryEnv env, EnvIdent ident)
        {
            ForExpr iter = ForExprHelpers.toForExpr(expr.getIter());
            process(iter, env, ident);
            QueryEnv groupItemsEnv = trusted.extendEnv(env, iter, UNKNOWN);
            process(expr.getGroupItems(), groupItemsEnv);

            QueryEnv filterEnv = trusted.extendEnv(env, ForExpr.createGroupBy(expr), UNKNOWN);
            process(expr.getFilter(), filterEnv);
        }

        private void process(GroupItems items, QueryEnv env2)
        {
            for (int i = 0; i < items.size(); i++)
            {
                process(items.get(i), env2);
            }
        }

        /// <summary>
        /// An entity group item is wrapped in a link expression with a local environment reference,
        /// so it goes through the same resolve-then-add-path handling as other links.
        /// </summary>
        private void process(GroupItem item, QueryEnv env)
        {
            if (item.isExpr())
            {
                process(item.asExpr(), env);
            }
            else if (item.isEntity())
            {
                LinkExpr expr = LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")), item.asEntity());
                process(expr, env);
            }
            else
            {
                throw Err.errM(item);
            }
        }

        /// <summary>
        /// The domain is walked in the outer environment, and the filter in an environment extended
        /// by the domain through extendFilterEnv.
        /// </summary>
        private void process(ForEntity axis, QueryEnv env, EnvIdent ident)
        {
            process(axis.getDomain(), env);
            env = trusted.extendFilterEnv(env, axis.getDomain(), ident);
            process(axis.getFilter().getExpr(), env);
        }

        /// <summary>
        /// All adds the entity; where adds the entity, then walks its condition. A user-function
        /// domain adds an entity named after the function, then the function definition, then walks
        /// its arguments. Any other kind throws.
        /// </summary>
        private void process(DomainExpr expr, QueryEnv env)
        {
            if (expr.isLink())
            {
                process(expr.asLink(), env);
            }
            else if (expr.isAll())
            {
                addSupport(expr.asAll());
            }
            else if (expr.isWhere())
            {
                addSupport(expr.asWhere().getEntity());
                process(expr.asWhere().getCondition(), env);
            }
            else if (expr.isUserFunct())
            {
                UserFunct funct = expr.asUserFunct();
                addSupport(EntityRef.create(funct.getName().getFn()));
                addSupport(funct.getName());
                process(funct.getArgs(), env);
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        /// <summary>
        /// Functions are deduplicated by name like entities and relationships; unknown names are
        /// ignored.
        /// </summary>
        private void addSupport(FunctionRef name)
        {
            String fnName = name.getFn();
            if (funct.hasKey(fnName))
            {
                return;
            }
            Function f = er.getFunctions().tryGet(fnName);
            if (f != null)
            {
                funct = funct.put(fnName, f);
            }
        }

        /// <summary>
        /// Unlike the ident and attribute cases, a resolved type that is not an entity still lets
        /// the link path be added; only an unresolved type stops the call.
        /// </summary>
        private void process(LinkExpr expr, QueryEnv env)
        {
            EntityType type = EnvUtils.tryResolveEntityRef(expr.getEnvRef(), env);
            if (type == null)
            {
                return;
            }
            EntityRef entRef = EntityRefHelpers.tryGetEntity(type);
            if (entRef != null)
            {
                addSupport(entRef);
            }
            LinkPath path = expr.getLinkPath();
            for (int i = 0; i < path.size(); i++)
            {
                addSupport(path.get(i));
            }
        }

        /// <summary>
        /// A link either carries a user-defined relationship or names one from the schema; only the
        /// named kind is recorded in rels.
        /// </summary>
        private void addSupport(RelLink link)
        {
            UserDefRel udRel = link.tryGetUserDefRel();
            if (udRel == null)
            {
                addSupport(link.getRelRef());
            }
            else
            {
                addSupport(udRel);
            }
        }

        /// <summary>
        /// A user-defined relationship is not stored itself. Its endpoint entities are added, and
        /// each equality condition contributes one attribute per side: a condition with col1 "a"
        /// and col2 "b" adds a to the from entity and b to the to entity.
        /// </summary>
        private void addSupport(UserDefRel udRel)
        {
            Relationship rel = udRel.getRel();
            addSupport(rel.getEntFrom());
            addSupport(rel.getEntTo());
            EqConds conds = udRel.getEqConds();
            for (int i = 0; i < conds.size(); i++)
            {
                EqCond cond = conds.get(i);
                addSupport(rel.getEntFrom(), AttrRef.create(cond.getCol1()));
                addSupport(rel.getEntTo(), AttrRef.create(cond.getCol2()));
            }
        }

        /// <summary>
        /// Axes are walked in order, and each one sees the environment extended by all the axes
        /// before it.
        /// </summary>
        private void process(ForEntities axes, QueryEnv env, EnvIdent ident)
        {
            for (int i = 0; i < axes.size(); i++)
            {
                process(axes.get(i), env, ident);
                env = trusted.extendEnv(env, axes.get(i), ident);
            }
        }

        /// <summary>
        /// Returns the entity mappings for SQL, null for XML, and throws for any other mapping
        /// kind.
        /// </summary>
        private static EntitiesSQLMapping tryGetEntitiesSQLMapping(Mapping mapping)
        {
            EntitiesSQLMapping ents;
            if (mapping.isSql())
            {
                ents = mapping.asSql().getEntities();
            }
            else
            {
                if (!mapping.isXml())
                {
                    throw Err.errM(mapping);
                }
                ents = null;
            }
            return ents;
        }

        /// <summary>
        /// True only under a SQL mapping whose entry for key exists and has a query, not a table
        /// name, as its table definition. XML mappings always give false.
        /// </summary>
        private bool isUserQuery(String key)
        {
            EntitiesSQLMapping entsMapping = tryGetEntitiesSQLMapping(mapping);
            return entsMapping != null
                && entsMapping.hasKey(key)
                && entsMapping.tryGetEntry(key) != null
                && isUserQuery(entsMapping.tryGetEntry(key).value.getSqlTable());
        }

        /// <summary>
        /// Table name gives false, query gives true; any other table definition kind throws.
        /// </summary>
        private bool isUserQuery(SQLTableDef sqlTableDef)
        {
            bool res;
            if (sqlTableDef.isSqlTableName())
            {
                res = false;
            }
            else
            {
                if (!sqlTableDef.isSqlQuery())
                {
                    throw Err.errM(sqlTableDef);
                }
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Entities backed by a SQL query get their full source attribute set, the same replacement
        /// done for return entities.
        /// </summary>
        private void processUserQueries()
        {
            foreach (EntityDefs.Entry e in ents.getAll())
            {
                Err.errN(e);
                Entity value = e.value;
                if (isUserQuery(e.key))
                {
                    Entity v2 = er.getEntities().tryGet(e.key);
                    Err.errN(v2);
                    value = value.setAttr(v2.getAttr());
                    ents = ents.put(e.key, value);
                }
            }
        }
    }
}
