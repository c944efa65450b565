/* WARNING: generated file - DO NOT EDIT! */
using System;

using com.ms.vjsharp.cor;
using schema.runtime.err;
namespace elmevio.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UndoCmds : schema.runtime.datatypes.ImmObject
	{
		public static /*final*/ UndoCmds EMPTY;

		private /*final*/ schema.runtime.@internal.datatypes.ObjectArray arr;

		private UndoCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		} //UndoCmds

		public UndoCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		} //UndoCmds

		public virtual bool eq(UndoCmds obj)
		{
			return this.arr.Equals(obj.arr);
		} //eq

		public override bool Equals(System.Object obj)
		{
			if (!(obj is UndoCmds) || !this.eq((UndoCmds) obj))
			{
				return false;
			}
			return true;
		} //Equals

		public virtual int size()
		{
			return this.arr.size();
		} //size

		public virtual UndoCmds add(UndoCmd elem)
		{
			SchemaException.ensure(elem != null);

			return new UndoCmds(this.arr.add(elem));
		} //add

		public virtual UndoCmds put(int i, UndoCmd elem)
		{
			SchemaException.ensure(elem != null);

			return new UndoCmds(this.arr.put(i, elem));
		} //put

		public virtual UndoCmds insert(int pos, UndoCmd elem)
		{
			SchemaException.ensure(elem != null);

			return new UndoCmds(this.arr.insert(pos, elem));
		} //insert

		public virtual UndoCmds remove(int index)
		{
			return new UndoCmds(this.arr.remove(index));
		} //remove

		public virtual UndoCmds move(int oldpos, int newpos)
		{
			return new UndoCmds(this.arr.move(oldpos, newpos));
		} //move

		public virtual UndoCmds concat(UndoCmds obj)
		{
			UndoCmds h = this;
			{
				for (int i = 0; i < obj.size(); i++)
				{
					h = h.add(obj.get(i));
				}
			}

			return h;
		} //concat

		public virtual UndoCmd get(int ix)
		{
			UndoCmd val = (UndoCmd) this.arr.get(ix);
			return val;
		} //get

		public virtual int find(UndoCmd elem)
		{
			return this.arr.find(elem);
		} //find

		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buf.append(this.get(i));
				if (i < this.size() - 1)
				{
					buf.append(", ");
				}
			}

			buf.append("]");
			return buf.ToString();
		} //ToString

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		} //GetHashCode

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		} //MemberwiseClone

	} //UndoCmds

} //elmevio.logic.intf.types
