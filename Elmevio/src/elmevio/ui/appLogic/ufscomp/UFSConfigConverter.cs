/*
 * The two public UFSCompOptions overloads rebuild the whole option tree by recursing through
 * private overloads, one per nested option type. Variant types such as the working mode,
 * AddUFNames, SeparateUFN and ShowParams are mapped by testing each predicate in turn and calling
 * the matching factory. Record types are rebuilt argument by argument, with nested options
 * converted and plain values copied as read. A value that matches no predicate ends in the
 * exception from Err.errM, so any new variant must be handled in both chains.
 */
using elmevio.config;
using ocean.common;

namespace elmevio.ui.appLogic.ufscomp {
	/// <summary>
	/// Converts tree options in both directions between the types.* option classes and the
	/// same-named classes in elmevio.config. Each convert overload is picked by its parameter type,
	/// so adding a field means changing both directions.
	/// </summary>
	public class UFSConfigConverter {
		
		//to DomType
		public static UFSCompOptions convert(elmevio.ui.appLogic.ufscomp.types.UFSCompOptions c) {
			// Only the working mode is carried across, because it is the sole argument of
			// UFSCompOptions.create.
			UFSCompOptions su = UFSCompOptions.create(convert(c.getUfsWorkingMode()));
			return su;
		}

		private static UFSWorkingMode convert(elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode c) {
			// Predicates are tested in this order and the first true one wins; for example, a
			// read-only mode maps to createReadOnly without the later checks running. Only Custom
			// carries data, which is converted recursively through asCustom.
			UFSWorkingMode	so = c.isFullEdit() ? UFSWorkingMode.createFullEdit()
								:c.isWithReady() ? UFSWorkingMode.createWithReady()
								:c.isReadOnly() ? UFSWorkingMode.createReadOnly()
								:c.isOnlyUFN() ? UFSWorkingMode.createOnlyUFN()
							   :c.isCustom() ? UFSWorkingMode.createCustom(convert(c.asCustom()))
							   :throw Err.errM(c);
			return so;
		}

		private static CustomOptions convert(elmevio.ui.appLogic.ufscomp.types.CustomOptions c) {
			// The arguments are positional and must follow the create parameter order exactly,
			// since swapping two values of the same type would still compile. Four of them (add
			// names, show names, params, user-defined relations) are nested options converted by
			// overloads; the rest pass through unchanged.
			CustomOptions	co 	= CustomOptions.create(
					c.getDifferentIconsForUFNames(), convert(c.getAddUFNames()), c.getIsTreeEditable(),
					c.getCanEditUFNames(), c.getUseDefaultExprFormat(),
					convert(c.getShowUFNames()), c.getShowFun(), c.getShowStack(),
					convert(c.getShowParams()), convert(c.getShowUserDefRel()),
					c.getShowUFExpr(), c.getShowTypes(), c.getConfirmRemove());
			return co;
		}

		private static AddUFNames convert(elmevio.ui.appLogic.ufscomp.types.AddUFNames c) {
			// A value that answers none of isAsk, isAuto or isNever is rejected through Err.errM
			// instead of being given a default.
			AddUFNames	su = c.isAsk() ? AddUFNames.createAsk()
							:c.isAuto() ? AddUFNames.createAuto()
							:c.isNever() ? AddUFNames.createNever()
							:throw Err.errM(c);
			return su;
		}

		private static ShowUFNames convert(elmevio.ui.appLogic.ufscomp.types.ShowUFNames c) {
			// Only the SeparateUFN argument needs conversion; the other five values are copied
			// unchanged.
			ShowUFNames su = ShowUFNames.create(c.getShowUFName(), convert(c.getSeparateUFN()), c.getSeparateOther(), c.getUfnFirst(),
					c.getValidOnly(), c.getShowOther());
			return su;
		}

		private static SeparateUFN convert(elmevio.ui.appLogic.ufscomp.types.SeparateUFN c) {
			SeparateUFN	so	= c.isYes() ? SeparateUFN.createYes()
							:c.isNo() ? SeparateUFN.createNo()
							:c.isBoth() ? SeparateUFN.createBoth()
							:throw Err.errM(c);
			return so;
		}

		private static ShowParams convert(elmevio.ui.appLogic.ufscomp.types.ShowParams c) {
			// Only the None and Folder variants are mapped; anything else throws.
			ShowParams sps = c.isNone() ? ShowParams.createNone()
							:c.isFolder() ? ShowParams.createFolder()
							:throw Err.errM(c);
			return sps;
		}

