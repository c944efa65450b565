using System.Windows.Forms;
namespace elmevio.logic.common{
using DataMode=elmevio.sybelia.intf.types.DataMode;
using DataModeKind=elmevio.sybelia.intf.types.DataModeKind;
using DataModeBody=elmevio.sybelia.intf.types.DataModeBody;
using ReportSchema=elmevio.reportschema.document.ReportSchema;
using LimitedTreeData=elmevio.odl.intf.types.datatypes.LimitedTreeData;
using Err=ocean.common.Err;
using CaretPos=elmevio.sybelia.intf.types.CaretPos;
using RSChartElemPtr=elmevio.reportschema.selAndPtrs.RSChartElemPtr;
using ReportElemPtr=elmevio.reportschema.selAndPtrs.ReportElemPtr;
using RSCaret=elmevio.reportschema.selAndPtrs.RSCaret;
using CaretPosDict=elmevio.sybelia.intf.types.CaretPosDict;
using VisibleSelectionsDict=elmevio.sybelia.intf.types.VisibleSelectionsDict;
using ReportWithData=elmevio.sybelia.intf.types.ReportWithData;
using ReportState=elmevio.logic.intf.types.ReportState;
using SimpleDataDict=elmevio.reportschema.SimpleDataDict;
using PageBreaks=elmevio.sybelia.intf.types.PageBreaks;
using ELState=elmevio.logic.intf.types.ELState;
using ExprInfoOption=elmevio.logic.intf.types.ExprInfoOption;
using VisibleSelections=elmevio.sybelia.intf.types.VisibleSelections;
using ReportLState=elmevio.logic.intf.types.ReportLState;
using CaretState=elmevio.logic.intf.types.CaretState;
using RenderCaretState=elmevio.logic.intf.types.RenderCaretState;
using FormatExpr=elmevio.reportschema.document.FormatExpr;


/// <summary>
/// Read and update helpers for the editor state. Setters return a new ELState, and callers must use
/// the returned value.
/// </summary>
public class ELStateHelper{
    
	public static DataMode getDataMode(ELState els){
        DataMode dm=null;
        // With formulas shown, no data is attached to the mode; otherwise the data is passed
        // through DataTrimmer first.
        if(els.getOptions().getShowFormulas()){
            dm=DataMode.create(DataModeKind.createNormal(),DataModeBody.createShowFormulas(),els.getSimpleDict());
        }
        else{
            dm=DataMode.create(DataModeKind.createNormal(),DataModeBody.createData(DataTrimmer.trimData(els.getData())),els.getSimpleDict());
        }
        return dm;
    }
    
	public static ReportSchema getReport(ELState els){
        ReportSchema report=els.getState().getReport();
        return report;
    }
    
	public static LimitedTreeData getData(ELState els){
        LimitedTreeData res=els.getData();
        return res;
    }
    
	public static ELState setChartSelection(ELState els,RSChartElemPtr chartSel){
        ReportLState rls=els.getReportLState();
        // Only a chart element place or None is accepted; any other pointer kind throws.
        if(chartSel.isChartElemPlace()){
            rls=rls.setChartSelection(chartSel);
        }
        else if(chartSel.isNone()){
            rls=rls.setChartSelection(RSChartElemPtr.createNone());
        }
        else{
            throw Err.errM(chartSel);
        }
        ELState els2=els.setReportLState(rls);
        return els2;
    }
    
	public static RSChartElemPtr getChartSelection(ELState els){
        RSChartElemPtr res=els.getReportLState().getChartSelection();
        return res;
    }
    
	/// <summary>
	/// Each user has their own caret, keyed by user id. A missing entry for the current user throws
	/// rather than returning null.
	/// </summary>
	public static CaretPos getCaretPos(ELState els){
        string userId=els.getUserId();
        CaretPos select=els.getState().getCarets().tryGet(userId);
        if(null==select){
            throw Err.err();
        }
        return select;
    }
    
	public static ELState setGoToCaret(ELState els,bool goToCaret){
        CaretState cs=els.getCaretState();
        RenderCaretState rcs=cs.getRcs();
        rcs=rcs.setGoToCaret(goToCaret);
        cs=cs.setRcs(rcs);
        return els.setCaretState(cs);
    }
    
	public static bool getGoToCaret(ELState els){
        bool res=els.getCaretState().getRcs().getGoToCaret();
        return res;
    }
    
