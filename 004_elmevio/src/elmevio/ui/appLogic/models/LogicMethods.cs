namespace elmevio.ui.appLogic.models
{ 
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.renderschema;
using elmevio.reportschema;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.lang;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using ocean.common;

	/// <summary>
	/// Full variant: each call builds a logic function over the current schemas and runs it against
	/// the editor state els.
	/// </summary>
	public class LogicMethods : LogicMethodsIntf
	{
		private readonly FontMS fontMS;
		private readonly ELState els;

		private readonly ERSchema schema;
		private readonly SybeliaDocCache cache;

		private readonly UFSchema ufSchema;

		private readonly Dictionary dictionary;
        private readonly EntsWithoutPK entsWPK;

        /// <summary>
        /// Stored here but not read by any method of this class.
        /// </summary>
        private readonly bool cropToUFN;


		public LogicMethods(ELState els, UFSchema ufSchema, FontMS fontMS, ERSchema schema, SybeliaDocCache cache, Dictionary dictionary, EntsWithoutPK entsWPK, bool cropToUFN)
		{
			this.ufSchema = ufSchema;
			Err.errN(fontMS, schema);
			this.fontMS = fontMS;
			this.els = els;
			this.schema = schema;
			this.cache = cache;
			this.dictionary = dictionary;
            this.entsWPK = entsWPK;
            this.cropToUFN = cropToUFN;
		}

		private static LogicFunc createLogicFunc(FontMS fontMS, UserdefERSchema schema, SybeliaDocCache cache)
		{
			LogicFunc r = LogicFactory.createFunc(fontMS, schema, cache);
			return r;
		}

		private LogicFunc createLogicFunc()
		{
			UserdefERSchema newSchema = UserdefERSchema.create(schema, toUserDefRels(ufSchema.getUserDefRels()), entsWPK);
			LogicFunc r = createLogicFunc(fontMS, newSchema, cache);
			return r;
		}

		/// <summary>
		/// Same as createLogicFunc, but the ER schema is first reduced to the entities, attributes,
		/// relations and functions that have user-facing names in ufSchema.
		/// </summary>
		private LogicFunc createLogicFuncCroppedToUF()
		{
			ERSchema newSchema = cropSchemaToUF(this.schema);
			UserdefERSchema userdefSchema = UserdefERSchema.create(newSchema, toUserDefRels(ufSchema.getUserDefRels()), entsWPK);
			LogicFunc r = createLogicFunc(fontMS, userdefSchema, cache);
			return r;
		}

		/// <summary>
		/// Only the entity, relation and function sets are replaced; the rest of ers is carried
		/// over by the setters.
		/// </summary>
		private ERSchema cropSchemaToUF(ERSchema ers)
		{
			UFEntityDict entsForFinalC = ufSchema.getNames().getEnt().getByEnt();
			UFRelDict relsForFinalC = ufSchema.getNames().getRel().getByRel();
			UFAttrDictDict attrsForFinalC = ufSchema.getNames().getAttr().getByEntAttr();
			UFFunDict funcsForFinalC = ufSchema.getNames().getFun().getByFun();

			EntityDefs ents = ers.getEntities();
			RelationshipDefs rels = ers.getRels();
			FunctionDefs funcs = ers.getFunctions();
			//trebuie selectionate doar entitatile, relatiile si functiile din schema care sunt definite in ufSchema
			ents = EntityHelper.cropEnts(ents, entsForFinalC, attrsForFinalC);
			rels = EntityHelper.cropRels(rels, relsForFinalC);
			funcs = EntityHelper.cropFuncs(funcs, funcsForFinalC);

			ERSchema r = ers.setEntities(ents).setRels(rels).setFunctions(funcs);
			return r;
		}

		private static UserDefRels toUserDefRels(UFUserDefRelArray userDefRels)
		{
			UserDefRels r = UserDefRels.EMPTY;

			for (int i = 0; i < userDefRels.size(); i++)
			{
				r = r.add(userDefRels.get(i).getRel());
			}
			return r;
		}

		/// <summary>
		/// Passes the uncropped schema and the enhanced user-facing names.
		/// </summary>
		public virtual ChartDesc tryCreateChartDescFromGrid()
		{
			LogicFunc logicFunc = createLogicFunc();
			ChartDesc r = logicFunc.createChartDescFromGrid(els, schema, UFNHelpers.getEnhancedUFNames(ufSchema));
			return r;
		}

		public virtual ExtendedEnv tryGetDropExprEnv(Loc loc)
		{
			LogicFunc logicFunc = createLogicFunc();
			ExtendedEnv r = logicFunc.tryGetDropExprEnv(els, loc);
			return r;
		}

        public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema)
        {
            ValueExpr r = createLogicFunc().inline(vExpr, env, schema);
            return r;
        }
	}
}
