/*
 * Holds one of three edge kinds as an immutable tagged value: table wraps an RSTableEdge, grid
 * wraps an RSGridEdge, and iter wraps an RSIterEdge. Every instance is built through the private
 * constructor, which rejects a null payload, using one create method per case. mkTable and mkGrid
 * also build the payload from raw parts; iter has no such shortcut. Each as method checks its tag
 * before casting, so callers should test with the matching is method first. Equality and the
 * cached hash use only the tag and payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace elmevio.reportschema.selAndPtrs
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSContentElemEdge : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1294917892;
		private int hash;
		
		/// <summary>
		/// Case tag: 0 for table, 1 for grid, 2 for iter.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		
		private RSContentElemEdge(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RSContentElemEdge createTable(RSTableEdge value)
		{
			RSContentElemEdge ret = new RSContentElemEdge(0, value);
			return ret;
		}
		
		public static RSContentElemEdge createGrid(RSGridEdge value)
		{
			RSContentElemEdge ret = new RSContentElemEdge(1, value);
			return ret;
		}
		
		public static RSContentElemEdge createIter(RSIterEdge value)
		{
			RSContentElemEdge ret = new RSContentElemEdge(2, value);
			return ret;
		}
		
		/// <summary>
		/// Builds the RSTableEdge from a row and a column, in that order, then wraps it as the
		/// table case.
		/// </summary>
		public static RSContentElemEdge mkTable(int row, int col)
		{
			RSContentElemEdge ret = createTable(RSTableEdge.create(row, col));
			return ret;
		}
		
		/// <summary>
		/// The argument order is column first, then the row as an RSIterEdge. Both go to
		/// RSGridEdge.create in that same order.
		/// </summary>
		public static RSContentElemEdge mkGrid(int col, RSIterEdge row)
		{
			RSContentElemEdge ret = createGrid(RSGridEdge.create(col, row));
			return ret;
		}
		
		public virtual bool isTable()
		{
			bool ret = variant == 0;
			return ret;
		}
		
		public virtual RSTableEdge asTable()
		{
			SchemaException.ensure(isTable());
			RSTableEdge ret = ((RSTableEdge) this.value);
			return ret;
		}
		
		public virtual bool isGrid()
		{
			bool ret = variant == 1;
			return ret;
		}
		
		public virtual RSGridEdge asGrid()
		{
			SchemaException.ensure(isGrid());
			RSGridEdge ret = ((RSGridEdge) this.value);
			return ret;
		}
		
		public virtual bool isIter()
		{
			bool ret = variant == 2;
			return ret;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure unless the tag is 2, so the cast below never sees a
		/// table or grid payload.
		/// </summary>
		public virtual RSIterEdge asIter()
		{
			SchemaException.ensure(isIter());
			RSIterEdge ret = ((RSIterEdge) this.value);
			return ret;
		}
		
		public virtual void match()
		{
			if (isTable())
			{
			}
			else if (isGrid())
			{
			}
			else if (isIter())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Reads the payload of whichever case is set, which runs that case's tag check and cast.
		/// An unknown tag throws through Err.errM.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isTable())
			{
				RSTableEdge content = asTable();
			}
			else if (isGrid())
			{
				RSGridEdge grid = asGrid();
			}
			else if (isIter())
			{
				RSIterEdge iter = asIter();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public  override string ToString()
		{
			string ret;
			if (isTable())
			{
				// The output names the case and wraps the payload's text, as in table(...),
				// grid(...) or iter(...).
				ret = "table(" + asTable() + ")";
			}
			else if (isGrid())
			{
				ret = "grid(" + asGrid() + ")";
			}
			else if (isIter())
			{
				ret = "iter(" + asIter() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return ret;
		}
		
		/// <summary>
		/// Requires the same tag and payload Equals. Edges of different cases are never equal,
		/// because the tag comparison fails before the payloads are looked at.
		/// </summary>
		public virtual bool eq(RSContentElemEdge obj)
		{
			bool ret;
			if (obj == null)
			{
				ret = false;
			}
			else if (this == obj)
			{
				ret = true;
			}
			else if (
				variant == obj.variant && 
					(value == null?obj.value == null:value.Equals(obj.value)))
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret = obj is RSContentElemEdge && eq((RSContentElemEdge) obj);
			return ret;
		}
		
		public  override int GetHashCode()
		{
			int ret;
			if (this.hash == 0)
			{
				// The tag seed differs per case: table gives 0*(0-79)+1601 = 1601, grid gives
				// 1*(-78)+1601 = 1523, and iter gives 2*(-77)+1601 = 1447. The payload hash is
				// then XORed onto that seed.
				ret = variant * (variant - 79) + 1601;
				if (value != null)
				{
					ret ^= (value is string) ? StringImpl.hashCode((string) value) : value.GetHashCode();
				}
				else
				{
					ret ^= TYPE_HASH;
				}
				// A computed 0 is stored as TYPE_HASH, because 0 means nothing is cached.
				this.hash = (ret != 0)?ret:TYPE_HASH;
			}
			ret = this.hash;
			return ret;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
