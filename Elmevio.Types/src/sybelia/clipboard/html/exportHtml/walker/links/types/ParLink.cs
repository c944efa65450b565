/*
 * Binds two RSSelParPtr values, begin and end, to a LinkData; none may be null, and none changes
 * once the object exists. New instances come from create or from setBegin, setEnd and setData,
 * which copy the two untouched fields from the receiver into a fresh ParLink. eq checks begin,
 * then end, then data, each with its type's eq. GetHashCode folds the same three fields into a
 * value cached on first use.
 */
using System;
using com.ms.vjsharp.cor;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types
{
	/// <summary>Instancias imutáveis do tipo de dados.
	/// Quando precisarem de ser modificadas, será entregue uma nova instância. </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParLink : ImmObject
	{
		private const int TYPE_HASH = 870528027;
		
		/// <summary>
		/// Hash cache, left at 0 until GetHashCode first runs.
		/// </summary>
		private int hash;
		
		private readonly RSSelParPtr begin;
		private readonly RSSelParPtr end;
		private readonly LinkData data;
		
		private ParLink(RSSelParPtr begin, RSSelParPtr end, LinkData data)
		{
			this.hash = 0;
			
			this.begin = begin;
			this.end = end;
			this.data = data;
		}
		
		/// <summary>
		/// Tests begin, end and data in that order; a null anywhere stops construction.
		/// </summary>
		public static ParLink create(RSSelParPtr begin, RSSelParPtr end, LinkData data)
		{
			SchemaException.ensure(begin != null);
			SchemaException.ensure(end != null);
			SchemaException.ensure(data != null);
			
			ParLink obj = new ParLink(begin, end, data);
			
			return obj;
		}

		public virtual RSSelParPtr getBegin()
		{
			RSSelParPtr result = this.begin;
			return result;
		}
		public virtual RSSelParPtr getEnd()
		{
			RSSelParPtr result = this.end;
			return result;
		}
		public virtual LinkData getData()
		{
			LinkData result = this.data;
			return result;
		}

		/// <summary>
		/// Only begin is new; end and data are taken from this instance, which is not modified.
		/// </summary>
		public virtual ParLink setBegin(RSSelParPtr begin)
		{
			SchemaException.ensure(begin != null);
			
			ParLink obj = new ParLink(begin, this.end, this.data);
			
			return obj;
		}
		public virtual ParLink setEnd(RSSelParPtr end)
		{
			SchemaException.ensure(end != null);
			
			ParLink obj = new ParLink(this.begin, end, this.data);
			
			return obj;
		}
		public virtual ParLink setData(LinkData data)
		{
			SchemaException.ensure(data != null);
			
			ParLink obj = new ParLink(this.begin, this.end, data);
			
			return obj;
		}
		
		public override bool Equals(object obj)
		{
			bool result = (((obj is ParLink) && eq((ParLink)obj))?1:0) != 0;
			return result;
		}
		/// <summary>
		/// Short-circuits on null (false) and on the same reference (true); otherwise all three
		/// fields must match, and evaluation stops at the first that does not.
		/// </summary>
		public virtual bool eq(ParLink obj)
		{
			bool result;
			if (obj == null)
			{
				result = (false);
			}
			else
			if ((Object)this == (Object)obj)
			{
				result = (true);
			}
			else
			{
				result = ((eqBegin(this,obj) && eqEnd(this,obj) && eqData(this,obj))?1:0) != 0;
			}
			return result;
		}
		/// <summary>
		/// Two nulls count as equal and a single null as different; non-null pointers use
		/// RSSelParPtr.eq.
		/// </summary>
		private static bool eqBegin(ParLink o1, ParLink o2)
		{
			RSSelParPtr v1 = o1.getBegin();
			RSSelParPtr v2 = o2.getBegin();
			bool result;
			if (v1 == null)
			{
				result = (((v2 == null?1:0)) != 0);
			}
			else
			{
				result = (((v2 != null && v1.eq(v2))?1:0)) != 0;
			}
			return result;
		}
		private static bool eqEnd(ParLink o1, ParLink o2)
		{
			RSSelParPtr v1 = o1.getEnd();
			RSSelParPtr v2 = o2.getEnd();
			bool result;
			if (v1 == null)
			{
				result = (((v2 == null?1:0)) != 0);
			}
			else
			{
				result = (((v2 != null && v1.eq(v2))?1:0)) != 0;
			}
			return result;
		}
		private static bool eqData(ParLink o1, ParLink o2)
		{
			LinkData v1 = o1.getData();
			LinkData v2 = o2.getData();
			bool result;
			if (v1 == null)
			{
				result = (((v2 == null?1:0)) != 0);
			}
			else
			{
				result = (((v2 != null && v1.eq(v2))?1:0)) != 0;
			}
			return result;
		}
		
		/// <summary>
		/// Produces "{begin=..., end=..., data=...}" from the fields' own ToString output.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("{");
			s.append("begin=");
			s.append((object)this.getBegin());
			s.append(", ");
			s.append("end=");
			s.append((object)this.getEnd());
			s.append(", ");
			s.append("data=");
			s.append((object)this.getData());
			s.append("}");
			System.String result = s.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			// The combination runs only while the cache is 0. The local hash starts from TYPE_HASH
			// and takes in each field hash plus its own constant by XOR; an outcome of 0 is
			// replaced by TYPE_HASH, so a stored value is never 0 and is never recomputed.
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				{ hash ^= begin.GetHashCode() + (-1611676327); }
				{ hash ^= end.GetHashCode() + (1227374987); }
				{ hash ^= data.GetHashCode() + (-606122758); }
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
	}
}
