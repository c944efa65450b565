/*
 * Represents a value that is either a grid or an iterator, stored as one object plus an integer
 * tag: 0 for a grid and 1 for an iterator. Only createGrid and createIter build instances, and the
 * private constructor rejects a null payload. The as accessors check the tag before casting, so
 * calling the wrong one fails through SchemaException instead of returning a wrongly typed object.
 * match, matchUnpack and ToString branch on the same tag.
 */
namespace elmevio.manip.impl.types
{
	using System;
	using java.lang;
	using ocean.common;
	using com.ms.vjsharp.cor;
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using elmevio.odl.intf;
	using elmevio.odl.intf.types;
	using elmevio.odl.intf.types.query;
	using elmevio.reportschema;
	using elmevio.reportschema.document;
	using elmevio.reportschema.selAndPtrs;
	using schema.runtime.datatypes;
    
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridOrIter : ImmObject
	{
		private const int TYPE_HASH = -1722115423;
		private int hash;
		/// <summary>
		/// Tag choosing the payload type: 0 from createGrid, 1 from createIter.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		
		private GridOrIter(int variant, Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static GridOrIter createGrid(RSGrid value)
		{
			GridOrIter result = new GridOrIter(0, value);
			return result;
		}
		
		public static GridOrIter createIter(RSIter value)
		{
			GridOrIter result = new GridOrIter(1, value);
			return result;
		}
		
		public virtual bool isGrid()
		{
			bool result = (variant == 0);
			return result;
		}
		
		public virtual RSGrid asGrid()
		{
			// Fails when the tag says iterator, before the cast could throw an
			// InvalidCastException.
			SchemaException.ensure(isGrid());
			RSGrid result = (RSGrid) value;
			return result;
		}
		
		public virtual bool isIter()
		{
			bool result = (variant == 1);
			return result;
		}
		
		public virtual RSIter asIter()
		{
			SchemaException.ensure(isIter());
			RSIter result = (RSIter) value;
			return result;
		}

		public virtual void match()
		{
			if (isGrid())
			{
			}
			else if (isIter())
			{
			}
			else
			{
				// Raised for any tag other than 0 or 1.
				throw Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			if (isGrid())
			{
				// The result is discarded; the call only runs the tag check inside asGrid.
				asGrid();
			}
			else if (isIter())
			{
				asIter();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override String ToString()
		{
			String result;
			if (isGrid())
			{
				result = "grid(" + asGrid().ToString() + ")";
			}
			else if (isIter())
			{
				result = "iter(" + asIter().ToString() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return result;
		}
		
		public virtual bool eq(GridOrIter obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Payloads are compared with Equals, not a type-specific eq, so equality depends
				// on the payload's override. Equal payloads with different tags are still unequal.
				return this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
			}
		}
		
		public override bool Equals(Object obj)
		{
			bool result = (obj is GridOrIter && eq((GridOrIter) obj));
			return result;
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h;
				// Tag-dependent seed: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
				// 1*(1-79)+1601 = 1523, so a grid and an iterator with the same payload hash
				// differently.
				h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int hc0;
					{
						Object @value1 = value;
						// Strings go through the Java string hash routine; every other payload
						// uses its own GetHashCode.
						hc0 = (@value1 is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) @value1) : @value1.GetHashCode();
					}
					h ^= hc0;
				}
				else
				{
					h ^= TYPE_HASH;
				}
				this.hash = (h == 0)?TYPE_HASH:h;
			}
			int result = hash;
			return result;
		}
		
	}
	
}
