/*
 * Converts a report schema document from the elmevio.reportschema.document model into its
 * elmevio.fileformat counterpart. It starts from map(ReportSchema) and descends through page size,
 * headers, entity parameters, content, links and conditional style modifiers. List-like
 * collections are rebuilt from the target type's EMPTY value by reassigning the result of each add
 * or put, keeping source index order. Optional parts read through tryGetX are forwarded as null or
 * routed through a tryMap overload that returns null for null input. Margins, elements,
 * expressions and base values go to MapperRSToFFHelperOne, MapperRSToFFHelperTwo,
 * MapperRSQueryToFF, MapperErschemaToFF and MapperBaseToFF, and variant types that match no isX
 * predicate end in Err.errM.
 */
using ocean.common;
using elmevio.fileformat.types;
using elmevio.fileformat.types.query;
using elmevio.fileformat.types.document;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.odl.intf;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.fileformat.mapper;
namespace elmevio.fileformat.mapper.helpers
{
	/// <summary>
	/// Holds no state; every member is static, and the overload that runs is chosen by the source
	/// parameter type, including the two tryMap overloads for HeaderFooter and RSContent.
	/// </summary>
	public class MapperRSToFF
	{
		public static elmevio.fileformat.types.document.ReportSchema map(elmevio.reportschema.document.ReportSchema r)
		{
			// All eight parts of the schema are converted before create runs. Margin goes to
			// MapperRSToFFHelperOne, the default tab size to MapperBaseToFF and the value
			// parameters to MapperRSQueryToFF, while the rest use overloads in this class.
			elmevio.fileformat.types.document.ReportSchema result = elmevio.fileformat.types.document.ReportSchema.create(map(r.getPageSize()), MapperRSToFFHelperOne.map(r.getMargin()), map(r.getContent()), map(r.getHeaders()), map(r.getEntityParams()), map(r.getSeed()), MapperBaseToFF.map(r.getDefHTabSize()), MapperRSQueryToFF.map(r.getValueParams()));
			return result;
		}

