namespace elmevio.manip.impl.complex.common {
    using elmevio.manip.impl.helpers;
    using elmevio.reportschema.selAndPtrs;


    /// <summary>
    /// <para>
    /// Class containing methods that map places from one content to another.
    /// Since the place of selection cannot reside at two places at the same time
    /// there was a need to create a utility class that allows us to "move" the
    /// place from one file to another.
    /// </para>
    /// </summary>
    public class PlaceMapper {

        /// <summary>
        /// Shifts a place after grid columns ixCB..ixCE (inclusive) were cut from the grid at
        /// gridPtr. Returns the place unchanged when it lies outside that grid or before ixCB.
        /// Example: cutting cols 2..4 removes 3, so a col of 6 becomes 3.
        /// </summary>
        public static RSPlace mapPlaceAfterGridColsCut(RSPlace place,RSContentElemPtr gridPtr,int ixCB,int ixCE) {
            RSReportContPtr placePtr = PlaceHelper.getPlacePtr(place);
            RSContentEdge  elemContentEdge = ContextHelper.tryGetEdge(placePtr,gridPtr);

            if (elemContentEdge != null) {
                if (elemContentEdge.getElemEdge().isGrid()) {
                    RSGridEdge gridEdge = elemContentEdge.getElemEdge().asGrid();
                    int col = gridEdge.getCol();
                    if (col >= ixCB) {
                        // Count removed is ixCE-ixCB+1, so ixCE must not be less than ixCB. A col
                        // inside the cut range is also shifted and can land before ixCB or below
                        // zero.
                        gridEdge = gridEdge.setCol(col-(ixCE-ixCB+1));
                        elemContentEdge = elemContentEdge.setElemEdge(RSContentElemEdge.createGrid(gridEdge));
                        // The edge is rebuilt and written back through the pointer because these
                        // objects are replaced with new ones, not changed in place.
                        placePtr = ContextHelper.setElemEdge(placePtr,gridPtr,elemContentEdge);
                        place = PlaceHelper.setPlacePtr(place,placePtr);
                    }                    
                } else if (elemContentEdge.getElemEdge().isIter() || elemContentEdge.getElemEdge().isTable()) {
                    // An iterator or table edge met under a grid pointer means the caller passed a
                    // pointer that does not match the data.
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                } else {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            else if (ContextComparator.isSame(placePtr,gridPtr.getContent())) {
                // The place sits in the content holding the grid, so only places at the grid's own
                // position refer to its columns.
                int placePos = PlaceHelper.getPos(place);
                int gridPos = gridPtr.getPos();
                if (placePos == gridPos) {
                    if (place.isGridVLine()) {
                        // 
                        //  Case of place:GridVLine: by removing a column from the table
                        // containing the cols that were cut from the grid the position
                        // of the VLine was shifted by one (if it was after each cut column)
                        // or stayed the same (if it was before the column).
                        //
                        // Case of place:Caret: there is no need to fix place view, since following
                        // place definition it will always be shifted together with others....
                        RSGridPlace gridPlace = place.asGridVLine();
                        // Same shift as for a nested edge: with ixCB=1, ixCE=2, a VLine at col 3
                        // moves to col 1.
                        int col = gridPlace.getCol();
                        if (col >= ixCB) {
                            gridPlace = gridPlace.setCol(col-(ixCE-ixCB+1));
                            place = RSPlace.createGridVLine(gridPlace);
                        }
                    }
                    else if (place.isCaret() || place.isTableCross() || place.isTableVLine()){
                        // do nothing here
                    }
                    else {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return place;
        }
        /// <summary>
        /// Table counterpart of the grid column mapping. Nested table edges at or after ixCB shift
        /// left by the number of cut columns; a grid or iterator edge here is rejected as wrong
        /// data.
        /// </summary>
        public static RSPlace mapPlaceAfterTableColsCut(RSPlace place,RSContentElemPtr tablePtr,int ixCB,int ixCE) {
            RSReportContPtr placePtr = PlaceHelper.getPlacePtr(place);
            RSContentEdge  elemContentEdge = ContextHelper.tryGetEdge(placePtr,tablePtr);

            if (elemContentEdge != null) {
                if (elemContentEdge.getElemEdge().isTable()) {
                    RSTableEdge tableEdge = elemContentEdge.getElemEdge().asTable();
                    int col = tableEdge.getCol();
                    if (col >= ixCB) {
                        tableEdge = tableEdge.setCol(col-(ixCE-ixCB+1));
                        elemContentEdge = elemContentEdge.setElemEdge(RSContentElemEdge.createTable(tableEdge));
                        placePtr = ContextHelper.setElemEdge(placePtr,tablePtr,elemContentEdge);
                        place = PlaceHelper.setPlacePtr(place,placePtr);
                    }
                } else if (elemContentEdge.getElemEdge().isIter() || elemContentEdge.getElemEdge().isGrid()) {
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                }else {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }

            }
            else if (ContextComparator.isSame(placePtr,tablePtr.getContent())) {
                int placePos = PlaceHelper.getPos(place);
                int tablePos = tablePtr.getPos();
                if (placePos == tablePos) {
                    if (place.isTableCross()) {
                        // 
                        //  Case of place:TableCross:
                        //     if the position of cross is after the cut columns, change the place position
                        //     if the place is not already represented by TableVLine (checked earlier),
                        //     and in the same time the cut position is earlier than the cross position set 
                        //     the cross position to the earliest possible cell position (ixCB).
                        //    
                        RSTablePlace tablePlace = place.asTableCross();
                        int col = tablePlace.getCol();
                        // The column under the cross was removed, so the cross turns into a
                        // vertical line at the same col, which now separates the neighbours of the
                        // cut block.
                        if (col == ixCB) {
                            //
                            // this is the case when we deleted column that the caret is pointing to
                            // 
                            place = RSPlace.createTableVLine(tablePlace);
                        } else if (col > ixCB) {
                            // Only reached for col > ixCB. Example: cut 1..2, cross at col 5 gives
                            // 3.
                            int newCol = col - (ixCE-ixCB+1);
                            if (newCol < ixCB) {
                                // A result before the cut start falls back to the cut start.
                                newCol = ixCB;
                            }

                            tablePlace = tablePlace.setCol(newCol);
                            place = RSPlace.createTableCross(tablePlace);
                        }
                    }
                    else if (place.isTableVLine()){
                        //
                        //  Case of place:TableVLine:
                        //     if the position of VLine is after the cut columns set the part of the place
                        //  representing the VLine position to be equal to the left boundary of the 
                        //  cut columns (in case if we deleted vLine we remain after the next column 
                        //  after cut ones, if we try to cut columns at the end of the table - column
                        //  preceeding the cut ones

                        RSTablePlace tablePlace = place.asTableVLine();
                        int col = tablePlace.getCol();
                        // Unlike the cross case, a VLine exactly at ixCB keeps its col, since the
                        // line at the cut start stays at that boundary.
                        if (col > ixCB) {
                            int newCol = col - (ixCE-ixCB+1);
                            if (newCol < 0) {
                                newCol = ixCB;
                            }

                            tablePlace = tablePlace.setCol(newCol);
                            place = RSPlace.createTableVLine(tablePlace);
                        }
                    }
                    else if (place.isCaret() || place.isGridVLine()){
                        // do nothing here
                    }
                    else {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return place;
        }

        /**
         * If ptr content is the parent of tablePtr.content then 
         * if tablePtr pos is less or equal than position of the element in 
         * parent pointed by place content pointer,decrement ptr pos. 

         * @param place
         * @return
         */
        public static RSPlace tryCutPtrElem(RSContentElemPtr ptr,RSPlace place) {
            RSReportContPtr placePtr = PlaceHelper.getPlacePtr(place);
            // The place may go through the deleted element's content deeper down; the edge found
            // there gives the index of the branch the place follows.
            RSContentEdge elemEdge = ContextHelper.tryGetEdge(placePtr,ptr.getContent());
            if (elemEdge != null) {
                int deletedPos = ptr.getPos();
                int placeElemPos = elemEdge.getPos();
                // Example: deleting index 2 moves a branch at index 5 to 4; a branch at index 1 is
                // rewritten unchanged.
                if (deletedPos < placeElemPos) {
                    placeElemPos-=1;
                }
                else if (deletedPos == placeElemPos){
                    return null;
                }
                elemEdge = elemEdge.setPos(placeElemPos);
                placePtr = ContextHelper.setElemEdge(placePtr,ptr.getContent(),elemEdge);
                place = PlaceHelper.setPlacePtr(place,placePtr);
            }
            else if (ContextComparator.isSame(ptr.getContent(),placePtr)) {
                int ptrPos = ptr.getPos();
                int placePos = PlaceHelper.getPos(place);
                if (ptrPos < placePos) {
                    place = PlaceHelper.setPos(place,placePos - 1);
                }
                else if (ptrPos == placePos) {
                    return null;   // signal about no subst needed. 
                }
            }
            return place;
        }

        /// <summary>
        /// Row counterpart of the table column mapping, cutting rows ixRB..ixRE inclusive. Unlike
        /// the column version, a cross at exactly ixRB is shifted and not turned into a VLine.
        /// </summary>
        public static RSPlace mapPlaceAfterTableRowsCut(RSPlace place,RSContentElemPtr tablePtr,int ixRB,int ixRE) {
            RSReportContPtr placePtr = PlaceHelper.getPlacePtr(place);
            RSContentEdge  elemContentEdge = ContextHelper.tryGetEdge(placePtr,tablePtr);

            if (elemContentEdge != null) {
                if (elemContentEdge.getElemEdge().isTable()) {
                    RSTableEdge tableEdge = elemContentEdge.getElemEdge().asTable();
                    int row = tableEdge.getRow();
                    if (row >= ixRB) {
                        tableEdge = tableEdge.setRow(row-(ixRE-ixRB+1));
                        elemContentEdge = elemContentEdge.setElemEdge(RSContentElemEdge.createTable(tableEdge));
                        placePtr = ContextHelper.setElemEdge(placePtr,tablePtr,elemContentEdge);
                        place = PlaceHelper.setPlacePtr(place,placePtr);
                    }
                } else if (elemContentEdge.getElemEdge().isIter() || elemContentEdge.getElemEdge().isGrid()) {
                    throw elmevio.manip.impl.err.ManipErrors.wrongData();
                }else {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }

            }
            else if (ContextComparator.isSame(placePtr,tablePtr.getContent())) {
                int placePos = PlaceHelper.getPos(place);
                int tablePos = tablePtr.getPos();
                if (placePos == tablePos) {
                    if (place.isTableCross()) {
                        // 
                        //  Case of place:TableCross:
                        //     if the position of cross is after the cut rows, change the place position
                        //     if the place is not already represented by TableVLine (checked earlier),
                        //     and in the same time the cut position is earlier than the cross position set 
                        //     the cross position to the earliest possible cell position (ixRB).
                        //    
                        RSTablePlace tablePlace = place.asTableCross();
                        int row = tablePlace.getRow();
                        // Here rows equal to ixRB are shifted too. Example: cut rows 3..4 and a
                        // cross at row 3 gives 3.
                        if (row >= ixRB) {
                            int newRow = row - (ixRE-ixRB+1);
                            if (newRow < ixRB) {
                                // A row shifted before the cut start is reset to ixRB.
                                newRow = ixRB;
                            }

                            tablePlace = tablePlace.setRow(newRow);
                            place = RSPlace.createTableCross(tablePlace);
                        }
                    }
                    else if (place.isTableVLine()){
                        //
                        //  Case of place:TableVLine:
                        //     if the position of VLine is after the cut rows set the part of the place
                        //  representing the VLine position to be equal to the left boundary of the 
                        //  cut rows (in case if we deleted vLine we remain after the next row 
                        //  after cut ones, if we try to cut columns at the end of the table - row
                        //  preceeding the cut ones

                        RSTablePlace tablePlace = place.asTableVLine();
                        int row = tablePlace.getRow();
                        // A VLine keeps its column and only its row moves, by the same rule as the
                        // cross.
                        if (row >= ixRB) {
                            int newRow = row - (ixRE-ixRB+1);
                            if (newRow < 0) {
                                newRow = ixRB;
                            }

                            tablePlace = tablePlace.setRow(newRow);
                            place = RSPlace.createTableVLine(tablePlace);
                        }
                    }
                    else if (place.isCaret() || place.isGridVLine()){
                        // do nothing here
                    }
                    else {
                        throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                }
            }
            return place;
        }
    }
}
