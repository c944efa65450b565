/*
 * Edits one level of report content, kept in a field that each step replaces with the value
 * returned by the setters. Edits such as inserting, deleting, joining or splitting elements,
 * swapping a grid for a chart, and grouping or ungrouping do three things: they change the element
 * list, pass the content's conditional selections through a mapper via
 * MapperHelper.mapContentCondSel, and append a ManipAction to the accumulated shape. Child
 * manipulators for paragraphs, iterations, tables and grids are built for one position and later
 * folded back by the matching update method, which writes the child's result, applies its mapper
 * and concatenates its shape. The split methods turn a caret or selection pointer into a boundary
 * index returned in a SplitInfo, and they split a paragraph, table or grid only when the pointer
 * lies strictly inside it. Callers read the outcome through getResult and getShape.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.manip.impl.structmanip
{
    public class ContentManip
    {
        /// <summary>
        /// Current content. Each edit reads it, builds a new value through the setters and stores
        /// that value back, so a local list that is changed but never passed to setElems and stored
        /// here has no effect.
        /// </summary>
        private RSContent content;
        /// <summary>
        /// Ordered log of the actions applied so far. It is appended to by the edits in this class
        /// and extended by the shapes of child manipulators in the update methods.
        /// </summary>
        private elmevio.manip.impl.types.ManipShape shape;
        /// <summary>
        /// Location of this content within the report. It is passed to every mapper and action that
        /// needs a context, and getNestedElem uses the length of its pointer to make nested
        /// pointers relative to this level.
        /// </summary>
        private readonly RSReportContPtr context;
        public ContentManip(RSContent content, RSReportContPtr context)
        {
            this.content = content;
            this.context = context;
            // The log starts empty, so getShape on a fresh instance with no edits returns EMPTY.
            this.shape = elmevio.manip.impl.types.ManipShape.EMPTY;
        }
        public virtual void setContent(RSContent content)
        {
            // Replaces the content directly, with no remapping and no action appended. Actions
            // already in the shape were recorded against the previous content.
            this.content = content;
        }
        public virtual RSContent getResult()
        {
            return content;
        }
        public virtual elmevio.manip.impl.types.ManipShape getShape()
        {
            // The shape is never reset, so every call returns all actions recorded since
            // construction.
            elmevio.manip.impl.types.ManipShape result = this.shape;
            return result;
        }
        public virtual ParManip getParManip(int pos)
        {
            // Gives the child its neighbours, or null at either edge. With three elements, pos 0
            // gets prev null and next element 1, and pos 2 gets prev element 1 and next null. pos
            // must be a valid index of a paragraph, because the code calls get(pos).asPar().
            RSContentElem prev = null;
            RSContentElem next = null;
            if (pos > 0)
            {
                prev = content.getElems().get(pos - 1);
            }
            if (pos < content.getElems().size() - 1)
            {
                next = content.getElems().get(pos + 1);
            }
            // The child starts with an identity mapper. Its changes reach this content only when
            // the child is passed to updatePar.
            ParManip manip = new ParManip(new elmevio.manip.impl.structmanip.mappers.MapperIdentCond(), context, pos, content.getElems().get(pos).asPar(), prev, next);
            return manip;
        }
        private void createCondSel(RSContentModifier modifier, string newNameOrNull)
        {
            // A null name means the modifier keeps its own title.
            if (newNameOrNull == null)
            {
                newNameOrNull = modifier.getTitle();
            }
            RSContentModifierArray modifiers = content.getContentModifiers();
            // Appends the renamed modifier to the end of the array. mapPasteCondSels calls this
            // once for each pasted selection.
            modifiers = modifiers.add(modifier.setTitle(newNameOrNull));
            content = content.setContentModifiers(modifiers);
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void insertContentElem(RSContentElem elem, int pos)
        {
            // Inserts at pos while pos is inside the list and appends otherwise. With three
            // elements, pos 1 inserts between elements 0 and 1, and pos 3 or more adds at index 3.
            // The mapper and the action both receive pos exactly as passed.
            RSContentElems elems = content.getElems();
            if (pos < elems.size())
            {
                elems = elems.insert(pos, elem);
            }
            else
            {
                elems = elems.add(elem);
            }
            elmevio.manip.impl.structmanip.mappers.MapperInsertContentElemCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperInsertContentElemCond(context
                , pos);
            // The mapper runs on the content that still holds the old list. setElems then installs
            // the list built above, so any element list the mapped content carried is replaced and
            // only its remapped selections are kept.
            content = MapperHelper.mapContentCondSel(content, mapper);
            content = content.setElems(elems);
            // Records the insertion with its position and element so that later steps can read it
            // from the shape.
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, elmevio.manip.impl.types.ActionKind.createInsertContentElem(elmevio.manip.impl.types.InsertContentElemAction.create(pos, elem))));
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void replaceContentElem(RSContentElem elem, int pos)
        {
            // Swaps the element by removing it and inserting at the same index. Neither the
            // conditional selections nor the shape are touched here, which the grid split paths
            // depend on when they only trim parts of a grid in place.
            RSContentElems elems = content.getElems();
            elems = elems.remove(pos);
            elems = elems.insert(pos, elem);
            content = content.setElems(elems);
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void deleteElements(int from, int to)
        {
            RSContentElems elems = content.getElems();
            // Collects the neighbours just outside the inclusive range from..to for the action.
            // left stays null when the range starts at 0, and right stays null when it ends at the
            // last element.
            RSContentElem left = null;
            RSContentElem right = null;
            if (from != 0)
            {
                left = elems.get(from - 1);
            }
            if (to != elems.size() - 1)
            {
                right = elems.get(to + 1);
            }
            // The size before removal goes into the action. Example: size 5, from 1, to 2 gives
            // left element 0, right element 3, and a final size of 3.
            int oldSize = elems.size();
            // Removes index from once for each element in the range, because each removal shifts
            // the following elements down onto from.
            for (int i = from; i <= to; i++)
            {
                elems = elems.remove(from);
            }
            // content has not been updated yet, so the mapper receives the original list together
            // with the removed range.
            elmevio.manip.impl.structmanip.mappers.MapperRemoveContentElemsCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperRemoveContentElemsCond
            (context, from, to, content.getElems());
            content = MapperHelper.mapContentCondSel(content, mapper);
            content = content.setElems(elems);
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, 
                elmevio.manip.impl.types.ActionKind.createRemoveContentElems(elmevio.manip.impl.types.RemoveContentElemsAction.create(oldSize
                , left, right, from, to))));
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void joinPar(int pos, bool joinRight)
        {
            // Both pos and pos + 1 must exist, and both must be paragraphs; a non-paragraph raises
            // wrongData. checkAndJoinPar performs the range and kind checks before calling this.
            RSContentElems elems = content.getElems();
            if (!elems.get(pos).isPar() || !elems.get(pos + 1).isPar())
            {
                throw elmevio.manip.impl.err.ManipErrors.wrongData();
            }
            RSPar left = elems.get(pos).asPar();
            RSPar right = elems.get(pos + 1).asPar();
            RSParElems leftElems = left.getElems();
            // Number of elements in the left paragraph, which is also the index where the right
            // paragraph's elements begin in the joined one. Example: left with 3 elements and
            // right with 2 gives 5 elements, with right's first element at index 3. The mapper and
            // the action both use this offset.
            int leftSize = leftElems.size();
            RSPar joined;
            // joinRight selects which paragraph supplies the properties other than elements and
            // tab position for the result.
            if (joinRight)
            {
                joined = right;
            }
            else
            {
                joined = left;
            }
            joined = joined.setElems(leftElems.concat(right.getElems()));
            // The tab position always comes from the left paragraph, whatever joinRight is.
            joined = joined.setHTabPos(left.getHTabPos());
            // Removing pos shifts the right paragraph into pos, and put overwrites it, so two
            // elements become one. Example: [A,B,C] with pos 0 becomes [B,C] and then [J,C].
            elems = elems.remove(pos);
            elems = elems.put(pos, RSContentElem.createPar(joined));
            elmevio.manip.impl.structmanip.mappers.MapperJoinParCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperJoinParCond(context, pos, leftSize);
            content = MapperHelper.mapContentCondSel(content, mapper);
            content = content.setElems(elems);
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, elmevio.manip.impl.types.ActionKind.createJoinPar(
                elmevio.manip.impl.types.JoinParAction.create(pos, leftSize))));
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual elmevio.manip.impl.types.SplitInfo splitContent(RSCaretPtr ptr, bool newLine)
        {
            // Same as the three-argument form with invertSplit false.
            elmevio.manip.impl.types.SplitInfo info = splitContent(ptr, newLine, false);
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual elmevio.manip.impl.types.SplitInfo splitContent(RSCaretPtr ptr, bool newLine, bool invertSplit)
        {
            // In every split method the first SplitInfo argument is true only on paths that add an
            // element to the list. The second argument is the index where the later part starts.
            elmevio.manip.impl.types.SplitInfo info;
            if (ptr.isEmptyContent())
            {
                // An empty content splits nowhere, so the boundary is index 0.
                info = elmevio.manip.impl.types.SplitInfo.create(false, 0);
            }
            else
            {
                if (ptr.isInside())
                {
                    info = splitInsideContent(ptr.asInside(), newLine, invertSplit);
                }
                else
                {
                    // A caret that is neither empty nor inside cannot be placed in this content.
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitInsideContent(RSCaretInsidePtr ptr, bool newLine, bool invertSplit)
        {
            // A caret after an element gives the boundary elemPos + 1, and a caret before it gives
            // elemPos. Only a caret inside a paragraph leads to an actual split; inside any other
            // element it throws.
            int elemPos = ptr.getPos();
            RSCaretElemPtr elemPtr = ptr.getElemPtr();
            elmevio.manip.impl.types.SplitInfo info;
            if (elemPtr.isAfterElem())
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, elemPos + 1);
            }
            else
            {
                if (elemPtr.isBeforeElem())
                {
                    info = elmevio.manip.impl.types.SplitInfo.create(false, elemPos);
                }
                else
                {
                    if (elemPtr.isPar())
                    {
                        info = splitInsidePar(elemPos, elemPtr.asPar(), newLine, invertSplit);
                    }
                    else
                    {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitInsidePar(int pos, RSCaretParPtr ptr, bool newLine, bool invertSplit)
        {
            elmevio.manip.impl.types.SplitInfo info;
            // At the end of a paragraph the boundary normally follows it. With invertSplit set and
            // an empty paragraph it falls before it instead. Example: an empty paragraph at 2
            // gives 2 when inverted and 3 otherwise.
            if (ptr.isParEnd())
            {
                if (invertSplit && isEmptyPar(pos))
                {
                    info = elmevio.manip.impl.types.SplitInfo.create(false, pos);
                }
                else
                {
                    info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
                }
            }
            else
            {
                if (ptr.isInside())
                {
                    info = splitInsideParElem(pos, ptr.asInside(), newLine);
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitInsideParElem(int pos, RSCaretElemPar ptr, bool newLine)
        {
            // Chooses among four cases: the end of the last element, the start of the first
            // element, an edge of an inner element, and a point inside text.
            RSPar par = content.getElems().get(pos).asPar();
            int parPos = ptr.getParPos();
            RSParElemPtr parElemPtr = ptr.getParElemPtr();
            elmevio.manip.impl.types.SplitInfo info;
            // A caret on the end of the last paragraph element needs no split; the boundary is the
            // next content element.
            if (parPos == par.getElems().size() - 1 && isEndParElem(parElemPtr, par.getElems()
                .get(par.getElems().size() - 1)))
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
            }
            else
            {
                // A caret at the very start of the paragraph does not split it. A leading break
                // element is removed first, and the boundary is the paragraph itself.
                if (parPos == 0 && isBeginParElem(parElemPtr))
                {
                    trimParFirstBr(pos);
                    info = elmevio.manip.impl.types.SplitInfo.create(false, pos);
                }
                else
                {
                    // At either edge of an inner element the paragraph is split between elements,
                    // with the index taken from the side of the pointer. Otherwise the pointer is
                    // inside text and the text element itself is cut.
                    if (isBeginParElem(parElemPtr) || isEndParElem(parElemPtr, par.getElems().get
                        (parPos)))
                    {
                        // newLine is passed as trimFirstBr, so when it is set a break that starts
                        // the new right paragraph is removed.
                        info = splitNearParElem(pos, getParElemPos(parPos, parElemPtr), newLine);
                    }
                    else
                    {
                        info = splitInsideParElem(pos, parPos, parElemPtr);
                    }
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private void trimParFirstBr(int pos)
        {
            // The element must be a paragraph, otherwise internalError is raised. Only a first
            // element whose kind is a break is removed; an empty paragraph or any other first
            // element is left alone.
            RSContentElem elem = content.getElems().get(pos);
            if (!elem.isPar())
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            RSParElems parElems = elem.asPar().getElems();
            if (parElems.size() > 0 && parElems.get(0).getKind().isBr())
            {
                // A child manipulator deletes element 0. Only its resulting paragraph is written
                // back; its mapper and shape are not folded in here.
                ParManip parManip = getParManip(pos);
                parManip.deleteElems(0, 0);
                RSPar par = parManip.getResult();
                content = content.setElems(content.getElems().put(pos, RSContentElem.createPar(par)));
            }
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitNearParElem(int pos, int ppos)
        {
            // Same as the three-argument form without removing a leading break.
            elmevio.manip.impl.types.SplitInfo info = splitNearParElem(pos, ppos, false);
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitNearParElem(int pos, int ppos, bool trimFirstBr)
        {
            RSPar left = content.getElems().get(pos).asPar();
            // right starts as a copy of left's paragraph with no elements, so both halves keep the
            // same paragraph properties.
            RSPar right = left.setElems(new RSParElems());
            // Moves every element from ppos onward into right, always reading index ppos because
            // each removal shifts the rest down. Example: [a,b,c,d] with ppos 1 leaves left [a]
            // and right [b,c,d]. With ppos at or past the size, right stays empty.
            while (left.getElems().size() > ppos)
            {
                right = right.setElems(right.getElems().add(left.getElems().get(ppos)));
                left = left.setElems(left.getElems().remove(ppos));
            }
            // left replaces the original and right is inserted after it, so the list grows by one.
            content = content.setElems(content.getElems().put(pos, RSContentElem.createPar(left)));
            content = content.setElems(content.getElems().insert(pos + 1, RSContentElem.
                createPar(right)));
            // Runs after the insertion, so index pos + 1 refers to the new right paragraph.
            if (trimFirstBr)
            {
                trimParFirstBr(pos + 1);
            }
            elmevio.manip.impl.structmanip.mappers.MapperSplitParCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperSplitParCond
            (context, pos, ppos);
            // Unlike insertContentElem, the mapper here runs on content that already holds the
            // split list.
            content = MapperHelper.mapContentCondSel(content, mapper);
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, elmevio.manip.impl.types.ActionKind.createSplitPar(
                elmevio.manip.impl.types.SplitParAction.create(pos, ppos))));
            // The boundary is the new right paragraph.
            elmevio.manip.impl.types.SplitInfo info = elmevio.manip.impl.types.SplitInfo.create(true, pos + 1);
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitInsideParElem(int pos, int parPos
            , RSParElemPtr ptr)
        {
            // Only a text pointer can cut inside an element; any other kind raises internalError.
            if (!ptr.isTextPos())
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            // Character offset where the text is cut, as computed by PtrHelper from the pointer,
            // including its side.
            int textPos = elmevio.manip.impl.helpers.PtrHelper.getTextPos(ptr.asTextPos());
            RSPar left = content.getElems().get(pos).asPar();
            RSParElems parElems = left.getElems();
            RSParElem parElem = parElems.get(parPos);
            string text = parElem.getKind().asText
                ();
            // The text element becomes two elements that keep the original element's other
            // properties: characters [0, textPos) stay at parPos and the rest follows at parPos +
            // 1. Example: "hello" with textPos 2 gives "he" and "llo".
            parElems = parElems.put(parPos, parElem.setKind(RSParElemKind.createText(StringImpl.substring(text
                , 0, textPos))));
            parElems = parElems.insert(parPos + 1, parElem.setKind(RSParElemKind.createText(StringImpl.substring
                (text, textPos))));
            left = left.setElems(parElems);
            RSPar right = left.setElems(new RSParElems());
            // Everything after the first half, starting with the second half, moves to the new
            // right paragraph.
            while (left.getElems().size() > parPos + 1)
            {
                right = right.setElems(right.getElems().add(left.getElems().get(parPos + 1)));
                left = left.setElems(left.getElems().remove(parPos + 1));
            }
            content = content.setElems(content.getElems().put(pos, RSContentElem.createPar
                (left)));
            content = content.setElems(content.getElems().insert(pos + 1, RSContentElem.createPar
                (right)));
            elmevio.manip.impl.structmanip.mappers.MapperSplitTextInParCond textMapper = new elmevio.manip.impl.structmanip.mappers.MapperSplitTextInParCond
            (context, pos, parPos, textPos);
            elmevio.manip.impl.structmanip.mappers.MapperSplitParCond splitMapper = new elmevio.manip.impl.structmanip.mappers.MapperSplitParCond
            (context, pos, parPos + 1);
            // The text split is mapped first and the paragraph split at parPos + 1 second. The two
            // actions below are appended in the same order.
            elmevio.manip.impl.structmanip.mappers.MapperCombinerCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperCombinerCond
            (textMapper, splitMapper);
            content = MapperHelper.mapContentCondSel(content, mapper);
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, 
                elmevio.manip.impl.types.ActionKind.createSplitTextInPar(elmevio.manip.impl.types.SplitTextInParAction.create
                (pos, parPos, textPos))));
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, 
                elmevio.manip.impl.types.ActionKind.createSplitPar(elmevio.manip.impl.types.SplitParAction.create(pos, parPos + 1)
                )));
            elmevio.manip.impl.types.SplitInfo info = elmevio.manip.impl.types.SplitInfo.create(true, pos + 1);
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private int getParElemPos(int ppos, RSParElemPtr ptr)
        {
            int elemPos;
            // Converts a pointer at an element's edge into the element index where the paragraph
            // is cut.
            if (ptr.isOther())
            {
                elemPos = getOtherElemPos(ppos, ptr.asOther());
            }
            else
            {
                if (ptr.isTextPos())
                {
                    elemPos = getTextElemPos(ppos, ptr.asTextPos());
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return elemPos;
        }
        private int getTextElemPos(int ppos, RSParTextPtr ptr)
        {
            int elemPos;
            // The left side of element ppos cuts before it and the right side cuts after it.
            // Example: ppos 2 gives 2 on the left and 3 on the right.
            if (ptr.getSide().isLeft())
            {
                elemPos = ppos;
            }
            else
            {
                elemPos = ppos + 1;
            }
            return elemPos;
        }
        private int getOtherElemPos(int ppos, Side side)
        {
            int elemPos;
            // Same rule as getTextElemPos, for non-text elements.
            if (side.isLeft())
            {
                elemPos = ppos;
            }
            else
            {
                elemPos = ppos + 1;
            }
            return elemPos;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private bool isEndParElem(RSParElemPtr ptr, RSParElem elem)
        {
            bool isEnd;
            // A non-text element ends on its right side. A text element ends on the right side of
            // its last character. Example: "abc" ends at charPos 2, right side. For empty text the
            // last index is -1, so no character position counts as the end.
            if (ptr.isOther())
            {
                isEnd = ptr.asOther().isRight();
            }
            else
            {
                if (ptr.isTextPos())
                {
                    isEnd = ptr.asTextPos().getSide().isRight() && ptr.asTextPos
                        ().getCharPos() == StringImpl.length(elem.getKind().asText()) - 1;
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return isEnd;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private bool isBeginParElem(RSParElemPtr ptr)
        {
            bool isBegin;
            if (ptr.isOther())
            {
                // A non-text element begins on its left side, and text begins on the left side of
                // character 0.
                isBegin = ptr.asOther().isLeft();
            }
            else
            {
                if (ptr.isTextPos())
                {
                    isBegin = ptr.asTextPos().getCharPos() == 0 && ptr.asTextPos().getSide().isLeft();
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return isBegin;
        }
        public virtual void updatePar(ParManip pm)
        {
            // Folds a child back in three steps: it writes the child's paragraph at the child's
            // stored position, applies the child's mapper, and appends its shape. The position was
            // fixed when the child was created, so the list must not have shifted since then.
            RSContentElems elems = content.getElems();
            elems = elems.put(pm.getPos(), RSContentElem.createPar(pm.getResult()));
            content = content.setElems(elems);
            content = MapperHelper.mapContentCondSel(content, pm.getMapper());
            this.shape = this.shape.concat(pm.getShape());
        }
        public virtual IterManip getIterManip(int pos)
        {
            RSContentElem prev = null;
            RSContentElem next = null;
            // Neighbours follow the same edge rules as getParManip. The element at pos must be an
            // iteration.
            if (pos > 0)
            {
                prev = content.getElems().get(pos - 1);
            }
            if (pos < content.getElems().size() - 1)
            {
                next = content.getElems().get(pos + 1);
            }
            IterManip manip = new IterManip(new elmevio.manip.impl.structmanip.mappers.MapperIdentCond(), context, pos, content.getElems().get(pos
                ).asIter(), prev, next);
            return manip;
        }
        public virtual void updateIter(IterManip im)
        {
            // Same folding steps as updatePar, for an iteration child.
            RSContentElems elems = content.getElems();
            elems = elems.put(im.getPos(), RSContentElem.createIter(im.getResult()));
            content = content.setElems(elems);
            content = MapperHelper.mapContentCondSel(content, im.getMapper());
            this.shape = this.shape.concat(im.getShape());
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual elmevio.manip.impl.types.SplitInfo splitRight(RSSelPtr end)
        {
            // Finds the boundary just after a selection end. Page breaks and charts are not split,
            // so the boundary follows them.
            int elemPos = end.getPos();
            RSSelElemPtr elemPtr = end.getElemPtr();
            elmevio.manip.impl.types.SplitInfo info;
            if (elemPtr.isPageBr())
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, elemPos + 1);
            }
            else
            {
                if (elemPtr.isChart())
                {
                    info = elmevio.manip.impl.types.SplitInfo.create(false, elemPos + 1);
                }
                else
                {
                    if (elemPtr.isGridRow())
                    {
                        info = splitRightInGrid(elemPos, elemPtr.asGridRow());
                    }
                    else
                    {
                        if (elemPtr.isIter())
                        {
                            info = splitRightInIter(elemPos, elemPtr.asIter());
                        }
                        else
                        {
                            if (elemPtr.isPar())
                            {
                                info = splitRightInPar(elemPos, elemPtr.asPar());
                            }
                            else
                            {
                                if (elemPtr.isTableRow())
                                {
                                    info = splitRightInTable(elemPos, elemPtr.asTableRow());
                                }
                                else
                                {
                                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                                }
                            }
                        }
                    }
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitRightInTable(int pos, int row)
        {
            // An end on the last row leaves the table whole. Otherwise the table is cut before row
            // + 1, so the end row stays in the first part. Example: 4 rows with row 1 gives a
            // first table of rows 0 and 1.
            RSTable table = content.getElems().get(pos).asTable();
            elmevio.manip.impl.types.SplitInfo info;
            if (row == table.getRows().size() - 1)
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
            }
            else
            {
                info = splitTableInsideRow(pos, row + 1, true);
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitRightInPar(int pos, RSSelParPtr ptr)
        {
            elmevio.manip.impl.types.SplitInfo info;
            // An end at the paragraph end needs no split.
            if (ptr.isParEnd())
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
            }
            else
            {
                if (ptr.isOtherElem())
                {
                    info = splitRightAfterOther(pos, ptr.asOtherElem());
                }
                else
                {
                    if (ptr.isTextElem())
                    {
                        info = splitRightInsideText(pos, ptr.asTextElem());
                    }
                    else
                    {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitRightInsideText(int pos, RSSelTextPtr
             ptr)
        {
            RSPar par = content.getElems().get(pos).asPar();
            elmevio.manip.impl.types.SplitInfo info;
            // An end on the last character of the last element needs no split, and the boundary
            // follows the paragraph.
            if (ptr.getParElemPos() == par.getElems().size() - 1
                && ptr.getCharPos() == StringImpl.length(par.getElems().
                get(ptr.getParElemPos()).getKind().asText()) - 1)
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
            }
            else
            {
                // An end on the last character of an inner text element cuts between elements.
                // Example: element 1 ending there splits before element 2.
                if (ptr.getCharPos() == StringImpl.length(par.getElems().
                    get(ptr.getParElemPos()).getKind().asText()) - 1)
                {
                    info = splitNearParElem(pos, ptr.getParElemPos() + 1);
                }
                else
                {
                    // Otherwise the text is cut at the end character, using a right-side pointer.
                    info = splitInsideParElem(pos, ptr.getParElemPos(), RSParElemPtr.createTextPos
                        (RSParTextPtr.create(ptr.getCharPos(), elmevio.reportschema.selAndPtrs.Side.createRight
                        ())));
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitRightAfterOther(int pos, int ppos)
        {
            // An end on the last element needs no split; otherwise the paragraph is cut just after
            // element ppos.
            RSPar par = content.getElems().get(pos).asPar();
            elmevio.manip.impl.types.SplitInfo info;
            if (ppos == par.getElems().size() - 1)
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
            }
            else
            {
                info = splitNearParElem(pos, ppos + 1);
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitRightInIter(int pos, RSIterRow row
            )
        {
            // An iteration is never split here; the boundary always follows it.
            elmevio.manip.impl.types.SplitInfo info = elmevio.manip.impl.types.SplitInfo.create
                (false, pos + 1);
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitRightInGrid(int pos, RSIterRow row
            )
        {
            // Splits a grid after the row kind that holds the selection end. For header and page
            // header a trimmed copy is inserted before the original and the cut parts are removed
            // from the original. For detail and page footer the grid is only trimmed in place. A
            // footer leaves the grid unchanged.
            RSGrid grid = getGrid(pos, content);
            RSContentElem elem;
            elmevio.manip.impl.types.SplitInfo info;
            if (row.isHeader())
            {
                // The first part keeps the normal header and drops the page header and both
                // footers.
                elem = RSContentElem.createGrid(grid.setPageHeader(null).setPageFooter(null).setNormalFooter
                    (null));
                insertContentElem(elem, pos);
                // The original, now at pos + 1, loses its normal header. insertContentElem has
                // already remapped selections and recorded the insert, and cutGridHeaders records
                // its own changes through a GridManip.
                cutGridHeaders(pos + 1, true, false, false, false);
                info = elmevio.manip.impl.types.SplitInfo.create(true, pos + 1);
            }
            else
            {
                if (row.isPageHeader())
                {
                    // The first part keeps both headers and drops both footers. The original at
                    // pos + 1 then loses both headers.
                    RSContentElem pageHeaderElem = RSContentElem.createGrid(grid.setPageFooter(null).setNormalFooter
                        (null));
                    insertContentElem(pageHeaderElem, pos);
                    cutGridHeaders(pos + 1, true, true, false, false);
                    info = elmevio.manip.impl.types.SplitInfo.create(true, pos + 1);
                }
                else
                {
                    if (row.isDetail())
                    {
                        // No new element is added; the grid simply loses both footers.
                        RSContentElem detailElem = RSContentElem.createGrid(grid.setPageFooter(null).setNormalFooter
                            (null));
                        replaceContentElem(detailElem, pos);
                        info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
                    }
                    else
                    {
                        if (row.isPageFooter())
                        {
                            // Only the normal footer is dropped.
                            RSContentElem pageFooterElem = RSContentElem.createGrid(grid.setNormalFooter(null));
                            replaceContentElem(pageFooterElem, pos);
                            info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
                        }
                        else
                        {
                            if (row.isFooter())
                            {
                                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
                            }
                            else
                            {
                                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                            }
                        }
                    }
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private void cutGridHeaders(int pos, bool cutNormalHeader, bool cutPageHeader, bool
             cutPageFooter, bool cutNormalFooter)
        {
            // Cuts only the parts that are both requested and present. updateGrid runs even when
            // nothing was cut.
            RSGrid grid = getGrid(pos, content);
            GridManip gridManip = getGridManip(pos);
            if (cutNormalHeader && grid.tryGetNormalHeader() != null)
            {
                gridManip.cutNormalHeader();
            }
            if (cutPageHeader && grid.tryGetPageHeader() != null)
            {
                gridManip.cutPageHeader();
            }
            if (cutPageFooter && grid.tryGetPageFooter() != null)
            {
                gridManip.cutPageFooter();
            }
            if (cutNormalFooter && grid.tryGetNormalFooter() != null)
            {
                gridManip.cutNormalFooter();
            }
            updateGrid(gridManip);
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private static RSGrid getGrid(int pos, RSContent content)
        {
            // Other known element kinds raise wrongData, while an unrecognised kind raises
            // inconsistentSchema.
            RSContentElem elem = content.getElems().get(pos);
            RSGrid grid;
            if (elem.isGrid())
            {
                grid = elem.asGrid();
            }
            else
            {
                if (elem.isChart() || elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable())
                {
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return grid;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual elmevio.manip.impl.types.SplitInfo splitLeft(RSSelPtr begin)
        {
            // Finds the boundary just before a selection start. Page breaks and charts are not
            // split, so the boundary is their own index.
            int elemPos = begin.getPos();
            RSSelElemPtr elemPtr = begin.getElemPtr();
            elmevio.manip.impl.types.SplitInfo info;
            if (elemPtr.isPageBr())
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, elemPos);
            }
            else
            {
                if (elemPtr.isChart())
                {
                    info = elmevio.manip.impl.types.SplitInfo.create(false, elemPos);
                }
                else
                {
                    if (elemPtr.isGridRow())
                    {
                        info = splitLeftInGrid(elemPos, elemPtr.asGridRow());
                    }
                    else
                    {
                        if (elemPtr.isIter())
                        {
                            info = splitLeftInIter(elemPos, elemPtr.asIter());
                        }
                        else
                        {
                            if (elemPtr.isPar())
                            {
                                info = splitLeftInPar(elemPos, elemPtr.asPar());
                            }
                            else
                            {
                                if (elemPtr.isTableRow())
                                {
                                    info = splitLeftInTable(elemPos, elemPtr.asTableRow(), false);
                                }
                                else
                                {
                                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                                }
                            }
                        }
                    }
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitLeftInPar(int pos, RSSelParPtr ptr
            )
        {
            elmevio.manip.impl.types.SplitInfo info;
            // A start at the paragraph end means the selection begins after the paragraph, so the
            // boundary is pos + 1.
            if (ptr.isParEnd())
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
            }
            else
            {
                if (ptr.isOtherElem())
                {
                    info = splitLeftBeforeOther(pos, ptr.asOtherElem());
                }
                else
                {
                    if (ptr.isTextElem())
                    {
                        info = splitLeftInText(pos, ptr.asTextElem());
                    }
                    else
                    {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitLeftInText(int pos, RSSelTextPtr
             ptr)
        {
            elmevio.manip.impl.types.SplitInfo info;
            // A start at character 0 of element 0 needs no split. A start at character 0 of a
            // later element cuts before that element. Any other start cuts the text using a
            // left-side pointer.
            if (ptr.getParElemPos() == 0 && ptr.getCharPos() == 0
                )
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos);
            }
            else
            {
                if (ptr.getCharPos() == 0)
                {
                    info = splitNearParElem(pos, ptr.getParElemPos());
                }
                else
                {
                    info = splitInsideParElem(pos, ptr.getParElemPos(), RSParElemPtr.createTextPos(RSParTextPtr
                        .create(ptr.getCharPos(), elmevio.reportschema.selAndPtrs.Side.createLeft())));
                }
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitLeftBeforeOther(int pos, int ppos
            )
        {
            elmevio.manip.impl.types.SplitInfo info;
            // A start on the first element needs no split; otherwise the paragraph is cut just
            // before element ppos.
            if (ppos == 0)
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos);
            }
            else
            {
                info = splitNearParElem(pos, ppos);
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitLeftInTable(int pos, int row, bool
             cutStart)
        {
            elmevio.manip.impl.types.SplitInfo info;
            // A start on row 0 leaves the table whole. Otherwise the table is cut so that row
            // becomes the first row of the second part.
            if (row == 0)
            {
                info = elmevio.manip.impl.types.SplitInfo.create(false, pos);
            }
            else
            {
                info = splitTableInsideRow(pos, row, cutStart);
            }
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitTableInsideRow(int pos, int row, bool
             cutStart)
        {
            // Moves the first row rows, with their vertical border entries, into a new first
            // table, always taking index 0 because removal shifts the rest. The list of horizontal
            // borders must hold at least row + 1 entries.
            RSTable table = content.getElems().get(pos).asTable();
            RSTableRows rows = table.getRows();
            RSBorderLinesArray horizBorders = table.getHorizBorders();
            RSBorderLinesArray vertBorders = table.getVertBorders();
            RSTableRows firstRows = RSTableRows.EMPTY;
            RSBorderLinesArray firstHorizBorders = RSBorderLinesArray.EMPTY;
            RSBorderLinesArray firstVertBorders = RSBorderLinesArray.EMPTY;
            for (int i = 0; i < row; i++)
            {
                firstRows = firstRows.add(rows.get(0));
                firstHorizBorders = firstHorizBorders.add(horizBorders.get(0));
                firstVertBorders = firstVertBorders.add(vertBorders.get(0));
                rows = rows.remove(0);
                horizBorders = horizBorders.remove(0);
                vertBorders = vertBorders.remove(0);
            }
            // The horizontal border at the cut is copied into the first table and also stays in
            // the second. Example: rows r0..r2, horizontal h0..h3 and row 1 give a first table of
            // r0, h0 and h1, and a second of r1, r2 and h1..h3.
            firstHorizBorders = firstHorizBorders.add(horizBorders.get(0));
            RSTable firstTable = table.setHorizBorders(firstHorizBorders).setVertBorders(firstVertBorders).setRows(firstRows);
            table = table.setRows(rows).setHorizBorders(horizBorders).setVertBorders(vertBorders);
            // The first part replaces the original table and the rest is inserted after it.
            content = content.setElems(content.getElems().put(pos, RSContentElem.createTable
                (firstTable)).insert(pos + 1, RSContentElem.createTable(table)));
            elmevio.manip.impl.structmanip.mappers.MapperTableRowSplitCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperTableRowSplitCond
            (context, pos, row, cutStart);
            content = MapperHelper.mapContentCondSel(content, mapper);
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, 
                elmevio.manip.impl.types.ActionKind.createTableRowSplit(elmevio.manip.impl.types.TableRowSplitAction.create(pos
                , row))));
            elmevio.manip.impl.types.SplitInfo info = elmevio.manip.impl.types.SplitInfo.create(true, pos + 1);
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitLeftInIter(int pos, RSIterRow row
            )
        {
            // An iteration is never split here; the boundary is the iteration itself.
            elmevio.manip.impl.types.SplitInfo info = elmevio.manip.impl.types.SplitInfo.create
                (false, pos);
            return info;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private elmevio.manip.impl.types.SplitInfo splitLeftInGrid(int pos, RSIterRow row
            )
        {
            // Mirrors splitRightInGrid for a selection start. For footer and page footer a trimmed
            // copy is inserted after the original and parts are cut from the original. For detail
            // and page header the grid is only trimmed in place. A header leaves the grid
            // unchanged.
            RSGrid grid = getGrid(pos, content);
            RSContentElem elem;
            elmevio.manip.impl.types.SplitInfo info;
            if (row.isFooter())
            {
                // The copy at pos + 1 drops both headers and the page footer. The original at pos
                // then loses its normal footer.
                elem = RSContentElem.createGrid(grid.setPageHeader(null).setNormalHeader(null).setPageFooter(null
                    ));
                insertContentElem(elem, pos + 1);
                cutGridHeaders(pos, false, false, false, true);
                info = elmevio.manip.impl.types.SplitInfo.create(true, pos + 1);
            }
            else
            {
                if (row.isPageFooter())
                {
                    // The copy at pos + 1 drops both headers. The original loses both footers.
                    elem = RSContentElem.createGrid(grid.setNormalHeader(null).setPageHeader(null));
                    insertContentElem(elem, pos + 1);
                    cutGridHeaders(pos, false, false, true, true);
                    info = elmevio.manip.impl.types.SplitInfo.create(true, pos + 1);
                }
                else
                {
                    if (row.isDetail())
                    {
                        // Both headers are dropped in place, and the returned boundary is pos + 1.
                        elem = RSContentElem.createGrid(grid.setPageHeader(null).setNormalHeader(null));
                        replaceContentElem(elem, pos);
                        info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
                    }
                    else
                    {
                        if (row.isPageHeader())
                        {
                            // Only the normal header is dropped in place.
                            elem = RSContentElem.createGrid(grid.setNormalHeader(null));
                            replaceContentElem(elem, pos);
                            info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
                        }
                        else
                        {
                            if (row.isHeader())
                            {
                                info = elmevio.manip.impl.types.SplitInfo.create(false, pos + 1);
                            }
                            else
                            {
                                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                            }
                        }
                    }
                }
            }
            return info;
        }
        public virtual TableManip getTableManip(int pos)
        {
            RSContentElem prev = null;
            RSContentElem next = null;
            // Neighbours follow the same edge rules as getParManip. The element at pos must be a
            // table.
            if (pos > 0)
            {
                prev = content.getElems().get(pos - 1);
            }
            if (pos < content.getElems().size() - 1)
            {
                next = content.getElems().get(pos + 1);
            }
            TableManip manip = new TableManip(new elmevio.manip.impl.structmanip.mappers.MapperIdentCond(), context, pos, content.getElems().get
                (pos).asTable(), prev, next);
            return manip;
        }
        public virtual void updateTable(TableManip tm)
        {
            // Same folding steps as updatePar, for a table child.
            RSContentElems elems = content.getElems();
            elems = elems.put(tm.getPos(), RSContentElem.createTable(tm.getResult()));
            content = content.setElems(elems);
            content = MapperHelper.mapContentCondSel(content, tm.getMapper());
            this.shape = this.shape.concat(tm.getShape());
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual GridManip getGridManip(int pos)
        {
            RSContentElem prev = null;
            RSContentElem next = null;
            // Neighbours follow the same edge rules as getParManip. The element at pos must be a
            // grid.
            if (pos > 0)
            {
                prev = content.getElems().get(pos - 1);
            }
            if (pos < content.getElems().size() - 1)
            {
                next = content.getElems().get(pos + 1);
            }
            GridManip manip = new GridManip(new elmevio.manip.impl.structmanip.mappers.MapperIdentCond(), context, pos, content.getElems().get
                (pos).asGrid(), prev, next);
            return manip;
        }
        public virtual void updateGrid(GridManip gm)
        {
            // Same folding steps as updatePar, for a grid child. cutGridHeaders relies on this to
            // record its cuts.
            RSContentElems elems = content.getElems();
            elems = elems.put(gm.getPos(), RSContentElem.createGrid(gm.getResult()));
            content = content.setElems(elems);
            content = MapperHelper.mapContentCondSel(content, gm.getMapper());
            this.shape = this.shape.concat(gm.getShape());
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual FullContentOptimizer getFullContentOptimizer(RSSel area, RSCaret caret
            )
        {
            // The optimizer works on the content as it stands at this call. Later edits here are
            // not seen by it.
            FullContentOptimizer optimizer = new FullContentOptimizer(content, caret, 
                context, area);
            return optimizer;
        }
        public virtual void updateOptimizer(FullContentOptimizer fco)
        {
            // Replaces the whole content with the optimizer's result and appends its shape. No
            // mapper is applied here.
            content = fco.getContent();
            this.shape = this.shape.concat(fco.getShape());
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void nestElemInGroupGrid(int pos, RSContentElem grpElem, elmevio.manip.intf.types.NewElemStyle style
            , elmevio.reportschema.document.IterRef gbIter)
        {
            // The list is read from the unmapped content. Wraps the element at pos in a one-column
            // grid whose cell holds grpElem followed by that element.
            RSContentElems elems = content.getElems();
            elmevio.manip.impl.structmanip.mappers.MapperGroupByCondInside mapper = new elmevio.manip.impl.structmanip.mappers.MapperGroupByCondInside
                (pos);
            // The mapped copy is used only for its selections, which become those of the nested
            // cell content. The outer content is remapped separately below.
            RSContent mappedContent = MapperHelper.mapContentCondSel(this.content, mapper);
            elems = elems.put(pos, mkGroupGrid(pos, mappedContent.getContentModifiers(), grpElem, style
                , gbIter, elems.get(pos)));
            this.content = this.content.setElems(elems);
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, elmevio.manip.impl.types.ActionKind.mkGridGroupBy(pos)));
            elmevio.manip.impl.structmanip.mappers.MapperGroupByCondOutside outsideMapper = new elmevio.manip.impl.structmanip.mappers.MapperGroupByCondOutside
                (pos);
            // The outer selections are remapped after the new grid is stored and the action is
            // recorded.
            this.content = MapperHelper.mapContentCondSel(this.content, outsideMapper);
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private static RSContentElem mkGroupGrid(int pos, RSContentModifierArray mods, RSContentElem
             grpElem, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.IterRef 
            gbIter, RSContentElem elem)
        {
            // The new grid is left-aligned, has zero indent and relative column widths, and takes
            // its cell margin from style.
            elmevio.reportschema.document.RSHAlign align = elmevio.reportschema.document.RSHAlign.createLeft();
            elmevio.reportschema.@base.Length indent = elmevio.reportschema.@base.LengthHelper.createZero
                ();
            elmevio.reportschema.@base.Length width = elmevio.reportschema.@base.LengthHelper.createPt(0.0
                );
            RSMargin cMargin = style.getCellMargin();
            bool relativeColWidth = true;
            // Every border entry is a line with no style, zero width and a transparent colour.
            elmevio.reportschema.@base.RSBorderLine noBrdLine = elmevio.reportschema.@base.RSBorderLine
                .create(elmevio.reportschema.@base.LineStyle.createNone(), width, elmevio.reportschema.@base.Color.createTransparent
                ());
            elmevio.reportschema.document.RSBorderLines brdLines = elmevio.reportschema.document.RSBorderLines
                .EMPTY;
            brdLines = brdLines.add(noBrdLine);
            // The first three border arrays hold one such line each; the fourth holds two.
            RSGridBorder border = RSGridBorder.create(brdLines, brdLines, brdLines, brdLines.
                add(noBrdLine));
            RSGridColumns columns = RSGridColumns.EMPTY;
            RSContent cContent = mkContent(grpElem, elem);
            cContent = cContent.setContentModifiers(mods);
            // The single column holds a top-aligned, transparent cell containing the two elements
            // and the selections passed in.
            columns = columns.add(RSGridColumn.create(null, RSCell.create(RSVAlign.createTop(), 
                elmevio.reportschema.@base.Color.createTransparent(), cContent)));
            RSContentElem gb = RSContentElem.mkGrid(gbIter, align, indent, cMargin, relativeColWidth
                , border, columns, null, null, null, null, true);
            return gb;
        }
        private static RSContent mkContent(RSContentElem elem1, RSContentElem elem2)
        {
            // The content holds elem1 at index 0 and elem2 at index 1.
            RSContent content = elmevio.manip.impl.helpers.ContentHelper.createWith(RSContentElems
                .EMPTY.add(elem1).add(elem2));
            return content;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void pullUpNestedElem(int pos, RSContentElemPtr elemPtr)
        {
            // Replaces the grouping element at pos with the element that elemPtr points to inside
            // it. The action is then recorded and the selections are remapped.
            RSContentElem elem = getNestedElem(elemPtr);
            RSContentElems elems = content.getElems();
            elems = elems.put(pos, elem);
            content = content.setElems(elems);
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, elmevio.manip.impl.types.ActionKind.mkGridUngroup(
                pos, elemPtr)));
            elmevio.manip.impl.structmanip.mappers.MapperUngroupCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperUngroupCond(pos, elemPtr);
            content = MapperHelper.mapContentCondSel(content, mapper);
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private RSContentElem getNestedElem(RSContentElemPtr elemPtr)
        {
            // Strips the leading entries that locate this content, so the pointer becomes relative
            // to it. Example: with a context pointer of length 2, a content pointer [a,b,c,d]
            // becomes [c,d].
            elemPtr = elemPtr.setContent(cutPrefix(elemPtr.getContent(), context.getPtr().size
                ()));
            RSContent nestedContent = ReportManip.getNestedContent(content, elemPtr.getContent
                ().getPtr());
            RSContentElem nestedElem = nestedContent.getElems().get(elemPtr.getPos());
            return nestedElem;
        }
        private RSReportContPtr cutPrefix(RSReportContPtr repPtr, int n)
        {
            RSContentPtr ptr = repPtr.getPtr();
            // Removes the first entry n times, so the pointer must hold at least n entries.
            for (int i = 0; i < n; i++)
            {
                ptr = ptr.remove(0);
            }
            RSReportContPtr result = repPtr.setPtr(ptr);
            return result;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual RSContentModifierArray getCutCondSel(RSContentModifierArray modifierArray
            , RSSelPtr begin, RSSelPtr end, RSContentElem oldContentElem, bool 
            endOfPar)
        {
            // Only computes remapped selections for a cut; neither content nor shape changes.
            elmevio.manip.impl.structmanip.mappers.MapperNormalCutCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperNormalCutCond
            (begin, end, oldContentElem, endOfPar);
            RSContentModifierArray mods = elmevio.manip.impl.structmanip.ContentModifierRemapper.remap(modifierArray, 
                mapper);
            return mods;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void mapPasteCondSels(RSContent orig, int ix)
        {
            // Remaps the pasted content's selections against insertion index ix and the current
            // content.
            elmevio.manip.impl.structmanip.mappers.MapperInsertContentElemAddCond
                mapper = new elmevio.manip.impl.structmanip.mappers.MapperInsertContentElemAddCond(ix, content, orig);
            RSContentModifierArray newMods = elmevio.manip.impl.structmanip.ContentModifierRemapper.remap(orig.
                getContentModifiers(), mapper);
            if (newMods.size() > 0)
            {
                for (int i = 0; i < newMods.size(); i++)
                {
                    // The lookup reads content on each pass, so titles appended in earlier passes
                    // count as taken. When no unique title is returned, the original title is
                    // kept.
                    string maybeTitle = elmevio.manip.impl.helpers.CondSelHelper.tryGetUniqueCondSelTitle
                    (newMods.get(i).getTitle(), content.getContentModifiers());
                    if (maybeTitle == null)
                    {
                        maybeTitle = newMods.get(i).getTitle();
                    }
                    createCondSel(newMods.get(i), maybeTitle);
                }
            }
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private RSPar tryAsPar(RSContentElem elem)
        {
            // A paragraph yields itself and other known kinds yield null. An unrecognised kind
            // raises inconsistentSchema.
            RSPar par;
            if (elem.isPar())
            {
                par = elem.asPar();
            }
            else
            {
                if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
                {
                    par = null;
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return par;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private bool isPar(RSContentElem elem)
        {
            bool result = tryAsPar(elem) != null;
            return result;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual bool isEmptyPar(int pos)
        {
            // Returns true only for a paragraph with no elements. Any other kind returns false,
            // and pos must be a valid index.
            RSContentElem elem = content.getElems().get(pos);
            RSPar par = tryAsPar(elem);
            return par == null ? false : par.getElems().size() == 0;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual bool checkAndJoinPar(int pos, bool joinRight)
        {
            RSContentElems elems = content.getElems();
            // Out-of-range positions return false instead of throwing. Example: with 3 elements,
            // pos 2 fails because pos + 1 is 3.
            if (pos < 0 || pos >= elems.size() || pos + 1 >= elems.size())
            {
                return false;
            }
            else
            {
                // A pair in which either element is not a paragraph returns false with no change.
                if (!isPar(elems.get(pos)) || !isPar(elems.get(pos + 1)))
                {
                    return false;
                }
                joinPar(pos, joinRight);
                return true;
            }
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual RSContentModifierArray getCutGridCondSel(RSGridSel sel)
        {
            // Only computes remapped selections for a grid cut, using the grid position and the
            // selection's begin and end.
            int pos = sel.getGridPtr().getPos();
            elmevio.manip.impl.structmanip.mappers.
                MapperCutGridCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperCutGridCond(pos, sel.getBegin(), sel.getEnd())
            ;
            RSContentModifierArray newMods = elmevio.manip.impl.structmanip.ContentModifierRemapper.remap(content.getContentModifiers
                (), mapper);
            return newMods;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual RSContentModifierArray getCutTableCondSel(int pos, int ixCB, int 
            ixCE, int ixRB, int ixRE)
        {
            // Only computes remapped selections for a table cut over the given column and row
            // index ranges.
            elmevio.manip.impl.structmanip.mappers.MapperCutTableCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperCutTableCond
            (pos, ixCB, ixCE, ixRB, ixRE);
            RSContentModifierArray newMods = elmevio.manip.impl.structmanip.ContentModifierRemapper.remap(content.getContentModifiers
                (), mapper);
            return newMods;
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void changeGridIntoChart(int pos, RSChart chart)
        {
            // The element at pos must be a grid. Its neighbours, null at either edge, and the
            // index of its last column go to the mapper.
            RSGrid grid = getGrid(pos, content);
            RSContentElem prevElem = pos == 0 ? null : content.getElems()
                .get(pos - 1);
            RSContentElem nextElem = pos == content.getElems().size
                () - 1 ? null : content.getElems().get(pos + 1);
            elmevio.manip.impl.structmanip.mappers.MapperGridIntoChartCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperGridIntoChartCond
            (pos, grid.getColumns().size() - 1, prevElem, nextElem);
            RSContentElem elem = RSContentElem.createChart(chart);
            exchangeElems(pos, elem, mapper);
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        public virtual void changeChartIntoGrid(int pos, RSGrid grid)
        {
            // The mapper uses the last column index of the new grid. The kind of the element being
            // replaced is not checked here.
            elmevio.manip.impl.structmanip.mappers.MapperChartIntoGridCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperChartIntoGridCond
            (pos, grid.getColumns().size() - 1);
            RSContentElem elem = RSContentElem.createGrid(grid);
            exchangeElems(pos, elem, mapper);
        }
        /// <exception cref="elmevio.manip.impl.err.ManipException"/>
        private void exchangeElems(int pos, RSContentElem elem, elmevio.manip.impl.structmanip.intf.CondSelMapper mapper
            )
        {
            // Here the mapper runs before the list changes, on the content with the old element.
            content = MapperHelper.mapContentCondSel(content, mapper);
            RSContentElems elems = content.getElems();
            elems = elems.remove(pos);
            elems = elems.insert(pos, elem);
            content = content.setElems(elems);
            // The swap is recorded as a removal of pos..pos with no neighbours, followed by an
            // insertion at pos.
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, 
                elmevio.manip.impl.types.ActionKind.mkRemoveContentElems(1, null, null, pos, pos)));
            this.shape = this.shape.add(elmevio.manip.impl.types.ManipAction.create(context, 
                elmevio.manip.impl.types.ActionKind.mkInsertContentElem(pos, elem)));
        }
        public virtual void mapTablePasteCond(int pos, int currCol, int colsToAdd, int currRow
            , int rowsToAdd)
        {
            // Only remaps selections for a table paste; the element list and the shape are
            // unchanged.
            elmevio.manip.impl.structmanip.mappers.MapperTablePasteCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperTablePasteCond
            (pos, currCol, colsToAdd, currRow, rowsToAdd, false);
            content = MapperHelper.mapContentCondSel(content, mapper);
        }
        public virtual void mapGridPasteCond(int pos, int currCol, int colsToAdd)
        {
            // Only remaps selections for a grid paste; the element list and the shape are
            // unchanged.
            elmevio.manip.impl.structmanip.mappers.MapperGridPasteCond mapper = new elmevio.manip.impl.structmanip.mappers.MapperGridPasteCond
            (pos, currCol, colsToAdd);
            content = MapperHelper.mapContentCondSel(content, mapper);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // object.MemberwiseClone makes a shallow copy, so the copy shares the same content,
            // shape and context values. Because edits reassign the fields, a later edit on one
            // instance does not change the other's fields.
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            // The text comes from ObjectImpl.jloToString and does not include the content.
            string text = ObjectImpl.jloToString(this);
            return text;
        }
    }
}
