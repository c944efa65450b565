/*
 * Builds a print preview: a panel holding the report view with scroll bars, a toolbar with print,
 * zoom and page controls, a status bar with a progress control and, when asked, an exit button.
 * PrintPreviewMgr creates these controls and the print process, and this class lays them out. It
 * also places the panel in a frame dialog whose title comes from the job name. The static entry
 * points either show that dialog modally or return only the panel handle for embedding.
 * PrintDocAccess tells the manager whether it is given a finished PrintDoc or a print function
 * with a progressive document. Closing, whether started by the frame's close handler or by the
 * manager's closing procedure, closes any print process and then runs the caller's close callback.
 */
using System;
using elmevio.logic.intf;
using static elmevio.logic.intf.appliers.AppCmd;
using elmevio.logic.intf.types;
using elmevio.renderschema;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

using Framework = elmevio.ui.framework.FrameworkCreator;
using Action = elmevio.ui.compLib.@base.Action;

namespace elmevio.ui.appLogic.mgrs {
    public class PrintPreviewDialog {
        
        /// <summary>
        /// Border for the status bar panel, used only by createStatusBar.
        /// </summary>
        private static readonly PanelBorder DEFAULT_TOOLBAR_BORDER = PanelBorder.mkValue(BorderType.createSingle(), Insets.create(5, 5, 5, 5), Insets.create(0, 0, 0, 0));
        private readonly DialogHandle fh;
        private readonly elmevio.ui.framework.Panel mainPanel;
        private readonly InformMsgBox errDialog;
        private readonly Proc focusTransfer;
        /// <summary>
        /// Assigned as the last step of the constructor. The close paths read it when they run, not
        /// when they are created, and skip it while it is null.
        /// </summary>
        private readonly PrintPreviewProc printProcOrNull;
        private readonly Proc closeCallback;
        private readonly ViewHandle preview;
        private readonly ImageSet imageSet;
        // preview
        private PrintPreviewDialog(CompsFactory cFactory, ElmevioCompsFactory gFactory, PrinterSettings settings, MMIntf appMMOrNull, InformMsgBox dialog, 
                                  PrintDocAccess access, FontMS fms,  Dictionary dictionary, Proc closeCallback, 
                                  StatusBarOperation statusOrNull, bool exitButton, ImageSet imageSet) {
            this.errDialog = dialog;
            this.closeCallback = closeCallback;
            this.imageSet = imageSet;
            //Panel
            mainPanel = Framework.createPanel(new GridLayout());
            // The manager gets the main panel as its parent component, so controls it creates are
            // parented there before they are added to the sub-panels below.
            ParentComp parent = mkParentComp(mainPanel);
            // create printPreviewMgr
            PrintPreviewMgr printPreviewMgr = new PrintPreviewMgr(parent, cFactory, gFactory, settings, appMMOrNull, access, dialog, fms, doClosing(), dictionary, statusOrNull, imageSet);
            // create dialog
            fh = cFactory.createFrameDialog(getFrameTitle(settings.getJob(), dictionary));
            // create preview
            preview =  printPreviewMgr.createReportView();
            // create focus transfer
            focusTransfer = preview.getFocusTransfer();
            
            // create buttons panel
            Panel buttonsPanel = Framework.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(4, 0, 10, 0));
            // The toolbar row holds three items in this order: print button, zoom control, page
            // control.
            addToPanel(buttonsPanel, createToolbarButton(cFactory, focusTransfer, printPreviewMgr.showPrintDialogAction));
            addToPanel(buttonsPanel, printPreviewMgr.createZoomControl(focusTransfer));
            addToPanel(buttonsPanel, printPreviewMgr.createPageControl(focusTransfer));
            
            // create north panel
            Panel northPanel = Framework.createPanel(new GridLayout(3, 1));
            addToPanel(northPanel, buttonsPanel.getHandle(), GridLocation.createTopLeft());
            
            // create pa, a
            Panel pa = Framework.createPanel(new GridLayout());
            addToPanel(pa, preview.getHandle(), GridLocation.createCenter());
            addToPanel(pa, printPreviewMgr.createVScroll(), GridLocation.createRight());
            addToPanel(pa, printPreviewMgr.createHScroll(), GridLocation.createBottom());
            // add to mainPanel
            addToPanel(mainPanel, northPanel.getHandle(), GridLocation.createTop());
            addToPanel(mainPanel, pa.getHandle(), GridLocation.createCenter());
            addToPanel(mainPanel, createStatusBar(printPreviewMgr.createProgressControl()), GridLocation.createBottom());
            // Both show overloads pass true and create passes false, so only a modal dialog gets
            // an exit button. That button sits at the top of the north panel, above the toolbar
            // row.
            if (exitButton){
                Panel exitButtonPanel = Framework.createPanelWithInsets(Insets.create(5, 5, 5, 5), new UniLayout(1, 0, 10, 0));
                addToPanel(exitButtonPanel, createButton(cFactory, focusTransfer, printPreviewMgr.closingAction));
                addToPanel(northPanel, exitButtonPanel.getHandle(), GridLocation.createTop());
            }
            // instal closeHandler
            fh.setCloseHandler(new MyCloseHandler(this));
            this.printProcOrNull = printPreviewMgr.tryCreatePrintProc();
        }
    
