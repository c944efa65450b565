/*
 * Coordinates opening, saving and closing of a report repository and of the report currently being
 * edited in it. Before a repository is replaced or closed, the edited report is settled first,
 * then the repository, each through a yes/no/cancel prompt. An edited report is stored into the
 * repository tree through the command interfaces. The repository is written to a "rep" file
 * together with the compacted UFN schema through the FileOperationsHandler. State comes from the
 * shared repository-tree, document and logic models. Report saves return a three-state Boolean:
 * null means the user cancelled and stops the whole operation, while TRUE and FALSE both let it go
 * on.
 */
using System;

using ocean.common;
using ocean.models;

using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.reportschema.repository;
using elmevio.odl.intf.types.erschema;

using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;

using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.dialogs;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.appLogic.portal.repository;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.lang;

using elmevio.ufn.intf.types;
using elmevio.ufn;

using Boolean = java.lang.Boolean;
using FSPath = elmevio.ui.compLib.types.FSPath;

namespace elmevio.ui.appLogic.mgrs.operations
{
   public class RepositoryFileOperations
   {
      /// <summary>
      /// Shared empty ODDL schema passed whenever a UFN is opened from a repository file or created
      /// empty.
      /// </summary>
      private static readonly ODDLSchema EMPTY_ODDL = JDGRSchemaOper.getEmptyODDL();

      /// <summary>
      /// Each call returns a new handler bound to this instance, so its save, close and read calls
      /// reuse this object's prompts and models.
      /// </summary>
      public virtual ReposedReportFileHandler createReposedReportHandler()
      {
         ReposedReportFileHandler handler = new MyReposedReportFileHandler(this);
         return handler;
      }

      /// <summary>
      /// Extension used both for the file dialogs' filter and to fix the suggested save path.
      /// </summary>
      private const string REPOS_EXT = "rep";

      private readonly Monitor @lock = new Monitor();
      private readonly ParentComp parentComp;
      private readonly CompsFactory cFactory;
      private readonly Model repTreeM;
      private readonly Model docM;
      private readonly DocumentCmd.MMIntf docMM;
      private readonly AppCmd.MMIntf appMM;
      private readonly RepositoryCmd.MMIntf repTreeMM;
      private readonly FileOperationsHandler handler;
      private readonly Model elStateModel;
      private readonly Dictionary dictionary;

      public RepositoryFileOperations(ParentComp parentComp, CompsFactory cFactory, Model repTreeM, DocumentCmd.MMIntf docMM, Model docM, Model elStateModel, RepositoryCmd.MMIntf repTreeMM, AppCmd.MMIntf appMM, FileOperationsHandler fileOperationsHandler, Dictionary dictionary)
      {
         this.cFactory = cFactory;
         this.parentComp = parentComp;
         this.repTreeM = repTreeM;
         this.docM = docM;
         this.docMM = docMM;
         this.elStateModel = elStateModel;
         this.repTreeMM = repTreeMM;
         this.appMM = appMM;
         handler = fileOperationsHandler;
         this.dictionary = dictionary;
      }

      /// <summary>
      /// The cast assumes the model holds a RepositoryDocOption; any other content throws
      /// InvalidCastException.
      /// </summary>
      private RepositoryDocOption unwrap(Model repositoryM)
      {
         RepositoryDocOption repOpt = (RepositoryDocOption) repositoryM.get();
         return repOpt;
      }

      /// <summary>
      /// A None option yields null, a value yields its repository, and any other variant is an
      /// error.
      /// </summary>
      private ReportRepository tryGetRepository()
      {
         RepositoryDocOption repOpt = unwrap(repTreeM);
         ReportRepository reposOrNull;
         if (repOpt.isNone())
         {
            reposOrNull = null;
         }
         else if (repOpt.isValue())
         {
            reposOrNull = repOpt.asValue().getRep();
         }
         else
         {
            throw Err.errM(repOpt);
         }
         return reposOrNull;
      }

