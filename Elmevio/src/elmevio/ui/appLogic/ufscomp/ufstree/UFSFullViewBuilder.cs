/*
 * Builds a tree view of an ER schema for display: entities, procedure-return entities, functions,
 * entity and value parameters, the environment stack context and user-defined relations. Every
 * item is filtered through the privilege checks of a UFNIntf and labelled with its user-facing
 * name from a UFNames set. Each constructor first builds two lookup indexes keyed by entity name,
 * one for user-defined relation links and one for user-defined expressions; entity node creation
 * later reads both. createUFSView builds the whole view from an ODDLValue and UFSchema, while the
 * static tryGetEntityNd builds one entity node from loose parts. Every add or put result is
 * reassigned, so the code always relies on the returned collection.
 */
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.helpers;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.ufn;
using elmevio.ufn.helpers;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using ocean.common;
namespace elmevio.ui.appLogic.ufscomp.ufstree
{
	public class UFSFullViewBuilder
	{
		/// <summary>
		/// Type given to fields that exist only in the user-facing names and not among the ER
		/// entity's attributes; see doAddUFNOnlyAttrs.
		/// </summary>
		private static readonly FieldAttrType UNKNOWN_FIELD_TYPE = FieldAttrType.create(SimpleType.getString0(), false);
		
		private readonly EntitiesIndex oddlIndex;
		
		/// <summary>
		/// Null when the schema mapping is XML, and always null in the parts-based constructor;
		/// isUserQuery then returns false for every entity.
		/// </summary>
		private readonly EntitiesSQLMapping entSqlMappingOrNull;
		
		private readonly UFNames ufn;
		
		private readonly ERSchema er;
		
		private readonly UFNIntf ufnIntf;
		
		private readonly UFUserDefLinkIndex userDefLinkIdx;
		
		private readonly UFUserDefExprIndex userDefExprIndex;
		
		private readonly bool hierarchySupport;
		
		/// <summary>
		/// May be null; it is passed unchanged to every ufnIntf check, which decides what a null
		/// group permits.
		/// </summary>
		private readonly PrivilegeGroup privilegeGroupOrNull;
		
		private UFSFullViewBuilder(ODDLValue oddl, UFSchema ufs, bool hierarchySupport)
		{
			this.hierarchySupport = hierarchySupport;
			oddlIndex = oddl.getIndex().getEntities();
			er = oddl.getSchema().getSchema().getEr();
			entSqlMappingOrNull = tryGetEntitiesSQLMapping(oddl);
			this.ufn = UFNHelpers.getEnhancedUFNames(ufs);
			// ufnIntf must be set before tryGetGroup, and ufn, er, ufnIntf and
			// privilegeGroupOrNull must all be set before createUserDefExprIdx, which reads them
			// as instance fields.
			ufnIntf = UFNFactory.create();
			privilegeGroupOrNull = tryGetGroup(ufs);
			userDefLinkIdx = createUserDefLinkIdx(ufs.getUserDefRels(), hierarchySupport, privilegeGroupOrNull, ufnIntf);
			userDefExprIndex = createUserDefExprIdx(ufs.getExprs());
		}
		
		/// <summary>
		/// Used by the static tryGetEntityNd: no SQL mapping is available, and relations and
		/// expressions come from ufn, falling back to EMPTY when ufn has none.
		/// </summary>
		private UFSFullViewBuilder(EntitiesIndex oddlIndex, ERSchema er, UFNames ufn, bool hierarchySupport, PrivilegeGroup privilegeGroupOrNull)
		{
			this.hierarchySupport = hierarchySupport;
			this.oddlIndex = oddlIndex;
			this.er = er;
			entSqlMappingOrNull = null;
			this.ufn = ufn;
			ufnIntf = UFNFactory.create();
			this.privilegeGroupOrNull = privilegeGroupOrNull;
			UFUserDefRelArray userDefRels = ufn.tryGetUserDefRels();
			if (userDefRels == null) {
				userDefRels = UFUserDefRelArray.EMPTY;
			}
			userDefLinkIdx = createUserDefLinkIdx(userDefRels, hierarchySupport, privilegeGroupOrNull, ufnIntf);
			UFExprs exprs = ufn.tryGetUfExprs();
			if (exprs == null) {
				exprs = UFExprs.EMPTY;
			}
			userDefExprIndex = createUserDefExprIdx(exprs);
		}
		
