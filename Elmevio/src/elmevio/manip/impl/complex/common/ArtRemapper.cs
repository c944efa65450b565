/*
 * Rewrites clipboard content so that references to the source report's data context become
 * parameters, and records what each parameter stood for. The constructor only stores its inputs.
 * remap() must run before the getters return mapped results; until then getContext returns null
 * and getContent returns the unmapped content. getRemappers walks every needed key and classifies
 * it as a value key or an entity key. For each key it builds a tail describing the key's origin, a
 * parameter name that no earlier key has taken, and a remapper action. DataMapper then applies the
 * actions to the content, and the tails are packed into the ClipboardDataContext.
 */
using elmevio.manip.impl.common;
using elmevio.manip.impl.data;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.manip.impl.common.helpers;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.complex.common
{
	public class ArtRemapper
	{	
		private readonly ERSchema schema;	
		private DataContext context;
		/// <summary>
		/// remap() replaces this with the mapped content.
		/// </summary>
		private RSContent content;
		/// <summary>
		/// Stays null until remap() has run.
		/// </summary>
		private ClipboardDataContext clipContext;	
		private readonly ReportSchema report;		
		private readonly RSReportContPtr ptr;
		

		
		public ArtRemapper(ERSchema schema, DataContext context, RSContent content, ReportSchema report, RSReportContPtr ptr)
		{
			this.schema=schema;
			this.report = report;
			this.context = context;
			clipContext = null;
			this.content = content;
			this.ptr = ptr;
		}
		
		public virtual void  remap()
		{
			// Tails and actions are built in the same pass, so a parameter name in an action
			// matches the key under which its tail is stored.
			ArtResult rest = getRemappers(schema, context, content, report);
			content = DataMapper.mapClipboardContent(schema, content, rest.getRemappers(), report, ptr, false);
			clipContext = elmevio.reportschema.clipboard.ClipboardDataContext.create (rest.getEntTails (), rest.getVTails ());
		}
		
		private ArtResult getRemappers (ERSchema schema,DataContext context,RSContent content, ReportSchema report)
		{
			// Expressions are taken from the report, so the keys collected below are the ones the
			// content needs.
			NewExprDict dict = ExpressionExtractor.extract(report, schema);
			//Obtinere Keys				
			RemapperKeys keys = DataContextUtil.getNeededKeys (schema, context, content, dict);
			//Initialize				
			DataEnv dataEnv = DataContextUtil.createInitialEnv(schema, context);
			SelectedRemapperArray array = SelectedRemapperArray.EMPTY;
			ReqRemapperKey[] keysArray = keys.getAllValues();
			EntityTails entTails = EntityTails.EMPTY;
			ValueTails vTails = ValueTails.EMPTY;
			AllParams @params = AllParams.EMPTY;
			//Parcurgere key-uri
			for (int i = 0; i < keysArray.Length; i++) {
				ReqRemapperKey key = keysArray[i];
				// Value keys get a value tail and an add-value-parameter action. All other keys
				// get an entity tail and an add-optional-parameter action.
				if (this.isValueKey (dataEnv, key)) {
					ValueTail vTail = this.tryGetValueTail (dataEnv, key.getKey ());
					ParamCreateRes pRes = this.getParamName (key.getKey (), @params);
					@params = pRes.getParams ();
					SelectedRemapper sRem = SelectedRemapper.create (key.getKey (), this.getValueAction (vTail.getTailType (), vTail.getIsList (), pRes.getParamName (), key.getCutLink ()));
					vTails = vTails.put (pRes.getParamName (), vTail);
					array = array.add (sRem);
				}
				else {
					// The cut link is followed from the key's entity. If that path leads to no
					// entity, the key's own entity is used and the cut link is cleared, so the
					// tail and the action never carry a path that could not be resolved.
					EntityRef tailType = this.getEntityRef (dataEnv, key.getKey ());
					
					EntityType et = DataEnvManip.tryGetEntityFromPath(schema, tailType.getEntityName (), key.getCutLink ());
					EntityRef eTT = (et != null ? EntityRefHelpers.tryGetEntity (et) : null);
					if (eTT == null) {
						eTT = tailType;
						key = key.setCutLink (LinkPath.EMPTY);
					}
					// tailType is passed as the element type and eTT as the tail type.
					EntityTail entTail = this.createEntityTail (dataEnv.getEnv ().getStack (), key, tailType, eTT);
					ParamCreateRes pRes = this.getParamName (key.getKey (), @params);
					@params = pRes.getParams ();
					SelectedRemapper sRem = SelectedRemapper.create (key.getKey (), this.getAction (entTail.getTailType (), pRes.getParamName (), key.getCutLink (),schema,report));
					entTails = entTails.put (pRes.getParamName (), entTail);
					array = array.add (sRem);
				}
			}
			ArtResult result = ArtResult.create (array, entTails, vTails);
			return result;
		}
		
		private RemapperAction getValueAction (DataType tailType, bool isList, string paramName, LinkPath cutLink)
		{
			RemapperAction action = RemapperAction.mkAddVParam(paramName, tailType, isList);
			
			return action;
		}
		/// <summary>
		/// Builds the tail for a key that isValueKey accepted. Local refs take their name from the
		/// referenced stack entry and need a value type. Value parameters take their type and list
		/// flag from the declared parameter and have an empty entity name. Any other key kind
		/// throws.
		/// </summary>
		private ValueTail tryGetValueTail (DataEnv dataEnv, RemapperKey key)
		{
			QueryEnv env = dataEnv.getEnv ();
			if (key.isEnvRef ()) {
				EnvRefKey envRef = key.asEnvRef ();
				EnvRefKind type = envRef.getKind ();
				if (type.isParam ()) {
					throw ManipErrors.internalError ();
				}
				else if (type.isLocal ()) {
					// The tail ident pairs the stack entry's name with the item index inside that
					// entry.
					LocalEnvRef local = type.asLocal ();
					EnvStack stack = env.getStack ();
					string name = getIdent (stack.get (local.getStackIx ()));
					EnvItem ent = this.getItem (stack, local);
					EntityRef entRef = this.getEntityRef (TailHelper.getEntity (ent));
					DataType valT = TailHelper.tryGetValueType (ent);
					if (valT == null) {
						throw ManipErrors.internalError ();
					}
					ValueTail result = ValueTail.create (TailKind.createStack (), TailIdent.mkIdent (name, local.getItemIx ()), entRef, valT, false, LinkPath.EMPTY);
					return result;
				}
				else {
					throw ManipErrors.inconsistentSchema ();
				}
			}
			else {
				if (key.isVParam ()) {
					ParamDataType pDataType = env.getVParams ().tryGet (key.asVParam ());
					if (pDataType == null) {
						throw ManipErrors.internalError ();
					}
					ValueTail result = ValueTail.create (TailKind.createParam (), TailIdent.mkIdent (key.asVParam (), 0), EntityRef.create (""), pDataType.getSimpleType (), pDataType.getList (), LinkPath.EMPTY);
					return result;
				}
				else {
					if (key.isDomainAll () || key.isIterGroup ()) {
						throw ManipErrors.internalError ();
					}
					else {
						throw ManipErrors.inconsistentSchema ();
					}
				}
			}
		}
		private EntityRef getEntityRef (EntityRefOption entOpt)
		{
			EntityRef entRef = EntityRefHelpers.tryAsEntity (entOpt);
			// An unresolvable entity becomes an EntityRef named emptyEntity instead of null.
			return entRef == null ? EntityRef.create ("emptyEntity") : entRef;
		}
		private EnvItem getItem (EnvStack stack, LocalEnvRef giRef)
		{
			EnvStackItem stackItem = stack.get (giRef.getStackIx ());
			int ixx = giRef.getItemIx ();
			// Item index 0 selects the entry's main item. An index n > 0 selects element n - 1 of
			// its extra items, so index 2 gives the second extra item.
			EnvItem ret = ixx == 0 ? stackItem.getItem () : stackItem.getItems ().get (ixx - 1);
			return ret;
		}
		/// <summary>
		/// Records where an entity key came from. Only environment references can set actuallyIter.
		/// A stack index out of range leaves the ident as none and the root path empty instead of
		/// throwing.
		/// </summary>
		private EntityTail createEntityTail (EnvStack stack, ReqRemapperKey key, EntityRef elemType, EntityRef tailType)
		{
			LinkPath linkPath = LinkPath.EMPTY;
			bool actuallyIter = false;
			RemapperKey originKey = key.getKey ();
			TailIdent ident = TailIdent.createNone ();
			TailKind kind;
			if (originKey.isEnvRef ()) {
				EnvRefKey envRef = originKey.asEnvRef ();
				EnvRefKind type = envRef.getKind ();
				actuallyIter = envRef.getIterate ();
				if (type.isParam ()) {
					kind = TailKind.createParam ();
					ident = TailIdent.mkIdent (type.asParam (), 0);
				}
				else if (type.isLocal ()) {
					kind = TailKind.createStack ();
					LocalEnvRef local = type.asLocal ();
					int index = local.getStackIx ();
					if (index >= 0 && index < stack.size ()) {
						ident = TailIdent.mkIdent (getIdent (stack.get (index)), local.getItemIx ());
						linkPath = TailHelper.getRootPath (stack, index);
					}
				}
				else {
					throw ManipErrors.inconsistentSchema ();
				}
			}
			else {
				if (originKey.isVParam ()) {
					throw ManipErrors.internalError ();
				}
				else if (originKey.isDomainAll ()) {
					// Domain-wide keys refer to a whole entity domain, so they have no ident.
					kind = TailKind.createDomainAll ();
					ident = TailIdent.createNone ();
				}
				else if (originKey.isIterGroup ()) {
					kind = TailKind.createIterGroup ();
					int index = originKey.asIterGroup ();
					if (index >= 0 && index < stack.size ()) {
						ident = ident = TailIdent.mkIdent (getIdent (stack.get (index)), 0);
						linkPath = TailHelper.getRootPath (stack, index);
					}
				}
				else {
					throw ManipErrors.inconsistentSchema ();
				}
			}
			EntityTail result = EntityTail.create (kind, ident, tailType, key.getCutLink (), actuallyIter, linkPath, key.getMaxQty (), key.getAllowIterGroup (), tailType.getEntityName ());
			
			return result;
		}
		private static string getIdent (EnvStackItem item)
		{
			EnvIdent envIdent = item.getIdent ();
			string result;
			if (envIdent.isIdent ()) {
				result = envIdent.asIdent ();
			}
			else if (envIdent.isUnknown ()) {
				// Unknown idents are kept with a placeholder name rather than rejected.
				result = "#UNKNOWN#";
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
			return result;
		}
		/// <summary>
		/// Resolves the entity a key points to. When resolution fails it returns an EntityRef with
		/// an empty name, and only value parameters or unknown key kinds throw.
		/// </summary>
		private EntityRef getEntityRef (DataEnv env, RemapperKey key)
		{
			if (key.isEnvRef ()) {
				EnvRefKey envRef = key.asEnvRef ();
				EnvRefKind type = envRef.getKind ();
				EntityType ty = DataEnvManip.tryResolveEnvRef (EnvRef.create (type, EntityRef.create ("")), env);
				if (ty == null) {
					return EntityRef.create ("");
				}
				EntityRef entRefOut = EntityRefHelpers.tryGetEntity (ty);
				return entRefOut == null ? EntityRef.create ("") : entRefOut;
			}
			else {
				if (key.isVParam ()) {
					throw ManipErrors.internalError ();
				}
				else if (key.isDomainAll ()) {
					// A domain key already holds its entity name, so no lookup is needed.
					return EntityRef.create (key.asDomainAll ());
				}
				else if (key.isIterGroup ()) {
					GroupEnv groupEnv = this.tryGetGroup (env.getEnv (), key.asIterGroup ());
					if (groupEnv == null) {
						return EntityRef.create ("");
					}
					else {
						EntityRef entRefOut = EntityRefHelpers.tryGetEntity (groupEnv.getEntity ());
						return entRefOut == null ? EntityRef.create ("") : entRefOut;
					}
				}
				else {
					throw ManipErrors.inconsistentSchema ();
				}
			}
		}
		private GroupEnv tryGetGroup (QueryEnv env, int ix)
		{
			// An index past the end of the stack yields null, which the caller turns into an empty
			// EntityRef.
			if (ix >= env.getStack ().size ()) {
				return null;
			}
			EnvStackItem item = env.getStack ().get (ix);
			return item.tryGetGroup ();
		}
		/// <summary>
		/// Parameter environment refs, domain keys and group keys are entities, and value
		/// parameters are values. For a local ref the answer depends on the stack item it points
		/// to.
		/// </summary>
		private bool isValueKey (DataEnv env, ReqRemapperKey key)
		{
			RemapperKey originKey = key.getKey ();
			if (originKey.isEnvRef ()) {
				EnvRefKey envRef = originKey.asEnvRef ();
				EnvRefKind type = envRef.getKind ();
				if (type.isParam ()) {
					return false;
				}
				EnvItem item;
				if (type.isLocal ()) {
					item = this.getItem (env.getEnv ().getStack (), type.asLocal ());
				}
				else {
					throw ManipErrors.inconsistentSchema ();
				}
				if (item.isEntity ()) {
					return false;
				}
				else if (item.isValue ()) {
					return true;
				}
				else {
					throw ManipErrors.inconsistentSchema ();
				}
			}
			else if (originKey.isVParam ()) {
				return true;
			}
			else if (originKey.isDomainAll () || originKey.isIterGroup ()) {
				return false;
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
		}
		private RemapperAction getAction (EntityRef entity, string paramName, LinkPath path, ERSchema schema, ReportSchema report )
		{
			AddOptParamAction add = AddOptParamAction.create (entity, paramName, path);
			RemapperAction action = RemapperAction.createAddOptParam (add);
			return action;
		}

		private ParamCreateRes getParamName (RemapperKey key, AllParams @params)
		{
			bool end = false;
			int step = 1;
			
			string name = ParamsHelper.tryGetParamName (key);
			
			if (name == null) {
				name = "param" + step;
			}
			while (!end) {
				if (@params.tryGet (name) == null) {
					break;
				}
				name = "param" + step;
				step++;
			}

			@params = @params.put (name, name);
			
			ParamCreateRes result = ParamCreateRes.create (name, @params);
			return result;
		}
		
		public virtual ClipboardDataContext getContext ()
		{
			elmevio.reportschema.clipboard.ClipboardDataContext a  = clipContext; 
			return a; 
		}
		
		public virtual RSContent getContent ()
		{
			elmevio.reportschema.document.RSContent a = content; 
			return a; 
		}
	}
}