      /// <summary>
      /// Requires an open repository; a null result is reported through Err.errN.
      /// </summary>
      private ReportRepository getRepository()
      {
         ReportRepository repos = tryGetRepository();
         Err.errN(repos);
         return repos;
      }

      /// <summary>
      /// Follows the same None/value/error rule as tryGetRepository, but returns the file state
      /// holding the changed flag and file path.
      /// </summary>
      private RRepFileState tryGetFileState()
      {
         RepositoryDocOption repOpt = unwrap(repTreeM);
         RRepFileState fileStateOrNull;
         if (repOpt.isNone())
         {
            fileStateOrNull = null;
         }
         else if (repOpt.isValue())
         {
            fileStateOrNull = repOpt.asValue().getFileState();
         }
         else
         {
            throw Err.errM(repOpt);
         }
         return fileStateOrNull;
      }

      /// <summary>
      /// Unlike the try-variants, a None option is an error here, so callers must already know a
      /// repository is open.
      /// </summary>
      private OperationInfo getState()
      {
         RepositoryDocOption repOpt = unwrap(repTreeM);
         if (repOpt.isNone())
         {
            throw Err.err();
         }
         OperationInfo state;
         if (repOpt.isValue())
         {
            state = repOpt.asValue().getState();
         }
         else
         {
            throw Err.errM(repOpt);
         }
         return state;
      }

      /// <summary>
      /// Shows the localized text held by the given model in an error box titled with the generic
      /// error caption.
      /// </summary>
      private void showErrMsg(Model msg)
      {
         MsgBox.getInformMsgBox(cFactory, dictionary).showError(parentComp, dictionary.getMessageError(), (string) msg.get());
      }

      private QuestionMsgBox createQuestionMsgBox()
      {
         QuestionMsgBox qb = MsgBox.getQuestionMsgBox(cFactory, dictionary);
         return qb;
      }

      /// <seealso cref="MyReposedReportFileHandler.saveGrs(ElmevioGrs)" />
      private bool saveReportFile(ReposedReport rep)
      {
         // A null current document means the report has never been stored in the repository. The
         // user then picks a location in the directory tree, and cancelling returns false with the
         // change flag left set.
         RRepCurrentDoc currentFileOrNull = getState().tryGetCurrentDoc();
         bool saved;
         if (currentFileOrNull == null)
         {
            CreateRepEmptyReportCmd repPath = RepositoryDirsTree.tryShow(cFactory, parentComp, dictionary, getRepository());
            if (repPath != null)
            {
               repTreeMM.createReport(rep, repPath.getPath(), repPath.getLabel(), true);
            }
            else
            {
               return false; // cancel
            }
         }
         else
         {
            // An already stored report is overwritten at its existing repository path.
            repTreeMM.setReportInPath(rep, currentFileOrNull.getPath());
         }
         // Clearing the flag after either branch keeps trySaveGrsIfChg from prompting again for
         // the same edit.
         docMM.setIsChangedDocument(false);
         saved = true;
         return saved;
      }

      private bool saveRepositoryIfChg()
      {
         RRepFileState fState = tryGetFileState();
         bool savedOrRejected;
         // No prompt is needed when no repository is open, or when neither the repository nor the
         // UFN has changed.
         if (fState == null || (!fState.getIsChanged() && !hasUfnChanged()))
         {
            savedOrRejected = true;
         }
         else
         {
            MsgBoxResult btn = askForSavingRepFile(OperationsHelper.getRepositoryName(fState, dictionary));
            if (btn.isNO())
            {
               // Choosing No discards the repository changes and still counts as success, so the
               // caller goes on.
               savedOrRejected = true;
            }
            else if (btn.isCANCEL() || btn.isDialogCancel())
            {
               savedOrRejected = false;
            }
            else if (btn.isYES())
            {
               savedOrRejected = saveRepository();
            }
            else if (btn.isOK() || btn.isAPPLY())
            {
               // YES_NO_CANCEL dialogs should not return OK or APPLY, so either result is treated
               // as an error.
               throw Err.err();
            }
            else
            {
               throw Err.err();
            }
         }
         return savedOrRejected;
      }

