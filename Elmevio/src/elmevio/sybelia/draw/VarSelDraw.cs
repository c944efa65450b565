/*
 * Builds highlight areas for variable content on a laid-out page. drawAllVarSel walks the header,
 * footer and content regions recursively and collects the rectangle of every text token flagged as
 * a variable. tryDrawVarSel resolves a caret to its content region. When the caret sits inside a
 * paragraph on an expression element, it collects every token in that paragraph with the same
 * paragraph position, across all lines. Each entry point uses a fresh instance whose area field
 * accumulates the rectangles.
 */
using com.ms.vjsharp.cor;
using ocean.common;
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.common;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.ldom.intf;
using static elmevio.sybelia.ldom.intf.LDOM;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.renderschema;

namespace elmevio.sybelia.draw
{
	public class VarSelDraw
	{
		/// <summary>
		/// Filled by addRect and starts empty, so a search that finds nothing yields an empty area;
		/// null comes only from the explicit returns in tryDrawVarSel.
		/// </summary>
		private SelectionArea area;
		
		//-------------------------------------------------------------------------
		private VarSelDraw()
		{
			area = new SelectionArea();
		}
		
		//-------------------------------------------------------------------------
		public static SelectionArea tryDrawVarSel(LPageObj page, RSCaret caret)
		{
			VarSelDraw draw = new VarSelDraw();
			SelectionArea result = draw.tryDoDrawVarSel(page, caret);
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		public static SelectionArea drawAllVarSel(LPageObj page)
		{
			VarSelDraw draw = new VarSelDraw();
			draw.doDrawAllVarSel(page);
			
			SelectionArea result = draw.area;
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private void doDrawAllVarSel(LPageObj page)
		{
			this.drawAllVarRegion(page.tryGetHeader());
			this.drawAllVarRegion(page.tryGetFooter());
			this.drawAllVarRegion(page.getContent());
		}
		
		//-------------------------------------------------------------------------
		private void drawAllVarRegion(Region regionOrNull)
		{
			// A missing header or footer, or a null child, arrives here as null and is skipped.
			// Token leaves are tested directly, and any other region is descended into child by
			// child.
			if (regionOrNull == null)
			{
			}
			else if (regionOrNull.asVariant().isLToken())
			{
				LTokenObj tokenObj = regionOrNull.asVariant().asLToken();
				if (this.isVar(tokenObj.getToken()))
				{
					this.addRect(((Region) tokenObj).getRect());
				}
			}
			else
			{
				for (int i = 0; i < regionOrNull.size(); i++)
				{
					this.drawAllVarRegion(regionOrNull.tryGetChild(i));
				}
			}
		}
		
		//-------------------------------------------------------------------------
		private bool isVar(LToken token)
		{
			TokenPtr ptr = token.getPtr();
			bool result;
			// Only text tokens can be variables, through their isVar flag. Structural and image
			// tokens never are, and an unrecognised token kind stops with an error.
			if (ptr.isParEnd())
			{
				result = false;
			}
			else if (ptr.isBr() || ptr.isHTab() || ptr.isPagebr() || ptr.isAnchor())
			{
				result = false;
			}
			else if (ptr.isText())
			{
				result = ptr.asText().getIsVar();
			}
			else if (ptr.isImage() || ptr.isEmptyContent() || ptr.isParBrSym())
			{
				result = false;
			}
			else
			{
				throw Err.errM(ptr);
			}
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private SelectionArea tryDoDrawVarSel(LPageObj page, RSCaret caret)
		{
			// The caret prefix locates the content region on this page; when that content is not
			// on the page the result is null.
			ContentRegion contentOrNull = ContentRegionFinder.tryFindContentRegion(page, caret.getPrefix());
			SelectionArea result;
			if (contentOrNull == null)
			{
				result = null;
			}
			else
			{
				result = this.tryDrawVarSel(contentOrNull, caret.getSufix());
			}
			return result;
		}
		
		//-------------------------------------------------------------------------
		private SelectionArea tryDrawVarSel(ContentRegion content, RSCaretPtr ptr)
		{
			SelectionArea result;
			// isVarPtr returns true only for a caret inside a paragraph at a non-end position, so
			// below only that inner case is reached and the throwing branches are not.
			if (this.isVarPtr(content.getNode(), ptr))
			{
				if (ptr.isEmptyContent())
				{
					throw SybeliaErr.err();
				}
				else if (ptr.isInside())
				{
					RSCaretInsidePtr insidePtr = ptr.asInside();
					RSCaretElemPtr elemPtr = insidePtr.getElemPtr();
					if (elemPtr.isBeforeElem())
					{
						throw SybeliaErr.err();
					}
					else if (elemPtr.isAfterElem())
					{
						throw SybeliaErr.err();
					}
					else if (elemPtr.isPar())
					{
						RSCaretParPtr parPtr = elemPtr.asPar();
						if (parPtr.isParEnd())
						{
							throw SybeliaErr.err();
						}
						else if (parPtr.isInside())
						{
							int parPos = parPtr.asInside().getParPos();
							
							// Reset so the area holds only this expression's rectangles.
							this.area = new SelectionArea();
							this.drawVarSel(content, insidePtr.getPos(), parPos);
							
							result = this.area;
						}
						else
						{
							throw Err.errM(parPtr);
						}
					}
					else
					{
						throw Err.errM(elemPtr);
					}
				}
				else
				{
					throw Err.errM(ptr);
				}
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		//-------------------------------------------------------------------------
		private bool isVarPtr(ContentNode node, RSCaretPtr ptr)
		{
			bool result;
			if (ptr.isEmptyContent())
			{
				result = false;
			}
			else if (ptr.isInside())
			{
				RSCaretInsidePtr insidePtr = ptr.asInside();
				RSCaretElemPtr elemPtr = insidePtr.getElemPtr();
				if (elemPtr.isBeforeElem())
				{
					result = false;
				}
				else if (elemPtr.isAfterElem())
				{
					result = false;
				}
				else if (elemPtr.isPar())
				{
					RSCaretParPtr parPtr = elemPtr.asPar();
					if (parPtr.isParEnd())
					{
						result = false;
					}
					else if (parPtr.isInside())
					{
						int pos = insidePtr.getPos();
						int parPos = parPtr.asInside().getParPos();
						
						// Resolves the element under the caret in the content model: the element
						// at pos of the content node, then the element at parPos within that
						// paragraph.
						ParElemNode parElem = node.getElem(pos).asPar().getElem(parPos);
						result = this.isExprElem(parElem.getRS().getKind());
					}
					else
					{
						throw Err.errM(parPtr);
					}
				}
				else
				{
					throw Err.errM(elemPtr);
				}
			}
			else
			{
				throw Err.errM(ptr);
			}
			return result;
		}
		
		//-------------------------------------------------------------------------
		private bool isExprElem(RSParElemKind kind)
		{
			bool result;
			// Expressions are the only kind counted as variables; a kind outside the listed ones
			// stops with an error.
			if (kind.isExpr())
			{
				result = true;
			}
			else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
			{
				result = false;
			}
			else
			{
				throw Err.errM(kind);
			}
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private void drawVarSel(ContentRegion content, int contentPos, int parPos)
		{
			ContentElemRegion parOrNull = ContentRegionFinder.tryFindContentElemRegion(content, contentPos);
			// If the paragraph at contentPos has no region on this page, nothing is added and the
			// caller returns the empty area.
			if (parOrNull == null)
			{
			}
			else
			{
				this.drawVarSel(parOrNull.asPar(), parPos);
			}
		}
		
		//-------------------------------------------------------------------------
		private void drawVarSel(ParRegion par, int parPos)
		{
			for (int i = 0; i < ((Region) par).size(); i++)
			{
				TextLineRegion line = ((TextRegion) par).getLine(i);
				for (int j = 0; j < ((Region) line).size(); j++)
				{
					LTokenObj tokenObj = line.getToken(j);
					// A token belongs to the selected element when its paragraph position equals
					// parPos. Paragraph-end, empty-content and paragraph-break-symbol tokens get
					// -1 here, so they match only a parPos of -1.
					int thisParPos = this.getParPos(tokenObj.getToken().getPtr(), - 1);
					if (parPos == thisParPos)
					{
						this.addRect(((Region) tokenObj).getRect());
					}
				}
			}
		}
		
		//-------------------------------------------------------------------------
		private void addRect(elmevio.sybelia.sybelia_doc.Rect rect)
		{
			area = area.add(conv(rect));
		}
		
		//-------------------------------------------------------------------------
		private static elmevio.renderschema.Rect conv(elmevio.sybelia.sybelia_doc.Rect rect)
		{
			elmevio.renderschema.Rect result = elmevio.renderschema.Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private int getParPos(TokenPtr ptr, int parSize)
		{
			// Most token kinds carry their own paragraph position; the others return the parSize
			// argument, and an unknown kind throws.
			int result;
			if (ptr.isBr())
			{
				result = ptr.asBr().getParPos();
			}
			else if (ptr.isPagebr())
			{
				result = ptr.asPagebr().getParPos();
			}
			else if (ptr.isParEnd() || ptr.isEmptyContent())
			{
				result = parSize;
			}
			else if (ptr.isText())
			{
				result = ptr.asText().getParPos();
			}
			else if (ptr.isImage())
			{
				result = ptr.asImage().getParPos();
			}
			else if (ptr.isAnchor())
			{
				result = ptr.asAnchor().getParPos();
			}
			else if (ptr.isHTab())
			{
				result = ptr.asHTab().getParPos();
			}
			else if (ptr.isParBrSym())
			{
				result = parSize;
			}
			else
			{
				throw SybeliaErr.err();
			}
			
			return result;
		}
	}
}
