/*
 * Holds three integers, pos, ixCB and colCount, as an immutable value. create and the three
 * setters each return a new instance and leave the receiver untouched. Equality compares all three
 * fields, and GetHashCode mixes the same fields and caches the result, so equal instances hash
 * alike.
 */
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableColsAddAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 382175094;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly int pos;

		private readonly int ixCB;

		private readonly int colCount;

		////  Constructors  ////
		
		private TableColsAddAction(int pos, int ixCB, int colCount)
		{
			this.hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.colCount = colCount;
		}

		////  Creators  ////
		
		public static elmevio.manip.impl.types.TableColsAddAction create(int pos, int ixCB, int colCount)
		{
			// Each ensure call receives a constant true, so any int is accepted, including a zero
			// or negative colCount.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableColsAddAction en = new elmevio.manip.impl.types.TableColsAddAction(pos, ixCB, colCount);
			return en;
		}

		////  Methods  ////
		
		public virtual int getPos()
		{
			int r = this.pos;
			return r;
		}

		public virtual int getIxCB()
		{
			int r = this.ixCB;
			return r;
		}

		public virtual int getColCount()
		{
			int r = this.colCount;
			return r;
		}

		/// <summary>
		/// Copies ixCB and colCount into a new instance that starts with hash zero. setIxCB and
		/// setColCount follow the same pattern.
		/// </summary>
		public virtual elmevio.manip.impl.types.TableColsAddAction setPos(int pos)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableColsAddAction en = new elmevio.manip.impl.types.TableColsAddAction(pos, this.ixCB, this.colCount);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableColsAddAction setIxCB(int ixCB)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableColsAddAction en = new elmevio.manip.impl.types.TableColsAddAction(this.pos, ixCB, this.colCount);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableColsAddAction setColCount(int colCount)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableColsAddAction en = new elmevio.manip.impl.types.TableColsAddAction(this.pos, this.ixCB, colCount);
			return en;
		}

		public override bool Equals(object obj)
		{
			bool r;
			int flag;
			// The type test also fails for null, so eq only sees non-null arguments. Instances of
			// subclasses pass the test too.
			if ((!(obj is elmevio.manip.impl.types.TableColsAddAction)) || (!this.eq((elmevio.manip.impl.types.TableColsAddAction)obj)))
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			r = (flag != 0);
			return r;
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise it compares pos, ixCB
		/// and colCount in that order and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(elmevio.manip.impl.types.TableColsAddAction obj)
		{
			bool r;
			if (obj == null)
			{
				r = false;
			}
			else if ((object)this == (object)obj)
			{
				r = true;
			}
			else
			{
				int flag;
				if ((!TableColsAddAction.eqPos(this, obj)) || ((!TableColsAddAction.eqIxCB(this, obj)) || (!TableColsAddAction.eqColCount(this, obj))))
				{
					flag = 0;
				}
				else
				{
					flag = 1;
				}
				r = (flag != 0);
			}
			return r;
		}

		/// <summary>
		/// Each eq helper compares one field by plain int equality.
		/// </summary>
		private static bool eqPos(elmevio.manip.impl.types.TableColsAddAction o1, elmevio.manip.impl.types.TableColsAddAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqIxCB(elmevio.manip.impl.types.TableColsAddAction o1, elmevio.manip.impl.types.TableColsAddAction o2)
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqColCount(elmevio.manip.impl.types.TableColsAddAction o1, elmevio.manip.impl.types.TableColsAddAction o2)
		{
			int v1 = o1.getColCount();
			int v2 = o2.getColCount();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		public override string ToString()
		{
			// For pos 5, ixCB 2 and colCount 3 the result is {pos=5, ixCB=2, colCount=3}.
			StringBuffer v = new StringBuffer();
			v.append("{");
			v.append("pos=");
			v.append(this.getPos());
			v.append(", ");
			v.append("ixCB=");
			v.append(this.getIxCB());
			v.append(", ");
			v.append("colCount=");
			v.append(this.getColCount());
			v.append("}");
			string r = v.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each field is shifted by its own offset before the XOR, so equal values in
				// different fields do not cancel each other out.
				int v = TYPE_HASH;
				v = v ^ (this.pos + 1227385604);
				v = v ^ (this.ixCB - 605953250);
				v = v ^ (this.colCount + 2126054591);
				// A zero result is stored as TYPE_HASH, so the cache check above stays meaningful.
				this.hash = ((v != 0) ? v : TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone(this) and then returns a shallow copy, with the fields and the
		/// cached hash carried over.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
