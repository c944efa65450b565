/*
 * Decides whether an old report line pointer lies at or before a changed one by comparing level
 * after level: top-level position, then line kind, then row and column, iteration item, paragraph
 * position and element offset. Most comparisons answer with a java.lang.Boolean that is TRUE,
 * FALSE or null, and null means the order cannot be settled, for example when parallel columns
 * disagree. Kind pairs that have no defined order throw SybeliaErr or Err errors rather than
 * guessing. The methods are static and share no state.
 */
using System;
using System.Runtime.CompilerServices;
using ocean.common;
using elmevio.sybelia.common;
using elmevio.reportschema;
namespace elmevio.sybelia.pbreaks
{
	public class PBreaksComparator
	{
		/// <summary>
		/// The top-level position decides first, and only equal positions descend into the line
		/// kinds. For example, positions 2 and 5 give TRUE without looking at either line.
		/// </summary>
		public static java.lang.Boolean tryIsBeforeOrEqual(RSLinePtr old, RSLinePtr changed)
		{
			java.lang.Boolean a;
			if ((old.getPos() < changed.getPos()))
			{
				a = java.lang.Boolean.TRUE;
			}
			else if ((old.getPos() > changed.getPos()))
			{
				a = java.lang.Boolean.FALSE;
			}
			else
			{
				a = tryIsBeforeOrEqual(old.getLine(), changed.getLine());
			}
			return a;
		}
		/// <summary>
		/// Lines of different kinds at the same position cannot be ordered: the tryAs helpers give
		/// null for a kind mismatch, and SybeliaErr.errN is called on that null.
		/// </summary>
		private static java.lang.Boolean tryIsBeforeOrEqual(LineType old, LineType changed)
		{
			java.lang.Boolean a;
			// A before-element marker in changed matches only another marker, which gives TRUE,
			// while any content line in old lies after it and gives FALSE.
			if (changed.isBeforeElem())
			{
				a = new java.lang.Boolean(PBreaksComparator.isBeforeElem(old));
			}
			else if (changed.isGridLine() || changed.isTableLine() || changed.isIterLine() || changed.isPar())
			{
				// A marker in old precedes every content line that shares its position.
				if (old.isBeforeElem())
				{
					a = java.lang.Boolean.TRUE;
				}
				else if (old.isGridLine())
				{
					RowLinePtr b = PBreaksComparator.tryAsGrid(changed);
					SybeliaErr.errN(b);
					a = tryIsBeforeOrEqual(old.asGridLine(), b);
				}
				else if (old.isTableLine())
				{
					RowLinePtr c = PBreaksComparator.tryAsTable(changed);
					SybeliaErr.errN(c);
					a = tryIsBeforeOrEqual(old.asTableLine(), c);
				}
				else if (old.isIterLine())
				{
					IterLinePtr d = PBreaksComparator.tryAsIter(changed);
					SybeliaErr.errN(d);
					a = tryIsBeforeOrEqual(old.asIterLine(), d);
				}
				else if (old.isPar())
				{
					ParLinePtr e = PBreaksComparator.tryAsPar(changed);
					SybeliaErr.errN(e);
					a = new java.lang.Boolean(PBreaksComparator.isBeforeOrEqual(old.asPar(), e));
				}
				else
				{
					throw SybeliaErr.err();
				}
			}
			else
			{
				throw SybeliaErr.err();
			}
			return a;
		}
		/// <summary>
		/// Unlike the tryAs helpers, this throws for a kind that is neither a content line nor a
		/// marker, so it never returns a default.
		/// </summary>
		private static bool isBeforeElem(LineType type)
		{
			bool a;
			if ((type.isGridLine() || type.isTableLine() || type.isIterLine() || type.isPar()))
			{
				a = false;
			}
			else if (type.isBeforeElem())
			{
				a = true;
			}
			else
			{
				throw SybeliaErr.err();
			}
			return a;
		}
		/// <summary>
		/// The iteration item index decides first, and lines in the same item fall through to a
		/// recursive comparison of their nested positions, which can still return null.
		/// </summary>
		private static java.lang.Boolean tryIsBeforeOrEqual(IterLinePtr first, IterLinePtr second)
		{
			java.lang.Boolean a;
			if ((first.getItem() < second.getItem()))
			{
				a = java.lang.Boolean.TRUE;
			}
			else if ((first.getItem() > second.getItem()))
			{
				a = java.lang.Boolean.FALSE;
			}
			else
			{
				a = tryIsBeforeOrEqual(first.getPos(), second.getPos());
			}
			return a;
		}
		/// <summary>
		/// This never returns null. Equal paragraph positions are settled by element offsets, which
		/// must be of the same kind on both sides.
		/// </summary>
		private static bool isBeforeOrEqual(ParLinePtr first, ParLinePtr second)
		{
			bool a;
			if ((first.getParPos() < second.getParPos()))
			{
				a = true;
			}
			else if ((first.getParPos() > second.getParPos()))
			{
				a = false;
			}
			else
			{
				ParLineElemPtr b = first.getElemPos();
				ParLineElemPtr c = second.getElemPos();
				if (b.isText())
				{
					if (c.isText())
					{
						int d;
						// d is 0 only when first's offset is larger, so equal offsets count as
						// before-or-equal: offsets 4 and 4 give true, and 5 and 3 give false.
						if ((b.asText() > c.asText()))
						{
							d = 0;
						}
						else
						{
							d = 1;
						}
						a = !(d == 0);
					}
					else
					{
						// A text offset cannot be ordered against an other offset, and an offset
						// of unknown kind goes to Err.errM.
						if (c.isOther())
						{
							throw SybeliaErr.err();
						}
						throw Err.errM(c);
					}
				}
				else if (b.isOther())
				{
					if (c.isText())
					{
						throw SybeliaErr.err();
					}
					if (c.isOther())
					{
						int e;
						if ((b.asOther() > c.asOther()))
						{
							e = 0;
						}
						else
						{
							e = 1;
						}
						a = !(e == 0);
					}
					else
					{
						throw Err.errM(c);
					}
				}
				else
				{
					throw SybeliaErr.err();
				}
			}
			return a;
		}
		private static java.lang.Boolean tryIsBeforeOrEqual(RowLinePtr first, RowLinePtr second)
		{
			// Before-row markers and inside-row pointers both reduce to a row index, so they
			// compare on one scale.
			int a = PBreaksComparator.getRowIx(first);
			int b = PBreaksComparator.getRowIx(second);
			java.lang.Boolean c;
			if ((a < b))
			{
				c = java.lang.Boolean.TRUE;
			}
			else if ((a > b))
			{
				c = java.lang.Boolean.FALSE;
			}
			else if (first.isInsideRow())
			{
				RSLinePtrOptions d = first.asInsideRow().getCols();
				if (second.isInsideRow())
				{
					RSLinePtrOptions e = second.asInsideRow().getCols();
					c = tryIsBeforeOrEqual(d, e);
				}
				else if (second.isBeforeRow())
				{
					c = java.lang.Boolean.FALSE;
				}
				else
				{
					throw SybeliaErr.err();
				}
			}
			else if (first.isBeforeRow())
			{
				c = java.lang.Boolean.TRUE;
			}
			else
			{
				throw SybeliaErr.err();
			}
			return c;
		}
		/// <summary>
		/// Maps a before-row marker to its row number and an inside-row pointer to its row, and
		/// throws for any other kind.
		/// </summary>
		private static int getRowIx(RowLinePtr ptr)
		{
			int a;
			if (ptr.isInsideRow())
			{
				a = ptr.asInsideRow().getRow();
			}
			else if (ptr.isBeforeRow())
			{
				a = ptr.asBeforeRow();
			}
			else
			{
				throw SybeliaErr.err();
			}
			return a;
		}
		private static java.lang.Boolean tryIsBeforeOrEqual(RSLinePtrOptions first, RSLinePtrOptions second)
		{
			int a;
			// The two column lists must have the same length and at least one entry, or the ensure
			// call fails.
			if ((!(first.size() == second.size())) || !((second.size() > 0)))
			{
				a = 0;
			}
			else
			{
				a = 1;
			}
			SybeliaErr.ensure((a != 0));
			java.lang.Boolean b = null;
			int c;
			// Each column casts a vote, and every vote must agree. If column 0 gives TRUE and
			// column 1 gives FALSE, the method returns null.
			for (c = 0; (c < first.size()); c++)
			{
				RSLinePtrOption d = first.get(c);
				RSLinePtrOption e = second.get(c);
				java.lang.Boolean f;
				if (d.isLine())
				{
					if (e.isLine())
					{
						f = tryIsBeforeOrEqual(d.asLine(), e.asLine());
					}
					else if (e.isNone())
					{
						// A line in old's column counts as before an empty column in changed.
						f = java.lang.Boolean.TRUE;
					}
					else
					{
						throw SybeliaErr.err();
					}
				}
				else if (d.isNone())
				{
					if (e.isLine())
					{
						f = java.lang.Boolean.FALSE;
					}
					else
					{
						if (e.isNone())
						{
							// Columns that are empty on both sides cast no vote, so if every
							// column is empty, b stays null and null is returned.
							continue;
						}
						throw SybeliaErr.err();
					}
				}
				else
				{
					throw SybeliaErr.err();
				}
				if (f == null)
				{
					return null;
				}
				if (b == null)
				{
					b = f;
				}
				else if (!(b.Equals(f)))
				{
					return null;
				}
			}
			return b;
		}
		/// <summary>
		/// Like the other tryAs helpers, this returns the pointer for the matching kind, null for
		/// any other known kind and throws through Err.errM for an unknown kind.
		/// </summary>
		private static ParLinePtr tryAsPar(LineType changed)
		{
			ParLinePtr a;
			if ((changed.isGridLine() || changed.isTableLine() || changed.isIterLine() || changed.isBeforeElem()))
			{
				a = null;
			}
			else if (changed.isPar())
			{
				a = changed.asPar();
			}
			else
			{
				throw Err.errM(changed);
			}
			return a;
		}
		private static IterLinePtr tryAsIter(LineType changed)
		{
			IterLinePtr a;
			if ((changed.isGridLine() || changed.isTableLine() || changed.isPar() || changed.isBeforeElem()))
			{
				a = null;
			}
			else if (changed.isIterLine())
			{
				a = changed.asIterLine();
			}
			else
			{
				throw Err.errM(changed);
			}
			return a;
		}
		private static RowLinePtr tryAsTable(LineType changed)
		{
			RowLinePtr a;
			if ((changed.isGridLine() || changed.isIterLine() || changed.isPar() || changed.isBeforeElem()))
			{
				a = null;
			}
			else if (changed.isTableLine())
			{
				a = changed.asTableLine();
			}
			else
			{
				throw Err.errM(changed);
			}
			return a;
		}
		private static RowLinePtr tryAsGrid(LineType changed)
		{
			RowLinePtr a;
			if ((changed.isTableLine() || changed.isIterLine() || changed.isPar() || changed.isBeforeElem()))
			{
				a = null;
			}
			else if (changed.isGridLine())
			{
				a = changed.asGridLine();
			}
			else
			{
				throw Err.errM(changed);
			}
			return a;
		}
		public PBreaksComparator()
		{
		}
	}
}
