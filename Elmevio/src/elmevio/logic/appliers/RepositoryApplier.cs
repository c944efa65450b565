/*
 * Keeps one optional repository document, made of a report tree, its file state and the
 * current-document and pending-node-operation state, and applies editing commands to it. Callers
 * get a RepositoryMM from getMM, and each of its methods reads the owner's repDocOpt, rebuilds the
 * affected tree or state through RepositoryTreeHelper and the static helpers here, and writes a
 * new option back. Tree edits go through chgRep, which also marks the file as changed. Opening or
 * creating a repository must come before the tree commands, because getRepDoc throws when no
 * document is held. dispose hands the current option out and leaves the applier empty.
 */
using System;

namespace elmevio.logic.appliers
{
	using elmevio.logic.intf.types;
	using ocean.common;
	using elmevio.reportschema.repository;
	using elmevio.reportschema.document;
	using elmevio.logic.impl;
	using elmevio.logic.intf.appliers;
	
	public class RepositoryApplier
	{
		
		/// <summary>
		/// The only mutable state, shared with every RepositoryMM made by getMM; its none case
		/// means no repository is open.
		/// </summary>
		private elmevio.logic.intf.appliers.RepositoryDocOption repDocOpt;
		
		/// <summary>
		/// One shared report value built once from an initial schema and empty data and query
		/// arguments, reused by every createEmptyReport call.
		/// </summary>
		private static readonly elmevio.reportschema.repository.ReposedReport EMPTY_REPOSED_REPORT = elmevio.reportschema.repository.ReposedReport.create(DocumentHelper.createInitReportSchema(), elmevio.odl.intf.types.datatypes.TreeData.EMPTY, null, elmevio.odl.intf.types.query.RSQueryArgs.EMPTY);
		
		public RepositoryApplier(elmevio.logic.intf.appliers.RepositoryDocOption repDocOpt)
		{
			this.repDocOpt = repDocOpt;
		}
		
