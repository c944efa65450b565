/*
 * Pairs an identifier string with a UFTCtxElemArray as an immutable record. create and the two
 * setters reject nulls and build a fresh instance, and each setter copies the other field from the
 * receiver. Equality compares ident with StringImpl.equals and elem with its eq. The hash combines
 * both fields and is cached on first use.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
namespace elmevio.ui.appLogic.ufscomp.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTCtxElems : ImmObject
	{
		private const int TYPE_HASH = -612446752;
		private int hash;
		private readonly string ident;
		private readonly UFTCtxElemArray elem;
		private UFTCtxElems(string ident, UFTCtxElemArray elem)
		{
			this.hash = 0;
			this.ident = ident;
			this.elem = elem;
		}
		/// <summary>
		/// This is the only public way to build an instance, and the private constructor itself
		/// does not check for nulls.
		/// </summary>
		public static UFTCtxElems create(string ident, UFTCtxElemArray elem)
		{
			bool identNotNull = ident != null;
			SchemaException.ensure(identNotNull);
			bool elemNotNull = elem != null;
			SchemaException.ensure(elemNotNull);
			UFTCtxElems result = new UFTCtxElems(ident, elem);
			return result;
		}
		public virtual string getIdent()
		{
			string result = ident;
			return result;
		}
		public virtual UFTCtxElemArray getElem()
		{
			UFTCtxElemArray result = elem;
			return result;
		}
		public virtual UFTCtxElems setIdent(string ident)
		{
			bool notNull = ident != null;
			SchemaException.ensure(notNull);
			UFTCtxElems result = new UFTCtxElems(ident, elem);
			return result;
		}
		public virtual UFTCtxElems setElem(UFTCtxElemArray elem)
		{
			bool notNull = elem != null;
			SchemaException.ensure(notNull);
			UFTCtxElems result = new UFTCtxElems(ident, elem);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is UFTCtxElems && eq(((UFTCtxElems)obj));
			return result;
		}
		/// <summary>
		/// Checks reference identity first, then ident before elem; a null argument gives false
		/// rather than an error.
		/// </summary>
		public virtual bool eq(UFTCtxElems obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					if (eqIdent(this, obj) && eqElem(this, obj))
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			return result;
		}
		private static bool eqIdent(UFTCtxElems o1, UFTCtxElems o2)
		{
			string value1 = o1.getIdent();
			string value2 = o2.getIdent();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && StringImpl.equals(value1, value2);
			return result;
		}
		private static bool eqElem(UFTCtxElems o1, UFTCtxElems o2)
		{
			UFTCtxElemArray value1 = o1.getElem();
			UFTCtxElemArray value2 = o2.getElem();
			bool result = value1 == null && value2 == null || value1 != null && value2 != null && value1.eq(value2);
			return result;
		}
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("ident=");
			sb.append(getIdent());
			sb.append(", ");
			sb.append("elem=");
			sb.append(getElem());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		/// <summary>
		/// Each field's hash gets its own added constant before being XORed into TYPE_HASH, so a
		/// field's contribution depends on its slot. A result of 0 is swapped for TYPE_HASH because
		/// 0 marks the cache as empty.
		/// </summary>
		public override int GetHashCode()
		{
			int code;
			if (hash == 0)
			{
				code = TYPE_HASH;
				code ^= StringImpl.hashCode(ident) + -1605243232;
				code ^= elem.GetHashCode() + -606082849;
				hash = code != 0 ? code : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
	}
}
