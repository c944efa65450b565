/*
 * Moves conditional selections from pasted content into the coordinates of the content that holds
 * them, by adding contentPosOffset to each element position. Grid, grid-cell and table selections
 * only have their position shifted, and iterator selections map to null. For a normal selection
 * the end needs more work when it lies in the last pasted element. If that element is a paragraph
 * and the element after it in content is also a paragraph, a paragraph-end pointer is pulled back
 * to the pasted paragraph's last element.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip.mappers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperInsertContentElemAddCond : CondSelMapper
	{

		
		/// <summary>
		/// Index in content of the first pasted element; position 0 of pasteContent maps to it.
		/// </summary>
		private readonly int contentPosOffset;
		private readonly RSContent content;

		private readonly RSContent pasteContent;
		
		public MapperInsertContentElemAddCond(int contentPosOffset, RSContent content, RSContent pasteContent)
		{
			this.contentPosOffset = contentPosOffset;
			this.content = content;
			this.pasteContent = pasteContent;

		}
		
		public virtual RSCondSel tryMap(RSCondSel sel)
		{
			
			if (sel.isNormal())
			{
				return RSCondSel.createNormal(this.mapNormal(sel.asNormal()));
			}
			else if (sel.isGrid())
			{
                return RSCondSel.createGrid(this.mapGrid(sel.asGrid()));

			}
			else if (sel.isGridCells())
			{
				return RSCondSel.createGridCells(this.mapGrid(sel.asGridCells()));
			}

            else if (sel.isTable())
			{
                return RSCondSel.createTable(this.mapTable(sel.asTable()));

			}
			else if (sel.isIter())
			{
				return null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private RSNormalCondSel mapNormal(RSNormalCondSel normalSel)
		{
			RSSelPtr begin = normalSel.getBegin();
			RSSelPtr end = normalSel.getEnd();

			int beginPos = begin.getPos();
			int endPos = end.getPos();

			// The begin pointer keeps its element part; only its position is shifted.
			begin = RSSelPtr.create(beginPos + contentPosOffset, begin.getElemPtr());

			// Only an end in the last pasted element is checked against the element that follows
			// the paste. The position that mapEndPtr returns is discarded below; only its element
			// part is kept.
			if (endPos == pasteContent.getElems().size() - 1)
			{
				end = this.mapEndPtr(end);
			}

			end = RSSelPtr.create(endPos + contentPosOffset, end.getElemPtr());
            

            RSNormalCondSel sel = RSNormalCondSel.create(begin, end);

            return sel;
		}

		private RSSelPtr mapEndPtr(RSSelPtr end)
		{


    		// Example: an offset of 3 with two pasted elements gives pos 4, the last pasted
    		// element in content. Position 5 is the element after it, and it must exist and be a
    		// paragraph for anything to change.
    		int pos = contentPosOffset + pasteContent.getElems().size() - 1;
    		RSContentElem pasteElem = pasteContent.getElems().get(pasteContent.getElems().size() - 1);
    		if (pos + 1 >= content.getElems().size())
    		{
    			return end;
    		}
    		if (!this.isPar(content.getElems().get(pos + 1)))
    		{
    			return end;
    		}
    		if (pasteElem.isPar())
    		{
    			return this.mapEndPtr(end, pasteElem.asPar());
    		}
    		else if (pasteElem.isTable() || pasteElem.isGrid() || pasteElem.isIter() || pasteElem.isPageBr() || pasteElem.isChart())
    		{
    			return end;
    		}
    		else
    		{
    			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
    		}
		}

		/// <summary>
		/// Only a paragraph-end pointer is rewritten. Pointers to text or other paragraph elements,
		/// and non-paragraph pointers, are returned unchanged.
		/// </summary>
		private RSSelPtr mapEndPtr(RSSelPtr end, RSPar par)
		{
			RSSelElemPtr elemPtr = end.getElemPtr();
			if (elemPtr.isPar())
			{
				RSSelParPtr parPtr = elemPtr.asPar();
				if (parPtr.isParEnd())
				{
					return end.setElemPtr(RSSelElemPtr.createPar(this.getNewEndPtr(par)));
				}
				else if (parPtr.isTextElem() || parPtr.isOtherElem())
				{
					//do nothing
				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (elemPtr.isTableRow() || elemPtr.isGridRow() || elemPtr.isIter() || elemPtr.isPageBr() || elemPtr.isChart())
			{
				//do nothing
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return end;
		}
		
		private RSSelParPtr getNewEndPtr(RSPar par)
		{
			// Despite its name, elemCount holds the index of the last element. For a text element
			// the pointer lands on the last character: a 5-character text at index 2 gives text
			// pointer (2, 4). Other known kinds give an other-element pointer at that index.
			int elemCount = par.getElems().size() - 1;
			RSParElemKind elemKind = par.getElems().get(elemCount).getKind();
			if (elemKind.isText())
			{
				RSSelTextPtr textPtr = RSSelTextPtr.create(elemCount, com.ms.vjsharp.lang.StringImpl.length(elemKind.asText()) - 1);
				return RSSelParPtr.createTextElem(textPtr);
			}
			else if (elemKind.isExpr() || elemKind.isBr() || elemKind.isHTab() || elemKind.isNbsp() || elemKind.isImage() || elemKind.isAnchor())
			{
				return RSSelParPtr.createOtherElem(elemCount);
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Any unknown content element kind throws, so this is a checked test rather than a plain
		/// flag read.
		/// </summary>
		private bool isPar(RSContentElem elem)
		{
			if (elem.isPar())
			{
				return true;
			}
			else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
			{
				return false;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private RSGridCondSel mapGrid(RSGridCondSel sel)
		{
			return sel.setPos(sel.getPos() + this.contentPosOffset);
		}
		
		private RSTableCondSel mapTable(RSTableCondSel sel)
		{
			return sel.setPos(sel.getPos() + this.contentPosOffset);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			try
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			catch (System.Exception _ex)
			{
				com.ms.vjsharp.lang.ObjectImpl.bind(_ex);
				throw new com.ms.vjsharp.lang.ThrowableWrapper(_ex);
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
