/*
 * Connects repository-tree UI actions to the repository model's commands and to the application's
 * document opener. Most tree edits, such as create, delete, rename, move and paste, go straight to
 * repTreeMM. Opening a report for editing first asks the report file handler to close the current
 * document and stops if that fails. Otherwise it builds an ElmevioGrs from the stored report,
 * opens it, and only then marks the node as the opened report. The repository and its operation
 * state are both read from the shared repTreeM model, which may hold no document; pasting relies
 * on a move operation already recorded in that state.
 */
using ocean.models;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.reportschema.repository;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.lang;
using elmevio.ui.compLib.types;
using FSPath = elmevio.ui.compLib.types.FSPath;
using elmevio.ufn.intf.types;
namespace elmevio.ui.appLogic.portal.repository.impl
{
	public class RepositoryCompHandler
	{
		private readonly Model repTreeM;

		private readonly RepositoryCmd.MMIntf repTreeMM;

		private readonly AppCmd.MMIntf appMM;

		private readonly ReposedReportFileHandler reposedRepOperations;

		private readonly Dictionary dictionary;

		public RepositoryCompHandler(Model repTreeM, RepositoryCmd.MMIntf repTreeMM, AppCmd.MMIntf appMM, ReposedReportFileHandler reposedReportFileHandler, Dictionary dictionary)
		{
			this.repTreeM=repTreeM;
			this.repTreeMM=repTreeMM;
			this.appMM=appMM;
			reposedRepOperations=reposedReportFileHandler;
			this.dictionary=dictionary;
		}
		
		public virtual void  addGrsToRepository(FSPath path, ReposedReportPath dirPtr, System.String label)
		{
			ReposedReport grs=reposedRepOperations.tryReadFromGrs(TypeConverter.fromCompLib(path));
			// If tryReadFromGrs returns null, the call ends without touching the tree.
			if (grs==null)
				return ;
			repTreeMM.createReport(grs, dirPtr, label, false);
		}

		public virtual void  createDirectory(ReposedReportPath elemPtr, System.String label)
		{
			repTreeMM.createDirectory(elemPtr, label);
		}

		public virtual void  createEmptyReport(ReposedReportPath elemPtr, System.String label)
		{
			repTreeMM.createEmptyReport(elemPtr, label);
		}

		public virtual void  delete(ReposedReportPath elemPtr)
		{
			repTreeMM.delete(elemPtr);
		}

		public virtual void  editGrs(ReposedReportPath elemPtr, RSQueryArgs args)
		{
		    ReposedReport theReport = tryGetReport(elemPtr);
		    if (theReport == null)
		    	return;
            // The args are checked against the report's entity params, value params and schema;
            // when the corrected args differ, they replace the caller's.
            RSQueryArgs correctedArgs = ArgsHelper.correctArgs(args, theReport.getRpt().getEntityParams(),theReport.getRpt().getValueParams(),theReport.tryGetOddlSchema());
		    if (!correctedArgs.eq(args))
		    	args = correctedArgs;
		    // This overload opens the report with empty data and does not check whether the report
		    // is already open, so it reopens it.
		    editGrs(theReport, elemPtr, args, TreeData.EMPTY);
		}

		public virtual void  editGrs(ReposedReportPath elemPtr)
		{
	        ReposedReport theReport = tryGetReport(elemPtr);
	        if(theReport == null)
	            return;
	        // Uses the report's stored args and data, and does nothing when this path is already
	        // the opened report.
	        if (!isCurrentlyOpen(elemPtr))
	        	editGrs(theReport, elemPtr, theReport.getArgs(), theReport.getData());
		}
	    
		private void  editGrs(ReposedReport rep, ReposedReportPath elemPtr, RSQueryArgs args, TreeData data)
		{
			// If the current document can't be closed, nothing is opened and the opened-report
			// marker is left unchanged.
			bool closed=reposedRepOperations.close(false);
			if (!closed)
				return ;
			ElmevioGrs grs=prepareGrs(rep, data, args);
			appMM.openGrsWithoutFSPath(grs, SimpleDataDictHelper.getSimpleDataDict(dictionary));
			// Runs only after the document is opened, so the tree marks a report only once it has
			// actually been opened.
			repTreeMM.setOpenedReport(elemPtr);
		}

