/*
 * Wraps a report document (LogicDoc) so that editing commands can change it, and exposes those
 * commands through the nested LogicMM. Most commands check the document's logic state. With no
 * report open they do nothing; with an open report they ask a freshly built LogicMMCmdsFactory for
 * a command, run it through a freshly built ReportLogicInvoker in execute, and store the resulting
 * ELState back on the document. Edits to the user-defined schema (UFSchema) replace it on the
 * document, and many then send an update-operation command so an open report re-evaluates.
 * Viewport commands run through a ViewportApplier and then push the visible page window back into
 * the logic state. The applier holds the document until dispose hands it back, and every LogicMM
 * from getMM reads and writes that same field.
 */
using System;
using ocean.common;
using elmevio.odl.intf.types;
using elmevio.logic.types;
using elmevio.logic.impl;
using elmevio.ufn.helpers;
using elmevio.logic.intf.types;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using DatabaseServerOption = elmevio.ufn.intf.types.DatabaseServerOption;
using elmevio.reportschema.document;
using elmevio.logic.appliers.helpers;
using elmevio.logic.internalfactory;
using elmevio.ufn;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using Zoom = elmevio.logic.intf.appliers.Zoom;

namespace elmevio.logic.appliers{



	/// <summary>
	/// Applies editing commands to a report document held as an immutable value. Each edit replaces
	/// the doc field with a new document. A document in the none state (no report open) makes most
	/// edits silent no-ops. Any state other than none or logic is treated as an error.
	/// </summary>
	public class LogicApplier
	{
		/// <summary>
		/// Font metrics handed to the command factory, the invoker and the LogicFunc used by
		/// initState. Stored once and never replaced.
		/// </summary>
		private readonly FontMS fontMS;
		/// <summary>
		/// Cache passed unchanged to every factory, invoker and LogicFunc this applier creates.
		/// </summary>
		private readonly SybeliaDocCache cache;
		/// <summary>
		/// The ER part (getEr) feeds the command factory, the invoker and cut. getEntsWithoutPK
		/// feeds only the invoker. initState's LogicFunc receives the whole object.
		/// </summary>
		private readonly UserdefERSchema schema;
		/// <summary>
		/// The only mutable field. Every edit assigns a new document here, and dispose sets it to
		/// null. Code in LogicMM also assigns it directly when it replaces the schema or viewport.
		/// </summary>
		private LogicDoc doc;
		/// <summary>
		/// Read only when an invoker is built, where it is passed through unchanged.
		/// </summary>
		private readonly bool hierarchySupport;
		
		/// <summary>
		/// Stores the arguments without checks. Almost every method calls into doc, so a null doc
		/// fails with a NullReferenceException at its first use, not here.
		/// </summary>
		public LogicApplier(LogicDoc doc, FontMS fontMS, UserdefERSchema schema, bool hierarchySupport, SybeliaDocCache cache)
		{
			this.fontMS = fontMS;
			this.hierarchySupport = hierarchySupport;
			this.cache = cache;
			this.doc = doc;
			this.schema = schema;
		}

		/// <summary>
		/// Returns a new LogicMM on each call. All of them point back to this applier, so edits
		/// through any of them change the same document field.
		/// </summary>
		public virtual elmevio.logic.intf.appliers.LogicCmd.MMIntf getMM()
		{
			return this.createLogicMM();
		}

		/// <summary>
		/// Hands the document back and detaches it from this applier. The returned document carries
		/// every edit made so far. Calling it twice fails because the field is already null.
		/// </summary>
		public virtual LogicDoc dispose()
		{
			// The field is copied to a local before it is cleared, so the value returned is the
			// document as it was when dispose was called.
			LogicDoc doc = this.doc;
			this.doc = null;
			// The field is cleared before the check. If the check fails, the applier is already
			// detached and stays that way.
			Err.ensure(doc != null);
			return doc;
		}
		
		private UFNames getUFNames()
		{
			// Recomputed from the document's current schema on each call. Names therefore reflect
			// any setUfs done earlier in the same command, such as in setUFName before
			// updateOperation.
			UFNames uFNames = UFNHelpers.getEnhancedUFNames(this.doc.getUfs());
			return uFNames;
		}
		
		/// <summary>
		/// A new invoker is built per command from the current schema, privileges and enhanced
		/// names. Schema edits made in between are therefore picked up.
		/// </summary>
		private ReportLogicInvoker createInvoker()
		{
			// Pairs the ER schema with the list of entities that have no primary key, so the
			// invoker can take both into account.
			ERSchemaWithPKInfo eRSchemaWithPKInfo = ERSchemaWithPKInfo.create(this.schema.getEr(), this.schema.getEntsWithoutPK());
			// Privileges and enhanced names come from doc.getUfs() at the moment of the call. A
			// schema or privilege change written to doc beforehand is therefore seen by the next
			// command.
			ReportLogicInvoker reportLogicInvoker = ReportLogicInvoker.createReportLogicInvoker(this.fontMS, eRSchemaWithPKInfo, this.doc.getUfs().tryGetPrivileges(), this.hierarchySupport, this.cache, UFNHelpers.getEnhancedUFNames(this.doc.getUfs()));
			return reportLogicInvoker;
		}

		private elmevio.logic.intf.appliers.LogicCmd.MMIntf createLogicMM()
		{
			// The MM keeps a reference to this applier, not a copy of the document, so it always
			// works on the current doc field.
			elmevio.logic.intf.appliers.LogicCmd.MMIntf mMIntf = new LogicMM(this);
			return mMIntf;
		}

		/// <summary>
		/// Rewrites the logic state so that its set of query arguments to update is rebuilt through
		/// addQueryArgsToUpdate with an empty addition. Does nothing when no report is open. Any
		/// state other than none or logic is an error.
		/// </summary>
		private void resetArgsToUpdate()
		{
			DocumentLogicState dls = this.getDls();
			// No report open: the pending argument set does not exist, so there is nothing to
			// rebuild.
			if (dls.isNone())
				return; 


			if (dls.isLogic())
			{
				if (dls.isNone())
					return; 


				if (dls.isLogic())
				{
					ELState eLState = dls.asLogic();
					// Adding ArgNamesDict.EMPTY runs the loop in addQueryArgsToUpdate zero times
					// and returns the existing set. For example, a pending set {a, b} stays {a, b}
					// and is stored again on a new ELState.
					eLState = eLState.setQueryArgsToUpdate(this.addQueryArgsToUpdate(eLState.getQueryArgsToUpdate(), ArgNamesDict.EMPTY));
					// The ELState is rewrapped as a logic state and written through setDls.
					// Without this the change would only exist in the local variable.
					this.setDls(DocumentLogicState.createLogic(eLState));
				}
				else
				{
					throw Err.errM(dls);
				}

			}
			else
			{
				throw Err.err();
			}

		}
		
