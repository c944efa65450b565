/*
 * Adjusts carets and line markers when the element at position pos in context is ungrouped. A
 * caret inside the element's inner content, as located by ptr, is lifted into context with its
 * first edge renumbered to pos. A caret elsewhere in that element goes to a before-element caret
 * at pos. tryMap sends markers through MappingWalker and UngroupToplevelMapper to mapToplevel,
 * which turns any marker at pos into a before-element line.
 */
using com.ms.vjsharp.util;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape.intf;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.shape.mappers {
public class MapperUngroup
 : elmevio.manip.impl.shape.intf.AllMapper 
{
    // C# CLASS FIELDS
    private readonly RSReportContPtr context;
    private readonly int pos;
    /// <summary>
    /// Locates the inner element whose content survives the ungroup: the path of its content plus
    /// its position in that content.
    /// </summary>
    private readonly RSContentElemPtr ptr;

    // C# CONSTRUCTORS 

    public MapperUngroup(RSReportContPtr context,

                 int pos,

                 RSContentElemPtr ptr)
    {
        this.context=context;
        this.pos=pos;
        this.ptr=ptr;
    }

    // C# METHODS

    public virtual RSCaret map(RSCaret caret) {
        RSReportContPtr prefix = caret.getPrefix();
        RSContentEdge edge = ContextHelper.tryGetEdge(prefix, context);
        // Only carets whose edge in context sits at pos are affected; carets outside context, or
        // at other positions, are returned unchanged.
        if(edge != null) {
            if(edge.getPos() == pos) {
                if(isInside(prefix, ptr)) {
                    RSContentPtr insidePrefix = getInsidePrefix(prefix.getPtr(), ptr);
                    // Example: if ptr's content path has 2 edges and ptr's position is 3, a prefix
                    // [a, b, (3, x), c] becomes [(3, x), c] and then [(pos, x), c] before context
                    // is put back in front.
                    insidePrefix = insidePrefix.put(0, insidePrefix.get(0).setPos(pos));
                    return caret.setPrefix(ContextHelper.concatEdges(context, insidePrefix));
                } else {
                    // The caret was in the element but not inside the surviving content, so it
                    // falls back to just before the element at pos.
                    return RSCaret.create(context, RSCaretPtr.mkInside(pos, RSCaretElemPtr.createBeforeElem()));
                }
            }
        }
        return caret;
    }

    /// <summary>
    /// Drops as many leading edges as ptr's content path has, leaving the path from ptr's element
    /// downward.
    /// </summary>
    private static RSContentPtr getInsidePrefix(RSContentPtr prefix, RSContentElemPtr ptr) {
        int size = ptr.getContent().getPtr().size();
        for(int i=0;i<size;i++) {
            prefix = prefix.remove(0);
        }
        return prefix;
    }

    private static bool isInside(RSReportContPtr prefix, RSContentElemPtr ptr) {
        return isInside(prefix, ptr.getContent()) && isEdgePos(prefix.getPtr(), ptr.getContent().getPtr().size(), ptr.getPos());
    }
    
    /// <summary>
    /// The size check ensures an edge exists at depth n before its position is compared.
    /// </summary>
    private static bool isEdgePos(RSContentPtr prefix, int n, int pos2) {
        return n < prefix.size() &&  prefix.get(n).getPos() == pos2;
    }

    /// <summary>
    /// True when both pointers have the same kind and the first edges of prefix match, one by one
    /// under ContextComparator, every edge of repPtr; an empty repPtr path matches any prefix of
    /// that kind.
    /// </summary>
    private static bool isInside(RSReportContPtr prefix, RSReportContPtr repPtr) {
        if(!prefix.getKind().eq(repPtr.getKind())) {
            return false;
        } else {
            RSContentPtr pcontext = prefix.getPtr();
            RSContentPtr insideContext = repPtr.getPtr();
            if(pcontext.size() < insideContext.size()) {
                return false;
            } else {
                for(int i=0;i<insideContext.size();i++) {
                    if(!ContextComparator.isSame(pcontext.get(i), insideContext.get(i))) {
                        return false;
                    }                    
                }
                return true;
            }
        }
    }
    
    public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull) {
        return MappingWalker.map(pBrOrNull, context, new UngroupToplevelMapper(this));
    }
    
    /// <summary>
    /// The ungrouped element no longer holds line breaks of its own, so any marker at pos becomes a
    /// before-element line at pos.
    /// </summary>
    private RSLinePtr mapToplevel(RSLinePtr pbreak) {
        if(pbreak.getPos() == pos) {
            return RSLinePtr.create(pos, LineType.createBeforeElem());
        } else {
            return pbreak;
        }
    }

    public class UngroupToplevelMapper
     : elmevio.manip.impl.shape.intf.PBreakToplevelMapper 
    {
        // C# CLASS FIELDS
        private MapperUngroup owner;

        // C# CONSTRUCTORS 
        public UngroupToplevelMapper(MapperUngroup owner) 
        {
            this.owner = owner;
            com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
        }


        // C# METHODS

        public virtual elmevio.reportschema.RSLinePtr tryMap(elmevio.reportschema.RSLinePtr pbreak) {
            return owner.mapToplevel(pbreak);
        }
    }
}











}