		/// <summary>
		/// An SQL mapping yields its entity mapping, an XML mapping yields null, and any other
		/// mapping kind throws.
		/// </summary>
		private static EntitiesSQLMapping tryGetEntitiesSQLMapping(ODDLValue oddl)
		{
			Mapping mapping = oddl.getSchema().getSchema().getMapping();
			EntitiesSQLMapping result;
			if (mapping.isSql()) {
				result = mapping.asSql().getEntities();
			} else if (mapping.isXml()) {
				result = null;
			} else {
				throw Err.errM(mapping);
			}
			return result;
		}
		
		public static UFSFullView createUFSView(ODDLValue oddl, UFSchema ufs, EntityStack stack, RSEntityParams @params, RSQueryValueParams vParams, bool retrieving, bool hierarchySupport)
		{
			UFSFullViewBuilder builder = new UFSFullViewBuilder(oddl, ufs, hierarchySupport);
			// ufs.getUserDefRels() is used twice: the constructor keeps only relations passing
			// checkAccess in the link index, while createUFTUserDefRels lists every relation for
			// the view.
			UFSFullView view = builder.createUFSView(stack, ufs.getUserDefRels(), ufs.getExprs(), @params, vParams, retrieving);
			return view;
		}
		
		/// <summary>
		/// Groups expressions by entity name, appending each one that passes checkExpr in input
		/// order; two allowed expressions on entity "A" give "A" two nodes. The user-facing name is
		/// looked up before the check, so rejected expressions are still looked up.
		/// </summary>
		private UFUserDefExprIndex createUserDefExprIdx(UFExprs exprs)
		{
			UFUserDefExprIndex index = UFUserDefExprIndex.EMPTY;
			int i = 0, count = exprs.size();
			while (i < count) {
				UFExpr expr = exprs.get(i);
				string ufName = ufnIntf.tryGetAttrUFName(ufn, expr.getEntity(), expr.getAttr());
				string entityName = expr.getEntity().getEntityName();
				if (ufnIntf.checkExpr(privilegeGroupOrNull, expr, UFNFactory.createUFExprs(), er)) {
					UFExprNds nds = UFSFullViewBuilder.getExprs(index, entityName).add(UFExprNd.create(expr, expr.getAttr(), ufName));
					index = index.put(entityName, nds);
				}
				i++;
			}
			UFUserDefExprIndex result = index;
			return result;
		}
		
		private PrivilegeGroup tryGetGroup(UFSchema ufs)
		{
			SchemaPrivileges privileges = ufs.tryGetPrivileges();
			PrivilegeGroup group = ufnIntf.tryGetGroup(privileges);
			return group;
		}
		
		/// <summary>
		/// Each relation passing checkAccess is registered twice: forward under its source entity
		/// and backward under its target. For a self relation on "Emp" with hierarchySupport true,
		/// "Emp" ends up with four nodes: forward plain, forward hierarchy, backward plain,
		/// backward hierarchy.
		/// </summary>
		private static UFUserDefLinkIndex createUserDefLinkIdx(UFUserDefRelArray userDefRels, bool hierarchySupport, PrivilegeGroup privilegeGroupOrNull, UFNIntf ufnIntf)
		{
			UFUserDefLinkIndex index = UFUserDefLinkIndex.EMPTY;
			int i = 0, count = userDefRels.size();
			while (i < count) {
				UFUserDefRel userDefRel = userDefRels.get(i);
				Relationship rel = userDefRel.getRel().getRel();
				if (checkAccess(userDefRel.getRel(), privilegeGroupOrNull, ufnIntf)) {
					index = updateIndex(index, rel.getEntFrom(), userDefRel, true, hierarchySupport);
					index = updateIndex(index, rel.getEntTo(), userDefRel, false, hierarchySupport);
				}
				i++;
			}
			UFUserDefLinkIndex result = index;
			return result;
		}
		
		/// <summary>
		/// Every equality condition must allow col1 on the source entity and col2 on the target
		/// entity; the first denied column returns false, and a relation with no conditions passes.
		/// </summary>
		private static bool checkAccess(UserDefRel rel, PrivilegeGroup privilegeGroupOrNull, UFNIntf ufnIntf)
		{
			EntityRef ent1 = rel.getRel().getEntFrom();
			EntityRef ent2 = rel.getRel().getEntTo();
			EqConds conds = rel.getEqConds();
			int i = 0;
			while (i < conds.size()) {
				EqCond cond = conds.get(i);
				if (!checkAttr(cond.getCol1(), ent1, privilegeGroupOrNull, ufnIntf)) {
					return false;
				}
				if (!checkAttr(cond.getCol2(), ent2, privilegeGroupOrNull, ufnIntf)) {
					return false;
				}
				i++;
			}
			return true;
		}
		
