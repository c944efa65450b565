/*
 * Represents an optional Logic as an immutable tagged value. Variant 0 is none with no payload,
 * and variant 1 carries a non-null Logic. Callers test isNone or isLogic before asLogic, which
 * fails on the none case. createNone always hands back one shared instance, while createLogic and
 * mkLogic build a new object on each call.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.logic;
using elmevio.logic.intf.appliers;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.appliers
{
	
	public class LogicOption:ImmObject
	{
		private const int TYPE_HASH = 1691979091;
		private int hash;
		/// <summary>
		/// Shared none instance, so none values are also equal by reference.
		/// </summary>
		private static readonly elmevio.logic.intf.appliers.LogicOption CONST_NONE = new LogicOption(0);
		private readonly int variant;
		private readonly System.Object value;
		
		private LogicOption(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Payload constructor; a null value fails here, so a logic variant always has a payload.
		/// </summary>
		private LogicOption(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static elmevio.logic.intf.appliers.LogicOption createNone()
		{
			elmevio.logic.intf.appliers.LogicOption ret_V = LogicOption.CONST_NONE;
			return ret_V;
		}
		
		public static elmevio.logic.intf.appliers.LogicOption createLogic(elmevio.logic.intf.appliers.Logic value)
		{
			elmevio.logic.intf.appliers.LogicOption ret_V = new elmevio.logic.intf.appliers.LogicOption(1, (System.Object) value);
			return ret_V;
		}
		
		/// <summary>
		/// Builds the Logic from its twelve parts through Logic.create and wraps it as variant 1 in
		/// one step.
		/// </summary>
		public static elmevio.logic.intf.appliers.LogicOption mkLogic(elmevio.logic.intf.appliers.LogicState state, elmevio.logic.intf.types.AutoScroll autoScrool, elmevio.logic.intf.types.MouseCursor mouseCursor, elmevio.logic.intf.types.ELOptions options, elmevio.reportschema.document.ReportSchema rs, elmevio.logic.intf.types.ExprInfoOption expr, elmevio.reportschema.document.ContentModifierDataArrays selections, elmevio.reportschema.document.RSContentLinksPath links, elmevio.odl.intf.types.query.EntityStack entityStack, bool isLayoutDirty, bool isSelection, elmevio.reportschema.selAndPtrs.RSChartElemPtr chartSelection)
		{
			elmevio.logic.intf.appliers.LogicOption ret_V = LogicOption.createLogic(elmevio.logic.intf.appliers.Logic.create(state, autoScrool, mouseCursor, options, rs, expr, selections, links, entityStack, isLayoutDirty, isSelection, chartSelection));
			return ret_V;
		}
		
		public virtual bool isNone()
		{
			bool ret_V = this.variant == 0;
			return ret_V;
		}
		
		public virtual bool isLogic()
		{
			bool ret_V = this.variant == 1;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.appliers.Logic asLogic()
		{
			// Calling this on the none variant makes the check fail instead of returning null.
			SchemaException.ensure(this.isLogic());
			elmevio.logic.intf.appliers.Logic ret_V = ((elmevio.logic.intf.appliers.Logic) this.value);
			return ret_V;
		}
		
		/// <summary>
		/// Does nothing for the two known variants and raises the Err.errM error for any other
		/// variant number.
		/// </summary>
		public virtual void match()
		{
			if (this.isNone())
			{
			}
			else if (this.isLogic())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (this.isNone())
			{
			}
			else if (this.isLogic())
			{
				// The result is dropped, so only the variant check and cast inside asLogic take
				// effect here.
				this.asLogic();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}

		}
		
		public  override System.String ToString()
		{
			System.String ret_V;
			if (this.isNone())
			{
				ret_V = "none";
			}
			else if (this.isLogic())
			{
				ret_V = "logic(" + this.asLogic() + ")";
			}
			else
			{
				// Reached only if variant is neither 0 nor 1.
				throw SchemaException.err();
			}
			return ret_V;
		}
		
		public virtual bool eq(elmevio.logic.intf.appliers.LogicOption obj)
		{
			bool ret_V;
			if (obj == null)
			{
				ret_V = false;
			}
			else if (this == obj)
			{
				ret_V = true;
			}
			else
			{
				// Variants must match and payloads are compared with Equals; two none values both
				// have null payloads and so are equal.
				ret_V = (this.variant == obj.variant && ((this.value == null)?obj.value == null:obj.value != null && this.value.Equals(obj.value)));
			}
			return ret_V;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret_V = (((System.Object) obj as elmevio.logic.intf.appliers.LogicOption) != null && this.eq((elmevio.logic.intf.appliers.LogicOption) obj));
			return ret_V;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The variant is mixed in as v*(v-79)+1601, so none starts from 0*(-79)+1601 =
				// 1601 and logic starts from 1*(-78)+1601 = 1523.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					System.Object tmp = this.value;
					// String payloads are hashed with StringImpl.hashCode and any other payload
					// with its own GetHashCode.
					result ^= ((((System.Object) tmp as System.String) != null)? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) tmp) : tmp.GetHashCode());
				}
				else
				{
					// None has no payload, so TYPE_HASH is mixed in instead.
					result ^= LogicOption.TYPE_HASH;
				}
				// Zero is swapped for TYPE_HASH so that a real hash never matches the empty-cache
				// marker.
				this.hash = (result != 0)?result:LogicOption.TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// Runs ObjectImpl.clone, then returns a shallow copy that keeps the variant, the
			// payload reference and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object ret_V = ((System.Object) base.MemberwiseClone());
			return ret_V;
		}
	}
}
