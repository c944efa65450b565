/*
 * Pairs a Headers list with a ContentData value as one immutable whole, checking both for null at
 * create and in the setters. Equality delegates to Headers.eq, which compares the wrapped arrays,
 * and then to ContentData.eq, which compares rows and the selected id. Hashing and ToString nest
 * the same way, so output looks like {headers=[...], content={rows=..., selectedId=...}}.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using BrateTec.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace BrateTec.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListControlData : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cache for GetHashCode, 0 while unset.
		/// </summary>
		private int hash;
		private readonly Headers headers;
		private readonly ContentData content;

		private const int TYPE_HASH = -275016951;

		private ListControlData(Headers headers, ContentData content)
		{
			this.hash = 0;
			this.headers = headers;
			this.content = content;
		}

		/// <summary>
		/// Both parts must be non-null; Headers.EMPTY can serve as an empty header list.
		/// </summary>
		public static ListControlData create(Headers headers, ContentData content)
		{
			SchemaException.ensure(headers != null);
			SchemaException.ensure(content != null);
			ListControlData obj;
			obj = new ListControlData(headers, content);
			return obj;
		}

		public virtual Headers getHeaders()
		{
			Headers result;
			result = this.headers;
			return result;
		}

		public virtual ContentData getContent()
		{
			ContentData result;
			result = this.content;
			return result;
		}

		public virtual ListControlData setHeaders(Headers headers)
		{
			SchemaException.ensure(headers != null);
			ListControlData res;
			res = new ListControlData(headers, this.content);
			return res;
		}

		/// <summary>
		/// Returns a copy with the new content and the same headers, leaving this instance and its
		/// cached hash unchanged.
		/// </summary>
		public virtual ListControlData setContent(ContentData content)
		{
			SchemaException.ensure(content != null);
			ListControlData res;
			res = new ListControlData(this.headers, content);
			return res;
		}

		public override bool Equals(object obj)
		{
			bool result;
			result = obj is ListControlData && this.eq((ListControlData) obj);

			return result;
		}

		/// <summary>
		/// Compares headers before content, and the content check is skipped when the headers
		/// differ.
		/// </summary>
		public virtual bool eq(ListControlData obj)
		{
			bool result;
			result = (obj == null) ? false : ReferenceEquals(this, obj) ? true : (eqHeaders(this, obj) && eqContent(this, obj) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqHeaders(ListControlData o1, ListControlData o2)
		{
			Headers v1;
			Headers v2;
			v1 = o1.getHeaders();
			v2 = o2.getHeaders();
			bool result;
			// Both null counts as equal and one null as unequal; otherwise Headers.eq decides by
			// comparing the wrapped arrays.
			result = (v1 == null) ? v2 == null : v2 == null ? false : (v1.eq(v2) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqContent(ListControlData o1, ListControlData o2)
		{
			ContentData v1;
			ContentData v2;
			v1 = o1.getContent();
			v2 = o2.getContent();
			bool result;
			result = (v1 == null) ? v2 == null : v2 == null ? false : (v1.eq(v2) ? 1 : 0) != 0;
			return result;
		}

		public override string ToString()
		{
			StringBuffer b;
			b = new StringBuffer();
			b.append("{");
			b.append("headers=");
			b.append(this.getHeaders());
			b.append(", ");
			b.append("content=");
			b.append(this.getContent());
			b.append("}");
			string result;
			result = b.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int result;
			if (this.hash == 0)
			{
				int h;
				h = TYPE_HASH;
				// Headers recomputes its hash from its array on every call, while ContentData
				// returns its own cached value, so the first call here costs one array hash plus
				// at most one ContentData computation.
				h ^= this.headers.GetHashCode() + -1608363978;
				h ^= this.content.GetHashCode() + -1452141271;
				// Zero swaps to TYPE_HASH so a cached 0 keeps meaning not computed.
				this.hash = (h != 0) ? h : TYPE_HASH;
			}

			result = this.hash;
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result;
			result = base.MemberwiseClone();
			return result;
		}
	}
}
