/*
 * Merges adjacent text elements of a paragraph that share a font. improve walks a range of element
 * indices; for each run it maps the caret, combines the mapper with a paragraph-optimizer mapper,
 * joins the run and records an optimizer action in shape. ParManip passes its paragraph and mapper
 * in and reads par, mapper and shape back afterwards.
 */
using System;
using System.Text;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip.intf;
using elmevio.manip.impl.structmanip.mappers;
using elmevio.manip.impl.types;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using Caret = elmevio.reportschema.selAndPtrs.RSCaret;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using MapperCombiner = elmevio.manip.impl.structmanip.mappers.MapperCombinerCond;
using ParOptMapper = elmevio.manip.impl.structmanip.mappers.MapperParOptimizerCond;
using RSFont = elmevio.reportschema.document.RSFont;
using RSParElem = elmevio.reportschema.document.RSParElem;
using RSParElems = elmevio.reportschema.document.RSParElems;

namespace elmevio.manip.impl.structmanip
{
    /// <summary>optimises par elements to create maximum text elements windows</summary>
    public class ParOptimizer
    {
        private RSPar par;
        private Caret caret;
        private CondSelMapper mapper;
        private ManipShape shape;
        private readonly RSReportContPtr context;
        private readonly int pos;

        public ParOptimizer(RSPar par, CondSelMapper mapper, Caret caret, RSContentElemPtr contentPos, RSCondSel selection)
        {
            this.par = par;
            this.caret = caret;
            this.pos = contentPos.getPos();
            this.context = contentPos.getContent();
            this.mapper = mapper;
            this.shape = ManipShape.EMPTY;
        }

        /// <summary>
        /// Replaces elements from..to inclusive with one text element holding their concatenated
        /// text and the font of element from; for example, "a","b","c" joined over 0..2 become
        /// "abc". Every element in the range is read as text. Removing index from + 1 repeatedly
        /// deletes the rest, because each removal shifts the next element down. A range of one
        /// element or none is left untouched.
        /// </summary>
        private void join(int from, int to)
        {
            if (from >= to)
            {
                return;
            }
            RSParElems elems = par.getElems();
            StringBuilder str = new StringBuilder();
            for (int x = from; x <= to; x++)
            {
                str.Append(elems.get(x).getKind().asText());
            }
            for (int x = from + 1; x <= to; x++)
            {
                elems = elems.remove(from + 1);
            }
            RSParElem elem = elems.get(from);
            elem = RSParElem.create(elem.getFont(), RSParElemKind.createText(str.ToString()));
            elems = elems.put(from, elem);
            par = par.setElems(elems);
        }

        public virtual void improve()
        {
            improve(0, par.getElems().size() - 1);
        }

        /// <summary>
        /// Limits the scan to pos and its direct neighbours, clamped to the list: with 5 elements,
        /// pos 0 scans 0..1 and pos 4 scans 3..4.
        /// </summary>
        public virtual void improve(int pos)
        {
            int from = pos - 1;
            int to = pos + 1;
            if (from < 0)
            {
                from = 0;
            }
            if (to > par.getElems().size() - 1)
            {
                to = par.getElems().size() - 1;
            }
            improve(from, to);
        }

        /// <summary>
        /// from starts at min - 1 and is raised at the top of each pass, so the first run starts at
        /// min; a pass ends the loop once from + 1 is past max or past the list. The inner loop
        /// advances to while both elements are text and element to has the font of from. join(from,
        /// to - 1) then merges the run, and max shrinks by the number of removed elements so it
        /// still marks the same last element. Example: "a" and "b" in font f1, then "c" in f2, over
        /// 0..2: the first pass joins 0..1 into "ab" and max becomes 1, and the second pass stops.
        /// </summary>
        public virtual void improve(int min, int max)
        {
            int from = min - 1;
            int to = 0;
            for (; ; )
            {
                MapperParOptimizerCond cond = new MapperParOptimizerCond(context, pos, par, from, max);
                CaretMapperAfterParOptimizer caretMapper = new CaretMapperAfterParOptimizer(context, pos, par, from, max);
                shape = shape.add(ManipAction.create(context, ActionKind.createParOptimizer(ParOptimizerAction.create(par, pos, from, max))));
                from++;
                to = from + 1;
                if (to >= par.getElems().size() || to > max)
                {
                    break;
                }
                // When element from is not text, to stays at from + 1, so join gets a one-element
                // range and changes nothing.
                for (RSFont font = par.getElems().get(from).getFont(); to < par.getElems().size() && to <= max && par.getElems().get(from).getKind().isText() && par.getElems().get(to).getKind().isText() && par.getElems().get(to).getFont().Equals(font); to++)
                {
                }
                // The caret mapper and cond were built from par before this join, so both map
                // positions of the unjoined paragraph.
                caret = caretMapper.map(caret);
                mapper = new MapperCombiner(mapper, cond);
                this.join(from, to - 1);
                max -= to - 1 - from;
            }
        }

        public virtual RSPar getPar()
        {
            return this.par;
        }

        public virtual Caret getCaret()
        {
            return this.caret;
        }

        public virtual CondSelMapper getMapper()
        {
            return this.mapper;
        }

        public virtual ManipShape getShape()
        {
            return this.shape;
        }
    }
}