		private static bool checkAttr(string attr, EntityRef entRef, PrivilegeGroup privilegeGroupOrNull, UFNIntf ufnIntf)
		{
			bool allowed = ufnIntf.checkAttr(privilegeGroupOrNull, entRef, AttrRef.create(attr));
			return allowed;
		}
		
		private static UFUserDefLinkIndex updateIndex(UFUserDefLinkIndex index, EntityRef entityRef, UFUserDefRel userDefRel, bool isForward, bool hierarchySupport)
		{
			string entityName = entityRef.getEntityName();
			UFTUserLinkNds links = getLinks(index, entityName);
			// The last argument false marks the plain link node; a second node with true is added
			// below only for self relations when hierarchy support is on.
			links = links.add(UFTUserLinkNd.create(userDefRel, isForward, false));
			Relationship rel = userDefRel.getRel().getRel();
			if (hierarchySupport && rel.getEntFrom().eq(rel.getEntTo())) {
				links = links.add(UFTUserLinkNd.create(userDefRel, isForward, true));
			}
			UFUserDefLinkIndex result = index.put(entityName, links);
			return result;
		}
		
		/// <summary>
		/// A missing key yields EMPTY so callers can append without a null check.
		/// </summary>
		private static UFTUserLinkNds getLinks(UFUserDefLinkIndex index, string entityName)
		{
			UFTUserLinkNds links = index.tryGet(entityName);
			UFTUserLinkNds result;
			if (links == null) {
				result = UFTUserLinkNds.EMPTY;
			} else {
				result = links;
			}
			return result;
		}
		
		private static UFExprNds getExprs(UFUserDefExprIndex index, string key)
		{
			UFExprNds exprs = index.tryGet(key);
			UFExprNds result = exprs != null ? exprs : UFExprNds.EMPTY;
			return result;
		}
		
		/// <summary>
		/// The view is created with empty entity maps; updateEntitiesNds then fills both entity and
		/// procedure-entity maps, so it must run after create.
		/// </summary>
		private UFSFullView createUFSView(EntityStack stack, UFUserDefRelArray userDefRels, UFExprs exprs, RSEntityParams @params, RSQueryValueParams vParams, bool retrieving)
		{
			UFTCtx ctx = getContext(stack);
			UFTParams uftParams = getParams(@params, vParams);
			UFTEntityNds emptyEnts = UFTEntityNds.EMPTY;
			UFTFunNds funNds = getFunctionNds();
			UFSFullView view = UFSFullView.create(ctx, uftParams, emptyEnts, emptyEnts, funNds, createUFTUserDefRels(userDefRels), retrieving);
			UFSFullView result = updateEntitiesNds(view);
			return result;
		}
		
		private UFTUserDefRelArray createUFTUserDefRels(UFUserDefRelArray userDefRels)
		{
			UFTUserDefRelArray rels = UFTUserDefRelArray.EMPTY;
			int i = 0, count = userDefRels.size();
			while (i < count) {
				UFUserDefRel userDefRel = userDefRels.get(i);
				Relationship rel = userDefRel.getRel().getRel();
				EqConds conds = userDefRel.getRel().getEqConds();
				EntityRef entFrom = rel.getEntFrom();
				EntityRef entTo = rel.getEntTo();
				// Entity user-facing names may be null when ufn has no entry for the entity.
				rels = rels.add(UFTUserDefRel.create(userDefRel, tryGetEntityUfn(entFrom), tryGetEntityUfn(entTo), getCondsUFNames(entFrom, entTo, conds)));
				i++;
			}
			UFTUserDefRelArray result = rels;
			return result;
		}
		
		/// <summary>
		/// Produces one name pair per condition in the same order, resolving col1 against the
		/// source entity and col2 against the target.
		/// </summary>
		private EqCondsUFNames getCondsUFNames(EntityRef entFrom, EntityRef entTo, EqConds conds)
		{
			EqCondsUFNames names = EqCondsUFNames.EMPTY;
			int i = 0, count = conds.size();
			while (i < count) {
				EqCond cond = conds.get(i);
				string fromName = tryGetAttrUFName(entFrom, cond.getCol1());
				string toName = tryGetAttrUFName(entTo, cond.getCol2());
				names = names.add(EqCondsUFName.create(fromName, toName));
				i++;
			}
			EqCondsUFNames result = names;
			return result;
		}
		
		private string tryGetAttrUFName(EntityRef entFrom, string col)
		{
			string name = tryGetAttrUFName(entFrom, AttrRef.create(col));
			return name;
		}
		