      /// <summary>
      /// Returns true when no repository is open or its pending work was saved or discarded.
      /// Returns false when the user cancelled at either prompt.
      /// </summary>
      private bool ensureAllSaved()
      {
         bool okOrCancel;

         if (isRepositoryOpen())
         {
            // we should save it to file before we lost it at all
            Boolean sGrs = trySaveGrsIfChg();
            if (sGrs == null)
            {
               okOrCancel = false;
            }
            else
            {
               bool saved = saveRepositoryIfChg();
               if (saved)
               {
                  // The report document is closed only after the repository prompt succeeds, so
                  // cancelling there leaves the report open.
                  appMM.closeGrs();
               }
               okOrCancel = saved;
            }
         }
         else
         {
            okOrCancel = true;
         }
         return okOrCancel;
      }

      private bool isRepositoryOpen()
      {
         bool isOpen = tryGetRepository() != null;
         return isOpen;
      }

      /// <summary>
      /// Prompts only when a document exists and is changed; otherwise it returns TRUE without
      /// asking.
      /// </summary>
      private Boolean trySaveGrsIfChg()
      {
         Document curDoc = getDocument().tryGetDocument();
         Boolean sGrs;
         if (curDoc != null && curDoc.getIsChanged())
         {
            // we should save it to file before we lost it at all
            sGrs = trySaveGrs();
         }
         else
         {
            sGrs = Boolean.TRUE;
         }
         return sGrs;
      }

      /// <returns> false -> reject </returns>
      public virtual bool saveRepository()
      {
         // The report is settled first, so a report saved into the tree is included when the
         // repository file is written.
         Boolean sGrs = trySaveGrsIfChg();
         bool saved;
         if (sGrs == null)
         {
            saved = false;
         }
         else
         {
            RRepFileState fState = tryGetFileState();

            bool ufnChanged = hasUfnChanged();

            // A null file state means no repository is open, which is an error for this public
            // entry point.
            Err.errN(fState);
            if (fState.getIsChanged() || ufnChanged)
            {
               // A repository that was never written has no path, so saving falls through to the
               // Save As dialog.
               FSPath path = tryGetPath(fState);
               if (path != null)
               {
                  ReportRepository repository = getRepository();
                  bool savedResult = saveRep(path, repository);
                  if (savedResult)
                  {
                     // Both change flags are cleared only after a successful write; a failed write
                     // keeps them for the next attempt.
                     repTreeMM.setRepositoryUnchanged();
                     docMM.setIsChangedUfn(false);
                  }
                  saved = savedResult;
               }
               else
               {
                  saved = doSaveRepAs();
               }
            }
            else
            {
               saved = true;
            }
         }
         return saved;
      }

      private static FSPath tryGetPath(RRepFileState fState)
      {
         elmevio.logic.intf.appliers.FSPath filePath = fState.tryGetFilePath();
         FSPath path;
         if (filePath == null)
         {
            path = null;
         }
         else
         {
            path = TypeConverter.toCompLib(filePath);
         }
         return path;
      }

      /// <summary>
      /// UFN edits count as repository changes because prepareRepFile stores the UFN inside the
      /// repository file.
      /// </summary>
      private bool hasUfnChanged()
      {
         bool changed = getDocument().getUfn().getIsChanged();
         return changed;
      }

      /// <returns> false -> reject </returns>
      public virtual bool saveRepositoryAs()
      {
         // Settles the edited report as saveRepository does, but always asks for a new file name
         // afterwards.
         Boolean sGrs = trySaveGrsIfChg();
         bool saved;
         if (sGrs == null)
         {
            saved = false;
         }
         else
         {
            saved = doSaveRepAs();
         }
         return saved;
      }

