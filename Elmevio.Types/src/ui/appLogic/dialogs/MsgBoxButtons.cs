/*
 * Immutable list of MsgBoxButton values backed by an ObjectArray. Each changing operation wraps
 * the array returned by ObjectArray in a new MsgBoxButtons. The add, put and insert paths reject
 * null elements before touching the array. Equality, hashing, size, get and find all delegate to
 * the array.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace elmevio.ui.appLogic.dialogs
{
	public class MsgBoxButtons : ImmObject
	{
		private readonly ObjectArray arr;
		/// <summary>
		/// Shared empty list, built on ObjectArray.ZERO like the public constructor.
		/// </summary>
		public static readonly MsgBoxButtons EMPTY = new MsgBoxButtons();
		private MsgBoxButtons(ObjectArray arr)
		{
			this.arr = arr;
		}

		public MsgBoxButtons() : this(ObjectArray.ZERO)
		{}
		public virtual bool eq(MsgBoxButtons obj)
		{
            return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return ((obj is MsgBoxButtons) && eq((MsgBoxButtons) obj));
		}

		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		public virtual MsgBoxButtons add(MsgBoxButton elem)
		{
            SchemaException.ensure((elem != null));
            return new MsgBoxButtons(arr.add(elem));
		}

		public virtual MsgBoxButtons put(int i, MsgBoxButton elem)
		{
            SchemaException.ensure((elem != null));
            return new MsgBoxButtons(arr.put(i, elem));
		}

		public virtual MsgBoxButtons insert(int pos, MsgBoxButton elem)
		{
            SchemaException.ensure((elem != null));
            return new MsgBoxButtons(arr.insert(pos, elem));
		}

		public virtual MsgBoxButtons remove(int index)
		{
            return new MsgBoxButtons(arr.remove(index));
		}

		public virtual MsgBoxButtons move(int oldpos, int newpos)
		{
            return new MsgBoxButtons(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one by one through add, building a new list at each step.
		/// With an empty obj this instance itself is returned.
		/// </summary>
		public virtual MsgBoxButtons concat(MsgBoxButtons obj)
		{
			MsgBoxButtons acc = this;
			for (int i = 0; i < obj.size(); i++)
			{
				acc = acc.add(obj.get(i));
			}
			return acc;
		}
		public virtual MsgBoxButton get(int ix)
		{
			// Casts the stored element back to MsgBoxButton; the index rules are those of
			// ObjectArray.get.
			MsgBoxButton result = (MsgBoxButton) arr.get(ix);
			return result;
		}

		public virtual int find(MsgBoxButton elem)
		{
			int result = arr.find(elem);
			return result;
		}
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			buffer.Append("[");
			// Separates elements with a comma, so OK then CANCEL prints [OK, CANCEL] and an empty
			// list prints [].
			for (int i = 0; i < size(); i++)
			{
				buffer.Append(get(i));
				if (i < size() - 1)
				{
					buffer.Append(", ");
				}
			}
			buffer.Append("]");
			return buffer.ToString();
		}
		public override int GetHashCode()
		{
			int result = arr.GetHashCode();
			return result;
		}
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
	}
}