		private UFTParams getParams(RSEntityParams @params, RSQueryValueParams valueParams)
		{
			UFTParams result = UFTParams.create(createEntityParams(@params), createValueParams(valueParams));
			return result;
		}
		
		/// <summary>
		/// Each value parameter becomes a SelValue of its declared simple type and list flag whose
		/// kind refers back to the parameter key; a null entry throws, and no privilege check is
		/// applied here.
		/// </summary>
		private UFTValueParamNds createValueParams(RSQueryValueParams valueParams)
		{
			UFTValueParamNds nds = UFTValueParamNds.EMPTY;
			foreach (RSQueryValueParams.Entry entry in valueParams.getAll()) {
				if (entry == null) {
					throw Err.err();
				}
				string key = entry.key;
				ParamDataType type = entry.value;
				nds = nds.add(UFTValueParamNd.create(key, SelValue.create(type.getSimpleType(), type.getList(), SelEntityKind.createParam(key))));
			}
			UFTValueParamNds result = nds;
			return result;
		}
		
		/// <summary>
		/// Entity parameters are kept only when checkEntity allows the referenced entity; a null
		/// entry throws.
		/// </summary>
		private UFTParamNds createEntityParams(RSEntityParams @params)
		{
			UFTParamNds nds = UFTParamNds.EMPTY;
			RSEntityParams.Entry[] entries = @params.getAll();
			for (int i = 0, count = entries.Length; i < count; i++) {
				RSEntityParams.Entry entry = entries[i];
				if (entry == null) {
					throw Err.err();
				}
				string key = entry.key;
				RSEntityParam param = entry.value;
				EntityRef entRef = param.getRef();
				if (ufnIntf.checkEntity(privilegeGroupOrNull, entRef)) {
					nds = nds.add(UFTParamNd.create(key, param.getTitle(), entRef.getEntityName()));
				}
			}
			UFTParamNds result = nds;
			return result;
		}
		
		/// <summary>
		/// Produces one context group per environment stack item, in stack order.
		/// </summary>
		private UFTCtx getContext(EntityStack stack)
		{
			UFTCtx ctx = UFTCtx.EMPTY;
			EnvStack envStack = stack.getEnvStack();
			int i = 0, count = envStack.size();
			while (i < count) {
				EnvStackItem item = envStack.get(i);
				ctx = ctx.add(getContext(getItems(item), item.getIdent()));
				i++;
			}
			UFTCtx result = ctx;
			return result;
		}
		
		/// <summary>
		/// Puts the item's main entry at index 0 ahead of its other items; main M with items [X, Y]
		/// gives [M, X, Y], indexed 0, 1, 2 in getContext.
		/// </summary>
		private static EnvItems getItems(EnvStackItem item)
		{
			EnvItems items = item.getItems().insert(0, item.getItem());
			return items;
		}
		
		private UFTCtxElems getContext(EnvItems items, EnvIdent ident)
		{
			UFTCtxElemArray elems = UFTCtxElemArray.EMPTY;
			int i = 0, count = items.size();
			while (i < count) {
				elems = elems.add(getUFTCtxElem(items.get(i), ident, i));
				i++;
			}
			// The group is labelled with the identifier text, or the unknown marker from
			// getString.
			UFTCtxElems result = UFTCtxElems.create(UFSFullViewBuilder.getString(ident), elems);
			return result;
		}
		
		/// <summary>
		/// Table return types give true, simple or unknown types give false, and any other kind
		/// throws.
		/// </summary>
		private bool returnsTable(FunctionDefs.Entry func)
		{
			ReturnType returnType = func.value.getReturnType();
			bool result;
			if (returnType.isTable()) {
				result = true;
			} else if (returnType.isSimple() || returnType.isUnknown()) {
				result = false;
			} else {
				throw Err.errM(returnType);
			}
			return result;
		}
		
		private UFTFunNds getFunctionNds()
		{
			UFTFunNds nds = UFTFunNds.EMPTY;
			FunctionDefs functions = er.getFunctions();
			foreach (FunctionDefs.Entry entry in functions.getAll()) {
				Err.errN(entry);
				string key = entry.key;
				FunctionRef funRef = FunctionRef.create(entry.key);
				// && binds tighter than ||: a function is kept if it does not return a table and
				// checkFunction allows it, or if checkEntity allows an entity of the same name; a
				// table-returning function is therefore kept only through the entity check.
				if (!returnsTable(entry) && ufnIntf.checkFunction(privilegeGroupOrNull, funRef) || ufnIntf.checkEntity(privilegeGroupOrNull, EntityRef.create(entry.key))) {
					nds = nds.put(key, UFTFunNd.create(funRef, entry.value, tryGetFunUFName(funRef)));
				}
			}
			UFTFunNds result = nds;
			return result;
		}
		
