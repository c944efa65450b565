/*
 * Holds three integers, pos, ixCB and ixCE, together with a non-null RSTable, as an immutable
 * value. create and the setters each build a new instance. create and setTable refuse a null
 * table, and GetHashCode relies on that rule because it calls the table's GetHashCode. Equality
 * compares the ints directly and the table through RSTable.eq. The hash mixes all four fields and
 * is cached after the first call.
 */
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableColsCutAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1940395095;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly int pos;

		private readonly int ixCB;

		private readonly int ixCE;

		/// <summary>
		/// Stores the reference that was passed in. Instances built through create or setTable
		/// never hold null here.
		/// </summary>
		private readonly elmevio.reportschema.document.RSTable table;

		////  Constructors  ////
		
		private TableColsCutAction(int pos, int ixCB, int ixCE, elmevio.reportschema.document.RSTable table)
		{
			this.hash = 0;
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.table = table;
		}

		////  Creators  ////
		
		public static elmevio.manip.impl.types.TableColsCutAction create(int pos, int ixCB, int ixCE, elmevio.reportschema.document.RSTable table)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// The three int checks receive a constant true. Only the table is actually checked,
			// and a null table is rejected.
			SchemaException.ensure(table == null ? false : true);
			elmevio.manip.impl.types.TableColsCutAction en = new elmevio.manip.impl.types.TableColsCutAction(pos, ixCB, ixCE, table);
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

		public virtual int getIxCE()
		{
			int r = this.ixCE;
			return r;
		}

		public virtual elmevio.reportschema.document.RSTable getTable()
		{
			elmevio.reportschema.document.RSTable r = this.table;
			return r;
		}

		/// <summary>
		/// Copies the other three fields, including the same RSTable reference, into a new instance
		/// that starts with hash zero. The other setters follow the same pattern for their own
		/// field.
		/// </summary>
		public virtual elmevio.manip.impl.types.TableColsCutAction setPos(int pos)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableColsCutAction en = new elmevio.manip.impl.types.TableColsCutAction(pos, this.ixCB, this.ixCE, this.table);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableColsCutAction setIxCB(int ixCB)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableColsCutAction en = new elmevio.manip.impl.types.TableColsCutAction(this.pos, ixCB, this.ixCE, this.table);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableColsCutAction setIxCE(int ixCE)
		{
			SchemaException.ensure(true);
			elmevio.manip.impl.types.TableColsCutAction en = new elmevio.manip.impl.types.TableColsCutAction(this.pos, this.ixCB, ixCE, this.table);
			return en;
		}

		public virtual elmevio.manip.impl.types.TableColsCutAction setTable(elmevio.reportschema.document.RSTable table)
		{
			// Same null rule as create, so a setter cannot bring in a null table.
			SchemaException.ensure(table == null ? false : true);
			elmevio.manip.impl.types.TableColsCutAction en = new elmevio.manip.impl.types.TableColsCutAction(this.pos, this.ixCB, this.ixCE, table);
			return en;
		}

		public override bool Equals(object obj)
		{
			bool r;
			int flag;
			// The type test also fails for null, so eq only sees non-null arguments. Instances of
			// subclasses pass the test too.
			if ((!(obj is elmevio.manip.impl.types.TableColsCutAction)) || (!this.eq((elmevio.manip.impl.types.TableColsCutAction)obj)))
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
		/// and ixCE, then the table last, and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(elmevio.manip.impl.types.TableColsCutAction obj)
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
				if ((!TableColsCutAction.eqPos(this, obj)) || ((!TableColsCutAction.eqIxCB(this, obj)) || ((!TableColsCutAction.eqIxCE(this, obj)) || (!TableColsCutAction.eqTable(this, obj)))))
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
		/// eqPos, eqIxCB and eqIxCE each compare one int field by plain equality.
		/// </summary>
		private static bool eqPos(elmevio.manip.impl.types.TableColsCutAction o1, elmevio.manip.impl.types.TableColsCutAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqIxCB(elmevio.manip.impl.types.TableColsCutAction o1, elmevio.manip.impl.types.TableColsCutAction o2)
		{
			int v1 = o1.getIxCB();
			int v2 = o2.getIxCB();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		private static bool eqIxCE(elmevio.manip.impl.types.TableColsCutAction o1, elmevio.manip.impl.types.TableColsCutAction o2)
		{
			int v1 = o1.getIxCE();
			int v2 = o2.getIxCE();
			bool r = (v1 == v2 ? true : false);
			return r;
		}

		/// <summary>
		/// Two null tables count as equal. Otherwise both tables must be non-null and equal by
		/// RSTable.eq.
		/// </summary>
		private static bool eqTable(elmevio.manip.impl.types.TableColsCutAction o1, elmevio.manip.impl.types.TableColsCutAction o2)
		{
			elmevio.reportschema.document.RSTable v1 = o1.getTable();
			elmevio.reportschema.document.RSTable v2 = o2.getTable();
			bool r;
			int flag;
			if (v1 == null)
			{
				if (v2 != null)
				{
					flag = 0;
				}
				else
				{
					flag = 1;
				}
			}
			else if ((v2 == null) || (!v1.eq(v2)))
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

		public override string ToString()
		{
			StringBuffer v = new StringBuffer();
			v.append("{");
			v.append("pos=");
			v.append(this.getPos());
			v.append(", ");
			v.append("ixCB=");
			v.append(this.getIxCB());
			v.append(", ");
			v.append("ixCE=");
			v.append(this.getIxCE());
			v.append(", ");
			v.append("table=");
			// The table is appended through the object overload, so its own ToString supplies the
			// text after table=.
			v.append((object)this.getTable());
			v.append("}");
			string r = v.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = TYPE_HASH;
				// Each int field is shifted by its own offset, and the table's GetHashCode,
				// shifted by a further offset, joins the XOR.
				v = v ^ (this.pos + 1227385604);
				v = v ^ (this.ixCB - 605953250);
				v = v ^ (this.ixCE - 605953247);
				v = v ^ ((this.table).GetHashCode() - 1595176834);
				// A zero result is stored as TYPE_HASH, so the zero check above keeps meaning "not
				// computed".
				this.hash = ((v != 0) ? v : TYPE_HASH);
			}
			return this.hash;
		}

		/// <summary>
		/// Calls ObjectImpl.clone(this) and then returns a shallow copy from base.MemberwiseClone.
		/// The copy shares the same RSTable reference and carries the cached hash.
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