    // kind - part of the report (header,footer,content...)
	public static ReportElemPtr getReportElemKind(ELState els){
        // Reads from the beginning of the current user's caret range; throws when that user has no
        // caret.
        ReportElemPtr kind=ELStateHelper.getCaretPos(els).getBeg().getPrefix().getKind();
        return kind;
    }
    /// <summary>
    /// Main content maps to false; header or footer maps to true. Any other element kind throws, so
    /// a new kind must be added here.
    /// </summary>
    private static bool isHeaderFooterEdited(RSCaret caret){
        ReportElemPtr kind=caret.getPrefix().getKind();
        bool res=false;
        if(kind.isMainContent()){
            res=false;
        }
        else if(kind.isFooter()){
            res=true;
        }
        else if(kind.isHeader()){
            res=true;
        }
        else{
            throw Err.errM(kind);
        }
        return res;
    }
	public static bool isHeaderFooterEdited(ELState els){
        RSCaret curSel=ELStateHelper.getCaretPos(els).getBeg();
        bool res=ELStateHelper.isHeaderFooterEdited(curSel);
        return res;
    }
    
	public static CaretPosDict getCarets(ELState els){
        CaretPosDict res=els.getState().getCarets();
        return res;
    }
    
	public static VisibleSelectionsDict getVisSelectionArrayDict(ELState els){
        VisibleSelectionsDict res=els.getState().getVisibleSelection();
        return res;
    }
    
	public static ReportWithData getReportWithData(ELState els){
        ReportSchema r=ELStateHelper.getReport(els);
        DataMode dm=ELStateHelper.getDataMode(els);
        ReportWithData res=ReportWithData.create(r,dm);
        return res;
    }
    
	/// <summary>
	/// Replaces only the current user's caret entry. Other users' carets in the dictionary are left
	/// as they are.
	/// </summary>
	public static ELState setCaretPos(ELState els,CaretPos cp){
        string userId=els.getUserId();
        ReportState rs=els.getState();
        CaretPosDict cpd=els.getState().getCarets();
        cpd=cpd.put(userId,cp);
        rs=rs.setCarets(cpd);
        els=els.setState(rs);
        return els;
    }

	/// <summary>
	/// Same construction as the ELState overload, but it takes state, formula mode, data and
	/// dictionary directly.
	/// </summary>
	public static ReportWithData getReportWithData(ReportState state,bool showFormulas,LimitedTreeData data,SimpleDataDict sdd){
        ReportWithData rwd;
        if(showFormulas){
            rwd=ReportWithData.create(state.getReport(),DataMode.create(DataModeKind.createNormal(),DataModeBody.createShowFormulas(),sdd));
        }
        else{
            rwd=ReportWithData.create(state.getReport(),DataMode.create(DataModeKind.createNormal(),DataModeBody.createData(DataTrimmer.trimData(data)),sdd));
        }
        return rwd;
    }
	public static PageBreaks getPageBreaks(ELState els){
        PageBreaks res=els.getState().getPBreaks();
        return res;
    }
	public static int getPagesCount(ELState els){
        // Each page break separates two pages, so the count is breaks + 1; for example, 2 breaks
        // give 3 pages, and no breaks gives 1.
        int pages=ELStateHelper.getPageBreaks(els).getPtrs().size()+1;
        return pages;
    }
	public static ExprInfoOption getExpr(ELState els){
        ExprInfoOption exprInfo=els.getReportLState().getExpr();
        return exprInfo;
    }
	public static VisibleSelections getVisSelections(ELState els){
        string userId=els.getUserId();
        // Like getCaretPos, this throws when the current user has no entry.
        VisibleSelections res=els.getState().getVisibleSelection().tryGet(userId);
        if(null==res){
            throw Err.err();
        }
        return res;
    }
	/// <summary>
	/// Returns null when no expression is selected, or when the selected expression has no format
	/// expression. Any other option kind throws.
	/// </summary>
	public static FormatExpr tryGetFormatExpr(ELState els){
        ExprInfoOption opt=ELStateHelper.getExpr(els);
        FormatExpr res=null;
        if(opt.isNone()){
            res=null;
        }
        else if(opt.isExprInfo()){
            res=opt.asExprInfo().tryGetFormatExpr();
        }
        else{
            throw Err.errM(opt);
        }
        return res;
    }
}
}
