/*
 * Holds an immutable pairing of a Rows value with an int selected id, built through create and
 * changed only by setters that return a new instance. Equality, ToString and GetHashCode walk the
 * two fields in the same order. The hash is computed on first request and cached in the one
 * mutable field.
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
	public class ContentData : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		private readonly Rows rows;
		private readonly int selectedId;

		private const int TYPE_HASH = 1278237603;

		private ContentData(Rows rows, int selectedId)
		{
			this.hash = 0;
			this.rows = rows;
			this.selectedId = selectedId;
		}

		/// <summary>
		/// Rows must be non-null, checked through SchemaException.ensure; any int, including 0 or a
		/// negative, is accepted for selectedId.
		/// </summary>
		public static ContentData create(Rows rows, int selectedId)
		{
			SchemaException.ensure(rows != null);
			SchemaException.ensure(true);
			ContentData obj;
			obj = new ContentData(rows, selectedId);
			return obj;
		}

		public virtual Rows getRows()
		{
			Rows result;
			result = this.rows;
			return result;
		}

		public virtual int getSelectedId()
		{
			int result;
			result = this.selectedId;
			return result;
		}

		/// <summary>
		/// Returns a copy with the new rows and the same selectedId, leaving the receiver and its
		/// cached hash unchanged.
		/// </summary>
		public virtual ContentData setRows(Rows rows)
		{
			SchemaException.ensure(rows != null);
			ContentData res;
			res = new ContentData(rows, this.selectedId);
			return res;
		}

		public virtual ContentData setSelectedId(int selectedId)
		{
			SchemaException.ensure(true);
			ContentData res;
			res = new ContentData(this.rows, selectedId);
			return res;
		}

		public override bool Equals(object obj)
		{
			bool result;
			result = obj is ContentData && this.eq((ContentData) obj);

			return result;
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true without comparing fields;
		/// otherwise rows is compared first and selectedId only if rows matched.
		/// </summary>
		public virtual bool eq(ContentData obj)
		{
			bool result;
			result = (obj == null) ? false : ReferenceEquals(this, obj) ? true : (eqRows(this, obj) && eqSelectedId(this, obj) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqRows(ContentData o1, ContentData o2)
		{
			Rows v1;
			Rows v2;
			v1 = o1.getRows();
			v2 = o2.getRows();
			bool result;
			// Two null rows count as equal and one null as unequal; otherwise Rows.eq decides.
			result = (v1 == null) ? v2 == null : v2 == null ? false : (v1.eq(v2) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqSelectedId(ContentData o1, ContentData o2)
		{
			int v1;
			int v2;
			v1 = o1.getSelectedId();
			v2 = o2.getSelectedId();
			bool result;
			result = v1 == v2;
			return result;
		}

		/// <summary>
		/// Output looks like {rows=..., selectedId=3}, with rows printed by its own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer b;
			b = new StringBuffer();
			b.append("{");
			b.append("rows=");
			b.append(this.getRows());
			b.append(", ");
			b.append("selectedId=");
			b.append(this.getSelectedId());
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
				h ^= this.rows.GetHashCode() + -605692119;
				h ^= this.selectedId + 545055334;
				// A mixed result of 0 is replaced by TYPE_HASH so the cache is not taken for empty
				// and recomputed on every call; the additions above wrap on overflow in the
				// default unchecked context.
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
