/*
 * Turns the working mode held by a UFSCompOptions into the individual yes/no answers the tree
 * needs for editing and display. Every public query fetches the mode anew through getMode and
 * tests it against five modes in a fixed order. Full edit, with-ready, read-only and only-UFN each
 * return a hardcoded answer, and custom mode reads its own settings. A mode, or a nested custom
 * setting, that matches none of the tests makes the query throw the exception built by Err.errM.
 */
using System.Reflection.Emit;
using System.Windows.Forms;
using com.ms.vjsharp.lang;
using elmevio.ui.appLogic.ufscomp.types;
using ocean.common;
namespace elmevio.ui.appLogic.ufscomp.ufstree
{
	// pas foarte logic, dar asa-i cu sudoarea noastra
	public class OptionsHelper
	{
		/// <summary>
		/// The mode is read from these options on every query and is not cached here.
		/// </summary>
		private readonly UFSCompOptions options;
		public OptionsHelper(UFSCompOptions options)
		{
			this.options = options;
		}

		/// <summary>
		/// Read-only is the only fixed mode that makes the tree uneditable.
		/// </summary>
		public virtual bool isTreeEditable()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return false;
			if (om.isOnlyUFN()) return true;
			// In custom mode the tree counts as editable when the tree flag is set, whatever the
			// name-editing flag says.
			if (om.isCustom()) return om.asCustom().getIsTreeEditable();
			throw Err.errM(om);
		}