		private ReposedReport tryGetReport(ReposedReportPath elemPtr)
		{
		    ReportRepository rep = tryGetRepository();
		    if (rep == null)
		        return null;
		    // Walks down from the root to find the node at elemPtr; a missing node gives null.
		    RRepDataNode node = ReportsTreeHelper.tryFindReportNode(rep.getRoot(), elemPtr);
		    if (node == null)
		        return null;
		    return node.getReport();
		}

		private bool isCurrentlyOpen(ReposedReportPath path)
		{
		    OperationInfo state = tryGetState();
		    if (state == null)
		        return false;
		    RRepCurrentDoc currEdited = state.tryGetCurrentDoc();
		    if (currEdited == null) // no current report
		        return false;
            // Compares the whole path, so a report with the same label in another directory does
            // not match.
            return currEdited.getPath().eq(path);
		}

        
        private static ElmevioGrs prepareGrs(ReposedReport rep, TreeData data, RSQueryArgs args)
        {
            DatabaseServerOption edge = DatabaseServerOption.createNone();
            // Passes null limits, no compact schema, no file path and a none server option, so the
            // document exists only in memory, which fits openGrsWithoutFSPath.
            ElmevioGrs grs = ElmevioGrs.create(rep.getRpt(), data, (TreeDataLimits)null, (ODDLCompact)null, rep.tryGetOddlSchema(), args, (DataLimit)null, edge, (UFNFilePath)null);
        	return grs;
        }

        private RepositoryDocOption unwrap(Model repositoryM)
        {
        	// The model must hold a RepositoryDocOption; any other value makes this cast throw.
        	RepositoryDocOption repositoryDoc = (RepositoryDocOption)repositoryM.get();
	    	return repositoryDoc;
        }

        private ReportRepository tryGetRepository()
        {
            RepositoryDocOption option = unwrap(repTreeM);
            // None gives null and a value gives the repository; any other option state reaches the
            // throw below.
            if(option.isNone())
                return null;
            else if(option.isValue())
                return option.asValue().getRep();

           throw ocean.common.Err.errM(option);
        }

        private OperationInfo tryGetState()
		{
            RepositoryDocOption option = unwrap(repTreeM);
            if(option.isNone())
                return null;
            else if(option.isValue())
                return option.asValue().getState();

            throw ocean.common.Err.errM(option);
		}

        #region Repository

		public virtual void  changeNodeName(ReposedReportPath elemPtr, System.String label)
        {
			repTreeMM.setLabel(elemPtr, label);
		}

		public virtual void  moveTreeNode(ReposedReportPath elemPtr)
        {
			repTreeMM.moveTreeNode(elemPtr);
		}

		public virtual bool  pasteTreeNode(ReposedReportPath to)
        {
			OperationInfo state=tryGetState();
		    ocean.common.Err.errN(state);
		    RRepNodeCmd op = state.getOperation();
		    // Pasting with no recorded operation is an error, not a no-op.
		    if (op.isNone())
		        throw ocean.common.Err.err();
		    if (op.isMoveFromTree())
		    {
		        ReposedReportPath from = op.asMoveFromTree();
		        // Refuses a paste into the moved node itself or one of its descendants, and
		        // refuses to move a subtree that contains the edited report; both cases return
		        // false and leave the tree unchanged.
		        if (!isParentOrSelf(from, to) && !containsEdited(from, state))
                {
                    repTreeMM.pasteTreeNode(from, to);
		            return true;
		        }
		        return false;
		    }

		    // Recorded operations other than move-from-tree are not supported here.
		    throw ocean.common.Err.errM(op);
		}

	    private static bool containsEdited(ReposedReportPath from, OperationInfo state)
        {
	        RRepCurrentDoc currentDoc = state.tryGetCurrentDoc();
	        // With no current document, nothing being edited can be inside the moved subtree.
	        if (currentDoc != null)
                return isParentOrSelf(from, currentDoc.getPath());
	        return false;
	    }

	    /// <summary>
	    /// Prefix test on path components: [a,b] against [a,b,c] gives true, [a,b] against [a,c]
	    /// fails at index 1, [a,b,c] against [a,b] fails on size, and equal paths give true.
	    /// </summary>
	    private static bool isParentOrSelf(ReposedReportPath parentCand, ReposedReportPath path)
        {
	        if (parentCand.size() > path.size())
	           return false;
	        int compSize = parentCand.size();
	        for (int i = 0; i < compSize; i++)
    	        if (parentCand.get(i).Equals(path.get(i)) == false)
	                return false;
	        return true;
	    }

        #endregion
	}
}
