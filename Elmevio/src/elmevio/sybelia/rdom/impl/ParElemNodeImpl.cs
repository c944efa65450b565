/*
 * Wraps one element of a paragraph's report-schema element list as a tree node that knows its
 * index in the parent paragraph and the data context used to format it. Static text elements give
 * their text through tryGetText, and getFormatedText formats it with the element's font.
 * Expression elements give a value read from the data context through tryGetVarText. Line breaks,
 * tabs, non-breaking spaces, images and anchors give null from both getters, and any other kind
 * makes both of them throw. getFormatedOther hands the whole element to the data context's format
 * call.
 */
using elmevio.sybelia.common;
using ParElemNode = elmevio.sybelia.rdom.intf.RDOM.ParElemNode;
using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;
using RNodeVariant = elmevio.sybelia.rdom.intf.RDOM.RNodeVariant;
using elmevio.reportschema.document;
using elmevio.sybelia.data;
using elmevio.sybelia.data.types;
using elmevio.sybelia.data.formating;
using ocean.common;
using System;
namespace elmevio.sybelia.rdom.impl {

	public class ParElemNodeImpl : ParElemNode {
		/// <summary>
		/// Index of this element within the parent paragraph's element list, as passed by
		/// ParNodeImpl.getElem.
		/// </summary>
		private readonly int pos;
		private readonly ParNodeImpl parentNode;
		private readonly RSParElem rs;
		private readonly DataContext data;

		public ParElemNodeImpl(int pos, ParNodeImpl parent, RSParElem rs, DataContext data)
		{
			this.pos = pos;
			this.parentNode = parent;
			this.rs = rs;
			this.data = data;
		}

		public virtual RSParElem getRS()
		{
			return rs;
		}

		public virtual FormattedParElem getFormatedOther(TextMetrics tm, RSContentModifierArray sel, ExprValues selValues)
		{
			return data.format(tm, rs, sel, selValues);
		}

		/// <summary>
		/// Only static text can be formatted here: for an expression or any other kind where
		/// tryGetText returns null, the method throws instead of formatting, and a kind outside the
		/// allowed set already throws inside tryGetText.
		/// </summary>
		public virtual FormattedParElems getFormatedText(TextMetrics tm, ParSelAccessor sel, int charPos)
		{
			string text = tryGetText();
			if (text != null)
			{
				return data.formatText(tm, text, rs.getFont(), sel, charPos);
			}
			throw SybeliaErr.err();
		}

		public virtual ParNode getParent()
		{
			return parentNode;
		}

		public virtual RNodeVariant asVariant()
		{
			return new RNodeVariantImpl(this);
		}

		public virtual elmevio.sybelia.rdom.intf.RNode parent()
		{
			return parentNode;
		}

		public virtual int getParPos()
		{
			return pos;
		}

		/// <summary>
		/// Returns the fixed text of a text element, null for the allowed kinds whose content is
		/// not fixed text, and throws for any kind not expected in this tree.
		/// </summary>
		public virtual String tryGetText()
		{
			RSParElemKind kind = rs.getKind();
			if (kind.isText())
			{
				return kind.asText();
			}
			else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
			{
				return null; /*Expr haven't text as static, its text is dinamic. */
			}
			else
			{
				throw Err.errM(kind);/*Other variants of kind are wrong in html view tree*/
			}
		}

		/// <summary>
		/// Counterpart of tryGetText: only expression elements give a string, looked up in the data
		/// context at call time, so the result follows the current data; fixed kinds return null.
		/// </summary>
		public virtual String tryGetVarText()
		{
			RSParElemKind kind = rs.getKind();
			if (kind.isExpr())
			{
				return data.getValue(kind.asExpr());
			}
			else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
			{
				return null;/*Not dinamic text*/
			}
			else
			{
				throw Err.errM(kind);/*Other variants of kind are wrong in html view tree.*/
			}
		}


	}
} /*FuncBlockEnd*/ /*ClassEnd*/
