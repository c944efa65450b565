/*
 * Shows native open and save file dialogs and turns the user's choice into a FileDialogResult. The
 * public methods call a private implementation through Delegate.DynamicInvoke, which resolves the
 * parent control and hands off to MyFileDialog. MyFileDialog builds an OpenFileDialog or
 * SaveFileDialog from a start path and an extension filter. It shows the dialog in a loop that
 * reopens it when the choice is not accepted, disposes it, and reports OK with the path or CANCEL.
 * Opening accepts only an existing file, and saving over an existing file first asks the user
 * through the given QuestionMsgBox.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using ocean.models;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.dotnet.comps;
using elmevio.ui.framework;
using elmevio.ui.lang;
using elmevio.ui.compLib.dotnet.helpers;

namespace elmevio.ui.compLib.dotnet.comps {
    public class Dialogs {

        /// <summary>
        /// Runs the delegate directly on the calling thread, and pc is not used.
        /// Delegate.DynamicInvoke wraps any exception thrown by the target in a
        /// TargetInvocationException.
        /// </summary>
        private static Object invoke(ParentComp pc, Delegate dlg, params Object[] args) {
            return dlg.DynamicInvoke(args);
        }

        //----------------------------------------------------
        // open file dialog

        private delegate FileDialogResult ShowOpenFileDlg(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary);
        /// <summary>
        /// pc goes both to invoke and into the argument array; only the array copy reaches
        /// invokeShowOpenFile.
        /// </summary>
        public static FileDialogResult showOpenFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary) {
            ShowOpenFileDlg dlg = new ShowOpenFileDlg(invokeShowOpenFile);
            return (FileDialogResult) invoke(pc, dlg, pc, path, extFilter, dictionary);
        }

        private static FileDialogResult invokeShowOpenFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary) {
            Control dialogParentOrNull = CompHelper.tryGetParentControl(pc);
            return MyFileDialog.showLoad(dialogParentOrNull, path, extFilter, dictionary);
        }


        //----------------------------------------------------
        // save file dialog

        private delegate FileDialogResult ShowSaveFileDlg(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox);
        public static FileDialogResult showSaveFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox) {
            ShowSaveFileDlg dlg = new ShowSaveFileDlg(invokeShowSaveFile);
            return (FileDialogResult) invoke(pc, dlg, pc, path, extFilter, dictionary, msgbox);
        }

        /// <summary>
        /// The ParentComp itself is passed on, not just its control, because the overwrite question
        /// shown through msgbox needs it.
        /// </summary>
        private static FileDialogResult invokeShowSaveFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox) {
            return MyFileDialog.showSave(pc, path, extFilter, dictionary, msgbox);
        }

        /// <summary>
        /// Pairs one native file dialog with the parent control and dictionary needed to show it
        /// and build its filter; each static entry point creates, shows and disposes one instance
        /// per call.
        /// </summary>
        private class MyFileDialog {
            public static FileDialogResult showLoad(System.Windows.Forms.Control parentOrNull, FSPath path, ExtensionFilter extFilter, Dictionary dictionary) {
                MyFileDialog dialog = new MyFileDialog(true, parentOrNull, path, extFilter, dictionary);
                DialogResult res = processLoadResults(dialog);
                dialog.dispose();
                // Any result other than OK, including one from a closed loop on Cancel, becomes
                // CANCEL.
                if (res == DialogResult.OK) {
                    return FileDialogResult.createOK(dialog.getPath());
                }
                return FileDialogResult.createCANCEL();
            }

            /// <summary>
            /// CheckFileExists is off, so the native dialog accepts any name. This loop reopens the
            /// dialog whenever OK is chosen for a path that is not an existing file, and it ends on
            /// Cancel or on an existing file.
            /// </summary>
            private static DialogResult processLoadResults(MyFileDialog dialog) {
                DialogResult res = DialogResult.Cancel;
                bool retry = true;
                while (retry) {
                    retry = false;
                    res = dialog.show();
                    if (res == DialogResult.OK) {
                        FSPath path = dialog.getPath();
                        retry = !isExistedFile(path);
                    }
                }
                return res;
            }


            //----------------------------------------------------
            // save file dialog

            public static FileDialogResult showSave(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox) {
                System.Windows.Forms.Control parentOrNull = CompHelper.tryGetParentControl(pc);

                MyFileDialog dialog = new MyFileDialog(false, parentOrNull, path, extFilter, dictionary);
                DialogResult res = processSaveResults(pc, dialog, dictionary, msgbox);
                dialog.dispose();

                if (res == DialogResult.OK) {
                    return FileDialogResult.createOK(dialog.getPath());
                }
                return FileDialogResult.createCANCEL();
            }

            /// <summary>
            /// OverwritePrompt is off, so this loop does the overwrite check. A new file name is
            /// accepted at once. For an existing file, Yes returns OK and No reopens the dialog. An
            /// unanswered question yields Cancel, which ends the loop and makes showSave return
            /// CANCEL.
            /// </summary>
            private static DialogResult processSaveResults(ParentComp pc, MyFileDialog dialog, Dictionary dictionary, QuestionMsgBox msgbox) {
                DialogResult res = DialogResult.Cancel;
                bool retry = true;
                while (retry) {
                    retry = false;
                    res = dialog.show();
                    if (res == DialogResult.OK) {
                        FSPath path = dialog.getPath();
                        if (isExistedFile(path)) {
                            res = getOverwriteFile(pc, path, dictionary, msgbox);
                            if (res == DialogResult.No) {
                                retry = true;
                            }
                        }
                    }
                }
                return res;
            }

            private static bool isExistedFile(FSPath path) {
                return File.Exists(path.getPath());
            }

            /// <summary>
            /// The message joins the dictionary's file-exists text, the full path and the replace
            /// text with single spaces. tryShowQuestion returns a java.lang.Boolean: null maps to
            /// Cancel, true to OK and false to No.
            /// </summary>
            private static DialogResult getOverwriteFile(ParentComp pc, FSPath path, Dictionary dictionary, QuestionMsgBox msgbox) {
                Model title = dictionary.getDialogSelect();
                String msg = (String) dictionary.getDialogFileExists().get() + " " + path.getPath() + " " + (String) dictionary.getDialogFileReplace().get();

                java.lang.Boolean retVal = msgbox.tryShowQuestion(pc, title, msg);
                if (retVal == null) {
                    return DialogResult.Cancel;
                }
        
                if (retVal.booleanValue()) {
                    return DialogResult.OK;
                }
                return DialogResult.No;
            }

            //----------------------------------------------------

            private MyFileDialog(bool load, System.Windows.Forms.Control parentOrNull, FSPath path, ExtensionFilter extFilter, Dictionary dictionary) {
                this.parentOrNull = parentOrNull;
                this.dialog = mkDialog(load, path);
                this.dictionary = dictionary;

                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes.
                dialog.RestoreDirectory = true;
                dialog.Filter = createFilter(extFilter);
                // FilterIndex counts from one, and the first filter is always the accept-all
                // entry. So 2 preselects the first extension entry, while with no entries the
                // default index 1 keeps all files.
                if (extFilter.size() > 0) {
                    dialog.FilterIndex = 2;
                }
            }

            /// <summary>
            /// Splits the start path at its last backslash, or at its last forward slash when no
            /// backslash lies past index 0; a separator at index 0 is not a split, so "/a.txt"
            /// keeps curDir null. For C:\docs\a.txt the separator is at 7, giving the file name
            /// a.txt and the folder C:\docs.
            /// </summary>
            private static FileDialog mkDialog(bool load, FSPath path) {
	            String fullPath = path.getPath();
	            String fileName = fullPath;
	            String curDir = null;
	            int slashLoc = -1;
	            if (fullPath.LastIndexOf('\\') > 0) {
		            slashLoc = fullPath.LastIndexOf('\\');
	            } else if (fullPath.LastIndexOf('/') > 0) {
		            slashLoc = fullPath.LastIndexOf('/');
	            }
	            if (slashLoc != -1) {
		            fileName = fullPath.Substring(slashLoc+1);
		            curDir = fullPath.Substring(0, slashLoc);
	            }
                
                FileDialog dialog;
                // Only the save dialog is given the file name, and the open dialog starts with
                // just the folder. CheckFileExists is off because processLoadResults checks
                // existence itself.
                if (load) {
                    OpenFileDialog h = new OpenFileDialog();
                    dialog = h;
                    dialog.CheckFileExists = false;
                } else {
                    SaveFileDialog h = new SaveFileDialog();
                    dialog = h;
                    dialog.FileName = fileName;
                    h.OverwritePrompt = false;
                }

                // With no folder in the path, the dialog starts in the user's documents folder
                // (SpecialFolder.Personal).
                if (curDir == null) {
                    curDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                dialog.InitialDirectory = curDir;
                return dialog;
            }

            private readonly Control parentOrNull;
            private readonly FileDialog dialog;
            private readonly Dictionary dictionary;

            //-----------------------------

            private FSPath getPath() {
                FSPath path = FSPath.create(this.dialog.FileName);
                return path;
            }

            private void dispose() {
                this.dialog.Dispose();
            }

            /// <summary>
            /// With a parent control the dialog is owned by it and modal to it; otherwise
            /// ShowDialog is called with no explicit owner.
            /// </summary>
            private DialogResult show() {    
                if (this.parentOrNull == null) {
                    return this.dialog.ShowDialog();
                }
                return this.dialog.ShowDialog(this.parentOrNull);
            }

            /// <summary>
            /// Builds the WinForms Filter string as alternating description and pattern parts
            /// separated by |. With accept-all text "All files" and one entry "Text" for txt and
            /// log, the result is "All files|*.*|Text (*.txt; *.log)|*.txt; *.log".
            /// </summary>
            private String createFilter(ExtensionFilter extFilter) {
                String acceptAllFileFilters = (String) this.dictionary.getAcceptAllFileFilter().get();
                StringBuilder buff = new StringBuilder();
                buff.Append(acceptAllFileFilters + "|*.*");
                for (int i=0; i<extFilter.size(); i++) {
                    ExtensionFilterEntry entry = extFilter.get(i);
                    buff.Append("|");
                    buff.Append(createFullDescr(entry));
                }
                return buff.ToString();
            }

            /// <summary>
            /// Produces one description|pattern pair, with the patterns repeated in parentheses
            /// after the description. Extensions are joined as *.ext with "; " between them. If the
            /// entry has no extensions object, the pair becomes "descr ()|" with an empty pattern.
            /// </summary>
            private String createFullDescr(ExtensionFilterEntry entry) {
                StringBuilder descr = new StringBuilder(entry.getDescr());
                StringBuilder extList = new StringBuilder();
                Extensions extensions = entry.getExtensions();
                int ii;
                String ext;
                if (extensions != null) {
                    for (ii=0; ii<extensions.size(); ii++) {
                        ext = extensions.get(ii);
                        if (ii > 0) {
                            extList.Append("; ");
                        }
                        extList.Append("*.");
                        extList.Append(ext);
                    }
                }
                descr.Append(" (");
                String extListStr = extList.ToString();
                descr.Append(extListStr);
                descr.Append(")|");
                descr.Append(extListStr);
                return descr.ToString();
            }
        }
    }
}