		/// <summary>
		/// True only when an SQL mapping exists, contains the key with a non-null entry, and that
		/// entry's table definition is a query rather than a table name.
		/// </summary>
		private bool isUserQuery(string key)
		{
			EntitiesSQLMapping mapping = entSqlMappingOrNull;
			bool result;
			if (mapping == null) {
				result = false;
			} else if (!mapping.hasKey(key)) {
				result = false;
			} else {
				EntitiesSQLMapping.Entry entry = mapping.tryGetEntry(key);
				if (entry == null) {
					result = false;
				} else {
					result = isUserQuery(entry.value.getSqlTable());
				}
			}
			return result;
		}
		
		/// <summary>
		/// A table name gives false, a query gives true, and any other definition kind throws.
		/// </summary>
		private bool isUserQuery(SQLTableDef sqlTableDef)
		{
			bool result;
			if (sqlTableDef.isSqlTableName()) {
				result = false;
			} else if (sqlTableDef.isSqlQuery()) {
				result = true;
			} else {
				throw Err.errM(sqlTableDef);
			}
			return result;
		}
		
		/// <summary>
		/// Each ER entity allowed by checkEntity goes into procEnts if it is a return entity,
		/// without the user-query flag, and otherwise into ents with its user-query flag. cropToUFN
		/// is false here, so all permitted fields and links are kept.
		/// </summary>
		private UFSFullView updateEntitiesNds(UFSFullView fv)
		{
			EntityDefs.Entry[] entries = er.getEntities().getAll();
			UFTEntityNds ents = fv.getEnts();
			UFTEntityNds procEnts = fv.getProcEnts();
			for (int i = 0, count = entries.Length; i < count; i++) {
				EntityDefs.Entry entry = entries[i];
				if (entry == null) {
					throw Err.err();
				}
				Entity entity = entry.value;
				string key = entry.key;
				EntityRef entRef = EntityRef.create(key);
				if (ufnIntf.checkEntity(privilegeGroupOrNull, entRef)) {
					if (entity.getIsReturnEntity()) {
						UFTEntityNd procNd = createUFTEntityNd(entity, key, false, false);
						procEnts = procEnts.put(key, procNd);
					} else {
						UFTEntityNd entNd = createUFTEntityNd(entity, key, isUserQuery(key), false);
						ents = ents.put(key, entNd);
					}
				}
			}
			// Must run after the loop: doAddUFNOnlyEnts skips keys already in ents, and
			// doAddUFNOnlyAttrs appends to the nodes built above. UFN-only items go only into
			// ents, never procEnts.
			ents = UFSFullViewBuilder.addUFNOnlyEnts(ents, er.getEntities(), ufn, userDefExprIndex, privilegeGroupOrNull);
			UFSFullView result = fv.setEnts(ents).setProcEnts(procEnts);
			return result;
		}
		
		private static UFTEntityNds addUFNOnlyEnts(UFTEntityNds ents, EntityDefs entities, UFNames ufn, UFUserDefExprIndex userDefExprIndex, PrivilegeGroup privilegeGroupOrNull)
		{
			// Entities are added before attributes so that an attribute of a just-added UFN-only
			// entity attaches to that node.
			UFEntityArray ufEntities = ufn.getEnt().getArr();
			ents = UFSFullViewBuilder.doAddUFNOnlyEnts(ents, entities, ufEntities, privilegeGroupOrNull);
			ents = UFSFullViewBuilder.doAddUFNOnlyAttrs(ents, entities, ufn.getAttr().getArr(), userDefExprIndex, privilegeGroupOrNull);
			UFTEntityNds result = ents;
			return result;
		}
		