        /// <summary>
        /// Falls back to an empty ParentComp when the framework cannot derive one from the panel's
        /// component, so the result is never null.
        /// </summary>
        private static ParentComp  mkParentComp(Panel panel) {
            ParentComp parentOpt = Framework.tryCreateParentCompFromComp(panel.getHandle().getComp());
            ParentComp parent = parentOpt != null ? parentOpt : new ParentComp();
            return parent;    
        }
    
        
        /// <summary>
        /// Wraps the manager's progress control in a bordered one-cell grid placed on the left.
        /// </summary>
        private CompHandle createStatusBar(elmevio.ui.framework.CompHandle progressControl){
            Panel statusBarPanel = Framework.createPanelWithBorder(PrintPreviewDialog.DEFAULT_TOOLBAR_BORDER, new GridLayout(1,1));
            addToPanel(statusBarPanel, progressControl, GridLocation.createLeft());
            return statusBarPanel.getHandle();            
        }
            
        /// <summary>
        /// Builds the full layout around a finished document and returns only the main panel
        /// handle; the frame dialog is made but never shown here. There is no application model, no
        /// status bar operation and no exit button, and closing runs the no-op CloseProc.
        /// </summary>
        public static CompHandle create(CompsFactory cFactory, ElmevioCompsFactory gFactory, PrinterSettings settings, PrintDoc pDoc, 
                            FontMS fms, InformMsgBox dialog, Dictionary dictionary, ImageSet imageSet) {
            return (new PrintPreviewDialog(cFactory, gFactory, settings, null, dialog, 
                                         PrintDocAccess.createData(pDoc), fms, dictionary, 
                                         new CloseProc(), null, false, imageSet)).mainPanel.getHandle();
        }

        /// <summary>
        /// Previews a document still being produced: the access wraps printGetter and printDoc as a
        /// process, and the caller's appMM, status and closeCallback are passed through.
        /// </summary>
        public static void show(ParentComp parentComp, CompsFactory cFactory, 
                                ElmevioCompsFactory gFactory,
                                MMIntf appMM, String jobName, 
                                ProgressivePrintDoc printDoc, PrintFunc printGetter, FontMS fms,
                                InformMsgBox dialog, Dictionary dictionary, 
                                Proc closeCallback, StatusBarOperation status, ImageSet imageSet) {
            PrinterSettings settings = mkEmptyPrinterSettings(jobName);
            PrintPreviewDialog d =  new PrintPreviewDialog(cFactory, gFactory, settings, appMM, dialog, 
                                                    PrintDocAccess.createProcess(printGetter, printDoc), fms,
                                                    dictionary, closeCallback, status, true, imageSet);
            d.show(parentComp);
        }

        /// <summary>
        /// Previews a finished document in a modal dialog with an exit button; with no callback
        /// given, closing runs the no-op CloseProc.
        /// </summary>
        public static void show(ParentComp parentComp, CompsFactory cFactory, ElmevioCompsFactory gFactory, 
                                 String jobName, PrintDoc pDoc, FontMS fms, InformMsgBox dialog, Dictionary dictionary, ImageSet imageSet) {
            PrinterSettings settings = mkEmptyPrinterSettings(jobName);
            PrintPreviewDialog d =  new PrintPreviewDialog(cFactory, gFactory, settings, null, dialog,
                                                        PrintDocAccess.createData(pDoc), fms, dictionary,
                                                        new CloseProc(), null, true, imageSet); 
            d.show(parentComp);
        }
        
        private void show(ParentComp parentComp) {
            // Puts the main panel into the frame with no default button, and gives the preview
            // component as the last argument.
            fh.setCompWithDefaultButton(mainPanel.getHandle().getComp(), null, preview.getHandle().getComp());
            fh.showModal(parentComp, true);
        }

        /// <summary>
        /// Only the job name is set; every other printer setting is null.
        /// </summary>
        private static PrinterSettings mkEmptyPrinterSettings(String jobName) {
            return PrinterSettings.create(jobName, null, null, null, null, null, null);
        }
       
        private static Disposable addToPanel(Panel panel, CompHandle handle) {
            return panel.add(handle, ImmOption.createNone());
        }
        private static Disposable addToPanel(Panel panel, CompHandle handle, GridLocation location) {
            return panel.add(handle, GridLayout.createLocation(location));
        }
        