      private bool doSaveRepAs()
      {
         // The suggested path starts at "./" and gets the "rep" extension appended using the
         // handler's file separator.
         FSPath dir = FSPath.create("./");
         ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.getReportFileFilterDescr(), REPOS_EXT);
         dir = FileHelper.fixPathExtension(dir, REPOS_EXT, handler.getFileSeparator());
         FileDialogResult file = cFactory.showSaveFileDialog(parentComp, dir, filter, dictionary, REPOS_EXT, createQuestionMsgBox());

         bool saved;
         if (file.isOK())
         {
            FSPath result = file.asOK();
            ReportRepository repository = getRepository();
            bool ok = saveRep(result, repository);
            if (ok)
            {
               // The new path becomes the repository's path only after the file was written
               // successfully.
               repTreeMM.saveRepositoryAs(TypeConverter.fromCompLib(result));
               docMM.setIsChangedUfn(false);
            }
            saved = ok;
         }
         else if (file.isCANCEL())
         {
            saved = false;
         }
         else
         {
            // Any dialog result other than OK or CANCEL is unexpected and raises an error.
            throw Err.errM(file);
         }
         return saved;
      }

      /// <summary>
      /// A false result and a UserError are both reported to the user with the same cannot-save
      /// message.
      /// </summary>
      private bool saveRep(FSPath path, ReportRepository repository)
      {
         ReportRepositoryFile repFile = prepareRepFile(repository);
         bool saved;
         try
         {
            saved = handler.saveRepository(path, repFile);
         }
         catch (UserError e)
         {
            e.printStackTrace();
            saved = false;
         }
         if (!saved)
         {
            showErrMsg(dictionary.getCannotSaveFile());
         }
         return saved;
      }

      /// <summary>
      /// Bundles the repository with the current UFN schema from the logic model, compacted before
      /// serialization.
      /// </summary>
      private ReportRepositoryFile prepareRepFile(ReportRepository repository)
      {
         UFSchema ufn = getLogic().getUfs();
         UFSchemaCompact compact = elmevio.ufn.UFNFactory.create().compactify(ufn);
         ReportRepositoryFile repFile = ReportRepositoryFile.create(repository, compact);
         return repFile;
      }

      public virtual void openRepository()
      {
         // A cancelled save prompt aborts before the open dialog is shown.
         if (!ensureAllSaved())
         {
            return;
         }
         choosePathAndOpen();
      }

      /// <summary>
      /// Asks for a repository file and opens it; a cancelled dialog opens nothing.
      /// </summary>
      private void choosePathAndOpen()
      {
         ExtensionFilter filter = FileHelper.createSingleExtFilter(dictionary.getReportFileFilterDescr(), REPOS_EXT);
         FileDialogResult file = cFactory.showOpenFileDialog(parentComp, FSPath.create("./"), filter, dictionary);
         if (file.isOK())
         {
            open(file.asOK());
         }
         else if (!file.isCANCEL())
         {
            throw Err.errM(file);
         }
      }

      /// <summary>
      /// On a successful read, the repository tree and its UFN are opened from the file. A failed
      /// read changes nothing, because tryReadRepository has already shown the error.
      /// </summary>
      private bool open(FSPath path)
      {
         ReportRepositoryFile rrep = tryReadRepository(path);
         bool ok;
         if (rrep != null)
         {
            repTreeMM.openRepository(rrep.getRep(), TypeConverter.fromCompLib(path));
            // The UFN is opened without a file path because it lives inside the repository file.
            appMM.openUfnWithoutFSPath(rrep.getUfn(), EMPTY_ODDL);
            ok = true;
         }
         else
         {
            ok = false;
         }
         return ok;
      }

      /// <summary>
      /// Nothing is closed if the user cancels. On success, ensureAllSaved has already closed the
      /// report document.
      /// </summary>
      public virtual void closeRepository()
      {
         if (ensureAllSaved())
         {
            repTreeMM.closeRepository();
         }
      }