		/// <summary>
		/// Adds attributes that have a user-facing name but no ER definition. An attribute is
		/// skipped when its ER entity already defines it, when a user-defined expression covers it,
		/// or when checkAttr denies it. Otherwise it becomes a field with UNKNOWN_FIELD_TYPE and
		/// true as its last flag. A missing entity node is created on the spot, with the entity
		/// name as its label.
		/// </summary>
		private static UFTEntityNds doAddUFNOnlyAttrs(UFTEntityNds ents, EntityDefs entities, UFAttrArray arr, UFUserDefExprIndex userDefExprIndex, PrivilegeGroup privilegeGroupOrNull)
		{
			UFNIntf ufnIntf = UFNFactory.create();
			for (int i = 0, count = arr.size(); i < count; i++) {
				UFAttrName attrName = arr.get(i);
				string entityName = attrName.getEnt().getEntityName();
				Entity entity = entities.tryGet(entityName);
				AttrRef attrRef = attrName.getAttr();
				// A null entity means the attribute's entity is not in the ER schema, so this skip
				// never applies to it.
				if (entity != null && (entity.getAttr().hasKey(attrRef.getKey()) || hasUFExpr(userDefExprIndex, entityName, attrRef))) {
					continue;
				}
				if (!ufnIntf.checkAttr(privilegeGroupOrNull, attrName.getEnt(), attrName.getAttr())) {
					continue;
				}
				UFTEntityNd entNd = ents.tryGet(entityName);
				if (entNd == null) {
					entNd = UFSFullViewBuilder.createUFNOnlyEnt(attrName.getEnt(), entityName);
				}
				entNd = UFSFullViewBuilder.addField(entNd, UFTFieldNd.create(attrName.getAttr(), attrName.getName(), UNKNOWN_FIELD_TYPE, true));
				ents = ents.put(entityName, entNd);
			}
			UFTEntityNds result = ents;
			return result;
		}
		
		/// <summary>
		/// Linear scan over the entity's expression nodes, comparing each expression's attribute
		/// with eq.
		/// </summary>
		private static bool hasUFExpr(UFUserDefExprIndex userDefExprIndex, string entKey, AttrRef attrRef)
		{
			UFExprNds exprs = userDefExprIndex.tryGet(entKey);
			if (exprs == null) {
				return false;
			}
			int count = exprs.size();
			int i = 0;
			while (i < count) {
				AttrRef exprAttr = exprs.get(i).getExpr().getAttr();
				if (exprAttr.eq(attrRef)) {
					return true;
				}
				i++;
			}
			return false;
		}
		
		private static UFTEntityNd addField(UFTEntityNd uftEnt, UFTFieldNd nd)
		{
			UFTEntityNd result = uftEnt.setFields(uftEnt.getFields().add(nd));
			return result;
		}
		
		/// <summary>
		/// Adds entities that appear only in the user-facing names, as nodes with no fields, links
		/// or expressions and true as the last flag. Names already in the ER schema or already in
		/// ents are skipped, as are names that checkEntity denies.
		/// </summary>
		private static UFTEntityNds doAddUFNOnlyEnts(UFTEntityNds ents, EntityDefs entities, UFEntityArray arr, PrivilegeGroup privilegeGroupOrNull)
		{
			UFNIntf ufnIntf = UFNFactory.create();
			for (int i = 0, count = arr.size(); i < count; i++) {
				UFEntityName entName = arr.get(i);
				EntityRef entRef = entName.getEnt();
				string entityName = entRef.getEntityName();
				if (entities.hasKey(entityName) || ents.hasKey(entityName)) {
					continue;
				}
				if (!ufnIntf.checkEntity(privilegeGroupOrNull, entRef)) {
					continue;
				}
				string ufName = entName.getName();
				ents = ents.put(entityName, UFSFullViewBuilder.createUFNOnlyEnt(entRef, ufName));
			}
			UFTEntityNds result = ents;
			return result;
		}

		private static UFTEntityNd createUFNOnlyEnt(EntityRef entRef, string ufName)
		{
			UFTEntityNd result = UFTEntityNd.create(entRef, ufName, UFTFieldNds.EMPTY, UFTLinkNds.EMPTY, UFTUserLinkNds.EMPTY, UFExprNds.EMPTY, false, true);
			return result;
		}
		
		/// <summary>
		/// Assembles a node from the entity's user-facing name, its permitted fields and ER links,
		/// and the user-defined links and expressions precomputed in the two indexes for this name.
		/// </summary>
		private UFTEntityNd createUFTEntityNd(Entity ent, string name, bool isUserDefTable, bool cropToUFN)
		{
			EntityRef entRef = EntityRef.create(name);
			string ufName = tryGetEntityUfn(entRef);
			UFTFieldNds fields = getFields(entRef, ent.getAttr(), cropToUFN);
			UFTUserLinkNds userLinks = getUserDefLinks(name);
			UFTLinkNds links = getLinks(name, cropToUFN);
			UFExprNds exprs = getUserDefExprs(name);
			UFTEntityNd result = UFTEntityNd.create(entRef, ufName, fields, links, userLinks, exprs, isUserDefTable, false);
			return result;
		}
		
