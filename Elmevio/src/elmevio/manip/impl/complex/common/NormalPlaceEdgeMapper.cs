/*
 * Maps an edge inside a content element onto one of the two pieces that remain when a selection
 * pointer splits that element. The pointer picks the element by position, and its element pointer
 * picks the kind: grid row, iteration, page break, chart, paragraph or table row. For each kind,
 * the pointer and the content element must agree before anything is read as that kind. If the
 * selection covers the whole element on that side, or the kind keeps no edges, the result is null.
 * Otherwise a kind-specific helper maps the inner edge, and only table edges have their row
 * renumbered.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.err;
namespace elmevio.manip.impl.complex.common
{
	//*****************************
	// classe NormalPlaceEdgeMapper
	//*****************************
	public class NormalPlaceEdgeMapper
	{
		//Tenta de mapear a borda contEdge para a parte esquerda (remanescente) do elemento dividido pelo
		//ponteiro begin. O content n o foi alterado. O retorno eh null 
		//ou a borda mapeada.
		public static RSContentEdge tryMapLeftEdge(RSContentEdge contEdge,
                                                   RSSelPtr begin, RSContent content)
		{

			// The element edge is read first, and the content element is taken at begin's
			// position; that element is the one being split.
			RSContentElemEdge edge = contEdge.getElemEdge();
			RSSelElemPtr elemPtr = begin.getElemPtr();
			RSContentElem contElem = content.getElems().get(begin.getPos());

			RSContentEdge answer;

			if (elemPtr.isGridRow())
			{
				ManipErrors.checkData(contElem.isGrid());

				// If everything from begin onward in the grid is selected, no left remainder is
				// left to hold the edge, so the edge mapping is never attempted.
				if (AllSelected.allBeginGridSelected(elemPtr.asGridRow(), contElem.asGrid()))
				{
					answer = null;
				}
				else
				{
					// The edge's kind is checked only on this path, so a mismatched edge is
					// accepted when the grid is fully selected and null is returned.
					ManipErrors.checkData(edge.isGrid());

					edge = NormalPlaceEdgeMapper.tryMapLeftGridEdge(elemPtr.asGridRow(),
                                                                    edge.asGrid(), contElem.asGrid());

					if (edge == null)
					{
						answer = null;
					}
					else
					{
						// The mapped element edge goes back into the outer edge through
						// setElemEdge, and the caller gets that call's return value.
						answer = contEdge.setElemEdge(edge);
					}
				}
			}
			else
				if (elemPtr.isIter())
				{
					ManipErrors.checkData(contElem.isIter());

					if (AllSelected.allBeginIterSelected(elemPtr.asIter(), contElem.asIter()))
					{
						answer = null;
					}
					else
					{
						ManipErrors.checkData(edge.isIter());

						edge = NormalPlaceEdgeMapper.tryMapLeftIterEdge(elemPtr.asIter(),
                                                                        edge.asIter(), contElem.asIter());

						if (edge == null)
						{
							answer = null;
						}
						else
						{
							answer = contEdge.setElemEdge(edge);
						}
					}
				}
				else
					if (elemPtr.isPageBr())
					{
						// A page break yields null without checking the content element's kind,
						// unlike the chart and paragraph cases below.
						answer = null;
					}
					else
						if (elemPtr.isChart())
						{
							ManipErrors.checkData(contElem.isChart());

							// Charts and paragraphs keep no mappable edge in a remainder, so after
							// the kind check the answer is null.
							answer = null;
						}
						else
							if (elemPtr.isPar())
							{
								ManipErrors.checkData(contElem.isPar());

								answer = null;
							}
							else
								if (elemPtr.isTableRow())
								{
									// A table-row pointer must point into a table; the row number
									// itself is passed on as an int to the table helper.
									ManipErrors.checkData(contElem.isTable());

									if (AllSelected.allBeginTableSelected(elemPtr.asTableRow(), contElem.asTable()))
									{
										answer = null;
									}
									else
									{
										ManipErrors.checkData(edge.isTable());

										edge = NormalPlaceEdgeMapper.tryMapLeftTableEdge(elemPtr.asTableRow(),
                                                                                         edge.asTable(),
                                                                                         contElem.asTable());

										if (edge == null)
										{
											answer = null;
										}
										else
										{
											answer = contEdge.setElemEdge(edge);
										}
									}
								}
								else
								{
									// Any element pointer kind not matched above is treated as a
									// schema inconsistency and thrown rather than mapped to null.
									throw ManipErrors.inconsistentSchema();
								}

			return answer;
		} //end tryMapLeftEdge


		//Tenta de mapear a borda contEdge para a parte direita (remanescente) do elemento dividido pelo
		//ponteiro begin. O content n o eh alterado. O retorno eh null 
		//ou a borda mapeada.
		public static RSContentEdge tryMapRightEdge(RSContentEdge contEdge,
                                                    RSSelPtr end, RSContent content)
		{

			// Same dispatch as tryMapLeftEdge, but driven by the end pointer and mapping onto the
			// piece after it, using the allEnd* checks.
			RSContentElemEdge edge = contEdge.getElemEdge();
			RSSelElemPtr elemPtr = end.getElemPtr();
			RSContentElem contElem = content.getElems().get(end.getPos());

			RSContentEdge answer;

			if (elemPtr.isGridRow())
			{
				ManipErrors.checkData(contElem.isGrid());

				// If everything up to end is selected, the right remainder holds nothing the edge
				// could point into.
				if (AllSelected.allEndGridSelected(elemPtr.asGridRow(), contElem.asGrid()))
				{
					answer = null;
				}
				else
				{
					ManipErrors.checkData(edge.isGrid());

					edge = NormalPlaceEdgeMapper.tryMapRightGridEdge(elemPtr.asGridRow(),
                                                                     edge.asGrid(), contElem.asGrid());

					if (edge == null)
					{
						answer = null;
					}
					else
					{
						answer = contEdge.setElemEdge(edge);
					}
				}
			}
			else
				if (elemPtr.isIter())
				{
					ManipErrors.checkData(contElem.isIter());

					if (AllSelected.allEndIterSelected(elemPtr.asIter(), contElem.asIter()))
					{
						answer = null;
					}
					else
					{
						ManipErrors.checkData(edge.isIter());

						edge = NormalPlaceEdgeMapper.tryMapRightIterEdge(elemPtr.asIter(),
                                                                         edge.asIter(), contElem.asIter());

						if (edge == null)
						{
							answer = null;
						}
						else
						{
							answer = contEdge.setElemEdge(edge);
						}
					}
				}
				else
					if (elemPtr.isPageBr())
					{
						answer = null;
					}
					else
						if (elemPtr.isChart())
						{
							ManipErrors.checkData(contElem.isChart());

							answer = null;
						}
						else
							if (elemPtr.isPar())
							{
								ManipErrors.checkData(contElem.isPar());

								answer = null;
							}
							else
								if (elemPtr.isTableRow())
								{
									ManipErrors.checkData(contElem.isTable());

									// For tables the full-selection test uses the end row; when it
									// passes, the edge is dropped even if its row lies after end.
									if (AllSelected.allEndTableSelected(elemPtr.asTableRow(), contElem.asTable()))
									{
										answer = null;
									}
									else
									{
										ManipErrors.checkData(edge.isTable());

										edge = NormalPlaceEdgeMapper.tryMapRightTableEdge(elemPtr.asTableRow(),
                                                                                          edge.asTable(),
                                                                                          contElem.asTable());

										if (edge == null)
										{
											answer = null;
										}
										else
										{
											answer = contEdge.setElemEdge(edge);
										}
									}
								}
								else
								{
									throw ManipErrors.inconsistentSchema();
								}

			return answer;
		} //end tryMapRightEdge

		private static RSContentElemEdge tryMapLeftGridEdge(RSIterRow row, RSGridEdge edge,
                                                            RSGrid grid)
		{
			return null;
		} //end tryMapLeftGridEdge

		private static RSContentElemEdge tryMapLeftIterEdge(RSIterRow row, RSIterEdge edge,
                                                            RSIter iter)
		{
			return null;
		} //end tryMapLeftIterEdge

		/// <summary>
		/// The left piece keeps rows before the split row with their numbers unchanged, so a kept
		/// edge is only rewrapped. For example, with split row 3, an edge on row 2 is kept as row
		/// 2, and edges on rows 3 and 5 give null.
		/// </summary>
		private static RSContentElemEdge tryMapLeftTableEdge(int row, RSTableEdge edge,
                                                             RSTable table)
		{
			RSContentElemEdge answer;

			// Strictly less than: the split row itself does not belong to the left piece.
			if (edge.getRow() < row)
			{
				answer = RSContentElemEdge.createTable(edge);
			}
			else
			{
				answer = null;
			}

			return answer;
		} //end tryMapLeftTableEdge

		private static RSContentElemEdge tryMapRightGridEdge(RSIterRow row, RSGridEdge edge,
                                                             RSGrid grid)
		{
			return null;
		} //end tryMapRightGridEdge

		private static RSContentElemEdge tryMapRightIterEdge(RSIterRow row, RSIterEdge edge,
                                                             RSIter iter)
		{
			return null;
		} //end tryMapRightIterEdge

		/// <summary>
		/// The right piece starts just after the split row, so kept rows are renumbered from zero.
		/// For example, with split row 3, an edge on row 5 becomes row 5 - 3 - 1 = 1, and an edge
		/// on row 4 becomes row 0.
		/// </summary>
		private static RSContentElemEdge tryMapRightTableEdge(int row, RSTableEdge edge,
                                                              RSTable table)
		{
			RSContentElemEdge answer;

			// Edges on or before the split row fall outside the right piece, so the split row
			// belongs to neither side.
			if (edge.getRow() <= row)
			{
				answer = null;
			}
			else
			{
				// The renumbered edge comes from setRow's return value, which is then wrapped as a
				// table element edge.
				edge = edge.setRow(edge.getRow() - row - 1);
				answer = RSContentElemEdge.createTable(edge);
			}

			return answer;
		} //end tryMapRightTableEdge
		public NormalPlaceEdgeMapper()
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object MemberwiseCloneResult = base.MemberwiseClone();
			return MemberwiseCloneResult;
		} //MemberwiseClone

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string ToStringResult =
                com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return ToStringResult;
		} //ToString




	} //end NormalPlaceEdgeMapper
} //end namespace elmevio.manip.impl.complex.common
