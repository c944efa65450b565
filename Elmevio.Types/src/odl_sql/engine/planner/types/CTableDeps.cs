/*
 * Wraps a private ObjectArray as an immutable ordered list of CTableDep values, in the same way as
 * the other list types here: every change produces a new CTableDeps, and this instance's array
 * reference is never reassigned. The add, put and insert methods require non-null elements and
 * fail through SchemaException.ensure otherwise. Equality and hashing forward to ObjectArray,
 * which also ties CTable equality to this list.
 */
namespace elmevio.odl_sql.engine.planner.types {

	using System;

	using schema.runtime.datatypes;

	using schema.runtime.@internal.datatypes;

	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CTableDeps : ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO, equal to any list built with the public
		/// constructor.
		/// </summary>
		public static readonly CTableDeps EMPTY = new CTableDeps();

		
		private CTableDeps(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public CTableDeps() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(CTableDeps obj)
		{
			bool rv = this.arr.Equals(obj.arr);
			
			return rv;
		}

		public override bool Equals(Object obj)
		{
			bool rv;
			rv = (obj is CTableDeps && this.eq((CTableDeps)obj)) ? true : false;
			
			return rv;
		}

		public virtual int size()
		{
			int rv;
			rv = this.arr.size();
			
			return rv;
		}

		public virtual CTableDeps add(CTableDep elem)
		{
			SchemaException.ensure(elem != null);
			CTableDeps rv = new CTableDeps(this.arr.add(elem));
			
			return rv;
		}

		public virtual CTableDeps put(int i, CTableDep elem)
		{
			SchemaException.ensure(elem != null);
			CTableDeps rv = new CTableDeps(this.arr.put(i, elem));
			
			return rv;
		}

		public virtual CTableDeps insert(int pos, CTableDep elem)
		{
			SchemaException.ensure(elem != null);
			CTableDeps rv = new CTableDeps(this.arr.insert(pos, elem));
			
			return rv;
		}

		public virtual CTableDeps remove(int index)
		{
			CTableDeps rv = new CTableDeps(this.arr.remove(index));
			
			return rv;
		}

		public virtual CTableDeps move(int oldpos, int newpos)
		{
			CTableDeps rv = new CTableDeps(this.arr.move(oldpos, newpos));
			
			return rv;
		}

		/// <summary>
		/// Adds obj's entries one by one with add. For instance, [d1] concat [d2] gives [d1, d2],
		/// and concatenating EMPTY hands back this same instance.
		/// </summary>
		public virtual CTableDeps concat(CTableDeps obj)
		{
			CTableDeps rv = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rv = rv.add(obj.get(i));
			}
			
			return rv;
		}

		public virtual CTableDep get(int ix)
		{
			CTableDep rv = (CTableDep)this.arr.get(ix);
			
			return rv;
		}

		/// <summary>
		/// Returns whatever position ObjectArray.find reports for elem; the not-found result is
		/// decided by ObjectArray.
		/// </summary>
		public virtual int find(CTableDep elem)
		{
			int rv = this.arr.find(elem);
			
			return rv;
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			String rv = sb.ToString();
			
			return rv;
		}

		public override int GetHashCode()
		{
			int rv = this.arr.GetHashCode();
			return rv;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly ObjectArray arr;
	}
}