		private UFExprNds getUserDefExprs(string name)
		{
			UFExprNds result = UFSFullViewBuilder.getExprs(userDefExprIndex, name);
			return result;
		}
		
		private UFTUserLinkNds getUserDefLinks(string name)
		{
			UFTUserLinkNds result = UFSFullViewBuilder.getLinks(userDefLinkIdx, name);
			return result;
		}
		
		/// <summary>
		/// Entities absent from oddlIndex get no ER links; otherwise forward links from getFromRels
		/// come before backward links from getToRels.
		/// </summary>
		private UFTLinkNds getLinks(string entRef, bool cropToUFN)
		{
			UFTLinkNds links = UFTLinkNds.EMPTY;
			EntityIndex entityIndex = oddlIndex.tryGet(entRef);
			UFTLinkNds result;
			if (entityIndex == null) {
				result = links;
			} else {
				RelationshipDefs rels = er.getRels();
				links = addLinks(entRef, links, rels, entityIndex.getFromRels(), true, cropToUFN);
				links = addLinks(entRef, links, rels, entityIndex.getToRels(), false, cropToUFN);
				result = links;
			}
			return result;
		}
		
		/// <summary>
		/// A relation reference is skipped when its name is not in the ER relationships, when the
		/// entity at the other end is denied, or when cropping applies because it has no
		/// user-facing name.
		/// </summary>
		private UFTLinkNds addLinks(string entRef, UFTLinkNds ret, RelationshipDefs rels, RelRefs relRefs, bool forward, bool cropToUFN)
		{
			int i = 0, count = relRefs.size();
			while (i < count) {
				RelRef relRef = relRefs.get(i);
				Relationship rel = rels.tryGet(relRef.getRelName());
				if (rel != null && checkLink(forward, rel)) {
					string ufName = tryGetLinkUFName(relRef, forward);
					if (!isToCrop(ufName, cropToUFN)) {
						ret = ret.add(UFTLinkNd.create(relRef, rel, forward, false, ufName));
					}
				}
				i++;
			}
			UFTLinkNds result = ret;
			return result;
		}
		
		private bool checkLink(bool forward, Relationship rel)
		{
			// The checked entity is the one at the far end: the target for forward links and the
			// source for backward links.
			EntityRef target = !forward ? rel.getEntFrom() : rel.getEntTo();
			bool allowed = ufnIntf.checkEntity(privilegeGroupOrNull, target);
			return allowed;
		}
		
		/// <summary>
		/// Keeps attributes in ER order, each only if it survives cropping and checkAttr allows it;
		/// a null entry throws.
		/// </summary>
		private UFTFieldNds getFields(EntityRef entRef, RecAttrType attr, bool cropToUFN)
		{
			UFTFieldNds fields = UFTFieldNds.EMPTY;
			RecAttrType.Entry[] entries = attr.getAll();
			for (int i = 0, count = entries.Length; i < count; i++) {
				RecAttrType.Entry entry = entries[i];
				if (entry == null) {
					throw Err.err();
				}
				AttrRef attrRef = AttrRef.create(entry.key);
				FieldAttrType type = entry.value;
				string ufName = tryGetAttrUFName(entRef, attrRef);
				if (!isToCrop(ufName, cropToUFN) && ufnIntf.checkAttr(privilegeGroupOrNull, entRef, attrRef)) {
					fields = fields.add(UFTFieldNd.create(attrRef, ufName, type, false));
				}
			}
			UFTFieldNds result = fields;
			return result;
		}
		
		private DefaultFields getDefaultFields(EntityRef entRef)
		{
			DefaultFields fields = ufnIntf.tryGetEntityUFFields(ufn, entRef);
			DefaultFields result = fields != null ? fields : DefaultFields.EMPTY;
			return result;
		}
		
		private string tryGetAttrUFName(EntityRef entRef, AttrRef attrRef)
		{
			string name = ufnIntf.tryGetAttrUFName(ufn, entRef, attrRef);
			return name;
		}
		
		private string tryGetEntityUfn(EntityRef entRef)
		{
			string name = ufnIntf.tryGetEntityUFName(ufn, entRef);
			return name;
		}
		
		private string tryGetFunUFName(FunctionRef funRef)
		{
			string name = ufnIntf.tryGetFunUFName(ufn, funRef);
			return name;
		}
		
		private string tryGetLinkUFName(RelRef relRef, bool forward)
		{
			string name = ufnIntf.tryGetLinkUFName(ufn, relRef, forward);
			return name;
		}
		
