/*
 * Edits one paragraph of a report content block. It inserts and deletes paragraph elements, and it
 * cuts text elements at caret or selection positions so later edits can work on whole elements.
 * Each structural change replaces par, appends an action to shape and combines the current mapper
 * with one that describes the change, so getResult, getShape and getMapper reflect the edits in
 * call order. The split methods return a SplitInfo made of a flag saying whether a text element
 * was cut and the element index of the resulting boundary. Merging neighbouring text elements is
 * handed to a ParOptimizer through getOptimizer and taken back through updateOptimizer.
 */
using System;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using MapperCombiner = elmevio.manip.impl.structmanip.mappers.MapperCombinerCond;
using MapperInsertParElem = elmevio.manip.impl.structmanip.mappers.MapperInsertParElemCond;
using MapperRemoveParElems = elmevio.manip.impl.structmanip.mappers.MapperRemoveParElemsCond;
using Par = elmevio.reportschema.document.RSPar;
using ParElem = elmevio.reportschema.document.RSParElem;
using ParElems = elmevio.reportschema.document.RSParElems;
using RSCaretParPtr = elmevio.reportschema.selAndPtrs.RSCaretParPtr;
using RSParElemPtr = elmevio.reportschema.selAndPtrs.RSParElemPtr;
using RSParTextPtr = elmevio.reportschema.selAndPtrs.RSParTextPtr;
using RSTextPtr = elmevio.reportschema.document.RSSelTextPtr;
using SplitTextInPar = elmevio.manip.impl.structmanip.mappers.MapperSplitTextInParCond;
using ActionKind = elmevio.manip.impl.types.ActionKind;
using InsertParElemAction = elmevio.manip.impl.types.InsertParElemAction;
using ManipAction = elmevio.manip.impl.types.ManipAction;
using ManipShape = elmevio.manip.impl.types.ManipShape;
using RemoveParElemsAction = elmevio.manip.impl.types.RemoveParElemsAction;
using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
using SplitInfo = elmevio.manip.impl.types.SplitInfo;
using ParOptimize = elmevio.manip.impl.structmanip.ParOptimizer;
using Caret = elmevio.reportschema.selAndPtrs.RSCaret;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip
{
    public class ParManip
    {
        /// <summary>
        /// Index of this paragraph inside its content, passed to every action and mapper.
        /// </summary>
        private int contentPos;
        private Par par;
        private CondSelMapper mapper;
        private ManipShape shape;
        private readonly RSContentElem before;
        private readonly RSContentElem after;
        private readonly RSReportContPtr context;

        public ParManip(CondSelMapper mapper, RSReportContPtr context, int contentPos, Par par, RSContentElem before, RSContentElem after)
        {
            this.contentPos = contentPos;
            this.par = par;
            this.mapper = mapper;
            this.before = before;
            this.after = after;
            this.context = context;
            this.shape = ManipShape.EMPTY;
        }

        public virtual Par getResult()
        {
            return this.par;
        }

        public virtual CondSelMapper getMapper()
        {
            return this.mapper;
        }

        public virtual ManipShape getShape()
        {
            return this.shape;
        }

        /// <summary>
        /// Inserts elem at index parPos, so the element previously there and all later ones move up
        /// one index; the insert mapper records that shift.
        /// </summary>
        public virtual void insertElem(int parPos, ParElem elem)
        {
            elmevio.reportschema.document.RSParElems elems = this.par.getElems();
            elems = elems.insert(parPos, elem);
            this.par = this.par.setElems(elems);
            MapperInsertParElem combiner = new MapperInsertParElem(context, contentPos, parPos);
            this.shape = this.shape.add(ManipAction.create(context, ActionKind.createInsertParElem(InsertParElemAction.create(contentPos, parPos))));
            this.mapper = new MapperCombiner(this.mapper, combiner);
        }

        /// <summary>
        /// Removes the inclusive range from..to by removing index from repeatedly, since each
        /// removal shifts the next element down; with from 2 and to 4, three removals happen at
        /// index 2. The mapper and the action receive this.par.getElems() before par is replaced,
        /// so they see the elements being deleted. Replacing par first would hand them the
        /// shortened list instead.
        /// </summary>
        public virtual void deleteElems(int from, int to)
        {
            elmevio.reportschema.document.RSParElems array = this.par.getElems();
            for (int count = from; count <= to; count++)
            {
                array = array.remove(from);
            }
            MapperRemoveParElems mapper = new MapperRemoveParElems(context, contentPos, from, to, this.par.getElems(), before, after);
            this.shape = this.shape.add(ManipAction.create(context, ActionKind.createRemoveParElems(RemoveParElemsAction.create(this.par.getElems(), contentPos, from, to, before, after))));
            this.par = this.par.setElems(array);
            this.mapper = new MapperCombiner(this.mapper, mapper);
        }

        /// <summary>
        /// Cuts at a caret. A caret at the paragraph end gives the element count as the boundary
        /// with no cut, a caret inside a paragraph goes to splitParPos, and any other caret kind
        /// throws inconsistentSchema.
        /// </summary>
        public virtual SplitInfo split(RSCaretParPtr ptr)
        {
            if (ptr.isParEnd())
            {
                return SplitInfo.create(false, this.par.getElems().size());
            }
            else if (ptr.isInside())
            {
                return this.splitParPos(ptr.asInside().getParPos(), ptr.asInside().getParElemPtr());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A non-text element is never cut; the boundary falls before it (parPos) on its left side
        /// and after it (parPos + 1) otherwise.
        /// </summary>
        private SplitInfo splitParPos(int parPos, RSParElemPtr ptr)
        {
            if (ptr.isOther())
            {
                return SplitInfo.create(false, ptr.asOther().isLeft() ? parPos : parPos + 1);
            }
            else if (ptr.isTextPos())
            {
                return this.splitText(parPos, ptr.asTextPos());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// A caret left of the first character, or right of the last one, already lies on an
        /// element edge and needs no cut. Otherwise the cut index is the character position, plus
        /// one on the right side. For example, "abcd" with charPos 1 on the right gives cPos 2, and
        /// the element becomes "ab" and "cd".
        /// </summary>
        private SplitInfo splitText(int parPos, RSParTextPtr ptr)
        {
            if (ptr.getCharPos() == 0 && ptr.getSide().isLeft())
            {
                return SplitInfo.create(false, parPos);
            }
            else if (ptr.getCharPos() == this.getText(parPos).Length - 1 && ptr.getSide().isRight())
            {
                return SplitInfo.create(false, parPos + 1);
            }
            else
            {
                int cPos = ptr.getCharPos();
                if (ptr.getSide().isRight())
                {
                    cPos++;
                }
                string elemTxt = this.getText(parPos);
                return this.splitText(elemTxt, parPos, cPos);
            }
        }

        /// <summary>
        /// Reads the element as text; callers reach this only through text pointers.
        /// </summary>
        private string getText(int parPos)
        {
            return this.par.getElems().get(parPos).getKind().asText();
        }

        public virtual int getPos()
        {
            return this.contentPos;
        }

        /// <summary>
        /// Cuts at the end of a selection, so the character under the pointer stays on the left.
        /// The returned index is the first element after the selection.
        /// </summary>
        public virtual SplitInfo splitRight(RSSelParPtr end)
        {
            if (end.isParEnd())
            {
                return SplitInfo.create(false, this.par.getElems().size());
            }
            else if (end.isOtherElem())
            {
                return this.splitRightNearOther(end.asOtherElem());
            }
            else if (end.isTextElem())
            {
                return this.splitRightNearText(end.asTextElem());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Cutting after the last character would leave an empty right part, so the boundary moves
        /// to the next element instead. Otherwise "hello" with charPos 2 gives cPos 3 and splits
        /// into "hel" and "lo".
        /// </summary>
        private SplitInfo splitRightNearText(RSTextPtr ptr)
        {
            string elemTxt = this.getText(ptr.getParElemPos());
            if (ptr.getCharPos() == elemTxt.Length - 1)
            {
                return SplitInfo.create(false, ptr.getParElemPos() + 1);
            }
            else
            {
                int pos = ptr.getParElemPos();
                int cPos = ptr.getCharPos() + 1;
                return this.splitText(elemTxt, pos, cPos);
            }
        }

        /// <summary>
        /// Puts the first cPos characters back at parPos and inserts the remainder at parPos + 1.
        /// Both go through setKind on the original element, so its font is kept. The returned index
        /// points at the right-hand part, and the flag true marks that a cut happened; every other
        /// SplitInfo built in this class carries false.
        /// </summary>
        private SplitInfo splitText(String txt, int parPos, int cPos)
        {
            elmevio.reportschema.document.RSParElems parElems = this.par.getElems();
            ParElem parElem = parElems.get(parPos);
            parElems = parElems.put(parPos, parElem.setKind(elmevio.reportschema.document.RSParElemKind.createText(txt.Substring(0, cPos))));
            parElems = parElems.insert(parPos + 1, parElem.setKind(elmevio.reportschema.document.RSParElemKind.createText(txt.Substring(cPos))));
            this.par = this.par.setElems(parElems);
            SplitTextInPar combiner = new SplitTextInPar(context, contentPos, parPos, cPos);
            this.shape = this.shape.add(ManipAction.create(context, ActionKind.createSplitTextInPar(elmevio.manip.impl.types.SplitTextInParAction.create(contentPos, parPos, cPos))));
            this.mapper = new MapperCombiner(this.mapper, combiner);
            return SplitInfo.create(true, parPos + 1);  
        }


        private SplitInfo splitRightNearOther(int pos)
        {
            return SplitInfo.create(false, pos + 1);
        }

        /// <summary>
        /// Cuts at the start of a selection, so the character under the pointer goes to the right
        /// part. The returned index is the first element inside the selection.
        /// </summary>
        public virtual SplitInfo splitLeft(RSSelParPtr begin)
        {
            if (begin.isParEnd())
            {
                return SplitInfo.create(false, this.par.getElems().size());
            }
            else if (begin.isOtherElem())
            {
                return this.splitLeftNearOther(begin.asOtherElem());
            }
            else if (begin.isTextElem())
            {
                return this.splitLeftNearText(begin.asTextElem());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// At charPos 0 the element already begins at the selection and nothing is cut. Otherwise
        /// "hello" with charPos 2 becomes "he" and "llo", and "llo" sits at the returned index.
        /// </summary>
        private SplitInfo splitLeftNearText(RSTextPtr ptr)
        {
            string elemTxt = this.getText(ptr.getParElemPos());
            if (ptr.getCharPos() == 0)
            {
                return SplitInfo.create(false, ptr.getParElemPos());
            }
            else
            {
                int pos = ptr.getParElemPos();
                int cPos = ptr.getCharPos();
                return this.splitText(elemTxt, pos, cPos);
            }
        }

        private SplitInfo splitLeftNearOther(int pos)
        {
            return SplitInfo.create(false, pos);
        }

        /// <summary>
        /// Replaces the paragraph without recording an action or extending the mapper.
        /// </summary>
        public virtual void setPar(Par par)
        {
            this.par = par;
        }

        /// <summary>
        /// The optimizer starts from the current par and mapper. After it runs, updateOptimizer has
        /// to be called to take back its paragraph, mapper and actions. Edits made on this object
        /// in between are overwritten by the optimizer's par and mapper.
        /// </summary>
        public virtual ParOptimize getOptimizer(Caret ptrOrNull, elmevio.reportschema.document.RSCondSel selectionOrNull)
        {
            RSContentElemPtr ptr = RSContentElemPtr.create(this.context, this.contentPos);
            ParOptimize opt = new ParOptimize(this.par, this.mapper, ptrOrNull, ptr, selectionOrNull);
            return opt;
        }

        public virtual void updateOptimizer(ParOptimize opt)
        {
            this.par = opt.getPar();
            this.mapper = opt.getMapper();
            // The optimizer's actions are joined onto the actions already recorded here rather
            // than replacing them.
            this.shape = this.shape.concat(opt.getShape());
        }
    }
}