		private static elmevio.fileformat.types.document.PageDim map(elmevio.reportschema.document.PageDim p)
		{
			// Width and height are converted by MapperBaseToFF; orientation uses the overload
			// below.
			elmevio.fileformat.types.document.PageDim result = elmevio.fileformat.types.document.PageDim.create(MapperBaseToFF.map(p.getWidth()), MapperBaseToFF.map(p.getHeight()), map(p.getOrient()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSPageOrient map(elmevio.reportschema.document.RSPageOrient r)
		{
			elmevio.fileformat.types.document.RSPageOrient result;
			// Only portrait and landscape are recognised; any other orientation throws.
			if (r.isPortrait())
			{
				result = elmevio.fileformat.types.document.RSPageOrient.createPortrait();
			}
			else
			{
				if (r.isLandscape())
				{
					result = elmevio.fileformat.types.document.RSPageOrient.createLandscape();
				}
				else
				{
					throw ocean.common.Err.errM(r);
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSEntityParam map(elmevio.reportschema.document.RSEntityParam r)
		{
			elmevio.fileformat.types.document.RSEntityParam result;
			// The display expression is optional. When tryGetDisplayExpr returns null, the
			// parameter is created with a null expression; otherwise the expression is converted
			// through MapperRSQueryToFF.
			elmevio.odl.intf.types.query.ValueExpr e = r.tryGetDisplayExpr();
			if (e == null)
			{
				result = elmevio.fileformat.types.document.RSEntityParam.create(r.getTitle(), MapperErschemaToFF.map(r.getRef()), null);
			}
			else
			{
				result = elmevio.fileformat.types.document.RSEntityParam.create(r.getTitle(), MapperErschemaToFF.map(r.getRef()), MapperRSQueryToFF.map(e));
			}
			return result;
		}

		public static elmevio.fileformat.types.document.RSEntityParams map(elmevio.reportschema.document.RSEntityParams r)
		{
			elmevio.fileformat.types.document.RSEntityParams result = elmevio.fileformat.types.document.RSEntityParams.EMPTY;
			// Entries from getAll are put one by one under their own key, and null entries are
			// skipped, so a source holding only nulls yields EMPTY.
			foreach (elmevio.reportschema.document.RSEntityParams.Entry item in r.getAll())
			{
				if (item != null)
				{
					// put returns the collection to continue with, so the result has to be
					// reassigned on every step.
					result = result.put(item.key, map(item.value));
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSReportHeaders map(elmevio.reportschema.document.RSReportHeaders r)
		{
			// Top and bottom spacing go through MapperBaseToFF. The first and last header-footers
			// are optional and use tryMap, while the normal one is required and goes straight to
			// map.
			elmevio.fileformat.types.document.RSReportHeaders result = elmevio.fileformat.types.document.RSReportHeaders.create(MapperBaseToFF.map(r.getTopSpace()), MapperBaseToFF.map(r.getBottomSpace()), tryMap(r.tryGetFirst()), tryMap(r.tryGetLast()), map(r.getNormal()));
			return result;
		}

		private static elmevio.fileformat.types.document.HeaderFooter tryMap(elmevio.reportschema.document.HeaderFooter pOrNull)
		{
			elmevio.fileformat.types.document.HeaderFooter result;
			// Null input gives null output, so an absent header-footer stays absent.
			if (pOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(pOrNull);
			}
			return result;
		}

		private static elmevio.fileformat.types.document.HeaderFooter map(elmevio.reportschema.document.HeaderFooter h)
		{
			elmevio.fileformat.types.document.HeaderFooter result = elmevio.fileformat.types.document.HeaderFooter.create(map(h.getHeader()), map(h.getFooter()));
			return result;
		}

		private static elmevio.fileformat.types.document.IdentGenSeed map(elmevio.reportschema.document.IdentGenSeed i)
		{
			// Prefix and index are copied across without conversion.
			elmevio.fileformat.types.document.IdentGenSeed result = elmevio.fileformat.types.document.IdentGenSeed.create(i.getPrefix(), i.getIx());
			return result;
		}

		/// <summary>
		/// Null-tolerant wrapper around map(RSContent); null input returns null without reaching
		/// map.
		/// </summary>
		public static elmevio.fileformat.types.document.RSContent tryMap(elmevio.reportschema.document.RSContent pOrNull)
		{
			elmevio.fileformat.types.document.RSContent result;
			if (pOrNull == null)
			{
				result = null;
			}
			else
			{
				result = map(pOrNull);
			}
			return result;
		}

		public static elmevio.fileformat.types.document.RSContent map(elmevio.reportschema.document.RSContent r)
		{
			// Modifiers and links are converted by overloads here; the element list is converted
			// by MapperRSToFFHelperOne.
			elmevio.fileformat.types.document.RSContent result = elmevio.fileformat.types.document.RSContent.create(map(r.getContentModifiers()), map(r.getLinks()), MapperRSToFFHelperOne.map(r.getElems()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSContentLinks map(elmevio.reportschema.document.RSContentLinks links)
		{
			elmevio.fileformat.types.document.RSContentLinks result = elmevio.fileformat.types.document.RSContentLinks.EMPTY;
			int i;
			// Links are added in index order from 0 to size minus 1; an empty source returns EMPTY
			// unchanged.
			for (i = 0; i < links.size(); i++)
			{
				result = result.add(map(links.get(i)));
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSContentLink map(elmevio.reportschema.document.RSContentLink link)
		{
			elmevio.fileformat.types.document.ReposedReportPath repPath = elmevio.fileformat.types.document.ReposedReportPath.EMPTY;
			elmevio.fileformat.types.document.RSLinkParams @params = elmevio.fileformat.types.document.RSLinkParams.EMPTY;
			elmevio.fileformat.types.document.ExprWithId expr1 = null;
			// Exactly one destination shape fills the link. A repository destination sets the
			// report path and parameters and leaves expr1 null; an external destination sets expr1
			// and leaves path and parameters EMPTY.
			elmevio.reportschema.document.RSContentLinkDest dest = link.getLinkDest();
			if (dest.isRepository())
			{
				elmevio.reportschema.document.RepositoryLink rlink = dest.asRepository();
				repPath = map(rlink.getDestRep());
				@params = map(rlink.getParams());
			}
			else
			{
				if (dest.isExternal())
				{
					expr1 = MapperRSToFFHelperTwo.map(dest.asExternal());
				}
				else
				{
					// The whole link, not only its destination, is passed to Err.errM when the
					// destination is neither kind.
					throw ocean.common.Err.errM(link);
				}
			}
			// The selection is converted here and combined with whichever of path, parameters or
			// external expression the branch above set.
			elmevio.fileformat.types.document.RSContentLink result = elmevio.fileformat.types.document.RSContentLink.create(link.getTitle(), map(link.getSelection()), repPath, @params, expr1);
			return result;
		}

		private static elmevio.fileformat.types.document.RSLinkParams map(elmevio.reportschema.document.RSLinkParams @params)
		{
			elmevio.fileformat.types.document.RSLinkParams result = elmevio.fileformat.types.document.RSLinkParams.EMPTY;
			int i;
			// Parameters keep their source order; each is rebuilt from its name, its id and its
			// converted expression.
			for (i = 0; i < @params.size(); i++)
			{
				result = result.add(map(@params.get(i)));
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSLinkParam map(elmevio.reportschema.document.RSLinkParam param)
		{
			elmevio.fileformat.types.document.RSLinkParam result = elmevio.fileformat.types.document.RSLinkParam.create(param.getParamName(), param.getId(), map(param.getExpr()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSLinkParamExpr map(elmevio.reportschema.document.RSLinkParamExpr expr)
		{
			elmevio.fileformat.types.document.RSLinkParamExpr result;
			// An ident expression is converted by MapperRSQueryToFF; a value expression is
			// converted by MapperRSToFFHelperTwo into an ExprKind. Anything else throws.
			if (expr.isIdentExpr())
			{
				elmevio.fileformat.types.query.IdentExpr r = MapperRSQueryToFF.map(expr.asIdentExpr());
				result = elmevio.fileformat.types.document.RSLinkParamExpr.createIdentExpr(r);
			}
			else
			{
				if (expr.isValueExpr())
				{
					elmevio.fileformat.types.document.ExprKind v = MapperRSToFFHelperTwo.map(expr.asValueExpr());
					result = elmevio.fileformat.types.document.RSLinkParamExpr.createValueExpr(v);
				}
				else
				{
					throw ocean.common.Err.errM(expr);
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.document.ReposedReportPath map(elmevio.reportschema.document.ReposedReportPath destRep)
		{
			elmevio.fileformat.types.document.ReposedReportPath result = elmevio.fileformat.types.document.ReposedReportPath.EMPTY;
			int i;
			// Path items are added unchanged and in order; only the container type changes.
			for (i = 0; i < destRep.size(); i++)
			{
				result = result.add(destRep.get(i));
			}
			return result;
		}

		public static elmevio.fileformat.types.document.RSContentModifierArray map(elmevio.reportschema.document.RSContentModifierArray a)
		{
			elmevio.fileformat.types.document.RSContentModifierArray result = elmevio.fileformat.types.document.RSContentModifierArray.EMPTY;
			int i;
			// Modifiers are converted in index order, each through the overload below.
			for (i = 0; i < a.size(); i++)
			{
				result = result.add(map(a.get(i)));
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSContentModifier map(elmevio.reportschema.document.RSContentModifier r)
		{
			// Each modifier bundles a title, an expression converted by MapperRSToFFHelperOne, the
			// selection it applies to and the style change, each converted before create runs.
			elmevio.fileformat.types.document.RSContentModifier result = elmevio.fileformat.types.document.RSContentModifier.create(r.getTitle(), MapperRSToFFHelperOne.map(r.getExpr()), map(r.getSelection()), map(r.getModifier()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSCondSel map(elmevio.reportschema.document.RSCondSel r)
		{
			elmevio.fileformat.types.document.RSCondSel result;
			// Normal, Grid, GridCells, Table and Iter are tried in that order; each payload is
			// converted by an overload of this class, and an unmatched shape throws.
			if (r.isNormal())
			{
				result = elmevio.fileformat.types.document.RSCondSel.createNormal(map(r.asNormal()));
			}
			else
			{
				if (r.isGrid())
				{
					result = elmevio.fileformat.types.document.RSCondSel.createGrid(map(r.asGrid()));
				}
				else
				{
					if (r.isGridCells())
					{
						result = elmevio.fileformat.types.document.RSCondSel.createGridCells(map(r.asGridCells()));
					}
					else
					{
						if (r.isTable())
						{
							result = elmevio.fileformat.types.document.RSCondSel.createTable(map(r.asTable()));
						}
						else
						{
							if (r.isIter())
							{
								result = elmevio.fileformat.types.document.RSCondSel.createIter(map(r.asIter()));
							}
							else
							{
								throw ocean.common.Err.errM(r);
							}
						}
					}
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSNormalCondSel map(elmevio.reportschema.document.RSNormalCondSel r)
		{
			// A normal selection is just a begin pointer and an end pointer, both converted by an
			// overload in this class.
			elmevio.fileformat.types.document.RSNormalCondSel result = elmevio.fileformat.types.document.RSNormalCondSel.create(map(r.getBegin()), map(r.getEnd()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSGridCondSel map(elmevio.reportschema.document.RSGridCondSel r)
		{
			// Grid, table and iter selections share this shape: a position from getPos copied as
			// is, plus converted begin and end pointers.
			elmevio.fileformat.types.document.RSGridCondSel result = elmevio.fileformat.types.document.RSGridCondSel.create(r.getPos(), map(r.getBegin()), map(r.getEnd()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSTableCondSel map(elmevio.reportschema.document.RSTableCondSel r)
		{
			elmevio.fileformat.types.document.RSTableCondSel result = elmevio.fileformat.types.document.RSTableCondSel.create(r.getPos(), map(r.getBegin()), map(r.getEnd()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSIterCondSel map(elmevio.reportschema.document.RSIterCondSel r)
		{
			elmevio.fileformat.types.document.RSIterCondSel result = elmevio.fileformat.types.document.RSIterCondSel.create(r.getPos(), map(r.getBegin()), map(r.getEnd()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSSelPtr map(elmevio.reportschema.document.RSSelPtr r)
		{
			// A selection pointer pairs a position, copied unchanged, with an element pointer
			// converted below.
			elmevio.fileformat.types.document.RSSelPtr result = elmevio.fileformat.types.document.RSSelPtr.create(r.getPos(), map(r.getElemPtr()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSSelElemPtr map(elmevio.reportschema.document.RSSelElemPtr r)
		{
			elmevio.fileformat.types.document.RSSelElemPtr result;
			// Par, GridRow and Iter carry payloads converted by overloads here. TableRow's payload
			// is passed through unconverted, and PageBr and Chart carry nothing.
			if (r.isPar())
			{
				result = elmevio.fileformat.types.document.RSSelElemPtr.createPar(map(r.asPar()));
			}
			else
			{
				if (r.isTableRow())
				{
					result = elmevio.fileformat.types.document.RSSelElemPtr.createTableRow(r.asTableRow());
				}
				else
				{
					if (r.isGridRow())
					{
						result = elmevio.fileformat.types.document.RSSelElemPtr.createGridRow(map(r.asGridRow()));
					}
					else
					{
						if (r.isIter())
						{
							result = elmevio.fileformat.types.document.RSSelElemPtr.createIter(map(r.asIter()));
						}
						else
						{
							if (r.isPageBr())
							{
								result = elmevio.fileformat.types.document.RSSelElemPtr.createPageBr();
							}
							else
							{
								if (r.isChart())
								{
									result = elmevio.fileformat.types.document.RSSelElemPtr.createChart();
								}
								else
								{
									throw ocean.common.Err.errM(r);
								}
							}
						}
					}
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSSelParPtr map(elmevio.reportschema.document.RSSelParPtr r)
		{
			elmevio.fileformat.types.document.RSSelParPtr result;
			// ParEnd has no payload, TextElem is converted by the overload below, and OtherElem's
			// payload is passed through unchanged.
			if (r.isParEnd())
			{
				result = elmevio.fileformat.types.document.RSSelParPtr.createParEnd();
			}
			else
			{
				if (r.isTextElem())
				{
					result = elmevio.fileformat.types.document.RSSelParPtr.createTextElem(map(r.asTextElem()));
				}
				else
				{
					if (r.isOtherElem())
					{
						result = elmevio.fileformat.types.document.RSSelParPtr.createOtherElem(r.asOtherElem());
					}
					else
					{
						throw ocean.common.Err.errM(r);
					}
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSSelTextPtr map(elmevio.reportschema.document.RSSelTextPtr r)
		{
			// Both the element position and the character position are copied unchanged.
			elmevio.fileformat.types.document.RSSelTextPtr result = elmevio.fileformat.types.document.RSSelTextPtr.create(r.getParElemPos(), r.getCharPos());
			return result;
		}

		private static elmevio.fileformat.types.document.RSIterRow map(elmevio.reportschema.document.RSIterRow r)
		{
			elmevio.fileformat.types.document.RSIterRow result;
			// Five row kinds are recognised: header, page header, detail, page footer and footer.
			// Any other value throws.
			if (r.isHeader())
			{
				result = elmevio.fileformat.types.document.RSIterRow.createHeader();
			}
			else
			{
				if (r.isPageHeader())
				{
					result = elmevio.fileformat.types.document.RSIterRow.createPageHeader();
				}
				else
				{
					if (r.isDetail())
					{
						result = elmevio.fileformat.types.document.RSIterRow.createDetail();
					}
					else
					{
						if (r.isPageFooter())
						{
							result = elmevio.fileformat.types.document.RSIterRow.createPageFooter();
						}
						else
						{
							if (r.isFooter())
							{
								result = elmevio.fileformat.types.document.RSIterRow.createFooter();
							}
							else
							{
								throw ocean.common.Err.errM(r);
							}
						}
					}
				}
			}
			return result;
		}

		private static elmevio.fileformat.types.document.RSGridSelPtr map(elmevio.reportschema.document.RSGridSelPtr r)
		{
			// The column is copied, and the row is converted by an overload of this class.
			elmevio.fileformat.types.document.RSGridSelPtr result = elmevio.fileformat.types.document.RSGridSelPtr.create(r.getCol(), map(r.getRow()));
			return result;
		}

		private static elmevio.fileformat.types.document.RSTableSelPtr map(elmevio.reportschema.document.RSTableSelPtr r)
		{
			// Unlike the grid pointer, both row and column are copied without conversion.
			elmevio.fileformat.types.document.RSTableSelPtr result = elmevio.fileformat.types.document.RSTableSelPtr.create(r.getRow(), r.getCol());
			return result;
		}

		private static elmevio.fileformat.types.document.RSStyleModifier map(elmevio.reportschema.document.RSStyleModifier r)
		{
			// Font style is always passed to map. Align and margin are optional and go through
			// MapperRSToFFHelperOne.tryMap, while the hidden flag from tryGetIsHidden is forwarded
			// unchanged.
			elmevio.fileformat.types.document.RSStyleModifier result = elmevio.fileformat.types.document.RSStyleModifier.create(map(r.getFontStyle()), MapperRSToFFHelperOne.tryMap(r.tryGetAlign()), MapperRSToFFHelperOne.tryMap(r.tryGetMargin()), r.tryGetIsHidden());
			return result;
		}

		private static elmevio.fileformat.types.document.RSFontModifier map(elmevio.reportschema.document.RSFontModifier r)
		{
			// Every font setting is read through tryGetX. Name, bold and italic are forwarded
			// unchanged; size, density, colours, strike, sub/superscript, underline and shade each
			// go through MapperBaseToFF.tryMap.
			elmevio.fileformat.types.document.RSFontModifier result = elmevio.fileformat.types.document.RSFontModifier.create(r.tryGetFontName(), MapperBaseToFF.tryMap(r.tryGetFontSize()), MapperBaseToFF.tryMap(r.tryGetDensity()), MapperBaseToFF.tryMap(r.tryGetColor()), MapperBaseToFF.tryMap(r.tryGetBgColor()), r.tryGetBold(), r.tryGetItalic(), MapperBaseToFF.tryMap(r.tryGetStrike()), MapperBaseToFF.tryMap(r.tryGetSubSup()), MapperBaseToFF.tryMap(r.tryGetUnderline()), MapperBaseToFF.tryMap(r.tryGetShade()));
			return result;
		}
	}
}
