/*
 * Keeps an ordered list of RemapperAction values in an ObjectArray behind an immutable wrapper.
 * Every modifying method calls the matching ObjectArray operation and wraps its result in a new
 * RemapperActionArray, leaving the receiver's readonly arr in place, so callers must keep the
 * returned array. Equality and hashing are delegated to the wrapped ObjectArray.
 */
using System;

namespace elmevio.reportschema
{
	
	using StringBuffer = java.lang.StringBuffer;
	using SchemaException = schema.runtime.err.SchemaException;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	
	public class RemapperActionArray : schema.runtime.datatypes.ImmObject
	{
		// -- BEGIN fields & constructors ----------------------------------
		
		// Fields:
		private readonly ObjectArray arr;
		
		// Constructors:
		private RemapperActionArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		// -- END   fields & constructors ----------------------------------
		
		public static readonly RemapperActionArray EMPTY = new RemapperActionArray();
		
		// -- CONSTRUCTORS ---------------------------------------------------------
		public RemapperActionArray(): this(ObjectArray.ZERO)
		{
		}
		
		// -- COMPARE --------------------------------------------------------
		public virtual bool eq(RemapperActionArray obj)
		{
			// Compares the wrapped arrays through ObjectArray.Equals; obj is dereferenced without
			// a check, so a non-null argument is expected.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is RemapperActionArray && eq(((RemapperActionArray) obj));
			return result;
		}
		
		// -- ARRAY SPECIFIC -------------------------------------------------
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		
		public virtual RemapperActionArray add(RemapperAction elem)
		{
			// Only non-null elements enter through add, put and insert, which is what lets get
			// cast every stored element back to RemapperAction.
			SchemaException.ensure(elem != null);
			RemapperActionArray result = new RemapperActionArray(arr.add(elem));
			return result;
		}

		public virtual RemapperActionArray put(int i, RemapperAction elem)
		{
			SchemaException.ensure(elem != null);
			RemapperActionArray result = new RemapperActionArray(arr.put(i, elem));
			return result;
		}
		
		public virtual RemapperActionArray insert(int pos, RemapperAction elem)
		{
			SchemaException.ensure(elem != null);
			RemapperActionArray result = new RemapperActionArray(arr.insert(pos, elem));
			return result;
		}
		
		public virtual RemapperActionArray remove(int index)
		{
			RemapperActionArray result = new RemapperActionArray(arr.remove(index));
			return result;
		}
		
		public virtual RemapperActionArray move(int oldpos, int newpos)
		{
			RemapperActionArray result = new RemapperActionArray(arr.move(oldpos, newpos));
			return result;
		}

		public virtual RemapperActionArray concat(RemapperActionArray obj)
		{
			// Starts from this and adds obj's elements one at a time, so [a] concat [b, c] makes
			// two add calls and yields [a, b, c]; an empty obj returns this instance itself.
			RemapperActionArray result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		
		public virtual RemapperAction get(int ix)
		{
			// Index handling is left to ObjectArray.get, and the cast holds because every
			// insertion path stores only RemapperAction.
			RemapperAction result = (RemapperAction) arr.get(ix);
			return result;
		}
		
		public virtual int find(RemapperAction elem)
		{
			int result = arr.find(elem);
			return result;
		}

        // -- OUTPUT ---------------------------------------------------------
        public override System.String ToString()
		{
			StringBuffer result = new StringBuffer();
			result.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				result.append((System.Object) this.get(i));
				// The separator is skipped after the last element, so two elements print as [x, y]
				// and an empty array prints as [].
				if (i < this.size() - 1)
					result.append(", ");
			}
			result.append("]");
			return result.ToString();
		}
		
		// -- HASH -----------------------------------------------------------
		public override int GetHashCode()
		{
			// No hash is cached here, so each call asks the ObjectArray again.
			int result = arr.GetHashCode();
			return result;
		}

        #region Java-Compatibility

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // The result of ObjectImpl.clone is discarded; the returned copy comes from
            // base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        #endregion Java-Compatibility
	}
	
}