		/// <summary>
		/// Each call returns a new RepositoryMM bound to this applier, so all of them see and
		/// change the same repDocOpt.
		/// </summary>
		public virtual elmevio.logic.intf.appliers.RepositoryCmd.MMIntf getMM()
		{
			
			
			elmevio.logic.intf.appliers.RepositoryCmd.MMIntf _result = this.createRepositoryMM();
			return _result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static elmevio.logic.intf.types.OperationInfo getInitialOperation()
		{
			
			// A fresh document starts with no current report and no pending node operation.
			elmevio.logic.intf.types.OperationInfo _result = elmevio.logic.intf.types.OperationInfo.create((RRepCurrentDoc) null, RRepNodeCmd.createNone());
			return _result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static elmevio.reportschema.repository.ReportRepository getInitialRepositoryTree()
		{
			
			elmevio.reportschema.repository.RRepDataNodes dataNodes = RRepDataNodes.EMPTY;
			elmevio.reportschema.repository.RRepDirectories dirs = RRepDirectories.EMPTY;
			// Builds a root directory with id "0", no reports and no subdirectories, and passes
			// 1000 as the tree's second argument.
			elmevio.reportschema.repository.ReportRepository _result = ReportRepository.create(RRepDirectory.create("0", dataNodes, dirs, "Repozytorium"), 1000);
			return _result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static elmevio.logic.intf.appliers.RepositoryDocOption createRepository(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.appliers.FSPath pathOrNull)
		{
			
			// The file state is created with the changed flag false, so a just opened or created
			// repository counts as unchanged; pathOrNull is null for a new, unsaved repository.
			elmevio.logic.intf.appliers.RepositoryDocOption _result = elmevio.logic.intf.appliers.RepositoryDocOption.createValue(elmevio.logic.intf.appliers.RepositoryDoc.create(rep, RepositoryApplier.getInitialOperation(), RRepFileState.create(pathOrNull, false)));
			return _result;
		}
		
		/// <summary>
		/// Replaces the tree inside the held document and sets the changed flag, so every tree edit
		/// routed through here marks the file for saving.
		/// </summary>
		private void  chgRep(elmevio.reportschema.repository.ReportRepository repository)
		{
			
			elmevio.logic.intf.appliers.RepositoryDocOption op = this.repDocOpt;
			// With no document, this branch only reports through Err.info and leaves repDocOpt as
			// it was; any other option state throws.
			if (op.isNone())
			{
				
				ocean.common.Err.info("something wrong");
			}
			else if (op.isValue())
			{
				
				elmevio.logic.intf.appliers.RepositoryDoc x = (elmevio.logic.intf.appliers.RepositoryDoc) op.asValue();
				
				// The setters' results are kept, so each updated part is written back and then
				// wrapped again in a new option.
				x = x.setRep(repository);
				x = x.setFileState(x.getFileState().setIsChanged(true));
				repDocOpt = elmevio.logic.intf.appliers.RepositoryDocOption.createValue(x);
			}
			else
			{
				throw ocean.common.Err.errM(op);
			}
		}
		
		private elmevio.reportschema.repository.ReportRepository getRep()
		{
			
			
			elmevio.reportschema.repository.ReportRepository _result = this.getRepDoc().getRep();
			return _result;
		}
		
		/// <summary>
		/// Unlike chgRep, a missing document here throws, so callers that start with getRep or
		/// getRepDoc fail when no repository is open.
		/// </summary>
		private elmevio.logic.intf.appliers.RepositoryDoc getRepDoc()
		{
			
			elmevio.logic.intf.appliers.RepositoryDocOption repOp = this.repDocOpt;
			if (repOp.isNone())
			{
				
				throw ocean.common.Err.err();
			}
			elmevio.logic.intf.appliers.RepositoryDoc doc;
			if (repOp.isValue())
			{
				doc = (elmevio.logic.intf.appliers.RepositoryDoc) repOp.asValue();
			}
			else
			{
				throw ocean.common.Err.errM(repOp);
			}
			return doc;
		}
		
		private elmevio.logic.intf.appliers.RepositoryCmd.MMIntf createRepositoryMM()
		{
			
			elmevio.logic.intf.appliers.RepositoryCmd.MMIntf _result = new RepositoryApplier.RepositoryMM(this);
			return _result;
		}
		
		private static elmevio.logic.intf.appliers.RepositoryDocOption chgCurDoc(elmevio.logic.intf.appliers.RepositoryDoc repDoc, elmevio.logic.intf.types.RRepCurrentDoc curDocOrNull)
		{
			
			// Only the current-document part of the state changes; the pending operation and file
			// state are carried over.
			repDoc = repDoc.setState(repDoc.getState().setCurrentDoc(curDocOrNull));
			
			elmevio.logic.intf.appliers.RepositoryDocOption _result = RepositoryDocOption.createValue(repDoc);
			return _result;
		}
		
		/// <summary>
		/// The tree stores the last issued id, and the caller must store the returned value back
		/// with setUniqueIdent so the next call does not repeat it; if the tree holds 1000, this
		/// returns 1001.
		/// </summary>
		private static int getUniqueIdent(elmevio.reportschema.repository.ReportRepository tree)
		{
			int id = tree.getUniqueIdent();
			id += 1;
			int _result = id;
			return _result;
		}
		
		/// <summary>
		/// The labels are looked up from the root along the path, so they must be rebuilt whenever
		/// a node on that path is renamed.
		/// </summary>
		private static elmevio.logic.intf.types.RRepCurrentDoc figureCurDoc(elmevio.reportschema.repository.ReportRepository rep, elmevio.reportschema.document.ReposedReportPath path)
		{
			
			elmevio.logic.intf.types.StringArray labels = elmevio.logic.impl.RepositoryTreeHelper.getPathLabels(rep.getRoot(), path);
			
			
			elmevio.logic.intf.types.RRepCurrentDoc _result = elmevio.logic.intf.types.RRepCurrentDoc.create(path, labels);
			return _result;
		}
		
		/// <summary>
		/// Nothing changes when the path does not lead to a directory; the tree is then returned
		/// unchanged, including its unique id.
		/// </summary>
		private static elmevio.reportschema.repository.ReportRepository addDirectory(elmevio.reportschema.repository.RRepDirectory root, elmevio.reportschema.document.ReposedReportPath path, System.String label, elmevio.reportschema.repository.ReportRepository tree)
		{
			
			elmevio.reportschema.repository.RRepDirectory dir = RepositoryTreeHelper.tryFindDirectory(root, path);
			if (dir != null)
			{
				
				// The id is consumed and stored on the tree before it is used as the new
				// directory's id string.
				int id = getUniqueIdent(tree);
				tree = tree.setUniqueIdent(id);
				
				System.String idStr = java.lang.Integer.toString(id);
				ocean.common.Err.errN(idStr);
				
				elmevio.reportschema.repository.RRepDirectory newDir = RRepDirectory.create(idStr, RRepDataNodes.EMPTY, RRepDirectories.EMPTY, label);
				
				// Adds the new directory to the found directory's subdirectories, then writes that
				// directory back into the root at the same path, and the new root into the tree.
				dir = dir.setSubDirs(dir.getSubDirs().add(newDir));
				
				root = RepositoryTreeHelper.setRepDirectory(root, path, dir);
				tree = tree.setRoot(root);
			}
			return tree;
		}
		
		/// <summary>
		/// Unlike addDirectory, this checks the looked-up directory with Err.errN and receives its
		/// id from the caller, which has already stored it on the tree.
		/// </summary>
		private static elmevio.reportschema.repository.RRepDirectory addReport(elmevio.reportschema.repository.RRepDirectory root, elmevio.reportschema.document.ReposedReportPath path, System.String label, elmevio.reportschema.repository.ReposedReport report, System.String id)
		{
			
			elmevio.reportschema.repository.RRepDirectory dir = RepositoryTreeHelper.tryFindDirectory(root, path);
			
			ocean.common.Err.errN(dir);
			
			elmevio.reportschema.repository.RRepDataNode node = RRepDataNode.create(id, report, label);
			
			dir = dir.setReports(dir.getReports().add(node));
			
			return RepositoryTreeHelper.setRepDirectory(root, path, dir);
		}
		
		/// <summary>
		/// The last path element names the node to delete and the elements before it form the
		/// parent path; for a path [a, b, c] the parent path is [a, b] and c is removed.
		/// </summary>
		private static elmevio.reportschema.repository.RRepDirectory deleteNode(elmevio.reportschema.repository.RRepDirectory root, elmevio.reportschema.document.ReposedReportPath path)
		{
			
			// An empty path addresses the root itself, which is never deleted; the root comes back
			// unchanged.
			if (path.size() > 0)
			{
				
				elmevio.reportschema.document.ReposedReportPath pref = ReposedReportPath.EMPTY;
				
				for (int i = 0; i < path.size() - 1; i++)
				{
					
					pref = pref.add(path.get(i));
				}
				elmevio.reportschema.repository.RRepDirectory parent = RepositoryTreeHelper.tryDeleteTreeNode(root, pref, path.get(path.size() - 1));
				// When tryDeleteTreeNode gives null the root is left unchanged.
				if (parent != null)
				{
					
					root = RepositoryTreeHelper.setRepDirectory(root, pref, parent);
				}
			}
			return root;
		}
		
		private static elmevio.reportschema.repository.RRepDirectory setNodeLabel(elmevio.reportschema.repository.RRepDirectory root, elmevio.reportschema.document.ReposedReportPath path, System.String label)
		{
			
			if (path.size() > 0)
			{
				
				// As in deleteNode, the parent path is all elements but the last, and the last
				// element selects the node to relabel inside that parent.
				elmevio.reportschema.document.ReposedReportPath parentPath = path.remove(path.size() - 1);
				elmevio.reportschema.repository.RRepDirectory parent = RepositoryTreeHelper.trySetLabelTreeNode(root, parentPath, path.get(path.size() - 1), label);
				if (parent != null)
				{
					
					root = RepositoryTreeHelper.setRepDirectory(root, parentPath, parent);
				}
			}
			return root;
		}
		
		/// <summary>
		/// Moves a directory or report found at the from path into the directory at the to path; a
		/// directory match is tried before a report match.
		/// </summary>
		private static elmevio.reportschema.repository.RRepDirectory doPasteTreeNode(elmevio.reportschema.repository.RRepDirectory root, elmevio.reportschema.document.ReposedReportPath from, elmevio.reportschema.document.ReposedReportPath to)
		{
			
			elmevio.reportschema.repository.RRepDirectory dirTo = RepositoryTreeHelper.tryFindDirectory(root, to);
			// If the target is not a directory, the root is returned untouched and nothing is
			// deleted.
			if (dirTo != null)
			{
				
				elmevio.reportschema.repository.RRepDirectory fromDir = RepositoryTreeHelper.tryFindDirectory(root, from);
				if (fromDir != null)
				{
					
					dirTo = dirTo.setSubDirs(dirTo.getSubDirs().add(fromDir));
				}
				else
				{
					
					elmevio.reportschema.repository.RRepDataNode fromNode = RepositoryTreeHelper.tryFindReportNode(root, from);
					if (fromNode != null)
					{
						
						dirTo = dirTo.setReports(dirTo.getReports().add(fromNode));
					}
				}
				// The target is written back before the deletion, and the deletion then looks up
				// the source by its from path in the root that already holds the copy.
				root = RepositoryTreeHelper.setRepDirectory(root, to, dirTo);
				root = RepositoryApplier.deleteNode(root, from);
			}
			
			return root;
		}
		
		/// <summary>
		/// Returns what was held and leaves the applier empty, so later commands see the none case.
		/// </summary>
		public virtual elmevio.logic.intf.appliers.RepositoryDocOption dispose()
		{
			
			elmevio.logic.intf.appliers.RepositoryDocOption _repDocOpt = repDocOpt;
			repDocOpt = elmevio.logic.intf.appliers.RepositoryDocOption.createNone();
			return _repDocOpt;
		}
		
		/// <summary>
		/// Command object bound to one RepositoryApplier; every method works on owner.repDocOpt, so
		/// several instances made by getMM share one document.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/logic/intf/appliers/RepositoryCmd+MMIntf;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class RepositoryMM : elmevio.logic.intf.appliers.RepositoryCmd.MMIntf
		{
			/// <summary>
			/// Replaces any held document, so the opened repository starts with unchanged file
			/// state and no current report.
			/// </summary>
			public virtual void  openRepository(elmevio.reportschema.repository.ReportRepository rep, elmevio.logic.intf.appliers.FSPath path)
			{
				owner.repDocOpt = RepositoryApplier.createRepository(rep, path);
			}
			public virtual void  setNewEmptyRepository()
			{
				owner.repDocOpt = RepositoryApplier.createRepository(RepositoryApplier.getInitialRepositoryTree(), null);
			}
			/// <summary>
			/// Records the new path and clears the changed flag; the tree itself is left as it is.
			/// </summary>
			public virtual void  saveRepositoryAs(elmevio.logic.intf.appliers.FSPath path)
			{
				
				elmevio.logic.intf.appliers.RepositoryDocOption op = owner.repDocOpt;
				if (op.isNone())
				{
					
					ocean.common.Err.info("something wrong");
				}
				else if (op.isValue())
				{
					
					elmevio.logic.intf.appliers.RepositoryDoc x = (elmevio.logic.intf.appliers.RepositoryDoc) op.asValue();
					
					x = x.setFileState(RRepFileState.create(path, false));
					owner.repDocOpt = elmevio.logic.intf.appliers.RepositoryDocOption.createValue(x);
				}
				else
				{
					throw ocean.common.Err.errM(op);
				}
			}
			/// <summary>
			/// Drops the document; after this, commands that use getRep or getRepDoc throw.
			/// </summary>
			public virtual void  closeRepository()
			{
				owner.repDocOpt = elmevio.logic.intf.appliers.RepositoryDocOption.createNone();
			}
			
			public virtual void  setRepositoryUnchanged()
			{
				
				elmevio.logic.intf.appliers.RepositoryDocOption op = owner.repDocOpt;
				if (op.isNone())
				{
					
					ocean.common.Err.info("something wrong");
				}
				else if (op.isValue())
				{
					
					elmevio.logic.intf.appliers.RepositoryDoc x = (elmevio.logic.intf.appliers.RepositoryDoc) op.asValue();
					
					x = x.setFileState(x.getFileState().setIsChanged(false));
					owner.repDocOpt = elmevio.logic.intf.appliers.RepositoryDocOption.createValue(x);
				}
				else
				{
					throw ocean.common.Err.errM(op);
				}
			}
			
			/// <summary>
			/// Sets the report at path as the current document, with labels derived from the
			/// current tree.
			/// </summary>
			public virtual void  setOpenedReport(elmevio.reportschema.document.ReposedReportPath path)
			{
				
				elmevio.logic.intf.appliers.RepositoryDocOption op = owner.repDocOpt;
				if (op.isNone())
				{
					
					ocean.common.Err.info("something wrong");
				}
				else if (op.isValue())
				{
					
					elmevio.logic.intf.appliers.RepositoryDoc x = (elmevio.logic.intf.appliers.RepositoryDoc) op.asValue();
					
					elmevio.logic.intf.types.RRepCurrentDoc curDocOrNull = RepositoryApplier.figureCurDoc(x.getRep(), path);

					owner.repDocOpt = RepositoryApplier.chgCurDoc(x, curDocOrNull);
				}
				else
				{
					throw ocean.common.Err.errM(op);
				}
			}
			/// <summary>
			/// Throws when no repository is open, because it reads the document through getRepDoc.
			/// </summary>
			public virtual void  closeReport()
			{
				
				elmevio.logic.intf.appliers.RepositoryDoc doc = owner.getRepDoc();
				
				owner.repDocOpt = RepositoryApplier.chgCurDoc(doc, null);
			}
			
			/// <summary>
			/// The directory is added under path, and its label is the given label.
			/// </summary>
			public virtual void  createDirectory(elmevio.reportschema.document.ReposedReportPath path, System.String label)
			{
				
				elmevio.reportschema.repository.ReportRepository rep = owner.getRep();
				
				
				elmevio.reportschema.repository.RRepDirectory root = rep.getRoot();
				owner.chgRep(RepositoryApplier.addDirectory(root, path, label, rep));
			}
			public virtual void  delete(elmevio.reportschema.document.ReposedReportPath path)
			{
				
				elmevio.reportschema.repository.ReportRepository rep = owner.getRep();
				
				elmevio.reportschema.repository.RRepDirectory root = rep.getRoot();
				root = RepositoryApplier.deleteNode(root, path);
				owner.chgRep(rep.setRoot(root));
			}
			/// <summary>
			/// Adds the shared empty report under path without making it the current document.
			/// </summary>
			public virtual void  createEmptyReport(elmevio.reportschema.document.ReposedReportPath path, System.String label)
			{
				
            	createReport(EMPTY_REPOSED_REPORT, path, label, false);
			}
			
			public virtual void  setReportInPath(elmevio.reportschema.repository.ReposedReport rep, elmevio.reportschema.document.ReposedReportPath path)
			{
				
				elmevio.reportschema.repository.ReportRepository repo = owner.getRep();
				elmevio.reportschema.repository.RRepDirectory root = repo.getRoot();
				
				// The tree change goes through chgRep below, so the file is marked as changed.
				root = RepositoryTreeHelper.setReportInPath(root, path, rep);
				
				owner.chgRep(repo.setRoot(root));
			}
			
			public virtual void  setLabel(elmevio.reportschema.document.ReposedReportPath path, System.String label)
			{
                
				elmevio.reportschema.repository.ReportRepository rep = owner.getRepDoc().getRep();
				
				elmevio.reportschema.repository.RRepDirectory root = RepositoryApplier.setNodeLabel(rep.getRoot(), path, label);
				
				owner.chgRep(rep.setRoot(root));
				// Must run after chgRep so the current document's labels are recomputed from the
				// relabelled tree.
				refreshCurDocLabel();
			}
			
			private void  refreshCurDocLabel()
			{
				
				// The document is read again so the relabelled tree is used; when no report is
				// current, nothing more changes.
				elmevio.logic.intf.appliers.RepositoryDoc repDoc = owner.getRepDoc();
				elmevio.logic.intf.types.RRepCurrentDoc curDoc = repDoc.getState().tryGetCurrentDoc();
				if (curDoc != null)
				{
					
					curDoc = RepositoryApplier.figureCurDoc(repDoc.getRep(), curDoc.getPath());
					
					owner.repDocOpt = RepositoryApplier.chgCurDoc(repDoc, curDoc);
				}
			}
			
			/// <summary>
			/// Only the pending node operation in the state changes; with no document this branch
			/// only reports through Err.info.
			/// </summary>
			private void  chgNodesOperationState(elmevio.logic.intf.types.RRepNodeCmd op)
			{
				
				elmevio.logic.intf.appliers.RepositoryDocOption repDocOpOp = owner.repDocOpt;
				if (repDocOpOp.isNone())
				{
					
					ocean.common.Err.info("something wrong");
				}
				else if (repDocOpOp.isValue())
				{
					
					elmevio.logic.intf.appliers.RepositoryDoc repDocOp = (elmevio.logic.intf.appliers.RepositoryDoc) repDocOpOp.asValue();
					
					repDocOp = repDocOp.setState(repDocOp.getState().setOperation(op));
					owner.repDocOpt = elmevio.logic.intf.appliers.RepositoryDocOption.createValue(repDocOp);
				}
				else
				{
					throw ocean.common.Err.errM(repDocOpOp);
				}
			}
			
			/// <summary>
			/// Only records the node to move; the tree changes later in pasteTreeNode.
			/// </summary>
			public virtual void  moveTreeNode(elmevio.reportschema.document.ReposedReportPath value)
			{
				
				
				this.chgNodesOperationState(RRepNodeCmd.createMoveFromTree(value));
			}
			
			public virtual void  pasteTreeNode(elmevio.reportschema.document.ReposedReportPath from, elmevio.reportschema.document.ReposedReportPath to)
			{
				
				
				// The tree is taken before the operation state is cleared, but both
				// chgNodesOperationState and chgRep read owner.repDocOpt fresh, so the cleared
				// operation and the new tree both end up in the held document.
				elmevio.reportschema.repository.ReportRepository rep = owner.getRep();
				elmevio.reportschema.repository.RRepDirectory root0 = rep.getRoot();
				
				elmevio.reportschema.repository.RRepDirectory root1 = RepositoryApplier.doPasteTreeNode(root0, from, to);
				
				this.chgNodesOperationState(RRepNodeCmd.createNone());
				
				owner.chgRep(rep.setRoot(root1));
			}
			
			/// <summary>
			/// The new report's id comes from the tree counter, is stored on the tree and is used
			/// as the node id string; if the counter held 1001, the node gets "1001".
			/// </summary>
			public virtual void  createReport(elmevio.reportschema.repository.ReposedReport report, elmevio.reportschema.document.ReposedReportPath path, System.String label, bool setAsCurrent)
			{
				
				elmevio.reportschema.repository.ReportRepository rep = owner.getRep();
				int id = RepositoryApplier.getUniqueIdent(rep);
				rep = rep.setUniqueIdent(id);
				System.String idStr = ""+id;
				elmevio.reportschema.repository.RRepDirectory root = RepositoryApplier.addReport(rep.getRoot(), path, label, report, idStr);
				rep = rep.setRoot(root);
				
				owner.chgRep(rep);
				// The opened report's path is the directory path plus the new id, so for path [a]
				// and id 1001 it becomes [a, "1001"].
				if (setAsCurrent)
				{
					
					setOpenedReport(path.add(idStr));
				}
			}
			/// <summary>
			/// Binds this command object to the applier whose repDocOpt it reads and replaces.
			/// </summary>
			public RepositoryMM(RepositoryApplier enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(RepositoryApplier enclosingInstance)
			{
				this.owner = enclosingInstance;
			}
			private RepositoryApplier owner;
		}
	}
}
