/*
 * Holds five integers, pos, ixCB, ixRB, ixCE and ixRE, as an immutable value. create and the five
 * setters each build a new instance rather than change the receiver. Equality requires all five
 * fields to match, and GetHashCode combines the same five fields and caches the result, so equal
 * instances hash alike. ToString lists the fields in declaration order.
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
	public class TableCellsCutAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 758278677;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly int pos;

		private readonly int ixCB;

		private readonly int ixRB;

		private readonly int ixCE;

		private readonly int ixRE;

		////  Constructors  ////
		
		private TableCellsCutAction(int pos, int ixCB, int ixRB, int ixCE, int ixRE)
		{
			this.hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixRB = ixRB;
			this.ixCE = ixCE;
			this.ixRE = ixRE;
		}

		////  Creators  ////
		
		public static elmevio.manip.impl.types.TableCellsCutAction create(int pos, int ixCB, int ixRB, int ixCE, int ixRE)
		{
			// Each ensure call receives a constant true, so any int values are accepted, with no
			// check on range or on how the five values relate to each other.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableCellsCutAction en = new elmevio.manip.impl.types.TableCellsCutAction(pos, ixCB, ixRB, ixCE, ixRE);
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

		public virtual int getIxRB()
		{
			int r = this.ixRB;
			return r;
		}

		public virtual int getIxCE()
		{
			int r = this.ixCE;
			return r;
		}

		public virtual int getIxRE()
		{
			int r = this.ixRE;
			return r;
		}

		/// <summary>
		/// Copies the other four fields unchanged into a new instance, whose hash starts at zero
		/// and is recomputed on demand. Every setter below follows the same pattern for its own
		/// field.
		/// </summary>
		public virtual elmevio.manip.impl.types.TableCellsCutAction setPos(int pos)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableCellsCutAction en = new elmevio.manip.impl.types.TableCellsCutAction(pos, this.ixCB, this.ixRB, this.ixCE, this.ixRE);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableCellsCutAction setIxCB(int ixCB)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableCellsCutAction en = new elmevio.manip.impl.types.TableCellsCutAction(this.pos, ixCB, this.ixRB, this.ixCE, this.ixRE);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableCellsCutAction setIxRB(int ixRB)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableCellsCutAction en = new elmevio.manip.impl.types.TableCellsCutAction(this.pos, this.ixCB, ixRB, this.ixCE, this.ixRE);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableCellsCutAction setIxCE(int ixCE)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableCellsCutAction en = new elmevio.manip.impl.types.TableCellsCutAction(this.pos, this.ixCB, this.ixRB, ixCE, this.ixRE);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableCellsCutAction setIxRE(int ixRE)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableCellsCutAction en = new elmevio.manip.impl.types.TableCellsCutAction(this.pos, this.ixCB, this.ixRB, this.ixCE, ixRE);
			return en;
		}

		public override bool Equals(object obj)
		{
			bool r;
			int flag;
			// The type test also fails for null, so eq only sees non-null arguments. Instances of
			// subclasses pass the test too.
			if ((!(obj is elmevio.manip.impl.types.TableCellsCutAction)) || (!this.eq((elmevio.manip.impl.types.TableCellsCutAction)obj)))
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
		/// Returns false for null and true for the same reference. Otherwise it compares pos, ixCB,
		/// ixRB, ixCE and ixRE in that order and stops at the first difference.
		/// </summary>
		public virtual bool eq(elmevio.manip.impl.types.TableCellsCutAction obj)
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
				if ((!TableCellsCutAction.eqPos(this, obj)) || ((!TableCellsCutAction.eqIxCB(this, obj)) || ((!TableCellsCutAction.eqIxRB(this, obj)) || ((!TableCellsCutAction.eqIxCE(this, obj)) || (!TableCellsCutAction.eqIxRE(this, obj))))))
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
		/// Each of the five eq helpers compares one field by plain int equality.
		/// </summary>
		private static bool eqPos(elmevio.manip.impl.types.TableCellsCutAction o1, elmevio.manip.impl.types.TableCellsCutAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqIxCB(elmevio.manip.impl.types.TableCellsCutAction o1, elmevio.manip.impl.types.TableCellsCutAction o2)
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqIxRB(elmevio.manip.impl.types.TableCellsCutAction o1, elmevio.manip.impl.types.TableCellsCutAction o2)
		{
			int v1 = o1.getIxRB();
			int v2 = o2.getIxRB();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqIxCE(elmevio.manip.impl.types.TableCellsCutAction o1, elmevio.manip.impl.types.TableCellsCutAction o2)
		{
			int v1 = o1.getIxCE();
			int v2 = o2.getIxCE();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqIxRE(elmevio.manip.impl.types.TableCellsCutAction o1, elmevio.manip.impl.types.TableCellsCutAction o2)
		{
			int v1 = o1.getIxRE();
			int v2 = o2.getIxRE();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		public override string ToString()
		{
			// For pos 2, ixCB 0, ixRB 1, ixCE 3 and ixRE 4 the result is {pos=2, ixCB=0, ixRB=1,
			// ixCE=3, ixRE=4}.
			StringBuffer v = new StringBuffer();
			v.append("{");
			v.append("pos=");
			v.append(this.getPos());
			v.append(", ");
			v.append("ixCB=");
			v.append(this.getIxCB());
			v.append(", ");
			v.append("ixRB=");
			v.append(this.getIxRB());
			v.append(", ");
			v.append("ixCE=");
			v.append(this.getIxCE());
			v.append(", ");
			v.append("ixRE=");
			v.append(this.getIxRE());
			v.append("}");
			string r = v.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each field is shifted by its own fixed offset before the XOR. Because the
				// offsets differ, two fields holding the same value do not cancel out, as they
				// would under a plain XOR of equal numbers.
				int v = TYPE_HASH;
				v = v ^ (this.pos + 1227385604);
				v = v ^ (this.ixCB - 605953250);
				v = v ^ (this.ixRB - 605952785);
				v = v ^ (this.ixCE - 605953247);
				v = v ^ (this.ixRE - 605952782);
				// A zero result is replaced by TYPE_HASH, so the zero check above keeps meaning
				// "not computed" and the hash is not recomputed on every call.
				this.hash = ((v != 0) ? v : TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone(this) and then returns a shallow copy from base.MemberwiseClone,
		/// with all five fields and the cached hash carried over.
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
