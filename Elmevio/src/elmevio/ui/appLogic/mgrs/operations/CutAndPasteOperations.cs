/*
 * Runs the copy, cut and paste commands and the end of an external drag, using the document and
 * logic command interfaces. Paste and drop follow the same path. The remappers offered for the
 * data are looked up and one set is chosen in a dialog. Own-format clipboard contents are then
 * prepared by tryPrepareClipboard, which may prompt for a display name, entity fields or function
 * arguments. Finally a command is sent together with query arguments built from the chosen
 * remappers. The ODDL schema comes from a cached filtered view of the document model, display
 * names come from the logic model on each use, and userMode turns off display-name prompts.
 */
using elmevio.convertschema;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.appLogic.ufscomp;
using ocean.common;
using ocean.models;


namespace elmevio.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// A null result from any try-method or dialog here means the step was abandoned or cancelled.
	/// Callers then stop without sending a command, or send a drag cancel.
	/// </summary>
	public class CutAndPasteOperations
	{
		private readonly elmevio.logic.intf.Clipboard clip;
		private readonly elmevio.ui.appLogic.intf.Functions func;
		private readonly elmevio.ui.appLogic.dialogs.SelectEntityFieldDialog efd;
		private readonly elmevio.ui.appLogic.dialogs.SelectRemapperDialog remap;
		private readonly elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		private readonly elmevio.logic.intf.appliers.DocumentCmd.MMIntf docMM;
		private readonly elmevio.ui.appLogic.dialogs.ErrorDialog dialog;
		private readonly elmevio.ui.appLogic.ufscomp.UFNameMgr ufNameMgr;
		/// <summary>
		/// Logic model read by getUFNames; its value is cast to ExtLogic to get the current
		/// user-facing-name set.
		/// </summary>
		private readonly ocean.models.Model logicM;
		/// <summary>
		/// Cached view of the document model whose get() yields the ODDL value; it is read when
		/// query arguments are built and when the ER schema is needed.
		/// </summary>
		private readonly ocean.models.Model oddlM;
		private readonly elmevio.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog;

		/// <summary>
		/// When true, display-name prompts are skipped, and the entity field dialog is told to crop
		/// to display-named fields.
		/// </summary>
		private readonly bool userMode;

		public CutAndPasteOperations(elmevio.logic.intf.Clipboard clip, ocean.models.Model docM, elmevio.logic.intf.appliers.DocumentCmd.MMIntf docMM, elmevio.ui.appLogic.intf.Functions func, elmevio.ui.appLogic.dialogs.SelectRemapperDialog remap, elmevio.ui.appLogic.dialogs.FunctionArgsDialog fArgsDialog, elmevio.ui.appLogic.dialogs.ErrorDialog dialog, elmevio.logic.intf.appliers.LogicCmd.MMIntf logicMM, elmevio.ui.appLogic.ufscomp.UFNameMgr ufNameMgr, elmevio.ui.appLogic.dialogs.SelectEntityFieldDialog efd, ocean.models.Model logicM, bool userMode) : base()
		{
			this.clip = clip;
			this.func = func;
			this.remap = remap;
			this.fArgsDialog = fArgsDialog;
			this.dialog = dialog;
			this.logicMM = logicMM;
			this.docMM = docMM;
			this.ufNameMgr = ufNameMgr;
			this.efd = efd;
			this.logicM = logicM;
			// The raw document model is not kept; only its filtered, cached ODDL view is stored.
			this.oddlM = createOddlModel(docM);
			this.userMode = userMode;
		}

		/// <summary>
		/// Wraps the document model so get() yields its ODDL value; results are cached and compared
		/// by reference.
		/// </summary>
		private static ocean.models.Model createOddlModel(ocean.models.Model docM) {
			return (new ocean.models.CachedModel(new FilterModel(docM, (new OddlValueFilter())), ocean.common.Comparators.getReferenceComparator()));
		}

		/// <summary>
		/// Copies the current selection's clipboard data. A null result from the selection means
		/// the data could not be built, and an error dialog is shown instead.
		/// </summary>
		public virtual void doCopy() 
		{
			elmevio.reportschema.RSClipboardData data = this.func.getSelFunc().tryGetClipboardData();
			if (data != null)
			{
				// A selection with no HTML, own-format or text data is silently ignored rather
				// than reported.
				if (isNotEmpty(data)) {
					this.clip.setData(data);
				}
			}
			else {
				this.dialog.showOperationFailed();
			}
		}

		/// <summary>
		/// Same checks as doCopy, but the selection is also removed through the logic commands
		/// before the clipboard is set.
		/// </summary>
		public virtual void doCut() 
		{
			elmevio.reportschema.RSClipboardData data = this.func.getSelFunc().tryGetClipboardData();
			if (data != null)
			{
				if (isNotEmpty(data)) {
					// Cut runs before the data goes to the clipboard; data was captured before the
					// cut, so removal does not affect it.
					this.logicMM.cut();
					this.clip.setData(data);
				}
			}
			else {
				this.dialog.showOperationFailed();
			}
		}

		private static bool isNotEmpty(elmevio.reportschema.RSClipboardData data) 
		{
			return data.tryGetHtml() != null || data.tryGetOwn() != null || data.tryGetTxt() != null;
		}

		/// <summary>
		/// Pastes what the clipboard holds at the caret; an empty clipboard pastes nothing.
		/// </summary>
		public virtual void doPaste(bool special)
		{
			// A null here means the clipboard holds nothing pasteable, so the call does nothing.
			elmevio.convertschema.ClipboardDataToPaste data = clip.tryGetData();
			if (data != null)
			{
				// Keyboard paste never asks for a display name; only drag-and-drop passes askUfn
				// as true.
				doPaste(data, special, false);
			}
		}

		/// <summary>
		/// Passing special asks for the special-paste remappers, and askUfn controls whether a
		/// display-name prompt may appear. The chosen remappers become both the paste command's
		/// remapping and its query arguments.
		/// </summary>
		public virtual void doPaste(elmevio.convertschema.ClipboardDataToPaste data, bool special, bool askUfn) 
		{
			// Text data is stripped of invalid characters before remappers are chosen.
			data = validate(data);
			// A null remapper array means the data cannot be pasted here, and the method ends
			// silently.
			elmevio.reportschema.DataRemapperArray remaperArray = this.func.getRemapperFunc().tryGetDataRemapper(data, special);
			if (remaperArray != null)
			{
				elmevio.reportschema.SelectedRemapperArray sarr = this.remap.trySelectRemapper(remaperArray);
				if (sarr != null)
				{
					if (data.isOwn())
					{
						elmevio.reportschema.clipboard.RSClipboard clipboard = data.asOwn();
						// Own-format pastes need an expression environment; without one the paste
						// is abandoned without a message.
						elmevio.odl.intf.types.query.ExtendedEnv dropEnv = this.func.getExprTextFunc().tryGetCurrentExprEnv();
						if (dropEnv != null)
						{
							// If asOwn yields no clipboard, the original data is pasted as it is,
							// without preparation.
							if (clipboard != null)
							{
								clipboard = this.tryPrepareClipboard(clipboard, dropEnv, sarr, askUfn, special);
								// Null means the user cancelled a prompt (fields, arguments or
								// display name), so nothing is pasted.
								if (clipboard == null)
								{
									return;
								}
								data = elmevio.convertschema.ClipboardDataToPaste.createOwn(clipboard);
							}
						}
						else {
							return;
						}
					}
					else 
						if (data.isHtml()) {
						}
						else 
							if (data.isTxt()) {
						}
						else {
							throw ocean.common.Err.errM(data);
						}
					// Reached for HTML, text, and own data that was prepared or had no clipboard
					// to prepare; query arguments are computed from the chosen remappers just
					// before sending.
					this.docMM.pasteWithParam(this.getArgsForAction(sarr), elmevio.logic.intf.appliers.LogicCmd.createPaste(elmevio.logic.intf.appliers.PasteCmd.create(data, sarr)));
				}
			}
		}

		/// <summary>
		/// Completes an external drop at loc. The clipboard is prepared with askUfn true, so a
		/// display-name prompt may appear. Every path either sends an external-drag-stop command or
		/// cancels the drag through the logic commands.
		/// </summary>
		public virtual void doDndStop(elmevio.logic.intf.types.DragContent dcont, elmevio.logic.intf.types.Loc loc, bool delete) 
		{
			bool special = dcont.getSpecial();
			elmevio.reportschema.DataRemapperArray remaperArray = this.func.getRemapperFunc().tryGetDataRemapperForLoc(loc, dcont.getClip(), special);
			elmevio.odl.intf.types.query.ExtendedEnv dropEnv = this.func.getExprTextFunc().tryGetDropExprEnv(loc);
			elmevio.reportschema.clipboard.RSClipboard clipboard = dcont.getClip();
			// Any missing remapper, drop environment or selection cancels the drag so the external
			// drag state is cleared.
			if (remaperArray != null && dropEnv != null)
			{
				elmevio.reportschema.SelectedRemapperArray sarr = this.remap.trySelectRemapper(remaperArray);
				if (sarr != null)
				{
					clipboard = this.tryPrepareClipboard(clipboard, dropEnv, sarr, true, special);
					if (clipboard != null)
					{
						// delete ^ true passes the negation of delete.
						this.docMM.externalDrag(this.getArgsForAction(sarr), elmevio.logic.intf.appliers.LogicCmd.createExternalDragStop(elmevio.logic.intf.appliers.ExternalDragStopCmd.create(loc, clipboard, sarr, dcont.getRealExternal(), delete ^ true)));
					}
					else {
						this.logicMM.externalDragCancel();
					}
				}
				else {
					this.logicMM.externalDragCancel();
				}
			}
			else {
				this.logicMM.externalDragCancel();
			}
		}

		/// <summary>
		/// Folds every selected remapper into one argument list, starting from RSQueryArgs.EMPTY.
		/// For example, with remappers add-param, link-to and add-vparam, the result holds two
		/// arguments: an entity argument and then an empty value argument.
		/// </summary>
		private RSQueryArgs getArgsForAction(elmevio.reportschema.SelectedRemapperArray remaperArray) {
			elmevio.odl.intf.types.query.RSQueryArgs args = elmevio.odl.intf.types.query.RSQueryArgs.EMPTY;
			int j;
			int length = remaperArray.size();
			// The j = i + 1 update steps through the remappers one at a time in order.
			for (int i = 0; i < length; i = j) {
				// Each selected remapper can add a query argument, and add-parameter actions
				// resolve their entity against the current ODDL schema.
				args = this.addODDLParamForAction(((elmevio.logic.intf.appliers.ODDLValue)(object)this.oddlM.get()).getSchema().getSchema(), args, remaperArray.get(i));
				j = i + 1;
			}
			return args;
		}

		/// <summary>
		/// Returns args unchanged for link-to, domain-all, iter-group, link-to-value and function
		/// actions. It throws on any other action kind, so a new action kind must be handled here.
		/// </summary>
		private RSQueryArgs addODDLParamForAction(elmevio.odl.intf.types.erschema.ODDLSchema oddl, elmevio.odl.intf.types.query.RSQueryArgs args, elmevio.reportschema.SelectedRemapper remapper) {
			elmevio.reportschema.RemapperAction action = remapper.getAction();
			if (action.isAddParam()) {
				args = args.add(this.getODDLEntityArg(action.asAddParam().getRef(), action.asAddParam().getEntity(), oddl));
			}
			else 
				if (action.isAddOptParam()) {
				args = args.add(this.getODDLEntityArg(action.asAddOptParam().getRef(), action.asAddOptParam().getEntity(), oddl));
			}
			else 
				if (action.isAddVParam()) {
				args = args.add(this.getValueArg(action.asAddVParam().getName()));
			}
			else 
				if (action.isLinkTo() || action.isDomainAll() || action.isIterGroup() || action.isLinkToValue() || action.isFunction()) {
			}
			else {
				throw ocean.common.Err.errM(action);
			}
			return args;
		}

		/// <summary>
		/// Value parameters get an argument with the given name and an empty value.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryArg getValueArg(string argName) {
			return (RSQueryArgHelper.createArgWithEmptyValue(argName));
		}

		/// <summary>
		/// Builds an entity-typed argument named argName; its empty value and its type are both
		/// derived from the entity named by the reference in the given schema.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryArg getODDLEntityArg(elmevio.odl.intf.types.erschema.EntityRef @ref, string argName, elmevio.odl.intf.types.erschema.ODDLSchema oddl) {
			string entityName = @ref.getEntityName();
			return elmevio.odl.intf.types.query.RSQueryArgHelper.createEntityArg(argName, elmevio.odl.intf.types.query.RSQueryArgHelper.getEmptyEntityArgValue(entityName, oddl), elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, entityName));
		}

		/// <summary>
		/// The display-name prompt runs before any field or argument dialog, so declining it stops
		/// the paste before other dialogs appear. Clipboards without an entity part are returned
		/// unchanged; an unknown part kind throws.
		/// </summary>
		private elmevio.reportschema.clipboard.RSClipboard tryPrepareClipboard(elmevio.reportschema.clipboard.RSClipboard clipboard, elmevio.odl.intf.types.query.ExtendedEnv dropEnv, elmevio.reportschema.SelectedRemapperArray sarr, bool askUfn, bool special) {
			elmevio.reportschema.clipboard.EntityPart elem = this.tryGetElem(clipboard);
			if (elem == null)
			{
				return clipboard;
			}
			else 
				if (!this.promptForUFName(askUfn, elem)) {
				return null;
			}
			else 
				if (elem.isEntity()) {
				return this.tryUpdateEntityClip(elem.asEntity(), special);
			}
			else 
				if (elem.isFun()) {
				return this.tryUpdateFunClip(elem.asFun(), dropEnv, special, sarr);
			}
			else 
				if (elem.isAttr()) {
				// The whole clipboard is passed on, and setAttrUFName extracts the attribute part
				// again.
				return this.setAttrUFName(clipboard);
			}
			else {
				throw ocean.common.Err.err();
			}
		}

		/// <summary>
		/// Rebuilds the entity part with the chosen fields and with the entity's current display
		/// name set on its tail. In user mode the field dialog is asked to crop to display-named
		/// fields.
		/// </summary>
		private elmevio.reportschema.clipboard.RSClipboard tryUpdateEntityClip(elmevio.reportschema.clipboard.EntityClipboardExt entity, bool special) {
			string name = this.getEntityRef(entity.getTail()).getEntityName();
			elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = this.tryGetSelEntFields(special, entity.tryGetFileds(), name, this.userMode);
			// An empty field selection is treated the same as cancelling.
			if (fields == null || fields.size() == 0)
			{
				return null;
			}
			else {
				EntityTail tail = entity.getTail();
				tail = tail.setUfname(this.getEntityUFName(name));
				return RSClipboard.createEntityPart(EntityPart.mkEntity(tail, fields));
			}
		}

		/// <summary>
		/// Non-table functions skip field selection and go straight to argument handling. Table
		/// functions with a function mapping get both fields and arguments.
		/// </summary>
		private elmevio.reportschema.clipboard.RSClipboard tryUpdateFunClip(elmevio.reportschema.clipboard.FunctionClipboardExt selFun, elmevio.odl.intf.types.query.ExtendedEnv dropEnv, bool special, elmevio.reportschema.SelectedRemapperArray sarr) {
			// Table functions need selected fields; if the chosen remapping is not a function
			// mapping, arguments are not requested.
			if (PasteHelper.isTableFun(selFun.getRef(), this.getERSchema()))
			{
				selFun = this.tryUpdateSelectedFields(special, selFun);
				if (selFun == null)
				{
					return null;
				}
				if (!PasteHelper.isFunctionMapping(sarr))
				{
					return this.asRSClipboard(selFun);
				}
			}
			selFun = this.tryUpdateFunctionArgs(selFun, dropEnv);
			if (selFun == null)
			{
				return null;
			}
			else {
				return this.asRSClipboard(selFun);
			}
		}

		/// <summary>
		/// Fields are looked up by the function's name and never cropped to display names; an empty
		/// or cancelled selection yields null.
		/// </summary>
		private elmevio.reportschema.clipboard.FunctionClipboardExt tryUpdateSelectedFields(bool special, elmevio.reportschema.clipboard.FunctionClipboardExt selFun) {
			elmevio.reportschema.clipboard.SelectedEntityFieldArray fields = this.tryGetSelEntFields(special, selFun.tryGetFileds(), selFun.getRef().getFn(), false);
			if (fields == null || fields.size() == 0)
			{
				return null;
			}
			else {
				return selFun.setFileds(fields);
			}
		}

		private elmevio.reportschema.clipboard.FunctionClipboardExt tryUpdateFunctionArgs(elmevio.reportschema.clipboard.FunctionClipboardExt selFun, elmevio.odl.intf.types.query.ExtendedEnv dropEnv) {
			elmevio.odl.intf.types.query.ValueExprs args = selFun.tryGetArgs();
			// Arguments already on the clipboard are kept; only missing ones prompt the user, and
			// cancelling returns null.
			if (args == null)
			{
				args = this.fArgsDialog.tryGetArgs(selFun.getRef().getFn(), dropEnv, false);
				return args != null ? selFun.setArgs(args) : null;
			}
			else {
				return selFun;
			}
		}

		private elmevio.reportschema.clipboard.RSClipboard asRSClipboard(elmevio.reportschema.clipboard.FunctionClipboardExt selFun) {
			return RSClipboard.createEntityPart(EntityPart.createFun(selFun));
		}

		/// <summary>
		/// Returns null when the dialog is cancelled; callers also treat an empty array as a
		/// cancel.
		/// </summary>
		private elmevio.reportschema.clipboard.SelectedEntityFieldArray tryGetSelEntFields(bool special, elmevio.reportschema.clipboard.SelectedEntityFieldArray sefaOrNull, string name, bool cropToUFN) {
			if (sefaOrNull == null)
			{
				// Fields already on the clipboard are reused; otherwise the dialog is shown.
				return efd.tryGetSelectEntityFieldsDialog(name, false, special, cropToUFN, false);
			}
			else {
				return sefaOrNull;
			}
		}

		/// <summary>
		/// Returns false only when not in user mode, the element maps to a schema element, askUfn
		/// is true, and the name manager's prompt returns false. Every other case lets the paste
		/// continue.
		/// </summary>
		private bool promptForUFName(bool askUfn, elmevio.reportschema.clipboard.EntityPart elem) {
			// In user mode no display-name prompt is shown.
			if (this.userMode)
			{
				return true;
			}
			else {
				elmevio.ufn.intf.types.UFSchemaElem item = this.tryAsUFSchemaElem(elem);
				if (item == null)
				{
					return true;
				}
				else {
					// When askUfn is false the paste proceeds without prompting.
					return !askUfn || this.ufNameMgr.promptForUFName(item);
				}
			}
		}

		/// <summary>
		/// Maps an entity part to the schema element whose display name would be prompted for.
		/// Entities map directly, and attributes map only when their field is a plain attribute.
		/// Any unknown kind throws.
		/// </summary>
		private elmevio.ufn.intf.types.UFSchemaElem tryAsUFSchemaElem(elmevio.reportschema.clipboard.EntityPart elem) {
			if (elem.isEntity())
			{
				elmevio.reportschema.clipboard.EntityTail tail = elem.asEntity().getTail();
				return elmevio.ufn.intf.types.UFSchemaElem.createEntity(this.getEntityRef(tail));
			}
			else 
				if (elem.isAttr())
			{
				elmevio.reportschema.clipboard.AttributeClipboardExt attr = elem.asAttr();
				elmevio.odl.intf.types.erschema.AttrRef attrRef = this.tryAsAttrRef(attr.getAttribute());
				if (attrRef == null)
				{
					return null;
				}
				else {
					return elmevio.ufn.intf.types.UFSchemaElem.createAttr(elmevio.odl.intf.types.erschema.EntityAttrRef.create(this.getEntityRef(attr.getTail()), attrRef));
				}
			}
			else 
				if (elem.isFun())
			{
				// Functions have no display name to prompt for.
				return null;
			}
			else {
				throw ocean.common.Err.errM(elem);
			}
		}

		/// <summary>
		/// Plain attribute fields yield their reference; a kind that is neither attribute nor
		/// expression throws.
		/// </summary>
		private elmevio.odl.intf.types.erschema.AttrRef tryAsAttrRef(elmevio.reportschema.clipboard.SelectedEntityField field) {
			elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr = field.getAttrOrExpr();
			if (attrOrExpr.isAttr())
			{
				return attrOrExpr.asAttr();
			}
			else {
				if (attrOrExpr.isExpr())
				{
				}
				else {
					throw ocean.common.Err.errM(attrOrExpr);
				}
				// Expression fields have no attribute reference, so callers skip naming them.
				return null;
			}
		}

		private elmevio.odl.intf.types.erschema.EntityRef getEntityRef(elmevio.reportschema.clipboard.EntityTail tail) {
			return tail.getTailType();
		}

		/// <summary>
		/// Only an attribute part is rewritten. Its tail gets the entity's display name, and a
		/// plain attribute field is renamed to the attribute's display name. Expression fields keep
		/// their name.
		/// </summary>
		private elmevio.reportschema.clipboard.RSClipboard setAttrUFName(elmevio.reportschema.clipboard.RSClipboard clip) {
			if (clip.isEmpty() || clip.isContent() || clip.isValue()) {
				return clip;
			}
			else 
				if (clip.isEntityPart()) {
				elmevio.reportschema.clipboard.EntityPart elem = clip.asEntityPart();
				if (elem.isEntity() || elem.isFun())
				{
					return clip;
				}
				else 
					if (elem.isAttr())
				{
					elmevio.reportschema.clipboard.AttributeClipboardExt attr = elem.asAttr();
					elmevio.reportschema.clipboard.EntityTail tail = attr.getTail();
					tail = tail.setUfname(this.getEntityUFName(this.getEntityRef(tail).getEntityName()));
					elmevio.reportschema.clipboard.SelectedEntityField field = attr.getAttribute();
					elmevio.odl.intf.types.erschema.AttrRef attrRef = this.tryAsAttrRef(field);
					if (attrRef != null)
					{
						field = field.setName(this.getAttrUFName(this.getEntityRef(tail).getEntityName(), attrRef.getKey()));
					}
					return RSClipboard.createEntityPart(EntityPart.mkAttr(tail, field));
				}
				else {
					throw ocean.common.Err.errM(elem);
				}
			}
			else {
				throw ocean.common.Err.errM(clip);
			}
		}

		/// <summary>
		/// Returns the entity part, or null for an empty, content or value clipboard. It throws for
		/// any other kind, so a new clipboard kind needs a branch here.
		/// </summary>
		private elmevio.reportschema.clipboard.EntityPart tryGetElem(elmevio.reportschema.clipboard.RSClipboard clipboard) {
			// Empty, content and value clipboards carry no entity part and are returned unchanged
			// by the caller.
			if (clipboard.isEmpty() || clipboard.isContent() || clipboard.isValue())
			{
				return null;
			}
			else {
				if (clipboard.isEntityPart())
				{
					return clipboard.asEntityPart();
				}
				else {
					throw ocean.common.Err.errM(clipboard);
				}
			}
		}

		/// <summary>
		/// Own-format and HTML data pass through unchanged; only text is rebuilt from a cleaned
		/// string. Any other kind throws.
		/// </summary>
		private static elmevio.convertschema.ClipboardDataToPaste validate(elmevio.convertschema.ClipboardDataToPaste data) {
			if (data.isOwn())
			{
				return data;
			}
			else 
				if (data.isHtml())
			{
				return data;
			}
			else 
				if (data.isTxt())
			{
				return data = elmevio.convertschema.ClipboardDataToPaste.createTxt(validate(data.asTxt()));
			}
			else {
				throw ocean.common.Err.errM(data);
			}
		}

		/// <summary>
		/// Null stays null. Otherwise characters are kept in order and rejected ones are dropped,
		/// so the string "a", U+0001, "b", tab, "c" becomes "ab", tab, "c".
		/// </summary>
		private static string validate(string str) {
			if (str == null)
			{
				return str;
			}
			else {
				java.lang.StringBuffer buff = new java.lang.StringBuffer();
				for (int i = 0; i < str.Length; i++) {
					char c = str[i];
					if (!notAcceptableChar(c))
					{
						buff.append(c);
					}
				}
				return buff.ToString();
			}
		}

		/// <summary>
		/// True means the character is dropped by validate.
		/// </summary>
		private static bool notAcceptableChar(char c) {
			// Drops control characters below 32 except tab, newline and carriage return, and all
			// UTF-16 surrogate code units (55296–57343), which removes both halves of any
			// surrogate pair.
			return c < 32 && !(c == '\t' || c == '\n' || c == '\r') || c >= 55296 && c <= 57343;
		}

		/// <summary>
		/// Reads the cached ODDL value on each call, so table-function checks use the current
		/// schema.
		/// </summary>
		private elmevio.odl.intf.types.erschema.ERSchema getERSchema() {
			return elmevio.ui.appLogic.helpers.ODDLHelper.getERSchema((elmevio.logic.intf.appliers.ODDLValue) (object) oddlM.get());
		}

		private elmevio.ufn.intf.types.UFNames getUFNames() {
			// Display names come from the logic model's user-facing-name set on every call, so
			// they reflect the latest names.
			return elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(((elmevio.logic.intf.appliers.ExtLogic) (object) logicM.get()).getUfs());
		}

		/// <summary>
		/// Looked up afresh on each call, so a name just set by the display-name prompt is the one
		/// written into the pasted tail.
		/// </summary>
		private string getEntityUFName(string entityName) {
			elmevio.ufn.intf.types.UFNames ufNames = this.getUFNames();
			return elmevio.ufn.helpers.UFNHelpers.getEntityUFName(ufNames, entityName);
		}

		/// <summary>
		/// Looks up the display name of attribute attrName within entity entityName; setAttrUFName
		/// uses it to rename a pasted field.
		/// </summary>
		private string getAttrUFName(string entityName, string attrName) {
			elmevio.ufn.intf.types.UFNames ufNames = this.getUFNames();
			return elmevio.ufn.helpers.UFNHelpers.getAttrUFName(ufNames, entityName, attrName);
		}

		/// <summary>
		/// The filter used by createOddlModel to turn each document-model value into its ODDL
		/// value.
		/// </summary>
		public class OddlValueFilter : ocean.models.Filter
		{
			/// <summary>
			/// The cast throws InvalidCastException if the document model holds anything other than
			/// a DocumentOption.
			/// </summary>
			public virtual object filter(object o) {
				return ODDLHelper.getODDLValue((elmevio.logic.intf.appliers.DocumentOption)o);
			}

			public OddlValueFilter()
			{
			}

		}

	}

}
