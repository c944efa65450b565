using System;
using Err=ocean.common.Err;
using StringBuffer=java.lang.StringBuffer;
using Boolean=java.lang.Boolean;
using String=System.String;
using elmevio.config;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace elmevio.logic.types 
{
    /// <summary>
    /// Tagged union of logic commands: the private int variant picks one of 29 cases (0 to 28), and
    /// value holds that case's payload, or null for the six cases without one (8 to 13). Each case
    /// has a createX factory and an isX test. Each case that carries a payload also has an asX
    /// accessor that checks the tag before casting. After construction an instance only changes its
    /// cached hash.
    /// </summary>
    public class LogicCmd : ImmObject
    {
      
	/// <summary>
	/// Xored into the hash of payload-less cases. It is also stored as the hash when the computed
	/// one comes out as zero, so after a computation the cache in GetHashCode never holds 0.
	/// </summary>
	private const int  TYPE_HASH = 2087049500;

	
	/// <summary>
	/// Lazy hash cache, where 0 means not yet computed. It is not readonly because GetHashCode
	/// fills it on first use.
	/// </summary>
	private int hash = 0;

  
	
	

	/// <summary>
	/// Shared instances for the six payload-less cases. Their factories return these instead of
	/// allocating, so eq on such commands usually succeeds at the reference check.
	/// </summary>
	private static readonly LogicCmd CONST_TOGGLESHOWSPECIALSIGNS = new LogicCmd(8); 

	
	

	private static readonly LogicCmd CONST_TOGGLESHOWTABLELINES = new LogicCmd(9); 

	
	

	private static readonly LogicCmd CONST_TOGGLESHOWALLVARIABLES = new LogicCmd(10); 

	
	

	private static readonly LogicCmd CONST_TOGGLESHOWFORMULAS = new LogicCmd(11); 

	
	

	private static readonly LogicCmd CONST_UPDATEVIEW = new LogicCmd(12); 

	
	

	private static readonly LogicCmd CONST_UPDATEOPERATION = new LogicCmd(13);

        /// <summary>
        /// Case tag. Only the private constructors set it, and the factories only pass 0 to 28, so
        /// every factory-made instance falls into one of the tested cases.
        /// </summary>
        private readonly int variant;
        
	/// <summary>
	/// Payload held as Object. Its runtime type depends on variant, which is why each asX accessor
	/// casts only after its tag test passes.
	/// </summary>
	private readonly Object value;

	/// <summary>
	/// Used only for the static payload-less constants, so value stays null for tags 8 to 13.
	/// </summary>
	private LogicCmd(int variant)
	{
	    this.variant = variant;
	    value = null;
	}
	
	/// <summary>
	/// Every payload case is built here, and the ensure rejects a null payload. Together with the
	/// other constructor, value is null only for tags 8 to 13.
	/// </summary>
	private LogicCmd(int variant, Object value)
	{
	    SchemaException.ensure(value != null);
	    this.variant = variant;
	    this.value = value;
	}
	
	/// <summary>
	/// Each factory pairs one payload type with one fixed tag. Some types appear under two tags:
	/// RSClipboard for 4 and 15, Pnt for 20 and 21, CaretPos for 26 and 27. So
	/// createSetDraggedContent(c) and createSetClipboard(c) give different, unequal commands.
	/// </summary>
	public static LogicCmd createSetMouseCursor(MouseCursor value)
	{
	    LogicCmd cmd = new LogicCmd(0, value);
	    return cmd;
	}
	
	public static LogicCmd createSetDrag(DragState value)
	{
	    LogicCmd cmd = new LogicCmd(1, value);
	    return cmd;
	}
	
	public static LogicCmd createSetAutoScroll(AutoScroll value)
	{
	    LogicCmd cmd = new LogicCmd(2, value);
	    return cmd;
	}
	
	public static LogicCmd createSetWalk(WalkState value)
	{
	    LogicCmd cmd = new LogicCmd(3, value);
	    return cmd;
	}
	
	public static LogicCmd createSetDraggedContent(RSClipboard value)
	{
	    LogicCmd cmd = new LogicCmd(4, value);
	    return cmd;
	}
	
	public static LogicCmd createSetStyle(ELStyle value)
	{
	    LogicCmd cmd = new LogicCmd(5, value);
	    return cmd;
	}
	
	public static LogicCmd createSetData(LimitedTreeData value)
	{
	    LogicCmd cmd = new LogicCmd(6, value);
	    return cmd;
	}
	
	public static LogicCmd createSetBdLine(BorderLine value)
	{
	    LogicCmd cmd = new LogicCmd(7, value);
	    return cmd;
	}

	
	/// <summary>
	/// Returns the shared constant, so repeated calls give the same reference.
	/// </summary>
	public static LogicCmd createToggleShowSpecialSigns()
	{
	    return CONST_TOGGLESHOWSPECIALSIGNS;
	}

	public static LogicCmd createToggleShowTableLines()
	{
	    return CONST_TOGGLESHOWTABLELINES;
	}

	public static LogicCmd createToggleShowAllVariables()
	{
	    return CONST_TOGGLESHOWALLVARIABLES;
	}

	public static LogicCmd createToggleShowFormulas()
	{
	    return CONST_TOGGLESHOWFORMULAS;
	}

	public static LogicCmd createUpdateView()
	{
	    return CONST_UPDATEVIEW;
	}

	public static LogicCmd createUpdateOperation()
	{
	    return CONST_UPDATEOPERATION;
	}

   
	
	/// <summary>
	/// Tags resume at 14, after the six payload-less cases 8 to 13.
	/// </summary>
	public static LogicCmd createSetViewportWindow(ViewportWindow value)
	{
	    LogicCmd cmd = new LogicCmd(14, value);
	    return cmd;
	}
	
	

	public static LogicCmd createSetClipboard(RSClipboard value)
	{
	    LogicCmd cmd = new LogicCmd(15, value);
	    return cmd;
	}
	
	

	/// <summary>
	/// A null id fails the constructor's ensure like any other payload.
	/// </summary>
	public static LogicCmd createSetUserId(String value)
	{
	    LogicCmd cmd = new LogicCmd(16, value);
	    return cmd;
	}
	
	

	public static LogicCmd createSetCaretPosDict(CaretPosDict value)
	{
	    LogicCmd cmd = new LogicCmd(17, value);
	    return cmd;
	}
	
	

	public static LogicCmd createResetState(ELState value)
	{
	    LogicCmd cmd = new LogicCmd(18, value);
	    return cmd;
	}
	
	

	public static LogicCmd createSetReportState(ReportState value)
	{
	    LogicCmd cmd = new LogicCmd(19, value);
	    return cmd;
	}
	
	

	public static LogicCmd createOpenContextMenu(Pnt value)
	{
	    LogicCmd cmd = new LogicCmd(20, value);
	    return cmd;
	}
	
	

	public static LogicCmd createCloseContextMenu(Pnt value)
	{
	    LogicCmd cmd = new LogicCmd(21, value);
	    return cmd;
	}
	
	

	public static LogicCmd createFind(SearchParams value)
	{
	    LogicCmd cmd = new LogicCmd(22, value);
	    return cmd;
	}
	
	

	public static LogicCmd createSetSimpleDict(SimpleDataDict value)
	{
	    LogicCmd cmd = new LogicCmd(23, value);
	    return cmd;
	}
	
	

	/// <summary>
	/// The bool is boxed in a Boolean because value is an Object. asSetGoToCaret unboxes it again,
	/// and eq compares the boxes with Equals, so two setGoToCaret(true) commands are equal.
	/// </summary>
	public static LogicCmd createSetGoToCaret(bool value)
	{
	    LogicCmd cmd = new LogicCmd(24, new Boolean(value));
	    return cmd;
	}
	
	

	public static LogicCmd createSetChartSelection(RSChartElemPtr value)
	{
	    LogicCmd cmd = new LogicCmd(25, value);
	    return cmd;
	}
	
	

	public static LogicCmd createSelectCondSel(CaretPos value)
	{
	    LogicCmd cmd = new LogicCmd(26, value);
	    return cmd;
	}
	
	

	public static LogicCmd createSelectRptLink(CaretPos value)
	{
	    LogicCmd cmd = new LogicCmd(27, value);
	    return cmd;
	}
	
	

	public static LogicCmd createSetVisualFlags(VisualFlags value)
	{
	    LogicCmd cmd = new LogicCmd(28, value);
	    return cmd;
	}

    
	
	/// <summary>
	/// Tag test shared by the matching accessor, match, matchUnpack and ToString.
	/// </summary>
	public bool isSetMouseCursor()
	{
	    bool result = (variant == 0);
	    return result;
	}
	
	
	/// <summary>
	/// The ensure on the tag test runs before the cast. So calling asSetMouseCursor on a setDrag
	/// command fails at the tag check rather than at the cast.
	/// </summary>
	public MouseCursor asSetMouseCursor()
	{
	    SchemaException.ensure(isSetMouseCursor());
	    MouseCursor result = (MouseCursor) value;
	    return result; 
	}

	

	public bool isSetDrag()
	{
	    bool result = (variant == 1);
	    return result;
	}
	
	
	public DragState asSetDrag()
	{
	    SchemaException.ensure(isSetDrag());
	    DragState result = (DragState) value;
	    return result; 
	}
	
	

	public bool isSetAutoScroll()
	{
	    bool result = (variant == 2);
	    return result;
	}
	
	
	public AutoScroll asSetAutoScroll()
	{
	    SchemaException.ensure(isSetAutoScroll());
	    AutoScroll result = (AutoScroll) value;
	    return result; 
	}
	
	

	public bool isSetWalk()
	{
	    bool result = (variant == 3);
	    return result;
	}
	
	
	public WalkState asSetWalk()
	{
	    SchemaException.ensure(isSetWalk());
	    WalkState result = (WalkState) value;
	    return result; 
	}
	
	

	public bool isSetDraggedContent()
	{
	    bool result = (variant == 4);
	    return result;
	}
	
	
	/// <summary>
	/// Reads tag 4 only. A clipboard stored by createSetClipboard (tag 15) must be read with
	/// asSetClipboard instead.
	/// </summary>
	public RSClipboard asSetDraggedContent()
	{
	    SchemaException.ensure(isSetDraggedContent());
	    RSClipboard result = (RSClipboard) value;
	    return result; 
	}
	
	
	public bool isSetStyle()
	{
	    bool result = (variant == 5);
	    return result;
	}

    
	public ELStyle asSetStyle()
	{
	    SchemaException.ensure(isSetStyle());
	    ELStyle result = (ELStyle) value;
	    return result; 
	}
	
	
	public bool isSetData()
	{
	    bool result = (variant == 6);
	    return result;
	}
	

	public LimitedTreeData asSetData()
	{
	    SchemaException.ensure(isSetData());
	    LimitedTreeData result = (LimitedTreeData) value;
	    return result; 
	}
	
	

	public bool isSetBdLine()
	{
	    bool result = (variant == 7);
	    return result;
	}
	
	
	public BorderLine asSetBdLine()
	{
	    SchemaException.ensure(isSetBdLine());
	    BorderLine result = (BorderLine) value;
	    return result; 
	}

	
	/// <summary>
	/// Payload-less cases have a test but no accessor, since their value is null.
	/// </summary>
	public bool isToggleShowSpecialSigns()
	{   
	    return variant == 8;
	}

	public bool isToggleShowTableLines()
	{   
	    return variant == 9;
	}

	public bool isToggleShowAllVariables()
	{   
	    return variant == 10;
	}

	public bool isToggleShowFormulas()
	{   
	    return variant == 11;
	}

	public bool isUpdateView()
	{   
	    return variant == 12;
	}

	public bool isUpdateOperation()
	{
	    return variant == 13;
	}

	
	public bool isSetViewportWindow()
	{
	    bool result = (variant == 14);
	    return result;
	}

    
	public ViewportWindow asSetViewportWindow()
	{
	    SchemaException.ensure(isSetViewportWindow());
	    ViewportWindow result = (ViewportWindow) value;
	    return result; 
	}
	
	

	public bool isSetClipboard()
	{
	    bool result = (variant == 15);
	    return result;
	}
	
	
	/// <summary>
	/// Same payload type as asSetDraggedContent; only the tag tells the two apart.
	/// </summary>
	public RSClipboard asSetClipboard()
	{
	    SchemaException.ensure(isSetClipboard());
	    RSClipboard result = (RSClipboard) value;
	    return result; 
	}
	
	

	public bool isSetUserId()
	{
	    bool result = (variant == 16);
	    return result;
	}
	
	

	/// <summary>
	/// The payload was stored as a String by createSetUserId, so the cast matches the stored type.
	/// </summary>
	public String asSetUserId()
	{
	    SchemaException.ensure(isSetUserId());
	    String result = (String) value;
	    return result; 
	}
	
	

	public bool isSetCaretPosDict()
	{
	    bool result = (variant == 17);
	    return result;
	}
	
	

	public CaretPosDict asSetCaretPosDict()
	{
	    SchemaException.ensure(isSetCaretPosDict());
	    CaretPosDict result = (CaretPosDict) value;
	    return result; 
	}
	
	

	public bool isResetState()
	{
	    bool result = (variant == 18);
	    return result;
	}
	
	

	public ELState asResetState()
	{
	    SchemaException.ensure(isResetState());
	    ELState result = (ELState) value;
	    return result; 
	}
	
	

	public bool isSetReportState()
	{
	    bool result = (variant == 19);
	    return result;
	}
	

	public ReportState asSetReportState()
	{
	    SchemaException.ensure(isSetReportState());
	    ReportState result = (ReportState) value;
	    return result; 
	}
	
	

	public bool isOpenContextMenu()
	{
	    bool result = (variant == 20);
	    return result;
	}
	

	/// <summary>
	/// Pnt is also the payload of tag 21, so the tag check is what separates opening from closing.
	/// </summary>
	public Pnt asOpenContextMenu()
	{
	    SchemaException.ensure(isOpenContextMenu());
	    Pnt result = (Pnt) value;
	    return result; 
	}
	
	

	public bool isCloseContextMenu()
	{
	    bool result = (variant == 21);
	    return result;
	}
	

	public Pnt asCloseContextMenu()
	{
	    SchemaException.ensure(isCloseContextMenu());
	    Pnt result = (Pnt) value;
	    return result; 
	}
	
	

	public bool isFind()
	{
	    bool result = (variant == 22);
	    return result;
	}
	

	public SearchParams asFind()
	{
	    SchemaException.ensure(isFind());
	    SearchParams result = (SearchParams) value;
	    return result; 
	}
	
	

	public bool isSetSimpleDict()
	{
	    bool result = (variant == 23);
	    return result;
	}
	

	public SimpleDataDict asSetSimpleDict()
	{
	    SchemaException.ensure(isSetSimpleDict());
	    SimpleDataDict result = (SimpleDataDict) value;
	    return result; 
	}
	
	

	public bool isSetGoToCaret()
	{
	    bool result = (variant == 24);
	    return result;
	}
	
	

	/// <summary>
	/// Unboxes the Boolean stored by createSetGoToCaret back to a bool.
	/// </summary>
	public bool asSetGoToCaret()
	{
	    SchemaException.ensure(isSetGoToCaret());
	    bool result = ((Boolean) value).booleanValue();
	    return result; 
	}
	
	

	public bool isSetChartSelection()
	{
	    bool result = (variant == 25);
	    return result;
	}
	

	public RSChartElemPtr asSetChartSelection()
	{
	    SchemaException.ensure(isSetChartSelection());
	    RSChartElemPtr result = (RSChartElemPtr) value;
	    return result; 
	}
	
	

	public bool isSelectCondSel()
	{
	    bool result = (variant == 26);
	    return result;
	}
	

	/// <summary>
	/// CaretPos is also the payload of tag 27 (selectRptLink), read through asSelectRptLink.
	/// </summary>
	public CaretPos asSelectCondSel()
	{
	    SchemaException.ensure(isSelectCondSel());
	    CaretPos result = (CaretPos) value;
	    return result; 
	}
	
	

	public bool isSelectRptLink()
	{
	    bool result = (variant == 27);
	    return result;
	}
	

	public CaretPos asSelectRptLink()
	{
	    SchemaException.ensure(isSelectRptLink());
	    CaretPos result = (CaretPos) value;
	    return result; 
	}
	
	

	public bool isSetVisualFlags()
	{
	    bool result = (variant == 28);
	    return result;
	}
	
	

	public VisualFlags asSetVisualFlags()
	{
	    SchemaException.ensure(isSetVisualFlags());
	    VisualFlags result = (VisualFlags) value;
	    return result; 
	}

    

	/// <summary>
	/// Runs the tag tests in declaration order and does nothing for a recognised case. A tag
	/// outside 0 to 28 falls through to Err.errM(this), which is thrown. Adding a case means
	/// extending this chain, matchUnpack and ToString together.
	/// </summary>
	public void match()
	{
	    if (isSetMouseCursor()) {} else if (isSetDrag()) {} else if (isSetAutoScroll()) {} else if (isSetWalk()) {} else if (isSetDraggedContent()) {} else if (isSetStyle()) {} else if (isSetData()) {} else if (isSetBdLine()) {} else if (isToggleShowSpecialSigns()) {} else if (isToggleShowTableLines()) {} else if (isToggleShowAllVariables()) {} else if (isToggleShowFormulas()) {} else if (isUpdateView()) {} else if (isUpdateOperation()) {} else if (isSetViewportWindow()) {} else if (isSetClipboard()) {} else if (isSetUserId()) {} else if (isSetCaretPosDict()) {} else if (isResetState()) {} else if (isSetReportState()) {} else if (isOpenContextMenu()) {} else if (isCloseContextMenu()) {} else if (isFind()) {} else if (isSetSimpleDict()) {} else if (isSetGoToCaret()) {} else if (isSetChartSelection()) {} else if (isSelectCondSel()) {} else if (isSelectRptLink()) {} else if (isSetVisualFlags()) {} else {throw Err.errM(this);};
	}

	/// <summary>
	/// Works like match, but each payload case also calls its accessor. This exercises the tag
	/// check and the cast to the declared payload type; the unpacked values are discarded.
	/// </summary>
	public void matchUnpack()
	{
	    if (isSetMouseCursor()) {
		MouseCursor param = asSetMouseCursor();
	    } else if (isSetDrag()) {
		DragState param = asSetDrag();
	    } else if (isSetAutoScroll()) {
		AutoScroll param = asSetAutoScroll();
	    } else if (isSetWalk()) {
		WalkState param = asSetWalk();
	    } else if (isSetDraggedContent()) {
		RSClipboard param = asSetDraggedContent();
	    } else if (isSetStyle()) {
		ELStyle param = asSetStyle();
	    } else if (isSetData()) {
		LimitedTreeData param = asSetData();
	    } else if (isSetBdLine()) {
		BorderLine param = asSetBdLine();
	    } else if (isToggleShowSpecialSigns()) {
	    } else if (isToggleShowTableLines()) {
	    } else if (isToggleShowAllVariables()) {
	    } else if (isToggleShowFormulas()) {
	    } else if (isUpdateView()) {
	    } else if (isUpdateOperation()) {
	    } else if (isSetViewportWindow()) {
		ViewportWindow param = asSetViewportWindow();
	    } else if (isSetClipboard()) {
		RSClipboard param = asSetClipboard();
	    } else if (isSetUserId()) {
		String param = asSetUserId();
	    } else if (isSetCaretPosDict()) {
		CaretPosDict param = asSetCaretPosDict();
	    } else if (isResetState()) {
		ELState param = asResetState();
	    } else if (isSetReportState()) {
		ReportState param = asSetReportState();
	    } else if (isOpenContextMenu()) {
		Pnt param = asOpenContextMenu();
	    } else if (isCloseContextMenu()) {
		Pnt param = asCloseContextMenu();
	    } else if (isFind()) {
		SearchParams param = asFind();
	    } else if (isSetSimpleDict()) {
		SimpleDataDict param = asSetSimpleDict();
	    } else if (isSetGoToCaret()) {
		bool param = asSetGoToCaret();
	    } else if (isSetChartSelection()) {
		RSChartElemPtr param = asSetChartSelection();
	    } else if (isSelectCondSel()) {
		CaretPos param = asSelectCondSel();
	    } else if (isSelectRptLink()) {
		CaretPos param = asSelectRptLink();
	    } else if (isSetVisualFlags()) {
		VisualFlags param = asSetVisualFlags();
	    } else {
	    	throw Err.errM(this);
	    };
	}

	/// <summary>
	/// Payload cases render as name(payload), using the payload's own string form. Payload-less
	/// cases render as the bare name. For example, createSetUserId("ab") gives setUserId(ab), and
	/// createUpdateView() gives updateView.
	/// </summary>
	public override String ToString()
	{
	    String result;
	    if (isSetMouseCursor()) {
		result = new StringBuffer().append(new StringBuffer().append("setMouseCursor(").append(asSetMouseCursor()).ToString()).append(")").ToString();
	    } else if (isSetDrag()) {
		result = new StringBuffer().append(new StringBuffer().append("setDrag(").append(asSetDrag()).ToString()).append(")").ToString();
	    } else if (isSetAutoScroll()) {
		result = new StringBuffer().append(new StringBuffer().append("setAutoScroll(").append(asSetAutoScroll()).ToString()).append(")").ToString();
	    } else if (isSetWalk()) {
		result = new StringBuffer().append(new StringBuffer().append("setWalk(").append(asSetWalk()).ToString()).append(")").ToString();
	    } else if (isSetDraggedContent()) {
		result = new StringBuffer().append(new StringBuffer().append("setDraggedContent(").append(asSetDraggedContent()).ToString()).append(")").ToString();
	    } else if (isSetStyle()) {
		result = new StringBuffer().append(new StringBuffer().append("setStyle(").append(asSetStyle()).ToString()).append(")").ToString();
	    } else if (isSetData()) {
		result = new StringBuffer().append(new StringBuffer().append("setData(").append(asSetData()).ToString()).append(")").ToString();
	    } else if (isSetBdLine()) {
		result = new StringBuffer().append(new StringBuffer().append("setBdLine(").append(asSetBdLine()).ToString()).append(")").ToString();
	    } else if (isToggleShowSpecialSigns()) {
		result = "toggleShowSpecialSigns";
	    } else if (isToggleShowTableLines()) {
		result = "toggleShowTableLines";
	    } else if (isToggleShowAllVariables()) {
		result = "toggleShowAllVariables";
	    } else if (isToggleShowFormulas()) {
		result = "toggleShowFormulas";
	    } else if (isUpdateView()) {
		result = "updateView";
	    } else if (isUpdateOperation()) {
		result = "updateOperation";
	    } else if (isSetViewportWindow()) {
		result = new StringBuffer().append(new StringBuffer().append("setViewportWindow(").append(asSetViewportWindow()).ToString()).append(")").ToString();
	    } else if (isSetClipboard()) {
		result = new StringBuffer().append(new StringBuffer().append("setClipboard(").append(asSetClipboard()).ToString()).append(")").ToString();
	    } else if (isSetUserId()) {
		result = new StringBuffer().append(new StringBuffer().append("setUserId(").append(asSetUserId()).ToString()).append(")").ToString();
	    } else if (isSetCaretPosDict()) {
		result = new StringBuffer().append(new StringBuffer().append("setCaretPosDict(").append(asSetCaretPosDict()).ToString()).append(")").ToString();
	    } else if (isResetState()) {
		result = new StringBuffer().append(new StringBuffer().append("resetState(").append(asResetState()).ToString()).append(")").ToString();
	    } else if (isSetReportState()) {
		result = new StringBuffer().append(new StringBuffer().append("setReportState(").append(asSetReportState()).ToString()).append(")").ToString();
	    } else if (isOpenContextMenu()) {
		result = new StringBuffer().append(new StringBuffer().append("openContextMenu(").append(asOpenContextMenu()).ToString()).append(")").ToString();
	    } else if (isCloseContextMenu()) {
		result = new StringBuffer().append(new StringBuffer().append("closeContextMenu(").append(asCloseContextMenu()).ToString()).append(")").ToString();
	    } else if (isFind()) {
		result = new StringBuffer().append(new StringBuffer().append("find(").append(asFind()).ToString()).append(")").ToString();
	    } else if (isSetSimpleDict()) {
		result = new StringBuffer().append(new StringBuffer().append("setSimpleDict(").append(asSetSimpleDict()).ToString()).append(")").ToString();
	    } else if (isSetGoToCaret()) {
		result = new StringBuffer().append(new StringBuffer().append("setGoToCaret(").append(asSetGoToCaret()).ToString()).append(")").ToString();
	    } else if (isSetChartSelection()) {
		result = new StringBuffer().append(new StringBuffer().append("setChartSelection(").append(asSetChartSelection()).ToString()).append(")").ToString();
	    } else if (isSelectCondSel()) {
		result = new StringBuffer().append(new StringBuffer().append("selectCondSel(").append(asSelectCondSel()).ToString()).append(")").ToString();
	    } else if (isSelectRptLink()) {
		result = new StringBuffer().append(new StringBuffer().append("selectRptLink(").append(asSelectRptLink()).ToString()).append(")").ToString();
	    } else if (isSetVisualFlags()) {
		result = new StringBuffer().append(new StringBuffer().append("setVisualFlags(").append(asSetVisualFlags()).ToString()).append(")").ToString();
	    } else {
		// Only reached for a tag outside 0 to 28, which the factories never produce.
		throw SchemaException.err();
	    };
	    return result;
	}

	/// <summary>
	/// Null gives false and the same reference gives true. Otherwise the tags must match and the
	/// payloads must be equal by value.Equals. Because the tag is compared first, equal payloads
	/// under different tags (setClipboard versus setDraggedContent) are unequal.
	/// </summary>
	public bool eq(LogicCmd obj)
	{
	    bool result;
	    if (obj == null) {
		result = false;
	    } else if (this == obj) {
		result = true;
	    } else {
		// Value is null only for payload-less tags, so when the tags match, both sides are null or
		// both are non-null. The null checks keep the expression defined in either case.
		result = variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
	    };
	    return result;  
	}

	/// <summary>
	/// Any object that is not a LogicCmd, null included, fails the is test and yields false before
	/// eq runs.
	/// </summary>
	public override bool Equals(Object obj)
	{
	    bool result = obj is LogicCmd && eq((LogicCmd) obj);
	    return result;
	}
    
	/// <summary>
	/// Computed once and then cached in hash. The base is variant*(variant-79)+1601: tag 8 gives
	/// 8*(-71)+1601 = 1033, and tag 0 gives 1601. Over 0 to 28 the base strictly decreases, so no
	/// two tags share a base. The base is then xored with the payload's hash, or with TYPE_HASH
	/// when there is no payload.
	/// </summary>
	public override int GetHashCode()
	{
	    int h = hash;
	    if (h == 0) {
		h = variant * (variant - 79) + 1601;
		if (value != null) {
		    Object o = value;
		    // String payloads (setUserId) are hashed through StringImpl.hashCode instead of
		    // String.GetHashCode. Other payloads use their own GetHashCode.
		    h ^= o is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String) o) : o.GetHashCode();
		} else {
		    h ^= TYPE_HASH;
		}
		// A computed 0 would look like "not computed" and be redone on every call, so 0 is
		// replaced by TYPE_HASH.
		hash = h != 0 ? h : TYPE_HASH;
	    }
	    return hash;
	}

	/// <summary>
	/// Hides the protected Object.MemberwiseClone with a public virtual one. It calls
	/// ObjectImpl.clone(this) and then returns a shallow copy. The copy shares the payload
	/// reference and carries over any cached hash.
	/// </summary>
	public new virtual System.Object MemberwiseClone()
	{
	    com.ms.vjsharp.lang.ObjectImpl.clone(this);
	    return base.MemberwiseClone();
	}

    }
    
    /// <summary>
    /// List of LogicCmd backed by an ObjectArray. Each edit returns a new LogicCmds wrapping
    /// whatever the array operation returns; the receiver's readonly arr field is never reassigned.
    /// </summary>
    public class LogicCmds : ImmObject
    {
	/// <summary>
	/// Shared empty list, with the same content as the public constructor produces.
	/// </summary>
	public static readonly LogicCmds EMPTY = new LogicCmds();
	
	private readonly ObjectArray arr;
	
	/// <summary>
	/// Private, so elements enter only through add, put and insert, which reject null. The cast in
	/// get therefore only meets LogicCmd values.
	/// </summary>
	private LogicCmds(ObjectArray arr)
	{
	    this.arr = arr;
	}
	
	public LogicCmds() : this(ObjectArray.ZERO)
	{
	}

	/// <summary>
	/// Equality rests entirely on ObjectArray.Equals over the two backing arrays.
	/// </summary>
	public bool eq(LogicCmds obj)
	{
	    bool result = arr.Equals(obj.arr);
	    return result;
	}

	public override bool Equals(Object obj)
	{
	    bool result = obj is LogicCmds && eq((LogicCmds) obj);
	    return result;
	}

	public int size()
	{
	    int result = arr.size();
	    return result;
	}
	
	/// <summary>
	/// Appends at the end. The receiver keeps its old contents, so callers must use the returned
	/// list.
	/// </summary>
	public LogicCmds add(LogicCmd elem)
	{
	    SchemaException.ensure(elem != null);
	    LogicCmds result = new LogicCmds(arr.add(elem));
	    return result;
	}

	/// <summary>
	/// Replaces the element at i; index handling is left to ObjectArray.put.
	/// </summary>
	public LogicCmds put(int i, LogicCmd elem)
	{
	    SchemaException.ensure(elem != null);
	    LogicCmds result = new LogicCmds(arr.put(i, elem));
	    return result;
	}
	
	public LogicCmds insert(int pos, LogicCmd elem)
	{
	    SchemaException.ensure(elem != null);
	    LogicCmds result = new LogicCmds(arr.insert(pos, elem));
	    return result;
	}

	/// <summary>
	/// Returns a list without the element at index; the receiver is unchanged.
	/// </summary>
	public LogicCmds remove(int index)
	{
	    LogicCmds result = new LogicCmds(arr.remove(index));
	    return result;
	}
	
	/// <summary>
	/// Moves the element at oldpos to newpos in a new list, with positions interpreted by
	/// ObjectArray.move.
	/// </summary>
	public LogicCmds move(int oldpos, int newpos)
	{
	    LogicCmds result = new LogicCmds(arr.move(oldpos, newpos));
	    return result;
	}

	/// <summary>
	/// Folds obj's elements onto this with add, creating a new list per element. For example, [a]
	/// concat [b, c] builds [a, b] and then [a, b, c]. An empty obj returns this itself.
	/// </summary>
	public LogicCmds concat(LogicCmds obj)
	{
	    LogicCmds result = this;
	    for (int i = 0; i < obj.size(); i++)
	    {
		result = result.add(obj.get(i));
	    }
	    return result;
	}
	
	/// <summary>
	/// The cast holds because only LogicCmd values are ever stored; index range handling belongs to
	/// ObjectArray.get.
	/// </summary>
	public LogicCmd get(int ix)
	{
	    LogicCmd result = (LogicCmd) arr.get(ix);
	    return result;
	}
	
	public int find(LogicCmd elem)
	{
	    int result = arr.find(elem);
	    return result;
	}

	/// <summary>
	/// Joins the elements' ToString output with ", " inside square brackets. For example, two
	/// commands give [updateView, toggleShowFormulas], and an empty list gives [].
	/// </summary>
	public override String ToString()
	{
	    StringBuffer sb = new StringBuffer();
	    sb.append("[");
	    for (int i = 0; i < size(); i++)
	    {
		sb.append(get(i));
		// Adds a separator only between elements, so the last element is followed directly by the
		// closing bracket.
		if (i < size() - 1)
		    sb.append(", ");
	    }
	    sb.append("]");
	    String result = sb.ToString();
	    return result;
	}

	/// <summary>
	/// Taken from the backing array, consistent with eq, which also compares only arr.
	/// </summary>
	public override int GetHashCode()
	{
	    int result = arr.GetHashCode();
	    return result;
	}

	/// <summary>
	/// Same public shallow clone as in LogicCmd; the copy shares the backing arr.
	/// </summary>
	public new virtual System.Object MemberwiseClone()
	{
	    com.ms.vjsharp.lang.ObjectImpl.clone(this);
	    return base.MemberwiseClone();
	}
    }
}
