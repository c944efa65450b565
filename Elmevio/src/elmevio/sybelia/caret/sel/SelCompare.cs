/*
 * Orders two selection pointers, first by their top-level position and, on a tie, by the pointer
 * inside the element. Only pointers of the same element kind are compared further. isBefore is a
 * strict less-than, so two equal pointers give false.
 */
using elmevio.reportschema.document;
using ocean.common;

using elmevio.sybelia.common;

namespace elmevio.sybelia.caret.sel {
	public class SelCompare {

		public static bool isBefore(RSSelPtr ptr1, RSSelPtr ptr2) {
			int pos1 = ptr1.getPos(); int pos2 = ptr2.getPos();
			
			bool ret;
			if(pos1 < pos2) {
				ret = true;
			} else if(pos1 > pos2) {
				ret = false;
			} else {
				// Same top-level position, so the element-level pointers decide.
				ret = isBefore(ptr1.getElemPtr(), ptr2.getElemPtr());
			}
			return ret;
		}

		private static bool isBefore(RSSelElemPtr ptr1, RSSelElemPtr ptr2) {
			bool ret;
			if(ptr1.isGridRow() && ptr2.isGridRow()) {
				ret = isBefore(ptr1.asGridRow(), ptr2.asGridRow());
			} else if(ptr1.isIter() && ptr2.isIter()) {
				ret = false;
			} else if(ptr1.isPar() && ptr2.isPar()) {
				ret = isBefore(ptr1.asPar(), ptr2.asPar());
			} else if(ptr1.isTableRow() && ptr2.isTableRow()) {
				ret = ptr1.asTableRow() < ptr2.asTableRow();
			} else if(ptr1.isPageBr() && ptr2.isPageBr()) {
				ret = false;
			} else if(ptr1.isChart() && ptr2.isChart()) {
				ret = false;
			} else {
				throw SybeliaErr.err();
			}
			return ret;
		}
		
		private static bool isBefore(RSSelParPtr ptr1, RSSelParPtr ptr2) {
			// Each paragraph pointer is ranked by its element index, with the paragraph end mapped
			// to int.MaxValue so it follows every element. For example, a text pointer in element
			// 3 against the end gives 3 < MaxValue, which is true.
			int pos1 = getParPos(ptr1);
			int pos2 = getParPos(ptr2);
			
			bool ret;
			if(pos1 < pos2) {
				ret = true;
			} else if(pos1 > pos2) {
				// On the same element, only two text pointers are ordered further, by character
				// position.
				ret = false;
			} else if(ptr1.isOtherElem()) {
				ret = false;
			} else if(ptr1.isParEnd()) {
				ret = false;
			} else if(ptr1.isTextElem()) {
				if(ptr2.isParEnd()) {
					Err.err();
					ret = false;
				} else if(ptr2.isOtherElem()) {
					Err.err();
					ret = false;
				} else if(ptr2.isTextElem()) {
					ret = ptr1.asTextElem().getCharPos() < ptr2.asTextElem().getCharPos();
				} else {
					throw Err.errM(ptr2);
				}
			} else {
				throw SybeliaErr.err();
			}
			return ret;
		}
		
		private static int getParPos(RSSelParPtr ptr) {
			int ret;
			if(ptr.isOtherElem()) {
				ret = ptr.asOtherElem();
			} else if(ptr.isParEnd()) {
				ret = int.MaxValue;
			} else if(ptr.isTextElem()) {
				ret = ptr.asTextElem().getParElemPos();
			} else {
				throw SybeliaErr.err();
			}
			return ret;
		}
		
		private static bool isBefore(RSIterRow row1, RSIterRow row2) {
			bool ret = GridRowHelper.isBefore(row1, row2);
			return ret;
		}
	}
}
