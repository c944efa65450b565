/*
 * Orders grid row kinds and edge kinds by mapping each to a rank with asInt and comparing the
 * ranks, so every comparison method comes down to comparing integers. Rows rank header, page
 * header, detail, page footer, footer as 0 to 4. Edges rank footer 3 and page footer 4. tryGetNext
 * and tryGetPrev move one kind along the row sequence and return null past either end. A kind that
 * asInt does not recognise makes the comparisons throw LogicException.
 */
namespace elmevio.logic.common;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

public class GridRowHelper
{
	/// <summary>
	/// Two rows count as equal when they have the same kind; nothing else about the rows is
	/// compared.
	/// </summary>
	public static bool isEqual(RSIterRow row1, RSIterRow row2)
	{
		bool result = asInt(row1) == asInt(row2);
		return result;
	}

	public static bool isAfter(RSIterRow row1, RSIterRow row2)
	{
		bool result = asInt(row1) > asInt(row2);
		return result;
	}

	public static bool isBefore(RSIterRow row1, RSIterRow row2)
	{
		bool result = asInt(row1) < asInt(row2);
		return result;
	}

	/// <summary>
	/// Negating isBefore gives rank(row) &gt;= rank(row1), so detail (2) against page header (1) is
	/// true.
	/// </summary>
	public static bool isAfterOrEqual(RSIterRow row, RSIterRow row1)
	{
		bool result = !isBefore(row, row1);
		return result;
	}

	public static bool isBeforeOrEqual(RSIterRow row, RSIterRow row1)
	{
		bool result = !isAfter(row, row1);
		return result;
	}

	/// <summary>
	/// This check includes both ends: with row1 = page header (1) and row2 = page footer (3),
	/// detail (2) and both ends pass. If row1 ranks above row2, nothing passes.
	/// </summary>
	public static bool isBetweenOrEqual(RSIterRow what, RSIterRow row1, RSIterRow row2)
	{
		bool result = asInt(what) >= asInt(row1) && asInt(what) <= asInt(row2);
		return result;
	}

	/// <summary>
	/// This check excludes both ends: with row1 = header (0) and row2 = detail (2), only page
	/// header (1) passes.
	/// </summary>
	public static bool isBetween(RSIterRow what, RSIterRow row1, RSIterRow row2)
	{
		bool result = asInt(what) > asInt(row1) && asInt(what) < asInt(row2);
		return result;
	}

	/// <summary>
	/// The edge overloads mirror the row ones but rank through asInt(RSIterEdge), whose order for
	/// footer and page footer is not the row order.
	/// </summary>
	public static bool isEqual(RSIterEdge row1, RSIterEdge row2)
	{
		bool result = asInt(row1) == asInt(row2);
		return result;
	}

	public static bool isAfter(RSIterEdge row1, RSIterEdge row2)
	{
		bool result = asInt(row1) > asInt(row2);
		return result;
	}

	public static bool isBefore(RSIterEdge row1, RSIterEdge row2)
	{
		bool result = asInt(row1) < asInt(row2);
		return result;
	}

	public static bool isAfterOrEqual(RSIterEdge row, RSIterEdge row1)
	{
		bool result = !isBefore(row, row1);
		return result;
	}

	public static bool isBeforeOrEqual(RSIterEdge row, RSIterEdge row1)
	{
		bool result = !isAfter(row, row1);
		return result;
	}

	public static bool isBetweenOrEqual(RSIterEdge what, RSIterEdge row1, RSIterEdge row2)
	{
		bool result = asInt(what) >= asInt(row1) && asInt(what) <= asInt(row2);
		return result;
	}

	public static bool isBetween(RSIterEdge what, RSIterEdge row1, RSIterEdge row2)
	{
		bool result = asInt(what) > asInt(row1) && asInt(what) < asInt(row2);
		return result;
	}

	/// <summary>
	/// Steps one place down the order header, page header, detail, page footer, footer and returns
	/// a newly created row of the next kind. A footer or an unrecognised kind gives null, so
	/// callers must check for it.
	/// </summary>
	public static RSIterRow tryGetNext(RSIterRow row)
	{
		RSIterRow next;
		if (row.isHeader())
		{
			next = RSIterRow.createPageHeader();
		}
		else
		{
			if (row.isPageHeader())
			{
				next = RSIterRow.createDetail();
			}
			else
			{
				if (row.isDetail())
				{
					next = RSIterRow.createPageFooter();
				}
				else
				{
					if (row.isPageFooter())
					{
						next = RSIterRow.createFooter();
					}
					else
					{
						next = null;
					}
				}
			}
		}
		return next;
	}

	/// <summary>
	/// Works as the inverse of tryGetNext: a header or an unrecognised kind gives null.
	/// </summary>
	public static RSIterRow tryGetPrev(RSIterRow row)
	{
		RSIterRow prev;
		if (row.isPageHeader())
		{
			prev = RSIterRow.createHeader();
		}
		else
		{
			if (row.isDetail())
			{
				prev = RSIterRow.createPageHeader();
			}
			else
			{
				if (row.isPageFooter())
				{
					prev = RSIterRow.createDetail();
				}
				else
				{
					if (row.isFooter())
					{
						prev = RSIterRow.createPageFooter();
					}
					else
					{
						prev = null;
					}
				}
			}
		}
		return prev;
	}

	/// <summary>
	/// Ranks rows 0 to 4 in their top-to-bottom order; every row comparison above uses these ranks.
	/// </summary>
	public static int asInt(RSIterRow row)
	{
		int result;
		if (row.isHeader())
		{
			result = 0;
		}
		else
		{
			if (row.isPageHeader())
			{
				result = 1;
			}
			else
			{
				if (row.isDetail())
				{
					result = 2;
				}
				else
				{
					if (row.isPageFooter())
					{
						result = 3;
					}
					else
					{
						if (row.isFooter())
						{
							result = 4;
						}
						else
						{
							// err throws a LogicException itself; the throw keyword lets the
							// compiler see that this branch exits without assigning result.
							throw LogicErr.err();
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Edge ranks put footer at 3, ahead of page footer at 4.
	/// </summary>
	public static int asInt(RSIterEdge row)
	{
		int result;
		if (row.isHeader())
		{
			result = 0;
		}
		else
		{
			if (row.isPageHeader())
			{
				result = 1;
			}
			else
			{
				if (row.isDetail())
				{
					result = 2;
				}
				else
				{
					if (row.isFooter())
					{
						result = 3;
					}
					else
					{
						if (row.isPageFooter())
						{
							result = 4;
						}
						else
						{
							throw LogicErr.err();
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// The text comes from ObjectImpl.jloToString rather than the default .NET conversion.
	/// </summary>
	[JavaFlags(4227073)]
	public override System.String ToString()
	{
		System.String result =ObjectImpl.
		jloToString(this);
		return result;
	}

	/// <summary>
	/// ObjectImpl.clone runs on this first; the object returned is the shallow copy from
	/// base.MemberwiseClone.
	/// </summary>
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.
		clone(this);
		System.Object result =base.
		MemberwiseClone();
		return result;
	}
}
