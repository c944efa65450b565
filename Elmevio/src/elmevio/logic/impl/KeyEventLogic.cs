/*
 * Turns keyboard input for a report editor into ExecuteCmd values that pair local logic commands
 * with a remote report command built for the current user. Typed text is first checked for control
 * characters and then inserted with the insert style obtained from manip. Delete and backspace
 * choose between removing a chart element, a single-position edit at the caret, or cutting a
 * selected range. Paragraph elements such as breaks, tabs and non-breaking spaces are dispatched
 * by kind. Nothing is executed here; callers run the returned commands.
 */
namespace elmevio.logic.impl;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using elmevio.logic.common;
using elmevio.logic.intf.types;
using elmevio.logic.reportinfo;
using elmevio.logic.types;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.selAndPtrs;
public class KeyEventLogic
{
    /// <summary>
    /// Used to read the selection and the insert style from the editor state; it is set once in the
    /// constructor and never replaced.
    /// </summary>
    private readonly ManipInfo manip;
    public KeyEventLogic(ManipInfo manip)
    {
        this.manip = manip;
    }
    /// <summary>
    /// The whole string is validated before any command is built, so one control character anywhere
    /// fails through LogicErr.ensure and nothing is inserted. For example, "ab" passes and becomes
    /// a single mkInsertChar carrying "ab".
    /// </summary>
    public virtual ExecuteCmd processKey(ERSchema schema, ELState els, string text)
    {
        this.enssureOrdinary(text);
        ExecuteCmd executeCmd = this.processOrdinaryKey(schema, els, text);
        return executeCmd;
    }
    /// <summary>
    /// Rejects any character below space (code 32), such as tab (9) or newline (10). Line breaks
    /// and tabs are inserted as paragraph elements through insertParElem instead. An empty string
    /// passes, because the loop runs zero times.
    /// </summary>
    private void enssureOrdinary(string text)
    {
        for (int i = 0; i < StringImpl.length(text); i++)
        {
            int ordinary = 0;
            if (StringImpl.charAt(text, i) < ' ')
            {
                ordinary = 0;
            }
            else
            {
                ordinary = 1;
            }
            LogicErr.ensure(ordinary != 0);
        }
    }
    /// <summary>
    /// A chart element selection is checked first and wins over the text selection. Otherwise a
    /// bare caret produces a delete command and a selected range produces a cut with the flag set
    /// to true.
    /// </summary>
    public virtual ExecuteCmd processDeleteKey(ERSchema schema, ELState els)
    {
        RSChartElemPtr chartSelection = ELStateHelper.getChartSelection(els);
        ExecuteCmd ret;
        if (chartSelection.isChartElemPlace())
        {
            ret = this.processDeleteChartElem(els, chartSelection);
        }
        else if (this.manip.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els)).isCaret())
        {
            ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkDelete(els.getUserId(), schema)));
        }
        else
        {
            ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCut(els.getUserId(), schema, true)));
        }
        return ret;
    }
    /// <summary>
    /// The local chart selection is cleared in the same ExecuteCmd that deletes the element. This
    /// keeps the state from still pointing at the removed element.
    /// </summary>
    private ExecuteCmd processDeleteChartElem(ELState els, RSChartElemPtr chartElemPtr)
    {
        LogicCmds cmds = LogicCmds.EMPTY;
        cmds = cmds.add(LogicCmd.createSetChartSelection(RSChartElemPtr.createNone()));
        ExecuteCmd executeCmd = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkDeleteChartElem(els.getUserId(), chartElemPtr)));
        return executeCmd;
    }
    /// <summary>
    /// Uses the same caret-or-range split as delete, but never checks the chart selection. A caret
    /// yields a backspace command and a range yields a cut.
    /// </summary>
    public virtual ExecuteCmd processBackspaceKey(ERSchema schema, ELState els)
    {
        RSSel sel = this.manip.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
        ExecuteCmd executeCmd;
        if (sel.isCaret())
        {
            executeCmd = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkBackspace(els.getUserId(), schema)));
        }
        else
        {
            executeCmd = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCut(els.getUserId(), schema, true)));
        }
        return executeCmd;
    }
    private ExecuteCmd processNewLineKey(ERSchema schema, ELState els)
    {
        NewElemStyle style = this.manip.getInsertFont(els);
        return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertNewLine(els.getUserId(), schema, style)));
    }
    private ExecuteCmd processPageBrKey(ERSchema schema, ELState els)
    {
        ExecuteCmd ret;
        // While a header or footer is being edited, a page break is ignored. The result carries no
        // logic commands and a null remote command, so callers must accept a missing remote
        // command.
        if (ELStateHelper.isHeaderFooterEdited(els))
        {
            ret = ExecuteCmd.create(LogicCmds.EMPTY, (RemoteCmd)null);
        }
        else
        {
            NewElemStyle style = this.manip.getInsertFont(els);
            ret = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertPageBr(els.getUserId(), schema, style)));
        }
        return ret;
    }
    private ExecuteCmd processBrKey(ERSchema schema, ELState els)
    {
        NewElemStyle style = this.manip.getInsertFont(els);
        return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertBr(els.getUserId(), schema, style)));
    }
    private ExecuteCmd processNbspKey(ERSchema schema, ELState els)
    {
        NewElemStyle style = this.manip.getInsertFont(els);
        return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertNbsp(els.getUserId(), schema, style)));
    }
    private ExecuteCmd processTabKey(ERSchema schema, ELState els)
    {
        NewElemStyle style = this.manip.getInsertFont(els);
        return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertHTab(els.getUserId(), schema, style)));
    }
    private ExecuteCmd processOrdinaryKey(ERSchema schema, ELState els, string c)
    {
        ExecuteCmd executeCmd = this.insertCharacter(schema, els, c);
        return executeCmd;
    }
    private ExecuteCmd insertCharacter(ERSchema schema, ELState els, string c)
    {
        // The style is read at insert time, so the text takes whatever insert font the current
        // state implies.
        NewElemStyle style = this.manip.getInsertFont(els);
        ExecuteCmd executeCmd = this.insertCharWithFont(schema, els, c, style);
        return executeCmd;
    }
    private ExecuteCmd insertCharWithFont(ERSchema schema, ELState els, string c, NewElemStyle style)
    {
        return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertChar(els.getUserId(), schema, c, style)));
    }
    /// <summary>
    /// Checks the element kinds in a fixed order: br, new line, page break, nbsp, tab. Any other
    /// kind throws LogicErr with "not implemented" rather than returning an empty command.
    /// </summary>
    public virtual ExecuteCmd insertParElem(ERSchema schema, ELState els, ParElem elem)
    {
        ExecuteCmd executeCmd;
        if (elem.isBr())
        {
            executeCmd = this.processBrKey(schema, els);
        }
        else if (elem.isNewLine())
        {
            executeCmd = this.processNewLineKey(schema, els);
        }
        else if (elem.isPageBr())
        {
            executeCmd = this.processPageBrKey(schema, els);
        }
        else if (elem.isNbsp())
        {
            executeCmd = this.processNbspKey(schema, els);
        }
        else if (elem.isHTab())
        {
            executeCmd = this.processTabKey(schema, els);
        }
        else
        {
            throw LogicErr.err("not implemented");
        }
        return executeCmd;
    }
    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lan" +
        "g/CloneNot" +
        "SupportedExc" +
        "eption;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        object capClone;
        // The copy shares the same manip instance as the original.
        capClone = base.MemberwiseClone();
        return capClone;
    }
    [JavaFlags(4227073)]
    public override string ToString()
    {
        string capToString;
        // Delegates formatting to ObjectImpl.jloToString.
        capToString = ObjectImpl.jloToString(this);
        return capToString;
    }
}