		/// <summary>
		/// Entity items become function kinds when their name is an ER function and entity kinds
		/// otherwise. Value items become a SelValue whose kind points at this stack identifier and
		/// item index. When the detail type names an entity, a detail node is attached via
		/// tryGetEntityNd without cropping, and it is null if that entity is not in the ER schema.
		/// </summary>
		private UFTCtxElem getUFTCtxElem(EnvItem item, EnvIdent envIdent, int itemIx)
		{
			string identName = UFSFullViewBuilder.getString(envIdent);
			UFTCtxElem tCtxElem;
			if (item.isEntity()) {
				EntityType entityType = item.asEntity();
				string entityName = getEntityName(entityType.getEntity());
				tCtxElem = !isFuncKey(entityName) ? UFTCtxElem.create(itemIx, UFTCtxElemKind.createEntity(entityName)) : UFTCtxElem.create(itemIx, UFTCtxElemKind.createFun(entityName));
			} else if (item.isValue()) {
				string detailName = tryAsEntityName(item.asValue().getDetailType());
				UFTEntityNd detailNd = detailName != null ? tryGetEntityNd(detailName, false) : null;
				tCtxElem = UFTCtxElem.create(itemIx, UFTCtxElemKind.mkValue(SelValue.create(item.asValue().getType(), item.asValue().getIsList(), SelEntityKind.mkStack(identName, itemIx, false)), detailNd));
			} else {
				throw Err.errM(item);
			}
			return tCtxElem;
		}
		
		/// <summary>
		/// An entity option gives its name, unknown gives null, and any other option throws.
		/// </summary>
		private string tryAsEntityName(EntityRefOption detailType)
		{
			string result;
			if (detailType.isEntity()) {
				result = detailType.asEntity().getEntityName();
			} else if (detailType.isUnknown()) {
				result = null;
			} else {
				throw Err.errM(detailType);
			}
			return result;
		}
		
		private string getEntityName(EntityRefOption entOpt)
		{
			EntityRef entRef = EntityRefHelpers.tryAsEntity(entOpt);
			string result;
			if (entRef == null) {
				// When the option holds no entity, this literal name is used, and isFuncKey then
				// looks it up among the functions.
				result = "emptyEntity";
			} else {
				result = entRef.getEntityName();
			}
			return result;
		}
		
		/// <summary>
		/// An identifier gives its text, unknown gives a fixed marker, and any other kind throws.
		/// </summary>
		private static string getString(EnvIdent ident)
		{
			string result;
			if (ident.isIdent()) {
				result = ident.asIdent();
			} else if (ident.isUnknown()) {
				result = "#UNKNOWN#";
			} else {
				throw Err.errM(ident);
			}
			return result;
		}
		
		/// <summary>
		/// True when the ER function table has an entry for the key.
		/// </summary>
		private bool isFuncKey(string key)
		{
			int found;
			if (er.getFunctions().tryGet(key) == null) {
				found = 0;
			} else {
				found = 1;
			}
			bool result = found != 0;
			return result;
		}
		
		/// <summary>
		/// Creates a new builder per call, so both indexes are rebuilt from ufn each time.
		/// </summary>
		public static UFTEntityNd tryGetEntityNd(EntitiesIndex oddlIndex, ERSchema er, UFNames ufn, bool hierarchySupport, string key, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN)
		{
			UFSFullViewBuilder builder = new UFSFullViewBuilder(oddlIndex, er, ufn, hierarchySupport, privilegeGroupOrNull);
			UFTEntityNd result = builder.tryGetEntityNd(key, cropToUFN);
			return result;
		}
		
		/// <summary>
		/// Returns null when the key is not an ER entity; the user-defined-table flag is always
		/// false on this path.
		/// </summary>
		private UFTEntityNd tryGetEntityNd(string key, bool cropToUFN)
		{
			EntityDefs.Entry entry = er.getEntities().tryGetEntry(key);
			UFTEntityNd result;
			if (entry == null) {
				result = null;
			} else {
				Entity entity = entry.value;
				result = createUFTEntityNd(entity, key, false, cropToUFN);
			}
			return result;
		}
		
		/// <summary>
		/// True only when cropping is on and no user-facing name exists: cropToUFN true with a null
		/// name crops, while cropToUFN false never crops.
		/// </summary>
		private static bool isToCrop(string ufNameOrNull, bool cropToUFN)
		{
			int crop;
			if (!cropToUFN || ufNameOrNull != null) {
				crop = 0;
			} else {
				crop = 1;
			}
			bool result = crop != 0;
			return result;
		}
	}
}
