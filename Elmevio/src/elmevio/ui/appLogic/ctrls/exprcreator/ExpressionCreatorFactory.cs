/*
 * Builds ExpressionCreatorIntf instances that share the document model, logic model, dictionary,
 * expression-check and text callbacks, and user-mode flag given to the constructor. Every create
 * overload ends in the four-argument create, which wraps the optional entity parameters in an
 * option held by a ConstModel. The parameterless and bool overloads supply EnvModel instances,
 * which read the current expression or folio environment from the text callback on each get and
 * fall back to an empty environment. A privilege-group model, built once in the constructor,
 * filters the logic model down to the current schema privilege group and wraps it in a CachedModel
 * with an equality comparator.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace elmevio.ui.appLogic.ctrls.exprcreator
{
	public class ExpressionCreatorFactory
	{
		public ExpressionCreatorFactory(ocean.models.Model documentM, ocean.models.Model logicM, elmevio.ui.appLogic.intf.ExpressionFunc checkExpr, elmevio.ui.appLogic.intf.ExprTextFunc textExpr, elmevio.ui.lang.Dictionary dict, bool userMode)
		{
			this.documentM = documentM;
			this.logicM = logicM;
			this.dict = dict;
			this.checkExpr = checkExpr;
			this.textExpr = textExpr;
			// logicM must already be assigned here, because the FilterModel is built over it; the
			// other fields are not read by createPrivilegeGroupM.
			privilegeGroupM = this.createPrivilegeGroupM();
			this.userMode = userMode;
		}
		private ocean.models.Model createPrivilegeGroupM()
		{
			// The filter holds this factory and reads logicM each time it runs, not once at
			// construction.
			ocean.models.Filter modelFilter = new ExpressionCreatorFactory.PrivilegeGroupFilter(this);
			ocean.models.Model filterM = new ocean.models.FilterModel(logicM, modelFilter);
			ocean.models.Model cachedM = new ocean.models.CachedModel(filterM, ocean.common.Comparators.getEqualsComparator());
			return cachedM;
		}
		public virtual ExpressionCreatorIntf create(ocean.models.Model envM)
		{
			// The same environment model serves as both the expression and the folio environment.
			ExpressionCreatorIntf retVal = this.create(envM, envM);
			return retVal;
		}
		private ExpressionCreatorIntf create(ocean.models.Model envM, ocean.models.Model folioEnvM)
		{
			ExpressionCreatorIntf retVal = this.create(envM, folioEnvM, (elmevio.reportschema.document.RSEntityParams)null, true);
			return retVal;
		}
		public virtual ExpressionCreatorIntf create(ocean.models.Model envM, ocean.models.Model folioEnvM, elmevio.reportschema.document.RSEntityParams entityParamsOrNull, bool showDataSet)
		{
			elmevio.reportschema.document.RSEntityParams entityParams = entityParamsOrNull;
			elmevio.reportschema.document.RSEntityParamsOption entityParamsOpt = elmevio.reportschema.document.RSEntityParamsOption.createNone();
			// A null argument leaves the option as none; any other value is wrapped with
			// createValue.
			if (entityParams != null)
			{
				entityParamsOpt = elmevio.reportschema.document.RSEntityParamsOption.createValue(entityParams);
			}
			ExpressionCreatorIntf retVal = new ExpressionCreatorIntf(documentM, logicM, privilegeGroupM, envM, folioEnvM, checkExpr, textExpr, dict, userMode, new ocean.models.ConstModel(entityParamsOpt), showDataSet);
			return retVal;
		}
		public virtual ExpressionCreatorIntf create()
		{
			ExpressionCreatorIntf retVal = this.create(false);
			return retVal;
		}
		public virtual ExpressionCreatorIntf create(bool details)
		{
			ExpressionCreatorIntf retVal;
			// With details false, envM reads the current expression environment and folioEnvM is a
			// separate folio-reading model. With details true, envM already reads the folio
			// environment and is reused for both.
			ocean.models.Model envM = this.mkEnvModel(details);
			ocean.models.Model folioEnvM = !details ? this.mkEnvModel(true) : envM;
			retVal = this.create(envM, folioEnvM);
			return retVal;
		}
		private ocean.models.Model mkEnvModel(bool folio)
		{
			ocean.models.Model retVal = new ExpressionCreatorFactory.EnvModel(this, folio);
			return retVal;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object retVal;
			retVal = base.MemberwiseClone();
			return retVal;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string retVal = ObjectImpl.jloToString(this);
			return retVal;
		}

		readonly private elmevio.ui.appLogic.intf.ExprTextFunc textExpr;
		readonly private elmevio.ui.appLogic.intf.ExpressionFunc checkExpr;
		private readonly ocean.models.Model documentM;
		private readonly ocean.models.Model logicM;
		private readonly ocean.models.Model privilegeGroupM;
		readonly private elmevio.ui.lang.Dictionary dict;
		readonly private bool userMode;
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class PrivilegeGroupFilter : ocean.models.Filter
		{
			private ExpressionCreatorFactory owner;
			/// <summary>
			/// The argument o is ignored; the result depends only on the ExtLogic value that logicM
			/// currently holds, which the cast assumes.
			/// </summary>
			public virtual object filter(object o)
			{
				elmevio.odl.intf.types.erschema.SchemaPrivileges schemaPrivileges_ = ((elmevio.logic.intf.appliers.ExtLogic)this.owner.logicM.get()).getUfs().tryGetPrivileges();
				if (schemaPrivileges_ != null)
				{
					elmevio.odl.intf.types.erschema.GroupOption groupOpt = schemaPrivileges_.getCurrGroup();
					// A none group option, missing privileges, or a group name not found in the
					// privilege groups all fall through to the default group at the end.
					if (!groupOpt.isNone())
					{
						if (groupOpt.isGroup())
						{
							elmevio.odl.intf.types.erschema.PrivilegeGroup group = schemaPrivileges_.getPrivilegeGroups().tryGet(groupOpt.asGroup().getGroupName());
							if (group != null)
							{
								return group;
							}
						}
						else
						{
							// Any option that is neither none nor a group is rejected by throwing.
							throw ocean.common.Err.err();
						}
					}
				}
				// The fallback is an unnamed group with a negative privilege kind, no entities or
				// function refs, and both dangerous-function flags false.
				return elmevio.odl.intf.types.erschema.PrivilegeGroup.create("", elmevio.odl.intf.types.erschema.PrivilegeKind.createNegative(), elmevio.odl.intf.types.erschema.Privileges.create(elmevio.odl.intf.types.erschema.Entities.EMPTY, elmevio.odl.intf.types.erschema.FunctionRefs.EMPTY), elmevio.odl.intf.types.erschema.DangerousFuncs.create(false, false));
			}
			public PrivilegeGroupFilter(ExpressionCreatorFactory enclosing_this) : base()
			{
				this.owner = enclosing_this;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				object retVal;
				retVal = base.MemberwiseClone();
				return retVal;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string retVal = ObjectImpl.jloToString(this);
				return retVal;
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Model;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class EnvModel : ocean.models.Model
		{
			private ExpressionCreatorFactory owner;
			/// <summary>
			/// Adding a listener only logs an info message and returns a handle whose dispose does
			/// nothing, so subscribers are never notified of environment changes; callers see the
			/// current environment only by calling get.
			/// </summary>
			public virtual ocean.common.Disposable addListener(ocean.common.ProcDispatcher queue, ocean.common.Proc proc)
			{
				ocean.common.Disposable retVal;
				ocean.common.Err.info("Internal error");
				retVal = new ExpressionCreatorFactory.EnvModel.NoListenerHandle(this);
				return retVal;
			}
			public virtual object get()
			{
				object retVal;
				elmevio.odl.intf.types.query.ExtendedEnv env = this.tryGetEnv();
				// When the text callback has no current environment, get returns a freshly built
				// empty one, so it never returns null.
				if (env == null)
				{
					// The empty environment combines an empty environment stack, empty query and
					// value parameters, and an empty expression dictionary.
					env = elmevio.odl.intf.types.query.ExtendedEnv.create(elmevio.odl.intf.types.query.QueryEnv.create(elmevio.odl.intf.types.query.EnvStack.EMPTY, elmevio.odl.intf.types.query.RSQueryParams.EMPTY, elmevio.odl.intf.types.query.RSQueryValueParams.EMPTY), elmevio.odl.intf.types.query.ExprDict.EMPTY);
				}
				retVal = env;
				return retVal;
			}
			private elmevio.odl.intf.types.query.ExtendedEnv tryGetEnv()
			{
				// The folio flag chooses between tryGetCurrentFolioEnv and tryGetCurrentExprEnv,
				// and the callback is queried again on every call.
				elmevio.odl.intf.types.query.ExtendedEnv retVal = this.folio ? this.owner.textExpr.tryGetCurrentFolioEnv() : this.owner.textExpr.tryGetCurrentExprEnv();
				return retVal;
			}
			public EnvModel(ExpressionCreatorFactory enclosing_this, bool folio) : base()
			{
				this.owner = enclosing_this;
				this.folio = folio;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				object retVal;
				retVal = base.MemberwiseClone();
				return retVal;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				string retVal = ObjectImpl.jloToString(this);
				return retVal;
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/Disposable;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class NoListenerHandle : ocean.common.Disposable
			{
				private ExpressionCreatorFactory.EnvModel owner;
				/// <summary>
				/// Nothing is registered by addListener, so disposing has nothing to undo.
				/// </summary>
				public virtual void dispose()
				{
				}
				public NoListenerHandle(ExpressionCreatorFactory.EnvModel enclosing_this) : base()
				{
					this.owner = enclosing_this;
				}
				[com.ms.vjsharp.cor.JavaFlags(4227076)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					object retVal;
					retVal = base.MemberwiseClone();
					return retVal;
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					string retVal = ObjectImpl.jloToString(this);
					return retVal;
				}
			}

			/// <summary>
			/// Fixed at construction; true makes this model read the folio environment instead of
			/// the expression environment.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(16)]
			readonly public bool folio;
		}
	}
}