      /// <summary>
      /// Both a null result and a UserError are reported to the user as an incorrect file type, and
      /// null is returned.
      /// </summary>
      private ReportRepositoryFile tryReadRepository(FSPath path)
      {
         ReportRepositoryFile reposedRep;
         try
         {
            reposedRep = handler.tryReadRepository(path);
         }
         catch (UserError e)
         {
            e.printStackTrace();
            reposedRep = null;
         }
         if (reposedRep == null)
         {
            showErrMsg(dictionary.getIncorrectFileType());
         }
         return reposedRep;
      }

      /// <summary>
      /// The current work must be settled first; then an empty repository and an empty UFN replace
      /// it.
      /// </summary>
      public virtual void openNewRepository()
      {
         if (!ensureAllSaved())
         {
            return;
         }
         repTreeMM.setNewEmptyRepository();
         appMM.openEmptyUfn(EMPTY_ODDL);
      }

      private DocumentOption getDocument()
      {
         DocumentOption docImp = (DocumentOption) docM.get();
         return docImp;
      }

      /// <summary>
      /// Returns FALSE for No, null for Cancel or a closed dialog, and for Yes the result of
      /// saveReportFile.
      /// </summary>
      private Boolean trySaveGrs()
      {
         MsgBoxResult btnId = askForSavingFile(dictionary);

         Boolean saved;
         if (btnId.isNO())
         {
            saved = Boolean.FALSE;
         }
         else if (btnId.isCANCEL() || btnId.isDialogCancel())
         {
            saved = null;
         }
         else if (btnId.isYES())
         {
            ReposedReport rs = tryPrepareRSReport(getDocument(), getLogic().getDocumentLogicState());
            if (rs != null)
            {
               // FALSE here comes from a cancelled location dialog; callers stop only on null, so
               // the operation continues.
               saved = new Boolean(saveReportFile(rs));
            }
            else
            {
               // Without a logic state there is no report to store, so nothing is saved and FALSE
               // is returned.
               saved = Boolean.FALSE;
            }
         }
         else if (btnId.isOK() || btnId.isAPPLY())
         {
            throw Err.err();
         }
         else
         {
            throw Err.err();
         }
         return saved;
      }