        private static CompHandle createToolbarButton(CompsFactory cFactory, Proc focusTransfer, Action action) {
            // Toolbar buttons need an action with an image; createButton makes no such check.
            Err.ensure(action.image.isImage());
            CompHandle b = cFactory.createToolbarButton(action, focusTransfer);
            return b;
        }
        private static CompHandle createButton(CompsFactory cFactory, Proc focusTransfer, Action action) {
            CompHandle b = cFactory.createButton(action, focusTransfer);
            return b;
        }
        /// <summary>
        /// Runs from the frame's close handler. Like ClosingProc it closes the print process when
        /// one was created, and it always returns true, so the close is never vetoed.
        /// </summary>
        private bool close() {
            // Unlike ClosingProc, this does not call fh.close(); it disposes the main panel
            // instead, then closes the print process and runs the callback.
            mainPanel.getHandle().dispose();
            PrintPreviewProc pp = printProcOrNull;
            if (pp != null){
                pp.close();
            }
            closeCallback.run();
            return true;
        }
        
        
        private Proc doClosing() {
            return new ClosingProc(this);
        }
        
        /// <summary>
        /// The title includes the job name when it is non-empty: for "Invoice" it is
        /// getPrintPreviewName with a ConstModel holding "Invoice". For an empty name it falls back
        /// to getPrintPreviewNameSimple.
        /// </summary>
        private static Model getFrameTitle(String jobName, Dictionary dictionary) {
            Model title;
            if (jobName.Length > 0) {
                title = dictionary.getPrintPreviewName(new ConstModel(jobName));
            }
            else {
                title = dictionary.getPrintPreviewNameSimple();
            }
            return title;
        }
        
        /// <summary>
        /// Routes the frame's close request to the owning dialog's close(), whose result of true
        /// lets the close go ahead.
        /// </summary>
        private class MyCloseHandler: CloseHandler {
            private readonly PrintPreviewDialog parent;
    
            public MyCloseHandler(PrintPreviewDialog parent) {
                this.parent = parent;
            }
    
            public bool close() {
                return parent.close();
            }
        }

        /// <summary>
        /// Closing procedure handed to PrintPreviewMgr through doClosing. Unlike close(), it closes
        /// the frame itself rather than disposing the panel.
        /// </summary>
        private class ClosingProc: Proc {
            private readonly PrintPreviewDialog parent;

            public ClosingProc(PrintPreviewDialog parent) {
                this.parent = parent;
            }

            public void run() {
                // The frame is closed first, then the print process when one exists, then the
                // caller's callback.
                parent.fh.close();
                PrintPreviewProc pp = parent.printProcOrNull;
                if (pp != null){
                    pp.close();    
                }
                parent.closeCallback.run();
            }

        }
        
        /// <summary>
        /// Holds either a finished document (data is true, only docOrNull set) or a print function
        /// with a progressive document (data is false, only the other two fields set). The two
        /// factories are the only way to build one, so the flag always matches which fields are
        /// filled.
        /// </summary>
        public sealed class PrintDocAccess {
            private readonly bool data;
            private readonly PrintDoc docOrNull;
            private readonly PrintFunc funcOrNull;
            private readonly ProgressivePrintDoc processiveDocOrNull;

            public static PrintDocAccess createProcess(PrintFunc func, ProgressivePrintDoc processiveDoc) {
                return new PrintDocAccess(false, null, func, processiveDoc);
            }

            public static PrintDocAccess createData(PrintDoc doc) {
                return new PrintDocAccess(true, doc, null, null);
            }

            private PrintDocAccess(bool data, PrintDoc docOrNull, PrintFunc funcOrNull, 
                ProgressivePrintDoc processiveDocOrNull) {
                this.data = data;
                this.docOrNull = docOrNull;
                this.funcOrNull = funcOrNull;
                this.processiveDocOrNull = processiveDocOrNull;
            }

            public bool isProcess() {
                return !this.data;
            }

            public bool isData() {
                return this.data;
            }

            public PrintDoc asData() {
                // Callers must check isData first, since the flag is checked with Err.ensure
                // before the document is read.
                Err.ensure(this.data);
                PrintDoc docOrNull = this.docOrNull;
                Err.errN(docOrNull);
                return docOrNull;
            }

            public ProcessValuePair asProcess() {
                // Same rule as asData, for the process form. The function and document are checked
                // with Err.errN and returned together in a new pair.
                Err.ensure(!this.data);
                PrintFunc funcOrNull = this.funcOrNull;
                ProgressivePrintDoc processiveDocOrNull = this.processiveDocOrNull;
                
                Err.errN(funcOrNull);
                Err.errN(processiveDocOrNull);
                return new ProcessValuePair(funcOrNull, processiveDocOrNull);
            }

            /// <summary>
            /// Carries the print function and its progressive document together out of asProcess.
            /// </summary>
            public sealed class ProcessValuePair {
                
                private readonly ProgressivePrintDoc processiveDoc;
                private readonly PrintFunc func;
    
                public ProcessValuePair(PrintFunc func, ProgressivePrintDoc processiveDoc) {
                    this.func = func;
                    this.processiveDoc = processiveDoc;
                }
    
                public ProgressivePrintDoc getProgressivePrintDoc() {
                    return this.processiveDoc;
                }
    
                public PrintFunc getPrintFunc() {
                    return this.func;
                }
            
            }
        }
        
        
        /// <summary>
        /// No-op close callback.
        /// </summary>
        internal class CloseProc:Proc {
            public void run(){}
        }
    }
}