		/// <summary>
		/// Adds every name from argsToAdd to args. A null name fails via Err.errN. Both
		/// dictionaries are treated as values: a new dictionary is returned.
		/// </summary>
		private ArgNamesDict addQueryArgsToUpdate(ArgNamesDict args, ArgNamesDict argsToAdd)
		{
			// Starts from the existing set and reassigns after each put. The result is built up
			// name by name in the order getAll yields them.
			ArgNamesDict argNamesDict = args;
			foreach (ArgName argName in argsToAdd.getAll())
			{
				// The null check runs before put. A null name therefore fails before it can reach
				// the dictionary, and names added earlier in the loop are discarded with the local
				// result.
				Err.errN(argName);
				// Example: args {x} and argsToAdd {y, z} give put(y) and then put(z), returning a
				// dictionary holding x, y and z. Behaviour on a name already present is whatever
				// put does.
				argNamesDict = argNamesDict.put(argName);
			}
			return argNamesDict;
		}
		
		/// <summary>
		/// Removes each listed argument by name. A null name fails via Err.errN.
		/// </summary>
		private ArgNamesDict removeQueryArgsToUpdate(ArgNamesDict args, ArgNamesDict argsToRemove)
		{
			ArgNamesDict argNamesDict = args;
			foreach (ArgName argName in argsToRemove.getAll())
			{
				Err.errN(argName);
				// Removal is by the name string from getName, not by the ArgName object. An entry
				// is found only through its name.
				argNamesDict = argNamesDict.remove(argName.getName());
			}
			return argNamesDict;
		}

		private LogicFunc createLogicFunc()
		{
			// The whole user-defined ER schema is passed here, not only getEr. This LogicFunc is
			// used only by initState.
			LogicFunc logicFunc = InternalLogicFactory.createFunc(this.fontMS, this.schema, this.cache);
			return logicFunc;
		}

		private static DocumentLogicState changeLogic(ELState els)
		{
			// Static helper used by initState to wrap a fresh ELState as a logic document state.
			DocumentLogicState documentLogicState = DocumentLogicState.createLogic(els);
			return documentLogicState;
		}

		private DocumentLogicState getDls()
		{
			// Reads from the current doc. A read after setDls therefore returns the newly stored
			// state, which execute, updateViewport and resetArgsToUpdate depend on.
			DocumentLogicState dls = this.doc.getDocumentLogicState();
			return dls;
		}

		private void setDls(DocumentLogicState dls)
		{
			// The document is immutable, so the change only takes effect through this reassignment
			// of the field.
			this.doc = this.doc.setDocumentLogicState(dls);
		}
		
		private ViewportApplier createViewportApplier()
		{
			// Starts from the document's current viewport. Callers must store app.dispose() back
			// with setViewport or the viewport change is lost.
			ViewportApplier viewportApplier = new ViewportApplier(this.doc.getViewport());
			return viewportApplier;
		}

		/// <summary>
		/// Command entry point bound to one applier. It reads and writes the applier's document
		/// directly, so it must not outlive the applier's dispose.
		/// </summary>
		public class LogicMM : elmevio.logic.intf.appliers.LogicCmd.MMIntf
		{
			/// <summary>
			/// Back-reference through which this MM reads and replaces the applier's private
			/// document, schema and helpers.
			/// </summary>
			private LogicApplier applier;

			public LogicMM(LogicApplier applier)
			{
				this.applier = applier;
			}

			/// <summary>
			/// A new factory is created for each call so it sees the current user-defined names.
			/// </summary>
			private LogicMMCmdsFactory createLogic()
			{
				// Built from the ER schema, the current enhanced names, the font metrics and the
				// cache. Each command method therefore gets a factory in step with the latest
				// schema edits.
				LogicMMCmdsFactory factory = LogicMMCmdsFactory.createMM(this.applier.fontMS, this.applier.schema.getEr(), this.applier.getUFNames(), this.applier.cache);
				return factory;
			}

			/// <summary>
			/// Runs the local command and then, if present, the remote command, on the same
			/// invoker. The second step sees the state produced by the first. The document is
			/// replaced only once, after both have run.
			/// </summary>
			private void execute(ExecuteCmd executeCmd)
			{
				// Execute checks the state itself. Helpers such as updateOperation and
				// updateLogicFromViewport can call it without their own check, and in the none
				// state it does nothing.
				if (this.applier.getDls().isLogic())
				{
					ELState state = this.applier.getDls().asLogic();
					// A single invoker serves both the local and the remote step, so both see the
					// same schema snapshot.
					ReportLogicInvoker invoker = this.applier.createInvoker();
					state = invoker.invoke(state, executeCmd.getLogicCmd());
					// A null remote command, as built by setClipboard, changeSimpleDataDict and
					// updateOperation, skips the second step.
					if (executeCmd.tryGetRemoteCmd() != null)
					{
						state = invoker.invoke(state, executeCmd.tryGetRemoteCmd());
					}
					// The document is immutable, so the new state takes effect only through
					// setDls. Nothing done by the invoker is visible until then.
					this.applier.setDls(DocumentLogicState.createLogic(state));
				}
				else if (!this.applier.getDls().isNone())
				{
					// Any state that is neither logic nor none is rejected before anything is
					// invoked.
					throw Err.err();
				}
			}

