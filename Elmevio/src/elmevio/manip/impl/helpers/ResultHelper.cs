/*
 * Packs the outcome of an edit into a NewManipResult or CutResult: the report, a caret result
 * (none, caret, selection or remove-selection), the shape and a clipboard. Of the NewManipResult
 * factories, only createWithClipboard passes a clipboard; the others pass null. The two CutResult
 * factories also carry a place and the inner and outer expression dictionaries.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.clipboard;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;

namespace elmevio.manip.impl.helpers {
public class ResultHelper 
{ 

/// <summary>
/// No caret change and shape EMPTY, for an operation that produces nothing to show.
/// </summary>
public static NewManipResult createEmpty(ReportSchema report) 
    { 
        NewManipResult result = NewManipResult.create(report, CaretResult.createNone(), ManipShape.EMPTY, (RSClipboard)null);
        return result;
        } 

public static NewManipResult createWithCaret(ReportSchema report, ManipShape shape, RSCaret caret) 
    { 
        NewManipResult result = NewManipResult.create(report, CaretResult.createCaret(caret), shape, (RSClipboard)null);
        return result;
        } 

/// <summary>
/// Like createEmpty, but with a caller-chosen shape.
/// </summary>
public static NewManipResult createWithoutSel(ReportSchema report, ManipShape shape) 
    { 
        NewManipResult result = NewManipResult.create(report, CaretResult.createNone(), shape, (RSClipboard)null);
        return result;
        } 

/// <summary>
/// The caret result is a selection rather than a single caret.
/// </summary>
public static NewManipResult createWithSel(ReportSchema report, ManipShape shape, RSSel sel) 
    { 
        NewManipResult result = NewManipResult.create(report, CaretResult.createSel(sel), shape, (RSClipboard)null);
        return result;
        } 

public static NewManipResult createWithClipboard(ReportSchema report, ManipShape shape, RSCaret caret, RSClipboard clipboard) 
    { 
        NewManipResult result = NewManipResult.create(report, CaretResult.createCaret(caret), shape, clipboard);
        return result;
        } 

/// <summary>
/// A cut result that places a caret and carries the clipboard content, the place and both
/// expression dictionaries.
/// </summary>
public static CutResult createWithClipbordAndPlace(ReportSchema report, ManipShape shape, RSCaret caret, RSClipboard content, RSPlace place, NewExprDict innerExprs, NewExprDict outerExprs) 
    { 
        return CutResult.create(report, CaretResult.createCaret(caret), shape, content, place, innerExprs, outerExprs);
        } 

/// <summary>
/// Same as the previous method, but the caret result asks for the selection to be removed instead
/// of placing a caret.
/// </summary>
public static CutResult createWithClipbordAndPlaceRemoveSel(ReportSchema report, ManipShape shape, RSClipboard content, RSPlace place, NewExprDict innerExprs, NewExprDict outerExprs) 
    { 
        return CutResult.create(report, CaretResult.createRemoveSel(), shape, content, place, innerExprs, outerExprs);
        } 

} 
}
