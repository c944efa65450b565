/*
 * Converts report-schema document values into their file-format counterparts through a family of
 * static map overloads, the compiler picking each overload by the static type of its argument.
 * Tables are walked from the top down: rows to cells, and cell content to MapperRSToFFHelperOne;
 * columns keep only an optional width. Variant types are translated by testing each isX predicate
 * in turn and calling the matching create factory, and a value that matches no test is thrown
 * through Err.errM. Measures, colours and queries go to MapperBaseToFF and MapperRSQueryToFF, and
 * expression formats go to MapperRSToFFExprFormatHelper.
 */
using ocean.common;

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperRSToFFHelperTwo
	{
		/// <summary>
		/// Builds the column list by starting from EMPTY and keeping the value each add returns, so
		/// the output order follows a's indices and an empty input gives EMPTY itself. Example:
		/// three source columns give EMPTY.add(c0).add(c1).add(c2).
		/// </summary>
		public static fileformat.types.document.RSTableCols map(reportschema.document.RSTableCols a)
		{
			fileformat.types.document.RSTableCols result = fileformat.types.document.RSTableCols.EMPTY;
			int i;
			for (i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}
		/// <summary>
		/// Uses the same accumulation as the column list, but each row goes through the private row
		/// overload, which maps that row's cells, so one call converts the whole grid below the
		/// rows.
		/// </summary>
		public static fileformat.types.document.RSTableRows map(reportschema.document.RSTableRows a)
		{
			fileformat.types.document.RSTableRows result = fileformat.types.document.RSTableRows.EMPTY;
			int i;
			for (i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}
		private static fileformat.types.document.RSTableCells map(reportschema.document.RSTableCells a)
		{
			fileformat.types.document.RSTableCells result = fileformat.types.document.RSTableCells.EMPTY;
			int i;
			for (i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}
		private static fileformat.types.document.RSTableCell map(reportschema.document.RSTableCell r)
		{
			// Copies the column and row spans unchanged; only the cell content needs converting,
			// and MapperRSToFFHelperOne does that.
			fileformat.types.document.RSTableCell result = fileformat.types.document.RSTableCell.create(r.getColspan(), r.getRowspan(), MapperRSToFFHelperOne.map(r.getCell()));
			return result;
		}
		private static fileformat.types.document.RSTableCol map(reportschema.document.RSTableCol r)
		{
			// Reads the width with tryGetWidth and converts it with tryMap rather than map, the
			// pair this code uses for values that may be absent.
			fileformat.types.document.RSTableCol result = fileformat.types.document.RSTableCol.create(MapperBaseToFF.tryMap(r.tryGetWidth()));
			return result;
		}
		private static fileformat.types.document.RSTableRow map(reportschema.document.RSTableRow r)
		{
			fileformat.types.document.RSTableRow result = fileformat.types.document.RSTableRow.create(map(r.getCells()));
			return result;
		}
		/// <summary>
		/// Tests the four alignments in order and takes the first predicate that is true. A source
		/// value outside these four throws the exception Err.errM builds from r, which stops the
		/// whole conversion.
		/// </summary>
		public static fileformat.types.document.RSTextAlign map(reportschema.document.RSTextAlign r)
		{
			fileformat.types.document.RSTextAlign result;
			if (r.isLeft())
			{
				result = fileformat.types.document.RSTextAlign.createLeft();
			}
			else if (r.isCenter())
			{
				result = fileformat.types.document.RSTextAlign.createCenter();
			}
			else if (r.isRight())
			{
				result = fileformat.types.document.RSTextAlign.createRight();
			}
			else if (r.isJustify())
			{
				result = fileformat.types.document.RSTextAlign.createJustify();
			}
			else
			{
				throw Err.errM(r);
			}
			return result;
		}
		public static fileformat.types.document.RSDirection map(reportschema.document.RSDirection r)
		{
			fileformat.types.document.RSDirection result;
			if (r.isLeftToRight())
			{
				result = fileformat.types.document.RSDirection.createLeftToRight();
			}
			else if (r.isRightToLeft())
			{
				result = fileformat.types.document.RSDirection.createRightToLeft();
			}
			else
			{
				throw Err.errM(r);
			}
			return result;
		}
		public static fileformat.types.document.RSLineSpacing map(reportschema.document.RSLineSpacing r)
		{
			fileformat.types.document.RSLineSpacing result;
			// The multiple case passes its factor through unchanged, while the accurate and
			// at-least cases carry measures converted by MapperBaseToFF, so only those two change
			// representation.
			if (r.isMultiple())
			{
				result = fileformat.types.document.RSLineSpacing.createMultiple(r.asMultiple());
			}
			else if (r.isAccurate())
			{
				result = fileformat.types.document.RSLineSpacing.createAccurate(MapperBaseToFF.map(r.asAccurate()));
			}
			else if (r.isAtLeast())
			{
				result = fileformat.types.document.RSLineSpacing.createAtLeast(MapperBaseToFF.map(r.asAtLeast()));
			}
			else
			{
				throw Err.errM(r);
			}
			return result;
		}
		public static fileformat.types.document.RSTextIndent map(reportschema.document.RSTextIndent r)
		{
			fileformat.types.document.RSTextIndent result;
			// None carries no value; the first-line and hanging indents each carry a measure
			// converted by MapperBaseToFF, and any other kind throws.
			if (r.isNone())
			{
				result = fileformat.types.document.RSTextIndent.createNone();
			}
			else if (r.isFirstLine())
			{
				result = fileformat.types.document.RSTextIndent.createFirstLine(MapperBaseToFF.map(r.asFirstLine()));
			}
			else if (r.isHanging())
			{
				result = fileformat.types.document.RSTextIndent.createHanging(MapperBaseToFF.map(r.asHanging()));
			}
			else
			{
				throw Err.errM(r);
			}
			return result;
		}
		public static fileformat.types.document.RSVAlign map(reportschema.document.RSVAlign r)
		{
			fileformat.types.document.RSVAlign result;
			if (r.isTop())
			{
				result = fileformat.types.document.RSVAlign.createTop();
			}
			else if (r.isBottom())
			{
				result = fileformat.types.document.RSVAlign.createBottom();
			}
			else if (r.isMiddle())
			{
				result = fileformat.types.document.RSVAlign.createMiddle();
			}
			else
			{
				throw Err.errM(r);
			}
			return result;
		}
		public static fileformat.types.document.RSFont map(reportschema.document.RSFont r)
		{
			// Copies the name, bold and italic flags as they are and converts every other
			// attribute through MapperBaseToFF one by one; the third create argument is given null
			// rather than a value taken from r.
			fileformat.types.document.RSFont result = fileformat.types.document.RSFont.create(r.getFontName(), MapperBaseToFF.map(r.getFontSize()), null, MapperBaseToFF.map(r.getDensity()), MapperBaseToFF.map(r.getColor()), MapperBaseToFF.map(r.getBgColor()), r.getBold(), r.getItalic(), MapperBaseToFF.map(r.getStrike()), MapperBaseToFF.map(r.getSubSup()), MapperBaseToFF.map(r.getUnderline()), MapperBaseToFF.map(r.getShade()));
			return result;
		}
		public static fileformat.types.document.RSParBorder map(reportschema.document.RSParBorder r)
		{
			fileformat.types.document.RSParBorder result = fileformat.types.document.RSParBorder.create(MapperBaseToFF.map(r.getLeft()), MapperBaseToFF.map(r.getRight()), MapperBaseToFF.map(r.getTop()), MapperBaseToFF.map(r.getBottom()));
			return result;
		}
		public static fileformat.types.document.Formatting map(reportschema.document.Formatting f)
		{
			// Both arguments come from the same f.getFormat(): one helper call derives the
			// expression format and the other the break symbol, so one source format is split into
			// two create arguments.
			fileformat.types.document.Formatting result = fileformat.types.document.Formatting.create(MapperRSToFFExprFormatHelper.convertExprFormat(f.getFormat()), MapperRSToFFExprFormatHelper.convertBreakSymbol(f.getFormat()));
			return result;
		}
		public static fileformat.types.document.FormatExpr map(reportschema.document.FormatExpr f)
		{
			// Converts the expression itself through MapperRSToFFHelperOne, while its formatting
			// goes through the Formatting overload in this class.
			fileformat.types.document.FormatExpr result = fileformat.types.document.FormatExpr.create(MapperRSToFFHelperOne.map(f.getExpr()), map(f.getFormatting()));
			return result;
		}
		public static fileformat.types.document.LocalExpr map(reportschema.document.LocalExpr l)
		{
			fileformat.types.document.LocalExpr result = fileformat.types.document.LocalExpr.create(l.getText(), map(l.getKind()));
			return result;
		}
		private static fileformat.types.document.LocalExprKind map(reportschema.document.LocalExprKind l)
		{
			fileformat.types.document.LocalExprKind result;
			// Recognises five kinds. Only folio sum carries data, which the FolioSum overload
			// below converts; the other four become parameterless factory calls.
			if (l.isFolioSum())
			{
				result = fileformat.types.document.LocalExprKind.createFolioSum(map(l.asFolioSum()));
			}
			else if (l.isPageNr())
			{
				result = fileformat.types.document.LocalExprKind.createPageNr();
			}
			else if (l.isPagesCount())
			{
				result = fileformat.types.document.LocalExprKind.createPagesCount();
			}
			else if (l.isRowNr())
			{
				result = fileformat.types.document.LocalExprKind.createRowNr();
			}
			else if (l.isRowsCount())
			{
				result = fileformat.types.document.LocalExprKind.createRowsCount();
			}
			else
			{
				throw Err.errM(l);
			}
			return result;
		}
		private static fileformat.types.document.NewLocalExpr map(reportschema.document.NewLocalExpr n)
		{
			fileformat.types.document.NewLocalExpr result = fileformat.types.document.NewLocalExpr.create(n.getText(), map(n.getKind()));
			return result;
		}
		private static fileformat.types.document.Wordy map(reportschema.document.Wordy w)
		{
			fileformat.types.document.Wordy result = fileformat.types.document.Wordy.create(map(w.getValue()), map(w.getMajorText()), map(w.getMinorText()), w.getFormatText(), map(w.getTextLang()));
			return result;
		}
		private static fileformat.types.document.NewLocalExprKind map(reportschema.document.NewLocalExprKind n)
		{
			fileformat.types.document.NewLocalExprKind result;
			// Handles the five local kinds plus wordy, even-row and odd-row. Odd row is the last
			// branch, and its predicate is checked explicitly, so an unrecognised kind throws
			// instead of falling through to createOddRow.
			if (n.isFolioSum())
			{
				result = fileformat.types.document.NewLocalExprKind.createFolioSum(map(n.asFolioSum()));
			}
			else if (n.isPageNr())
			{
				result = fileformat.types.document.NewLocalExprKind.createPageNr();
			}
			else if (n.isPagesCount())
			{
				result = fileformat.types.document.NewLocalExprKind.createPagesCount();
			}
			else if (n.isRowNr())
			{
				result = fileformat.types.document.NewLocalExprKind.createRowNr();
			}
			else if (n.isRowsCount())
			{
				result = fileformat.types.document.NewLocalExprKind.createRowsCount();
			}
			else if (n.isWordy())
			{
				result = fileformat.types.document.NewLocalExprKind.createWordy(map(n.asWordy()));
			}
			else if (n.isEvenRow())
			{
				result = fileformat.types.document.NewLocalExprKind.createEvenRow();
			}
			else
			{
				if (!n.isOddRow())
				{
					throw Err.errM(n);
				}
				result = fileformat.types.document.NewLocalExprKind.createOddRow();
			}
			return result;
		}
		public static fileformat.types.document.ExprKind map(reportschema.document.ExprKind e)
		{
			fileformat.types.document.ExprKind result;
			// A global expression carries a query mapped by MapperRSQueryToFF, and a local one
			// recurses into the LocalExpr overload. The error case passes e.asError() across
			// without conversion, and because isError is checked, any other kind throws.
			if (e.isGlobal())
			{
				result = fileformat.types.document.ExprKind.createGlobal(MapperRSQueryToFF.map(e.asGlobal()));
			}
			else if (e.isLocal())
			{
				result = fileformat.types.document.ExprKind.createLocal(map(e.asLocal()));
			}
			else
			{
				if (!e.isError())
				{
					throw Err.errM(e);
				}
				result = fileformat.types.document.ExprKind.createError(e.asError());
			}
			return result;
		}
		public static fileformat.types.document.ExprWithId map(reportschema.document.ExprWithId e)
		{
			// Keeps the id as it is and converts only the expression, so ids match between the
			// schema and the file format.
			fileformat.types.document.ExprWithId result = fileformat.types.document.ExprWithId.create(e.getId(), map(e.getExpr()));
			return result;
		}
		private static fileformat.types.document.NewFolioSum map(reportschema.document.NewFolioSum n)
		{
			// Maps the expression through MapperRSQueryToFF, unlike FolioSum, whose expression
			// goes through an overload in this class; the kind goes through this class's own
			// overloads.
			fileformat.types.document.NewFolioSum result = fileformat.types.document.NewFolioSum.create(MapperRSQueryToFF.map(n.getExpr()), map(n.getKind()));
			return result;
		}
		public static fileformat.types.document.VarRef map(reportschema.document.VarRef v)
		{
			fileformat.types.document.VarRef result = fileformat.types.document.VarRef.create(v.getIdent(), MapperRSQueryToFF.map(v.getQuery()));
			return result;
		}
		public static fileformat.types.document.IterRef map(reportschema.document.IterRef i)
		{
			fileformat.types.document.IterRef result = fileformat.types.document.IterRef.create(i.getIdent(), MapperRSQueryToFF.map(i.getQuery()));
			return result;
		}
		private static fileformat.types.document.FolioSum map(reportschema.document.FolioSum f)
		{
			fileformat.types.document.FolioSum result = fileformat.types.document.FolioSum.create(map(f.getExpr()), map(f.getKind()));
			return result;
		}
		private static fileformat.types.document.FolioSumKind map(reportschema.document.FolioSumKind f)
		{
			fileformat.types.document.FolioSumKind result;
			// Recognises three page positions. The last branch checks isBeforeNextPage explicitly,
			// so any other kind throws through Err.errM.
			if (f.isCurPage())
			{
				result = fileformat.types.document.FolioSumKind.createCurPage();
			}
			else if (f.isBeforePage())
			{
				result = fileformat.types.document.FolioSumKind.createBeforePage();
			}
			else
			{
				if (!f.isBeforeNextPage())
				{
					throw Err.errM(f);
				}
				result = fileformat.types.document.FolioSumKind.createBeforeNextPage();
			}
			return result;
		}
		private static fileformat.types.document.WordyLang map(reportschema.document.WordyLang lang)
		{
			fileformat.types.document.WordyLang result;
			// Recognises four languages, with German as the explicitly checked last branch, so any
			// other language throws.
			if (lang.isPl())
			{
				result = fileformat.types.document.WordyLang.createPl();
			}
			else if (lang.isEn())
			{
				result = fileformat.types.document.WordyLang.createEn();
			}
			else if (lang.isFr())
			{
				result = fileformat.types.document.WordyLang.createFr();
			}
			else
			{
				if (!lang.isDe())
				{
					throw Err.errM(lang);
				}
				result = fileformat.types.document.WordyLang.createDe();
			}
			return result;
		}
	}
}
