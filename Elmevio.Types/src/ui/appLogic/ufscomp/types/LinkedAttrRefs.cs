/*
 * Holds an immutable, ordered list of LinkedAttrRef values on top of an ObjectArray. Each change
 * method (add, put, insert, remove, move) passes the call to the matching ObjectArray operation
 * and wraps the returned array in a new LinkedAttrRefs. arr__ is readonly, so the receiver keeps
 * its own reference. Equality and hashing both come straight from the array.
 */
namespace elmevio.ui.appLogic.ufscomp.types
{
	using elmevio.odl.intf.types.query;
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LinkedAttrRefs : ImmObject
	{
		/// <summary>
		/// A shared empty instance, built on ObjectArray.ZERO just like the parameterless
		/// constructor.
		/// </summary>
		public static readonly LinkedAttrRefs EMPTY = new LinkedAttrRefs();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr__;

		private LinkedAttrRefs(schema.runtime.@internal.datatypes.ObjectArray arr) : base()
		{
			this.arr__ = arr;
		}

		public LinkedAttrRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// A null obj__ throws NullReferenceException here rather than returning false, because
		/// obj__.arr__ is read without a check; Equals only calls this after a type test.
		/// </summary>
		public virtual bool eq(LinkedAttrRefs obj__)
		{
			return arr__.Equals(obj__.arr__);
		}

		public override bool Equals(object obj__)
		{
			return obj__ is LinkedAttrRefs && eq((LinkedAttrRefs)obj__);
		}

		public virtual int size()
		{
			return arr__.size();
		}

		/// <summary>
		/// Null elements are refused here and in put and insert, so they cannot enter through these
		/// methods; index range checks are left to ObjectArray.
		/// </summary>
		public virtual LinkedAttrRefs add(LinkedAttrRef elem__)
		{
			SchemaException.ensure(elem__ != null);
			return new LinkedAttrRefs(arr__.add(elem__));
		}

		public virtual LinkedAttrRefs put(int i__, LinkedAttrRef elem__)
		{
			SchemaException.ensure(elem__ != null);
			return new LinkedAttrRefs(arr__.put(i__, elem__));
		}

		public virtual LinkedAttrRefs insert(int pos__, LinkedAttrRef elem__)
		{
			SchemaException.ensure(elem__ != null);
			return new LinkedAttrRefs(arr__.insert(pos__, elem__));
		}

		public virtual LinkedAttrRefs remove(int index__)
		{
			return new LinkedAttrRefs(arr__.remove(index__));
		}

		public virtual LinkedAttrRefs move(int oldpos__, int newpos__)
		{
			return new LinkedAttrRefs(arr__.move(oldpos__, newpos__));
		}

		/// <summary>
		/// Appends obj__'s elements one at a time through add, so each one gets the null check. For
		/// example, [a] concat [b, c] gives [a, b] and then [a, b, c]. An empty obj__ returns this
		/// same instance.
		/// </summary>
		public virtual LinkedAttrRefs concat(LinkedAttrRefs obj__)
		{
			LinkedAttrRefs result = this;
			for (int ix__ = 0; ix__ < obj__.size(); ix__++)
			{
				result = result.add(obj__.get(ix__));
			}
			return result;
		}

		public virtual LinkedAttrRef get(int ix__)
		{
			LinkedAttrRef res__ = (LinkedAttrRef)arr__.get(ix__);
			return res__;
		}

		public virtual int find(LinkedAttrRef elem__)
		{
			return arr__.find(elem__);
		}

		public override string ToString()
		{
			StringBuffer sb__ = new StringBuffer();
			sb__.append("[");
			// Separators go only between elements, so two elements give "[a, b]" and an empty list
			// gives "[]".
			for (int ix__ = 0; ix__ < size(); ix__++)
			{
				sb__.append(get(ix__));
				if (ix__ < size() - 1)
				{
					sb__.append(", ");
				}
			}
			sb__.append("]");
			return sb__.ToString();
		}

		public override int GetHashCode()
		{
			return arr__.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone is called first and its result is discarded; the copy returned
			// comes from base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