		public virtual bool canEditUFNames()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return false;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getCanEditUFNames();
			throw Err.errM(om);
		}
		/// <summary>
		/// Only read-only mode reports a read-only schema. Custom mode returns false even when its
		/// tree-editable flag is off, so in that case this method and isTreeEditable give
		/// opposite-looking answers.
		/// </summary>
		public virtual bool isSchemaReadOnly()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return false;
			if (om.isWithReady()) return false;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return false;
			if (om.isCustom()) return false;
			throw Err.errM(om);
		}
		/// <summary>
		/// Paired with askForUFName. In custom mode, Auto gives true here and false there, Ask
		/// gives the reverse, and Never gives false in both, so at most one of the two is ever
		/// true. Among the fixed modes, only full edit and only-UFN add names automatically.
		/// </summary>
		public virtual bool autoAddUFName()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return false;
			if (om.isReadOnly()) return false;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom())
			{
				AddUFNames p = om.asCustom().getAddUFNames();
				if (p.isAsk()) return false;
				if (p.isAuto()) return true;
				if (p.isNever()) return false;
				throw Err.errM(p);
			}
			throw Err.errM(om);
		}
		/// <summary>
		/// Only custom mode set to Ask yields true; every fixed mode returns false here.
		/// </summary>
		public virtual bool askForUFName()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return false;
			if (om.isWithReady()) return false;
			if (om.isReadOnly()) return false;
			if (om.isOnlyUFN()) return false;
			if (om.isCustom())
			{
				AddUFNames p = om.asCustom().getAddUFNames();
				if (p.isAsk()) return true;
				if (p.isAuto()) return false;
				if (p.isNever()) return false;
				throw Err.errM(p);
			}
			throw Err.errM(om);
		}

		public virtual bool differentIconsForUFNames()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getDifferentIconsForUFNames();
			throw Err.errM(om);
		}

		public virtual bool showUFNames()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getShowUFNames().getShowUFName();
			throw Err.errM(om);
		}

		/// <summary>
		/// Full edit is the only fixed mode that does not put UFNs first.
		/// </summary>
		public virtual bool ufnFirst()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return false;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getShowUFNames().getUfnFirst();
			throw Err.errM(om);
		}

		/// <summary>
		/// Called at the start of every query, so each answer reflects whatever mode the options
		/// return at that moment.
		/// </summary>
		UFSWorkingMode getMode()
		{
			return options.getUfsWorkingMode();
		}

		public virtual bool showFunctions()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getShowFun();
			throw Err.errM(om);
		}

		public virtual bool showStack()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getShowStack();
			throw Err.errM(om);
		}

		/// <summary>
		/// Together with showUFEntInRest this decides where UF entries appear in custom mode: Yes
		/// shows them only separately, No only in the rest, and Both in both places. All fixed
		/// modes show the separate group; only-UFN is the one that also drops them from the rest.
		/// </summary>
		public virtual bool showSeparateUFS()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom())
			{
				SeparateUFN p = om.asCustom().getShowUFNames().getSeparateUFN();
				if (p.isYes()) return true;
				if (p.isNo()) return false;
				if (p.isBoth()) return true;
				throw Err.errM(p);
			}
			throw Err.errM(om);
		}
		/// <summary>
		/// Mirror of showSeparateUFS for the rest of the tree; Yes is the only custom value that
		/// hides them here.
		/// </summary>
		public virtual bool showUFEntInRest()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return false;
			if (om.isCustom())
			{
				SeparateUFN p = om.asCustom().getShowUFNames().getSeparateUFN();
				if (p.isYes()) return false;
				if (p.isNo()) return true;
				if (p.isBoth()) return true;
				throw Err.errM(p);
			}
			throw Err.errM(om);
		}
		public virtual bool showValidOnly()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getShowUFNames().getValidOnly();
			throw Err.errM(om);
		}

		/// <summary>
		/// Types are hidden in every fixed mode and appear only when a custom mode's setting asks
		/// for them.
		/// </summary>
		public virtual bool showTypes()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return false;
			if (om.isWithReady()) return false;
			if (om.isReadOnly()) return false;
			if (om.isOnlyUFN()) return false;
			if (om.isCustom()) return om.asCustom().getShowTypes();
			throw Err.errM(om);
		}

		public virtual bool showUFExpr()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getShowUFExpr();
			throw Err.errM(om);
		}
		public virtual bool showUserDefLinksInEnt()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getShowUserDefRel().getShowInEntity();
			throw Err.errM(om);
		}
		/// <summary>
		/// Like showTypes, this is off in every fixed mode, so only a custom mode can put
		/// user-defined relations in a separate folder. It is read independently of
		/// showUserDefLinksInEnt.
		/// </summary>
		public virtual bool showUserDefRelsInFolder()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return false;
			if (om.isWithReady()) return false;
			if (om.isReadOnly()) return false;
			if (om.isOnlyUFN()) return false;
			if (om.isCustom()) return om.asCustom().getShowUserDefRel().getShowSeparateFolder();
			throw Err.errM(om);
		}
		/// <summary>
		/// With-ready and read-only are the fixed modes that separate other items; full edit and
		/// only-UFN keep them together.
		/// </summary>
		public virtual bool separateOther()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return false;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return false;
			if (om.isCustom()) return om.asCustom().getShowUFNames().getSeparateOther();
			throw Err.errM(om);
		}
		/// <summary>
		/// Only-UFN is the single fixed mode that hides other items, and in that mode separateOther
		/// is false as well.
		/// </summary>
		public virtual bool showOther()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return false;
			if (om.isCustom()) return om.asCustom().getShowUFNames().getShowOther();
			throw Err.errM(om);
		}
		public virtual bool showParams()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			// The custom ShowParams value is mapped to a boolean by isShowParams rather than read
			// as a flag.
			if (om.isCustom()) return this.isShowParams(om.asCustom().getShowParams());
			throw Err.errM(om);
		}
		public virtual bool getUseDefaultExprFormat()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getUseDefaultExprFormat();
			throw Err.errM(om);
		}
		public virtual bool getConfirmRemove()
		{
			UFSWorkingMode om = this.getMode();
			if (om.isFullEdit()) return true;
			if (om.isWithReady()) return true;
			if (om.isReadOnly()) return true;
			if (om.isOnlyUFN()) return true;
			if (om.isCustom()) return om.asCustom().getConfirmRemove();
			throw Err.errM(om);
		}
		/// <summary>
		/// None maps to false and Folder to true; any other ShowParams value throws instead of
		/// falling back to false.
		/// </summary>
		bool isShowParams(ShowParams showParams)
		{
			if (showParams.isNone()) return false;
			if (showParams.isFolder()) return true;
			throw Err.errM(showParams);
		}
	}
}
