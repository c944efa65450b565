/*
 * Remaps conditional selections when the content at pos + 1 is folded into pos, which already
 * holds parLen paragraph elements. Pointers up to pos are unchanged and later ones shift down by
 * one position. Pointers into pos + 1 move to pos with their element index raised by parLen. Every
 * non-null selection is mapped; none is dropped.
 */
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.structmanip.mappers
{
    public class MapperJoinParCond : CondSelMapper {
        private readonly int pos;
        private readonly int parLen;
        private readonly RSReportContPtr context;

        public MapperJoinParCond(RSReportContPtr context, int pos, int parLen) {
            this.pos = pos;
            this.parLen = parLen;
            this.context = context;
        }

        public virtual RSCondSel tryMap(RSCondSel selOrNull) {
            if (selOrNull == null) {
                return null;
            } else if (selOrNull.isNormal()) {
                return RSCondSel.createNormal(mapNormal(selOrNull.asNormal()));
            } else if (selOrNull.isGrid()) {
                return RSCondSel.createGrid( mapGrid(selOrNull.asGrid()));
            } else if (selOrNull.isGridCells()) {
                return RSCondSel.createGridCells( mapGrid(selOrNull.asGridCells()));
            } else if (selOrNull.isIter()) {
                return RSCondSel.createIter( mapIter( selOrNull.asIter()));
            } else if (selOrNull.isTable()) {
                return RSCondSel.createTable(mapTable( selOrNull.asTable()));
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Begin and end follow the same rule, so a selection spanning both parts ends up inside
        /// the single joined element.
        /// </summary>
        private RSNormalCondSel mapNormal(RSNormalCondSel sel) {
            return sel
                    .setBegin(mapSelPtr (sel.getBegin()))
                    .setEnd(mapSelPtr (sel.getEnd()));
        }

        /// <summary>
        /// Example with pos 4 and parLen 3: a pointer at position 2 stays, one at 7 becomes 6, and
        /// one at 5 on text element 1 becomes position 4, text element 4.
        /// </summary>
        private RSSelPtr mapSelPtr(RSSelPtr begin) {
            if (begin.getPos() <= pos) {
                return begin;
            } else if (begin.getPos() > pos+1) {
                return begin.setPos(begin.getPos()-1);
            } else {
                return begin.setPos(pos).setElemPtr(mapElemPtr(begin.getElemPtr()));
            }
        }

        private RSSelElemPtr mapElemPtr(RSSelElemPtr elemPtr) {
            // Only paragraph pointers may address the content at pos + 1; any other kind there
            // throws wrongData.
            if(!elemPtr.isPar()) {
                throw ManipErrors.wrongData();
            }
            RSSelParPtr elemPar = elemPtr.asPar();
            // The paragraph-end marker is kept as is; only element indices are offset.
            if (elemPar.isParEnd()) {
                return elemPtr;
            } else if (elemPar.isOtherElem()) {
                return RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(elemPar.asOtherElem() + parLen));
            } else if (elemPar.isTextElem()) {
                return RSSelElemPtr.createPar(RSSelParPtr.createTextElem(elemPar.asTextElem().setParElemPos(elemPar.asTextElem().getParElemPos() + parLen)));
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// Tables, iterators and grids cannot sit at pos, so one found there throws
        /// inconsistentSchema. Ones at pos + 1 or beyond move down one position like everything
        /// after the join.
        /// </summary>
        private RSTableCondSel mapTable(RSTableCondSel sel) {
            if (sel.getPos() < pos) {
                return sel;
            } else if(sel.getPos() > pos) {
                return sel.setPos(sel.getPos()-1);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private RSIterCondSel mapIter(RSIterCondSel sel) {
            if (sel.getPos() < pos) {
                return sel;
            } else if(sel.getPos() > pos) {
                return sel.setPos(sel.getPos()-1);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private RSGridCondSel mapGrid(RSGridCondSel sel) {
            if (sel.getPos() < pos) {
                return sel;
            } else if(sel.getPos() > pos) {
                return sel.setPos(sel.getPos()-1);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
    }
}