		private static ShowUserDefRel convert(elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel c) {
			// Both values are plain and are copied straight across.
			ShowUserDefRel su = ShowUserDefRel.create(c.getShowSeparateFolder(), c.getShowInEntity());
			return su;
		}

		////to OptionType
        public static elmevio.ui.appLogic.ufscomp.types.UFSCompOptions convert(
				UFSCompOptions c) {
			// Runs the first public convert in reverse, mirroring it overload for overload.
			elmevio.ui.appLogic.ufscomp.types.UFSCompOptions	so	= elmevio.ui.appLogic.ufscomp.types.UFSCompOptions.create(convert(c.getUfsWorkingMode()));
			return so;
		}

		private static elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode convert(
				UFSWorkingMode c) {
			// The branches mirror the forward mapping one for one; a variant missing from either
			// chain reaches the throw.
			elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode	ss = c.isFullEdit() ? elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode.createFullEdit()
							:c.isWithReady() ? elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode.createWithReady()
							:c.isReadOnly() ? elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode.createReadOnly()
							:c.isOnlyUFN() ? elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode.createOnlyUFN()
							:c.isCustom() ? elmevio.ui.appLogic.ufscomp.types.UFSWorkingMode.createCustom(convert(c.asCustom()))
							:throw Err.errM(c);
			return ss;
		}

		private static elmevio.ui.appLogic.ufscomp.types.CustomOptions convert(
				CustomOptions c) {
			// Uses the same positional order as the forward CustomOptions conversion, so the two
			// calls must change together.
			elmevio.ui.appLogic.ufscomp.types.CustomOptions	ss 	= elmevio.ui.appLogic.ufscomp.types.
					CustomOptions.create(c.getDifferentIconsForUFNames(), convert(c.getAddUFNames()),
							c.getIsTreeEditable(),
							c.getCanEditUFNames(), c.getUseDefaultExprFormat(),
							convert(c.getShowUFNames()), c.getShowFun(), c.getShowStack(),
							convert(c.getShowParams()),
							convert(c.getShowUserDefRel()), c.getShowUFExpr(), c.getShowTypes(),
							c.getConfirmRemove());
			return ss;
		}

		private static elmevio.ui.appLogic.ufscomp.types.AddUFNames convert(
				AddUFNames c) {
			// Maps the same three variants as the forward AddUFNames mapping.
			elmevio.ui.appLogic.ufscomp.types.AddUFNames ss	= c.isAsk() ? elmevio.ui.appLogic.ufscomp.types.AddUFNames.createAsk()
							:c.isAuto() ? elmevio.ui.appLogic.ufscomp.types.AddUFNames.createAuto()
							:c.isNever() ? elmevio.ui.appLogic.ufscomp.types.AddUFNames.createNever()
							:throw Err.errM(c);
			return ss;
		}

		private static elmevio.ui.appLogic.ufscomp.types.ShowUFNames convert(
				ShowUFNames c) {
			elmevio.ui.appLogic.ufscomp.types.ShowUFNames	ss 	= elmevio.ui.appLogic.ufscomp.types.ShowUFNames.create(
					c.getShowUFName(),
					convert(c.getSeparateUFN()), c.getSeparateOther(), c.getUfnFirst(),
					c.getValidOnly(), c.getShowOther());
			return ss;
		}

		private static elmevio.ui.appLogic.ufscomp.types.SeparateUFN convert(
				SeparateUFN c) {
			elmevio.ui.appLogic.ufscomp.types.SeparateUFN	ss 	= c.isYes() ? elmevio.ui.appLogic.ufscomp.types.SeparateUFN.createYes()
							:c.isNo() ? elmevio.ui.appLogic.ufscomp.types.SeparateUFN.createNo()
							:c.isBoth() ? elmevio.ui.appLogic.ufscomp.types.SeparateUFN.createBoth()
							:throw Err.errM(c);
			return ss;
		}

		private static elmevio.ui.appLogic.ufscomp.types.ShowParams convert(
				ShowParams c) {
			elmevio.ui.appLogic.ufscomp.types.ShowParams ss = c.isNone() ? elmevio.ui.appLogic.ufscomp.types.ShowParams.createNone()
							:c.isFolder() ? elmevio.ui.appLogic.ufscomp.types.ShowParams.createFolder()
							:throw Err.errM(c);
			return ss;
		}

		private static elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel convert(
				ShowUserDefRel c) {
			// Mirrors the forward ShowUserDefRel conversion, with the same two values in the same
			// order.
			elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel	ss 	= elmevio.ui.appLogic.ufscomp.types.ShowUserDefRel.create(
					c.getShowSeparateFolder(), c.getShowInEntity());
			return ss;
		}
	}
}
