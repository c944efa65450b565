/*
 * Works out the data remappers a paste will need, by dispatching on the clipboard kind to
 * DataContextUtil. An empty clipboard needs none and gets DataRemapperArray.EMPTY. Content
 * clipboards pass their own context and content. Entity parts are first reduced to an EntityTail,
 * plus a flag saying whether the part is an attribute. Functions get a tail built on the spot. The
 * class also supplies the parameter name that Paste uses when it wraps a value clipboard. Every
 * kind test throws inconsistentSchema when no known kind matches.
 */
using ReportSchema = elmevio.reportschema.document.ReportSchema;
using RSClipboard = elmevio.reportschema.clipboard.RSClipboard;
using RSPlace = elmevio.reportschema.selAndPtrs.RSPlace;
using UserdefERSchema = elmevio.odl.intf.types.erschema.UserdefERSchema;
using EntityRef = elmevio.odl.intf.types.erschema.EntityRef;
using LinkPath = elmevio.odl.intf.types.query.LinkPath;
using DataRemapperArray = elmevio.reportschema.DataRemapperArray;
using RemapperAction = elmevio.reportschema.RemapperAction;
using EntityTail = elmevio.reportschema.clipboard.EntityTail;
using TailKind = elmevio.reportschema.clipboard.TailKind;
using TailIdent = elmevio.reportschema.clipboard.TailIdent;
using ContentClipboardExt = elmevio.reportschema.clipboard.ContentClipboardExt;
using EntityPart = elmevio.reportschema.clipboard.EntityPart;
using ValueClipboardExt = elmevio.reportschema.clipboard.ValueClipboardExt;
using Qty = elmevio.reportschema.clipboard.Qty;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using DataContextUtil = elmevio.manip.impl.data.DataContextUtil;
using UFNames = elmevio.ufn.intf.types.UFNames;

namespace elmevio.manip.impl.complex {

  public class RemapperUtil {

    /// <summary>
    /// Public entry point. It returns the result of getRemappers as is.
    /// </summary>
    public static DataRemapperArray getPasteRemappers(UserdefERSchema schema, ReportSchema report, RSPlace place, RSClipboard clipboard, bool special, UFNames ufn) {
      DataRemapperArray res = getRemappers(schema, report, place, clipboard, special, ufn);
      return res;
    }

    /// <summary>
    /// Returns true for the three add-parameter actions: plain, optional and V. It returns false
    /// for link, domain-all, iteration-group, link-to-value and function actions. Any other action
    /// throws.
    /// </summary>
    private static bool isAddParam(RemapperAction act) {
      bool res;
      if(act.isAddParam() || act.isAddOptParam() || act.isAddVParam()) {
        res = true;
      }else if(act.isLinkTo()           ||
               act.isDomainAll()        ||
               act.isIterGroup()        || 
               act.isLinkToValue()      ||
               act.isFunction()) {
        res = false;
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return res;
    }

    /// <summary>
    /// Only a value clipboard gives true. The empty, content and entity-part kinds give false, and
    /// an unrecognised kind throws.
    /// </summary>
    private static bool isValueClipboard(RSClipboard clipboard) {
      bool res;
      if(clipboard.isEmpty() || clipboard.isContent() || clipboard.isEntityPart()) {
        res = false;
      } else if(clipboard.isValue()) {
        res = true;
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return res;
    }

    /// <summary>
    /// The kinds are checked in the same order as in Paste.paste. The value branch is the only one
    /// that does not receive the user function names.
    /// </summary>
    private static DataRemapperArray getRemappers(UserdefERSchema schema, ReportSchema report, RSPlace place, RSClipboard clipboard, bool special, UFNames ufn) {
      DataRemapperArray res;
      if(clipboard.isEmpty()) {
        res = createEmptyRemappers();
      } else if(clipboard.isContent()) {
        res = getRemappersForContent(schema, report, place, clipboard.asContent(), special, ufn);
      } else if(clipboard.isEntityPart()) {
        res = getRemappersForEntity(schema, report, place, clipboard.asEntityPart(), special, ufn);
      } else if(clipboard.isValue()) {
        res = getRemappersForValue(schema, report, place, clipboard.asValue(), special);
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return res;
    }

    private static DataRemapperArray getRemappersForEntity(UserdefERSchema schema, ReportSchema report, RSPlace place, EntityPart @ref, bool special, UFNames ufn) {
      DataRemapperArray res = DataRemapperArray.EMPTY;
      // The EMPTY initial value is always replaced here. The attribute flag is worked out
      // separately from the tail, since the tail alone does not carry the part's kind.
      res = DataContextUtil.getRemappersForEntity(schema, getTail(@ref), report, place, special, isAttribute(@ref), ufn);
      return res;
    }

    /// <summary>
    /// Entities and functions both count as non-attributes; only an attr part gives true.
    /// </summary>
    private static bool isAttribute(EntityPart @ref) {
      bool res;
      if(@ref.isEntity() || @ref.isFun()) {
        res = false;
      } else if(@ref.isAttr()) {
        res = true;
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return res;
    }

    private static EntityTail getTail(EntityPart @ref) {
      EntityTail tail;
      if(@ref.isEntity()) {
        tail = @ref.asEntity().getTail();       
      } else if(@ref.isAttr()) {
        tail = @ref.asAttr().getTail(); 
      } else if(@ref.isFun()) {
        // A function part has no stored tail, so one is built. The function's fn is wrapped in an
        // EntityRef. The tail gets function kind, no identifier, empty link paths and a quantity
        // of many, and the ref's entity name is passed last.
        EntityRef f = EntityRef.create(@ref.asFun().getRef().getFn());
        tail = EntityTail.create(TailKind.createFunction(), TailIdent.createNone(), 
                                 f, LinkPath.EMPTY, false, 
                                 LinkPath.EMPTY, Qty.createMany(), true, 
                                 f.getEntityName());
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return tail;
    }

    private static DataRemapperArray getRemappersForContent(UserdefERSchema schema, ReportSchema report, RSPlace place, ContentClipboardExt clipboard, bool special, UFNames ufn) {
      DataRemapperArray res = DataContextUtil.getRemappers(schema, clipboard.getContext(), clipboard.getContent(), report, place, special, ufn);
      return res;
    }

    private static DataRemapperArray getRemappersForValue(UserdefERSchema schema, ReportSchema report, RSPlace place, ValueClipboardExt clipboard, bool special) {
      DataRemapperArray res = DataContextUtil.getRemappersForValue(schema, report, place, clipboard, special);
      return res;
    }

    private static DataRemapperArray createEmptyRemappers() {
      DataRemapperArray res = DataRemapperArray.EMPTY;
      return res;
    }

    /// <summary>
    /// Paste and the remapping code both take the name from DataContextUtil through this method, so
    /// they agree on it.
    /// </summary>
    public static string getValueClipParamName() {
      string valueClipboardParamName = DataContextUtil.getValueClipParamName();
      return valueClipboardParamName;
    }

  }
}