      private MsgBoxResult askForSavingUFNFile(string fileName)
      {
         MsgBoxResult btnId = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(), dictionary.getSaveFileTitle(), dictionary.getSaveUfnFileMessage(new ConstModel(fileName)), ButtonsConsts.YES_NO_CANCEL, dictionary);
         return btnId;
      }

      /// <summary>
      /// Asks with a generic message that names no file.
      /// </summary>
      private MsgBoxResult askForSavingFile(Dictionary dictionary)
      {
         MsgBoxResult btnId = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(), dictionary.getSaveFileTitle(), dictionary.getSaveFileMessageSimple(), ButtonsConsts.YES_NO_CANCEL, dictionary);
         return btnId;
      }

      /// <summary>
      /// The prompt names the repository file, as derived by OperationsHelper from the file state.
      /// </summary>
      private MsgBoxResult askForSavingRepFile(string fileName)
      {
         MsgBoxResult btnId = MsgBox.show(parentComp, cFactory, MsgBoxIcon.createQUESTION(), dictionary.getSaveFileTitle(), dictionary.getSaveRepFileMessage(new ConstModel(fileName)), ButtonsConsts.YES_NO_CANCEL, dictionary);
         return btnId;
      }

      /// <summary>
      /// Builds the report to store from the current document and logic state. It returns null when
      /// no document exists or the logic state is None, and throws for any other logic variant.
      /// </summary>
      private static ReposedReport tryPrepareRSReport(DocumentOption docOpt, DocumentLogicState logic)
      {
         Document docIsValid = docOpt.tryGetDocument();
         ReposedReport rs;
         if (docIsValid != null)
         {
            if (logic.isLogic())
            {
               Document document = docIsValid;
               ELState els = logic.asLogic();

               ODDLSchema oddl = ODDLHelper.getODDLValue(docOpt).getSchema().getSchema();
               // Reduces the document's ODDL schema to the parts the report needs, given the
               // document's hierarchy support.
               ODDLSchema filteredOddl = OddlExtractor.extractSupportODDL(oddl, ODDLHelper.getHierarchySupport(docOpt), els.getState().getReport());

               ReposedReport rr = ReposedReport.create(els.getState().getReport(), els.getData().getData(), filteredOddl, document.getQueryArgs());

               rs = rr;
            }
            else if (logic.isNone())
            {
               rs = null;
            }
            else
            {
               throw Err.err();
            }
         }
         else
         {
            rs = null;
         }
         return rs;
      }

      private LogicDoc getLogic()
      {
         LogicDoc logicImpt = (LogicDoc) elStateModel.get();
         return logicImpt;
      }

      /// <summary>
      /// Returns null when the handler reports the path unreadable or reading throws UserError; no
      /// message is shown.
      /// </summary>
      private ElmevioGrs tryReadGrs(FSPath path)
      {
         ElmevioGrs readFromFile = null;
         ElmevioGrs elmevioGrs;
         if (!handler.canRead(path.getPath()))
         {
            elmevioGrs = null;
         }
         else
         {
            try
            {
               readFromFile = handler.tryReadGrs(path);
            }
            catch (UserError e)
            {
               e.printStackTrace();
            }
            elmevioGrs = readFromFile;
         }
         return elmevioGrs;
      }

      /// <summary>
      /// A null input yields null; otherwise the GRS report, data, optional ODDL schema and
      /// arguments are copied into a ReposedReport.
      /// </summary>
      private static ReposedReport tryConvert(ElmevioGrs grsOrNull)
      {
         ReposedReport reposedReport;
         if (grsOrNull == null)
         {
            reposedReport = null;
         }
         else
         {
            reposedReport = ReposedReport.create(grsOrNull.getRpt(), grsOrNull.getData(), grsOrNull.tryGetOddlSchema(), grsOrNull.getArgs());
         }
         return reposedReport;
      }

      /// <summary>
      /// Unlike the parameterless overload, this opens the given path directly without first
      /// settling unsaved work.
      /// </summary>
      public virtual void openRepository(string filePath)
      {
         open(FSPath.create(filePath));
      }

      /// <summary>
      /// Exposes report saving, closing and GRS reading to other components, delegating each to the
      /// enclosing instance's private methods.
      /// </summary>
      private class MyReposedReportFileHandler : ReposedReportFileHandler
      {
         private readonly RepositoryFileOperations OuterInstance;

         public MyReposedReportFileHandler(RepositoryFileOperations outerInstance)
         {
            OuterInstance = outerInstance;
         }

         public virtual void saveGrs(ElmevioGrs grs)
         {
            ReposedReport rep = ReposedReport.create(grs.getRpt(), grs.getData(), grs.tryGetOddlSchema(), grs.getArgs());
            OuterInstance.saveReportFile(rep);
         }

         /// <summary>
         /// Settles the edited report first; cancelling there keeps the report open and returns
         /// false.
         /// </summary>
         public virtual bool close(bool isExit)
         {
            Boolean sGrs = OuterInstance.trySaveGrsIfChg();
            bool closedOrRejected;
            if (sGrs == null)
            {
               closedOrRejected = false;
            }
            else
            {
               // Once the report prompt is settled, the report is closed. Only when the
               // application is exiting is the repository also offered for saving, and that result
               // is returned.
               OuterInstance.repTreeMM.closeReport();
               if (isExit)
               {
                  closedOrRejected = OuterInstance.saveRepositoryIfChg();
               }
               else
               {
                  closedOrRejected = true;
               }
            }
            return closedOrRejected;
         }

         /// <summary>
         /// Converts the logic-layer path to a component-library path, then reads the file and
         /// converts the result; null on any failure.
         /// </summary>
         public virtual ReposedReport tryReadFromGrs(elmevio.logic.intf.appliers.FSPath path)
         {
            ElmevioGrs grsOrNull = OuterInstance.tryReadGrs(TypeConverter.toCompLib(path));
            ReposedReport reposedReport = RepositoryFileOperations.tryConvert(grsOrNull);
            return reposedReport;
         }
      }
   }
}