			/// <summary>
			/// Rebuilds the viewport from the current logic state, then feeds the resulting page
			/// window back into the logic. Both directions are needed so that caret and visible
			/// pages stay consistent after edits that move content.
			/// </summary>
			private void updateViewport()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isLogic())
				{
					ViewportApplier app = this.applier.createViewportApplier();
					// The viewport is updated from the logic state as stored by the preceding
					// execute, so callers run execute first.
					app.getMM().update(dls.asLogic());
					this.applier.doc = this.applier.doc.setViewport(app.dispose());
					// Must run after setViewport. Otherwise updateLogicFromViewport would read the
					// viewport from before this update.
					this.updateLogicFromViewport();
				}
				else if (!dls.isNone())
				{
					// Only a logic state reaches the viewport update. None is skipped quietly and
					// any other state is an error carrying the state.
					throw Err.errM(dls);
				}
			}

			/// <summary>
			/// With no report open the request is ignored. The same pattern holds for the commands
			/// that follow.
			/// </summary>
			public virtual void createTable(int columns, int rows)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// A new factory per call picks up any schema or name change made since the
					// previous command.
					LogicMMCmdsFactory factory = this.createLogic();
					// The state is read again rather than kept in a local. Nothing writes in
					// between, so both reads give the same state.
					this.execute(factory.createTable(this.applier.getDls().asLogic(), columns, rows));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void createChart(ChartDesc chart)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					LogicMMCmdsFactory factory = this.createLogic();
					// Charts receive the enhanced user-defined names, so chart expressions resolve
					// against the same names as formulas.
					this.execute(factory.createChart(dls.asLogic(), this.applier.getUFNames(), chart));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void editChart(ChartDesc chart)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					LogicMMCmdsFactory factory = this.createLogic();
					// Same inputs as createChart: the current state, the enhanced names and the
					// chart description.
					this.execute(factory.editChart(dls.asLogic(), this.applier.getUFNames(), chart));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void deleteChartElem()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Without a pointer, this builds the same factory command as processDelete.
					// The overload taking a ChartElemPtr uses deleteChartElem instead.
					this.execute(this.createLogic().processDelete(dls.asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeChartElemStyle(ChartStyleModify chartModify)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					LogicMMCmdsFactory factory = this.createLogic();
					// The style change receives the enhanced names together with the
					// ChartStyleModify.
					this.execute(factory.changeChartElemStyle(dls.asLogic(), this.applier.getUFNames(), chartModify));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void insertAnchor(RSAnchorData specElem)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					LogicMMCmdsFactory factory = this.createLogic();
					// The anchor data is passed through unchanged. Insert and edit differ only in
					// the factory method called.
					this.execute(factory.insertAnchor(dls.asLogic(), specElem));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void editAnchor(RSAnchorData specElem)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					LogicMMCmdsFactory factory = this.createLogic();
					this.execute(factory.editAnchor(dls.asLogic(), specElem));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void insertRow()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Row and column insertion take no arguments beyond the current state.
					this.execute(this.createLogic().insertRow(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void insertCol()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().insertCol(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void redo()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Redo and undo are ordinary factory commands run through execute. Their
					// result replaces the document like any other edit.
					this.execute(this.createLogic().redo(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void undo()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().undo(this.applier.getDls().asLogic()));
				}
				else
				{
					Err.err();
				}
			}

			public virtual void setDocMargin(MarginSide side, Length value)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().setDocMargin(this.applier.getDls().asLogic(), side, value));
				}
				else
				{
					Err.err();
				}
			}

			public virtual void toggleBorder(BorderQualifier border)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The border qualifier is passed through unchanged. Toggling is decided by the
					// factory from the current state.
					this.execute(this.createLogic().toggleBorder(this.applier.getDls().asLogic(), border));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeBorderLine(BorderLineModify line)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changeBorderLine(this.applier.getDls().asLogic(), line));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeHTabSettings(HTabSettingsModify tabModify)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changeHTabSettings(this.applier.getDls().asLogic(), tabModify));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void insertHTabPos(RSHTabPos tabPos)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().insertHTabPos(this.applier.getDls().asLogic(), tabPos));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removeHTabPos(long logPxValue)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The tab stop is identified only by the logPxValue argument, which is passed
					// through unchanged.
					this.execute(this.createLogic().removeHTabPos(this.applier.getDls().asLogic(), logPxValue));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeMargins(MarginModify margin)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Margin, alignment and direction changes all follow the same path: check
					// state, build command, execute.
					this.execute(this.createLogic().changeMargins(this.applier.getDls().asLogic(), margin));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeVAlign(RSVAlign align)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changeVAlign(this.applier.getDls().asLogic(), align));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeHAlign(RSHAlign align)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changeHAlign(this.applier.getDls().asLogic(), align));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeTextAlign(RSTextAlign align)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changeTextAlign(this.applier.getDls().asLogic(), align));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeParDirection(RSDirection dir)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().changeParDirection(dls.asLogic(), dir));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void toggleShowAllVariables()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The view toggles below take no argument. They act on the current state only.
					this.execute(this.createLogic().toggleShowAllVariables(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void toggleShowTableLines()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().toggleShowTableLines(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void toggleShowSpecialSigns()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().toggleShowSpecialSigns(dls.asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void mouseDroppedOutside(bool deleteSel)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// deleteSel is passed through. This method itself makes no choice about the
					// selection.
					this.execute(this.createLogic().mouseDroppedOutside(this.applier.getDls().asLogic(), deleteSel));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void mouseDraggedOutside()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().mouseDraggedOutside(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void externalDragCancel()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().externalDragCancel(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void externalDrag(Loc loc, RSClipboard clipboard, bool realExternal)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The location, clipboard contents and realExternal flag go to the factory
					// unchanged.
					this.execute(this.createLogic().externalDrag(this.applier.getDls().asLogic(), loc, clipboard, realExternal));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void modifyFont(StyleModify mod)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Font and border modifications are passed as given. Any merging with existing
					// styles is left to the factory.
					this.execute(this.createLogic().modifyFont(this.applier.getDls().asLogic(), mod));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void modifyBorder(BorderModify mod)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().modifyBorder(this.applier.getDls().asLogic(), mod));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void selectAll()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Selection and editing keys are plain factory commands, with no viewport
					// refresh afterwards.
					this.execute(this.createLogic().selectAll(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void processBackspace()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().processBackspace(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void processParElem(ParElem elem)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().processParElem(this.applier.getDls().asLogic(), elem));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void processCaretMove(CaretMove cm)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Caret moves do not refresh the viewport here, unlike processMouse and
					// setAutoScroll.
					this.execute(this.createLogic().processCaretMove(this.applier.getDls().asLogic(), cm));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void processDelete()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().processDelete(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void processKey(string key)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The key string is passed as received, with no check or mapping at this
					// level.
					this.execute(this.createLogic().processKey(this.applier.getDls().asLogic(), key));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Mouse input and auto-scroll refresh the viewport after the command, since both can
			/// move the caret or scroll position.
			/// </summary>
			public virtual void processMouse(ELMouseEvent evt)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else
				{
					if (this.applier.getDls().isLogic())
					{
						// The mouse command runs first, so the following viewport update sees the
						// caret and scroll state it produced.
						this.execute(this.createLogic().processMouse(this.applier.getDls().asLogic(), evt));
					}
					else
					{
						throw Err.err();
					}
					// Reached only in the logic branch, because any other state has already
					// thrown.
					this.updateViewport();
				}
			}

			public virtual void setAutoScroll(AutoScroll autoScroll)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else
				{
					if (dls.isLogic())
					{
						// Auto-scroll mirrors processMouse: command first, then a two-way viewport
						// sync.
						this.execute(this.createLogic().setAutoScroll(dls.asLogic(), autoScroll));
					}
					else
					{
						throw Err.err();
					}
					this.updateViewport();
				}
			}

			public virtual void setData(LimitedTreeData data)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Order matters: the data is applied first, the pending argument set is then
					// rebuilt, and only then is the viewport refreshed from the resulting state.
					this.execute(this.createLogic().updateData(this.applier.getDls().asLogic(), data));
					// Re-reads the state just stored by execute. Because it adds an empty set, the
					// pending names are kept as they are and stored again on a fresh logic state.
					this.applier.resetArgsToUpdate();
					this.updateViewport();
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void toggleShowFormulas()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().toggleShowFormulas(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeExpression(string expr, string exprIdOrNull)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The enhanced names are computed inline here, which gives the same result as
					// getUFNames. exprIdOrNull goes to the factory as given.
					this.execute(this.createLogic().changeExpression(this.applier.getDls().asLogic(), UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs()), expr, exprIdOrNull));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeExpressionId(string exprId)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Only the identifier changes. No names are passed because the expression
					// itself is untouched.
					this.execute(this.createLogic().changeExpressionId(this.applier.getDls().asLogic(), exprId));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeExpressionFormat(elmevio.ufn.intf.types.ExprFormat exprf)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The format comes from the ufn types and is passed unchanged.
					this.execute(this.createLogic().changeExpressionFormat(this.applier.getDls().asLogic(), exprf));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Re-evaluates the view, then synchronises the viewport with the result.
			/// </summary>
			public virtual void updateView()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The re-evaluation has to be stored before updateViewport reads the state.
					this.execute(this.createLogic().updateView(this.applier.getDls().asLogic()));
					this.updateViewport();
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void createCondSel(string title, string expr, RSStyleModifier smod, java.lang.Boolean gridCells)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else
				{
					// The enhanced names let the condition expression refer to user-defined names.
					// gridCells is passed as the boxed Boolean it was given.
					this.execute(this.createLogic().createCondSel(this.applier.getDls().asLogic(), UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs()), title, expr, smod, gridCells));
				}
			}

			public virtual void selectCondSel(int ix, int ixx)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// ix and ixx are handed to the factory as given. This method checks no ranges.
					this.execute(this.createLogic().selectCondSel(this.applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removeCondSel(int ix, int ixx)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().removeCondSel(this.applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void moveUpCondSel(int ix, int ixx)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().moveUpCondSel(this.applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void moveDownCondSel(int ix, int ixx)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().moveDownCondSel(this.applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeCondSel(int ix, int ixx, CondSelModifierInfo mod)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Changing a condition needs the enhanced names too, because the modifier may
					// carry a new expression.
					this.execute(this.createLogic().changeCondSel(this.applier.getDls().asLogic(), UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs()), ix, ixx, mod));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Links are built against the plain names of the schema, not the enhanced names used
			/// for expressions.
			/// </summary>
			public virtual void createRptLink(string title, RptLinkDest linkDest)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().createRptLink(dls.asLogic(), this.applier.doc.getUfs().getNames(), title, linkDest));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// The selection index and content index are taken from the pointer and passed
			/// separately to the factory.
			/// </summary>
			public virtual void modifyRptLing(ContentSelPos ptr, LinkModifier linkModifier)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().modifyRptLink(dls.asLogic(), this.applier.doc.getUfs().getNames(), ptr.getSelIndex(), ptr.getContentIndex(), linkModifier));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void selectRptLink(int indexInContent, int indexContentsPath)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// The two indices go to the factory unchanged. Any range check happens there.
					this.execute(this.createLogic().selectRptLink(dls.asLogic(), indexInContent, indexContentsPath));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removeRptLink(int indexInContent, int indexContentsPath)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().removeRptLink(dls.asLogic(), indexInContent, indexContentsPath));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removeOddlParam(ODDLParamKey value)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// A single key is handed to the factory method that removes ODDL parameters.
					this.execute(this.createLogic().removeODDLParams(dls.asLogic(), value));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void setODDLParams(EntityParamChangesDict qparams, ValueParamChangesDict vparams)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Entity and value parameter changes are applied together in one command.
					this.execute(this.createLogic().setODDLParams(this.applier.getDls().asLogic(), qparams, vparams));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Merges the given names into the state's set of query arguments to update. Duplicates
			/// are left to ArgNamesDict.put. Ignored when no report is open.
			/// </summary>
			public virtual void addArgsToUpdate(ArgNamesDict argsToUpdate)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					if (dls.isNone())
					{
					}
					else if (dls.isLogic())
					{
						ELState els = dls.asLogic();
						// No command goes through the invoker. The ELState is changed and stored
						// directly. Example: pending {a} plus {a, b} calls put(a) and then put(b).
						els = els.setQueryArgsToUpdate(this.applier.addQueryArgsToUpdate(els.getQueryArgsToUpdate(), argsToUpdate));
						this.applier.setDls(DocumentLogicState.createLogic(els));
					}
					else
					{
						throw Err.errM(dls);
					}
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Removes the given names from the pending argument set. Names not present are left to
			/// ArgNamesDict.remove.
			/// </summary>
			public virtual void removeArgsToUpdate(ArgNamesDict argsToUpdate)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					if (dls.isNone())
					{
					}
					else if (dls.isLogic())
					{
						ELState els = dls.asLogic();
						// Like addArgsToUpdate, this rewrites the ELState directly without
						// execute.
						els = els.setQueryArgsToUpdate(this.applier.removeQueryArgsToUpdate(els.getQueryArgsToUpdate(), argsToUpdate));
						this.applier.setDls(DocumentLogicState.createLogic(els));
					}
					else
					{
						throw Err.errM(dls);
					}
				}
				else
				{
					throw Err.err();
				}
			}

			/// <param name="ascending">true for "Ascending" and false for "Descending"</param>
			public virtual void defaultSort(bool ascending)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The argument order differs from most calls: the flag comes before the
					// enhanced names.
					this.execute(this.createLogic().defaultSort(this.applier.getDls().asLogic(), ascending, UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs())));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeBaseRefOrderExpr(SortOrder order)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Ordering and filtering use the enhanced names, because their expressions may
					// refer to user-defined names.
					this.execute(this.createLogic().changeBaseRefOrderExpr(this.applier.getDls().asLogic(), UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs()), order));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeBaseRefFilterExpr(FilterExpr filter)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changeBaseRefFilterExpr(this.applier.getDls().asLogic(), UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs()), filter));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeBaseRefGroupByExpr(GroupByExpr gbExpr)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Unlike order and filter, the group-by change is passed without names.
					this.execute(this.createLogic().changeBaseRefGroupByExpr(dls.asLogic(), gbExpr));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void insertImage(RSImage image)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The image is passed as given. Scaling is a separate command, setImageScale.
					this.execute(this.createLogic().insertImage(this.applier.getDls().asLogic(), image));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeGridToIter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Both conversions between grid and iteration take only the current state.
					this.execute(this.createLogic().changeGridToIter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeIterToGrid()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changeIterToGrid(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void showFooter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Each header and footer command is a separate factory call with no arguments
					// beyond the state.
					this.execute(this.createLogic().showFooter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void showHeader()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().showHeader(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void showHideLastPageFooter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().showHideLastPageFooter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void showHideFirstPageHeader()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().showHideFirstPageHeader(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removePageFooter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().removePageFooter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removePageHeader()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().removePageHeader(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removeFooter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().removeFooter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removeHeader()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().removeHeader(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void showPageFooter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().showPageFooter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void showPageHeader()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().showPageHeader(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void setGridHeadersFooters(HeaderFooterModify hf)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().setGridHeadersFooters(dls.asLogic(), hf));
				}
				else
				{
					// Unlike most commands, this error carries the offending state via errM.
					throw Err.errM(dls);
				}
			}

			public virtual void addExpr(AdvExprKind kind)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The kind of advanced expression is passed unchanged.
					this.execute(this.createLogic().addExpr(this.applier.getDls().asLogic(), kind));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void groupByEntity()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().groupByEntity(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void groupByExprs()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().groupByExprs(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void groupByMultipleItems(GroupByExpr gbExpr)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// groupByEntity and groupByExprs take no argument. This variant passes an
					// explicit group-by expression.
					this.execute(this.createLogic().groupByMultipleItems(dls.asLogic(), gbExpr));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void ungroup()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().ungroup(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void addGroupItemByExpr()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Group items are added or removed relative to the current state only.
					this.execute(this.createLogic().addGroupItemByExpr(dls.asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void addGroupItemByEntity()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().addGroupItemByEntity(dls.asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void removeGroupItem()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().removeGroupItem(dls.asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Changes to user-defined names alter the schema stored on the document.
			/// updateOperation then lets an open report re-evaluate against the new schema.
			/// </summary>
			public virtual void setUFName(UFSchemaElem ufElem, UFName name, elmevio.ufn.intf.types.ExprFormat exprFormat, DefaultFields fields)
			{
				// A new UFNFactory is created for each call. The result is a new schema, not a
				// change to the old one.
				UFSchema ufs = UFNFactory.create().setUFName(this.applier.doc.getUfs(), ufElem, name, exprFormat, fields);
				// The schema must be stored before updateOperation. createInvoker reads
				// doc.getUfs(), so the update sees the new names only in this order.
				this.applier.doc = this.applier.doc.setUfs(ufs);
				this.updateOperation();
			}

			public virtual void removeUFName(UFSchemaElem elem)
			{
				// Removal goes through a helper, not UFNFactory. The store-then-update order is
				// the same as in setUFName.
				UFSchema ufs = UFNHelpers.removeUFName(this.applier.doc.getUfs(), elem);
				this.applier.doc = this.applier.doc.setUfs(ufs);
				this.updateOperation();
			}

			/// <summary>
			/// Unlike setUFName or removeUFName, the expression edits below only replace the
			/// schema. No update command is sent to the logic state.
			/// </summary>
			public virtual void removeUFExpr(EntityAttrRef attr)
			{
				UFSchema ufs = UFNFactory.createUFExprs().removeUFExpr(this.applier.doc.getUfs(), attr);
				this.applier.doc = this.applier.doc.setUfs(ufs);
			}

			public virtual void setUFExpr(UFExpr ufe)
			{
				// Only the schema is replaced. An open report is not told to update.
				UFSchema ufs = UFNFactory.createUFExprs().setUFExpr(this.applier.doc.getUfs(), ufe);
				this.applier.doc = this.applier.doc.setUfs(ufs);
			}

			public virtual void addUFExprs(UFPotExprs exprs)
			{
				// The potential expressions are merged into the schema by the factory and stored
				// straight away.
				UFSchema ufs = UFNFactory.createUFExprs().addUFExprs(this.applier.doc.getUfs(), exprs);
				this.applier.doc = this.applier.doc.setUfs(ufs);
			}

			public virtual void addUserDefRel(UFUserDefRel userDefRel)
			{
				UFSchema ufs = this.applier.doc.getUfs();
				UFUserDefRelArray array = ufs.getUserDefRels();
				// The identifier is derived from the relation's name, not its existing ident.
				// Adding the same relation twice therefore yields two entries with distinct
				// idents.
				userDefRel = userDefRel.setIdent(this.getUniqueId(array, userDefRel.getName()));
				// The relation is appended with add, after any existing ones.
				ufs = ufs.setUserDefRels(array.add(userDefRel));
				this.applier.doc = this.applier.doc.setUfs(ufs);
				// Runs only after setUfs, so the invoker built for the update sees the new
				// relation.
				this.updateOperation();
			}

			/// <summary>
			/// Returns the requested identifier if no relation uses it yet. Otherwise it appends
			/// the smallest counter from 1 that is free. For example, with "Rel" and "Rel1" taken,
			/// "Rel" becomes "Rel2".
			/// </summary>
			private string getUniqueId(UFUserDefRelArray array, string id)
			{
				string result;
				if (!this.existsIdent(id, array))
				{
					result = id;
				}
				else
				{
					// The counter starts at 1, so the first suffixed candidate is id + "1". The
					// loop always ends because the array is finite.
					int i = 1;
					while (true)
					{
						// The candidate is built by string concatenation, for example "Rel" and 2
						// give "Rel2". Each counter value is checked against the whole array.
						if (!this.existsIdent(id + i, array))
						{
							result = id + i;
							break;
						}
						i++;
					}
				}
				return result;
			}

			private bool existsIdent(string id, UFUserDefRelArray array)
			{
				// Linear scan with an exact, case-sensitive string comparison on each entry's
				// ident.
				for (int i = 0; i < array.size(); i++)
				{
					if (array.get(i).getIdent().Equals(id))
					{
						return true;
					}
				}
				return false;
			}

			public virtual void removeUserDefRel(string ident)
			{
				UFSchema ufs = this.applier.doc.getUfs();
				// The change is stored on the schema and the document, then an update follows. An
				// unknown ident still triggers the update.
				ufs = ufs.setUserDefRels(this.remove(ufs.getUserDefRels(), ident));
				this.applier.doc = this.applier.doc.setUfs(ufs);
				this.updateOperation();
			}

			/// <summary>
			/// Removes only the first relation whose ident matches. An unknown ident leaves the
			/// array unchanged without error.
			/// </summary>
			private UFUserDefRelArray remove(UFUserDefRelArray userDefRels, string ident)
			{
				for (int i = 0; i < userDefRels.size(); i++)
				{
					if (userDefRels.get(i).getIdent().Equals(ident))
					{
						return userDefRels.remove(i);
					}
				}
				return userDefRels;
			}

			public virtual void setUserDefRel(UFUserDefRel userDefRel)
			{
				UFSchema ufs = this.applier.doc.getUfs();
				// The ident is taken from the relation itself, so this can only replace an
				// existing entry. It cannot rename one.
				ufs = ufs.setUserDefRels(this.change(ufs.getUserDefRels(), userDefRel.getIdent(), userDefRel));
				this.applier.doc = this.applier.doc.setUfs(ufs);
				this.updateOperation();
			}

			/// <summary>
			/// Replaces only the first relation with a matching ident. An unknown ident is ignored
			/// rather than added.
			/// </summary>
			private UFUserDefRelArray change(UFUserDefRelArray userDefRels, string ident, UFUserDefRel userDefRel)
			{
				for (int i = 0; i < userDefRels.size(); i++)
				{
					if (userDefRels.get(i).getIdent().Equals(ident))
					{
						return userDefRels.put(i, userDefRel);
					}
				}
				return userDefRels;
			}

			public virtual void removeUserDefEnt(string value)
			{
				UFSchema ufs = this.applier.doc.getUfs();
				// The entity to remove is identified by the value string, and removal is left to
				// UFNFactory.
				ufs = UFNFactory.create().removeUserDefEnt(ufs, value);
				this.applier.doc = this.applier.doc.setUfs(ufs);
				this.updateOperation();
			}

			/// <summary>
			/// Only the schema is replaced here. No update operation follows, unlike addUserDefRel
			/// or removeUserDefRel.
			/// </summary>
			public virtual void putUserDefEnt(UFUserDefEnt userDefEnt)
			{
				UFSchema ufs = this.applier.doc.getUfs();
				ufs = ufs.setUserDefEnts(this.change(ufs.getUserDefEnts(), userDefEnt));
				this.applier.doc = this.applier.doc.setUfs(ufs);
			}

			public virtual void putUserDefKeys(UFDefKey userDefKey)
			{
				UFSchema ufs = this.applier.doc.getUfs();
				// As with putUserDefEnt, no update operation follows.
				ufs = ufs.setUserDefKeys(this.change(ufs.getUserDefKeys(), userDefKey));
				this.applier.doc = this.applier.doc.setUfs(ufs);
			}

			public virtual void setPrivileges(SchemaPrivileges privileges)
			{
				UFSchema ufs = this.applier.doc.getUfs();
				// Privileges are read by createInvoker through tryGetPrivileges. They therefore
				// take effect from the next command run by execute.
				ufs = ufs.setPrivileges(privileges);
				this.applier.doc = this.applier.doc.setUfs(ufs);
			}

			/// <summary>
			/// Upsert by entity name: replaces the first entry with the same name at its index, or
			/// appends when none matches. Order of the other entries is kept.
			/// </summary>
			private UFUserDefEntArray change(UFUserDefEntArray userDefEnts, UFUserDefEnt userDefEnt)
			{
				string name = userDefEnt.getName();
				for (int i = 0; i < userDefEnts.size(); i++)
				{
					if (userDefEnts.get(i).getName().Equals(name))
					{
						return userDefEnts.put(i, userDefEnt);
					}
				}
				return userDefEnts.add(userDefEnt);
			}

			/// <summary>
			/// Upsert of user-defined keys by entity name. A key with columns replaces the entry
			/// for its entity in place. Otherwise the key is appended.
			/// </summary>
			private UFUserDefKeysArray change(UFUserDefKeysArray userDefKeys, UFDefKey userDefKey)
			{
				// Entries are matched exactly on the entity name from getEntName.
				string name = userDefKey.getEntName();
				for (int i = 0; i < userDefKeys.size(); i++)
				{
					if (userDefKeys.get(i).getEntName().Equals(name))
					{
						if (userDefKey.getCols().size() == 0)
						{
							userDefKeys = userDefKeys.remove(i);
						}
						else
						{
							// A key with columns replaces the entry in place and returns at once.
							// Later entries with the same entity name are not visited.
							return userDefKeys.put(i, userDefKey);
						}
					}
				}
				return userDefKeys.add(userDefKey);
			}

			public virtual void externalDragStop(Loc loc, RSClipboard data, SelectedRemapperArray sarr, bool realExternal, bool forcePasteAtPlace)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The location, clipboard data, remapper array and both flags go to the
					// factory unchanged.
					this.execute(this.createLogic().externalDragStop(this.applier.getDls().asLogic(), loc, data, sarr, realExternal, forcePasteAtPlace));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void cut()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Cut receives the ER schema. Paste instead receives the data and a remapper
					// array.
					this.execute(this.createLogic().cut(dls.asLogic(), this.applier.schema.getEr()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void paste(ClipboardDataToPaste data, SelectedRemapperArray sarr)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().paste(this.applier.getDls().asLogic(), data, sarr));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// The clipboard is set with a single built-in command rather than through the command
			/// factory. There is no remote part.
			/// </summary>
			public virtual void setClipboard(RSClipboard clipboard)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					elmevio.logic.types.LogicCmd cmd = elmevio.logic.types.LogicCmd.createSetClipboard(clipboard);
					// LogicCmds.EMPTY.add builds a one-command list. The null remote part makes
					// execute run a single step.
					this.execute(ExecuteCmd.create(LogicCmds.EMPTY.add(cmd), null));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Always replaces the logic state, whether or not a report was open. Any previous
			/// state is discarded.
			/// </summary>
			public virtual void initState(ReportSchema rs, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf)
			{
				// A new LogicFunc is built from the whole schema, because initState needs more
				// than the ER part.
				LogicFunc lf = this.applier.createLogicFunc();
				// This path bypasses execute and the invoker. The ufn argument goes to the logic
				// only; the document's own schema is not replaced by this call.
				this.applier.setDls(LogicApplier.changeLogic(lf.initState(rs, data, ufn, convert, fileSchema, sdd, vf)));
			}

			/// <summary>
			/// Moves the document to the none state. Every later edit command is then ignored until
			/// initState is called again.
			/// </summary>
			public virtual void close()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else
				{
					// Only the logic state is reset. The viewport and the user-defined schema stay
					// on the document.
					this.applier.setDls(DocumentLogicState.createNone());
				}
			}

			public virtual void setViewportWindow(ViewportWindow value)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Also reached from updateLogicFromViewport, which makes viewport changes
					// ordinary logic commands.
					this.execute(this.createLogic().setViewportWindow(this.applier.getDls().asLogic(), value));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void resetState()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// Reset and the two expand commands take only the current state.
					this.execute(this.createLogic().resetState(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void expandOuter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().expandOuter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void expandInner()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().expandInner(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Replaces the whole schema and then lets an open report re-evaluate against it.
			/// </summary>
			public virtual void initUfs(UFSchema ufs)
			{
				// The new schema is stored before updateOperation, so the invoker is built from
				// it.
				this.applier.doc = this.applier.doc.setUfs(ufs);
				this.updateOperation();
			}

			public virtual void toggleEditHeaderFooter()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().toggleEditHeaderFooter(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeHeaderFooterStyle(HeaderFooterStyle style)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The style is passed unchanged. Special-header presence and page size are
					// also applied as single commands.
					this.execute(this.createLogic().changeHeaderFooterStyle(this.applier.getDls().asLogic(), style));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeSpecialHeaders(SpecialHeadersPresence headersPresence)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().changeSpecialHeaders(dls.asLogic(), headersPresence));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changePageSize(PageDim dim)
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					this.execute(this.createLogic().changePageSize(this.applier.getDls().asLogic(), dim));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void toogleBreakGridRows()
			{
				if (this.applier.getDls().isNone())
				{
				}
				else if (this.applier.getDls().isLogic())
				{
					// The method name is kept as it stands, because it matches the factory method
					// it calls.
					this.execute(this.createLogic().toogleBreakGridRows(this.applier.getDls().asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void setUFNames(UFNames names)
			{
				// setNames returns a new schema. The document is not changed until the next line
				// stores it.
				UFSchema ufs = this.applier.doc.getUfs().setNames(names);
				// Replacing the names changes how expressions resolve, so the open report is told
				// to update.
				this.applier.doc = this.applier.doc.setUfs(ufs);
				this.updateOperation();
			}

			/// <summary>
			/// The server option is stored on the schema only. The logic state is left untouched.
			/// </summary>
			public virtual void setServerOption(DatabaseServerOption server)
			{
				// No update operation follows, so an open report sees the server option only when
				// a later command reads the schema.
				this.applier.doc = this.applier.doc.setUfs(this.applier.doc.getUfs().setServer(server));
			}

			public virtual void changeParSettings(ParSettingsModify parModify)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// The paragraph settings change and the search parameters each go to the
					// factory unchanged.
					this.execute(this.createLogic().changeParSettings(dls.asLogic(), parModify));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void find(SearchParams value)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().find(dls.asLogic(), value));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Viewport-only commands change the viewport without touching the logic state
			/// directly. They run even when no report is open, and only afterwards propagate the
			/// page window into the logic state.
			/// </summary>
			public virtual void viewportCmd(ViewportCmd cmd)
			{
				ViewportApplier app = this.applier.createViewportApplier();
				// MMConv.asSimple adapts the viewport's MM so a generic ViewportCmd can be invoked
				// on it.
				ViewportCmd.MMConv.asSimple(app.getMM()).invoke(cmd);
				// The viewport must be stored before updateLogicFromViewport, which reads it from
				// the document.
				this.applier.doc = this.applier.doc.setViewport(app.dispose());
				this.updateLogicFromViewport();
			}

			public virtual void incPageNo(int diff)
			{
				ViewportApplier app = this.applier.createViewportApplier();
				// diff is passed unchanged. This method does no range check.
				app.getMM().incPageNo(diff);
				this.applier.doc = this.applier.doc.setViewport(app.dispose());
				this.updateLogicFromViewport();
			}

			public virtual void setPageNo(int page)
			{
				ViewportApplier app = this.applier.createViewportApplier();
				// The page number is given to setUserPage without change. The following sync
				// decides whether the logic is told.
				app.getMM().setUserPage(page);
				this.applier.doc = this.applier.doc.setViewport(app.dispose());
				this.updateLogicFromViewport();
			}

			public virtual void setZoom(Zoom zoom)
			{
				ViewportApplier app = this.applier.createViewportApplier();
				// Zoom, view size and vertical scroll follow the same steps: change the viewport,
				// store it, then sync the logic.
				app.getMM().setZoom(zoom);
				this.applier.doc = this.applier.doc.setViewport(app.dispose());
				this.updateLogicFromViewport();
			}

			public virtual void setViewSize(int width, int height)
			{
				ViewportApplier app = this.applier.createViewportApplier();
				app.getMM().setViewSize(width, height);
				this.applier.doc = this.applier.doc.setViewport(app.dispose());
				this.updateLogicFromViewport();
			}

			public virtual void scrollLogY(long y)
			{
				ViewportApplier app = this.applier.createViewportApplier();
				// y is handed to setLogY as given.
				app.getMM().setLogY(y);
				this.applier.doc = this.applier.doc.setViewport(app.dispose());
				this.updateLogicFromViewport();
			}

			/// <summary>
			/// Pushes the viewport's visible page range back into the logic state, but only when
			/// the viewport has flagged that the window must be updated. A hidden viewport is
			/// skipped. Any other viewport state is an error.
			/// </summary>
			private void updateLogicFromViewport()
			{
				// Read from the document, so it reflects the setViewport that every caller
				// performs first.
				ViewportDoc v = this.applier.doc.getViewport();
				if (v.isHidden())
				{
				}
				else if (v.isShown())
				{
					Viewport shown = v.asShown();
					// If the flag is not set, the logic state is left as it is even when the
					// viewport changed.
					if (shown.getUpdateViewportWindow())
					{
						// The window bundles the visible pages, the first page number and the
						// go-to-caret flag from the shown viewport.
						ViewportWindow viewportWindow = ViewportWindow.create(shown.getVisiblePages(), shown.getFirstPageNo(), shown.getGoToCaret());
						// This goes through the public setViewportWindow, so it becomes an
						// ordinary logic command and is a no-op when no report is open.
						this.setViewportWindow(viewportWindow);
					}
				}
				else
				{
					// A viewport that is neither hidden nor shown is rejected with the viewport in
					// the error.
					throw Err.errM(v);
				}
			}

			public virtual void changeTableGridMargin(RSMargin margin)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Grid margin and page setup are passed unchanged in single factory commands.
					this.execute(this.createLogic().changeTableGridMargin(dls.asLogic(), margin));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changePageSetup(PageSetup value)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().changePageSetup(dls.asLogic(), value));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Like setClipboard, this uses a single command built directly, with no remote part.
			/// </summary>
			public virtual void changeSimpleDataDict(SimpleDataDict sdd)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Built directly with LogicCmd.createSetSimpleDict. The null remote part keeps
					// it to a single invoke.
					this.execute(ExecuteCmd.create(LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createSetSimpleDict(sdd)), null));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeChartIntoGrid()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Turning a chart into a grid needs no names. The opposite conversion does,
					// because it builds chart expressions.
					this.execute(this.createLogic().changeChartIntoGrid(dls.asLogic()));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void changeGridIntoChart(ChartDesc desc)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().changeGridIntoChart(dls.asLogic(), this.applier.getUFNames(), desc));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// Sends a single update-operation command with no remote part. It is used after
			/// schema-level edits that do not go through the command factory, and is a no-op with
			/// no open report.
			/// </summary>
			private void updateOperation()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// A one-command list with no remote part. execute builds a new invoker, so the
					// update reads the schema just stored.
					this.execute(ExecuteCmd.create(LogicCmds.EMPTY.add(elmevio.logic.types.LogicCmd.createUpdateOperation()), null));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void mouseDraggedCancel()
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Unlike the other commands, this factory call takes no state argument.
					this.execute(this.createLogic().mouseDraggedCancel());
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void addExpression(string expr, string id)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// The new expression is resolved with the enhanced names and tagged with the
					// given id.
					this.execute(this.createLogic().addExpression(dls.asLogic(), UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs()), expr, id));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void doInsertPageNumberProc(PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// Placement, alignment and the first or last page choice are passed through
					// unchanged.
					this.execute(this.createLogic().doInsertPageNumberProc(dls.asLogic(), headerOrFooter, pageAlign, firstLastPgNr));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void setImageScale(ImageScale value)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// The scale and the context menu point are each passed to the factory as
					// given.
					this.execute(this.createLogic().setImageScale(dls.asLogic(), value));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void contextMenuClosed(Pnt value)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					this.execute(this.createLogic().contextMenuClosed(dls.asLogic(), value));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void deleteChartElem(ChartElemPtr chartElemPtr)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					LogicMMCmdsFactory factory = this.createLogic();
					// With a pointer, the element to delete is named explicitly, and the enhanced
					// names are passed as well.
					this.execute(factory.deleteChartElem(dls.asLogic(), this.applier.getUFNames(), chartElemPtr));
				}
				else
				{
					throw Err.err();
				}
			}

			/// <summary>
			/// The zoom is applied to the viewport before the flags reach the logic. The page
			/// window pushed by updateLogicFromViewport therefore already reflects the new zoom.
			/// </summary>
			public virtual void setVisualFlags(VisualFlags value)
			{
				ViewportApplier app = this.applier.createViewportApplier();
				// The configured zoom is converted to the logical form the viewport expects before
				// being set.
				app.getMM().setZoom(ConfigHelper.convertToLogApp(value.getZoom()));
				this.applier.doc = this.applier.doc.setViewport(app.dispose());
				this.updateLogicFromViewport();
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// The flags reach the logic only after the viewport sync. In the none state
					// the zoom still changes the viewport.
					this.execute(this.createLogic().setVisualFlags(dls.asLogic(), value));
				}
				else
				{
					throw Err.err();
				}
			}

			public virtual void insertConstDate(string date)
			{
				DocumentLogicState dls = this.applier.getDls();
				if (dls.isNone())
				{
				}
				else if (dls.isLogic())
				{
					// The argument order differs from most calls: the date string comes before the
					// state, followed by the enhanced names.
					this.execute(this.createLogic().insertConstDate(date, dls.asLogic(), UFNHelpers.getEnhancedUFNames(this.applier.doc.getUfs())));
				}
				else
				{
					throw Err.err();
				}
			}
		}
	}
}
