/*
 * Immutable result pair that holds an RSContent together with the RSQueryValueParams that go with
 * it. Both parts must be non-null, which create and the two setters check before calling the
 * private constructor. A setter returns a new pair and leaves the original untouched. Equality
 * compares content and then vparams through their own eq methods, and the hash is computed once
 * and cached.
 */
using System;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using java.lang;

namespace elmevio.manip.impl.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueParamAbstractorResult : ImmObject
	{


		private const int TYPE_HASH = -15845410;

		private int hash;
		/// <summary>
		/// Content part of the result; non-null for every instance.
		/// </summary>
		private readonly elmevio.reportschema.document.RSContent content;
		private readonly elmevio.odl.intf.types.query.RSQueryValueParams vparams;

		/// <summary>
		/// Private constructor with no checks of its own; the checks in create, setContent and
		/// setVparams guarantee non-null fields.
		/// </summary>
		private ValueParamAbstractorResult(elmevio.reportschema.document.RSContent content, elmevio.odl.intf.types.query.RSQueryValueParams vparams)
		{
			this.hash = 0;

			this.content = content;
			this.vparams = vparams;
		}

		/// <summary>
		/// Rejects a null in either argument through SchemaException.ensure before building the
		/// pair.
		/// </summary>
		public static ValueParamAbstractorResult create(elmevio.reportschema.document.RSContent content, elmevio.odl.intf.types.query.RSQueryValueParams vparams)
		{
			SchemaException.ensure(((content != null)?1:0) != 0);
			SchemaException.ensure(((vparams != null)?1:0) != 0);

			ValueParamAbstractorResult tmp = new ValueParamAbstractorResult(content, vparams);

			return tmp;
		}

		public virtual elmevio.reportschema.document.RSContent getContent()
		{
			return this.content;
		}

		public virtual elmevio.odl.intf.types.query.RSQueryValueParams getVparams()
		{
			return this.vparams;
		}

		/// <summary>
		/// Returns a copy with content replaced and the same vparams; the receiver is left
		/// unchanged.
		/// </summary>
		public virtual ValueParamAbstractorResult setContent(elmevio.reportschema.document.RSContent content)
		{
			SchemaException.ensure(((content != null)?1:0) != 0);

			ValueParamAbstractorResult tmp = new ValueParamAbstractorResult(content, this.vparams);

			return tmp;
		}

		public virtual ValueParamAbstractorResult setVparams(elmevio.odl.intf.types.query.RSQueryValueParams vparams)
		{
			SchemaException.ensure(((vparams != null)?1:0) != 0);

			ValueParamAbstractorResult tmp = new ValueParamAbstractorResult(this.content, vparams);

			return tmp;
		}

		public override bool Equals(System.Object obj)
		{
			return ((obj is ValueParamAbstractorResult) && eq((ValueParamAbstractorResult) obj));
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise content must match,
		/// and vparams is compared only when it does.
		/// </summary>
		public virtual bool eq(ValueParamAbstractorResult obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}

			bool res = eqContent(this, obj) && eqVparams(this, obj);

			return res;
		}
		
		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise the result comes from
		/// RSContent.eq.
		/// </summary>
		private static bool eqContent(ValueParamAbstractorResult o1, ValueParamAbstractorResult o2)
		{
			
			elmevio.reportschema.document.RSContent value1 = o1.getContent();
			elmevio.reportschema.document.RSContent value2 = o2.getContent();
			

			bool res;

			if (value1 == null)
			{
				if (value2 == null)
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}
			else
			{
				if (value2 != null && value1.eq(value2))
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}

			
			return res;
		}

		/// <summary>
		/// Same null rules as eqContent, applied to the value parameters and compared with
		/// RSQueryValueParams.eq.
		/// </summary>
		private static bool eqVparams(ValueParamAbstractorResult o1, ValueParamAbstractorResult o2)
		{
			
			elmevio.odl.intf.types.query.RSQueryValueParams value1 = o1.getVparams();
			elmevio.odl.intf.types.query.RSQueryValueParams value2 = o2.getVparams();
			

			bool res;

			if (value1 == null)
			{
				if (value2 == null)
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}
			else
			{
				if (value2 != null && value1.eq(value2))
				{
					res = true;
				}
				else
				{
					res = false;
				}
			}

			
			return res;
		}






		/// <summary>
		/// Produces {content=..., vparams=...} from each part's own string form.
		/// </summary>
		public override System.String ToString()
		{
			
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("content=");
			sb.append(getContent());
			sb.append(", ");
			
			sb.append("vparams=");
			sb.append(getVparams());
			
			sb.append("}");
			
			System.String res = sb.ToString();

			return res;
		}
		
		/// <summary>
		/// The seed is XORed with each field's hash plus its own constant. A result of 0 is
		/// replaced by TYPE_HASH so the cached value is never the "not computed" marker.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				this.hash = TYPE_HASH;

				this.hash ^= content.GetHashCode() + -1452141271;
				this.hash ^= vparams.GetHashCode() + -1752880596;

				this.hash = (this.hash == 0)?TYPE_HASH:this.hash;
			}

			return this.hash;
		}
	}
}
