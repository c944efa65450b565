/*
 * Holds an immutable snapshot of six required parts: the RenderDoc view, caret state, ELStyle,
 * BdStyle, ActionsEnabled and ContextMenuState. create rejects a null in any position. Each set
 * method rebuilds the object with one part swapped and the other five copied, so a chain of sets
 * yields a series of distinct snapshots while the original stays untouched. Equality checks the
 * six parts in declaration order through their own eq methods and stops at the first mismatch.
 * GetHashCode combines the six part hashes once and caches the result.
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
	
	public class LogicState:ImmObject
	{
		/// <summary>
		/// Negative seed for the hash, and the fallback value when the combined hash is zero.
		/// </summary>
		private const int TYPE_HASH = - 80172045;
		/// <summary>
		/// Lazily filled hash cache; zero marks it as empty, and it is the only field assigned
		/// outside the constructor.
		/// </summary>
		private int hash;
		/// <summary>
		/// This part and the five below are readonly, and since every path to the private
		/// constructor checks them, none of them is ever null.
		/// </summary>
		private readonly elmevio.renderschema.RenderDoc view;
		private readonly elmevio.logic.intf.types.CaretState caretState;
		private readonly elmevio.logic.intf.types.ELStyle style;
		private readonly elmevio.logic.intf.types.BdStyle bdStyle;
		private readonly elmevio.logic.intf.types.ActionsEnabled actionsEnabled;
		private readonly elmevio.logic.intf.appliers.ContextMenuState contextMenuState;
		
		/// <summary>
		/// Private, so instances come only from create or the set methods; it does no checks of its
		/// own and relies on those callers.
		/// </summary>
		private LogicState(elmevio.renderschema.RenderDoc view, elmevio.logic.intf.types.CaretState caretState, elmevio.logic.intf.types.ELStyle style, elmevio.logic.intf.types.BdStyle bdStyle, elmevio.logic.intf.types.ActionsEnabled actionsEnabled, elmevio.logic.intf.appliers.ContextMenuState contextMenuState)
		{
			this.hash = 0;
			this.view = view;
			this.caretState = caretState;
			this.style = style;
			this.bdStyle = bdStyle;
			this.actionsEnabled = actionsEnabled;
			this.contextMenuState = contextMenuState;
		}
		
		public static elmevio.logic.intf.appliers.LogicState create(elmevio.renderschema.RenderDoc view, elmevio.logic.intf.types.CaretState caretState, elmevio.logic.intf.types.ELStyle style, elmevio.logic.intf.types.BdStyle bdStyle, elmevio.logic.intf.types.ActionsEnabled actionsEnabled, elmevio.logic.intf.appliers.ContextMenuState contextMenuState)
		{
			// Checks run in parameter order, so the first null found stops creation before the
			// later parts are looked at.
			SchemaException.ensure(view != null);
			SchemaException.ensure(caretState != null);
			SchemaException.ensure(style != null);
			SchemaException.ensure(bdStyle != null);
			SchemaException.ensure(actionsEnabled != null);
			SchemaException.ensure(contextMenuState != null);
			elmevio.logic.intf.appliers.LogicState o = new elmevio.logic.intf.appliers.LogicState(view, caretState, style, bdStyle, actionsEnabled, contextMenuState);
			return o;
		}
		
		/// <summary>
		/// Returns the stored reference, not a copy, so one RenderDoc may be shared by several
		/// snapshots derived from each other through set methods.
		/// </summary>
		public virtual elmevio.renderschema.RenderDoc getView()
		{
			elmevio.renderschema.RenderDoc ret_V = this.view;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.types.CaretState getCaretState()
		{
			elmevio.logic.intf.types.CaretState ret_V = this.caretState;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.types.ELStyle getStyle()
		{
			elmevio.logic.intf.types.ELStyle ret_V = this.style;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.types.BdStyle getBdStyle()
		{
			elmevio.logic.intf.types.BdStyle ret_V = this.bdStyle;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.types.ActionsEnabled getActionsEnabled()
		{
			elmevio.logic.intf.types.ActionsEnabled ret_V = this.actionsEnabled;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.appliers.ContextMenuState getContextMenuState()
		{
			elmevio.logic.intf.appliers.ContextMenuState ret_V = this.contextMenuState;
			return ret_V;
		}
		
		/// <summary>
		/// Replaces only the view; the new object starts with an empty hash cache while the
		/// receiver keeps its own.
		/// </summary>
		public virtual elmevio.logic.intf.appliers.LogicState setView(elmevio.renderschema.RenderDoc view)
		{
			SchemaException.ensure(view != null);
			elmevio.logic.intf.appliers.LogicState o = new elmevio.logic.intf.appliers.LogicState(view, this.caretState, this.style, this.bdStyle, this.actionsEnabled, this.contextMenuState);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.LogicState setCaretState(elmevio.logic.intf.types.CaretState caretState)
		{
			SchemaException.ensure(caretState != null);
			elmevio.logic.intf.appliers.LogicState o = new elmevio.logic.intf.appliers.LogicState(this.view, caretState, this.style, this.bdStyle, this.actionsEnabled, this.contextMenuState);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.LogicState setStyle(elmevio.logic.intf.types.ELStyle style)
		{
			SchemaException.ensure(style != null);
			elmevio.logic.intf.appliers.LogicState o = new elmevio.logic.intf.appliers.LogicState(this.view, this.caretState, style, this.bdStyle, this.actionsEnabled, this.contextMenuState);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.LogicState setBdStyle(elmevio.logic.intf.types.BdStyle bdStyle)
		{
			SchemaException.ensure(bdStyle != null);
			elmevio.logic.intf.appliers.LogicState o = new elmevio.logic.intf.appliers.LogicState(this.view, this.caretState, this.style, bdStyle, this.actionsEnabled, this.contextMenuState);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.LogicState setActionsEnabled(elmevio.logic.intf.types.ActionsEnabled actionsEnabled)
		{
			SchemaException.ensure(actionsEnabled != null);
			elmevio.logic.intf.appliers.LogicState o = new elmevio.logic.intf.appliers.LogicState(this.view, this.caretState, this.style, this.bdStyle, actionsEnabled, this.contextMenuState);
			return o;
		}
		
		/// <summary>
		/// As with the other set methods, a null argument fails the check and no object is built;
		/// the other five parts are passed through unchanged.
		/// </summary>
		public virtual elmevio.logic.intf.appliers.LogicState setContextMenuState(elmevio.logic.intf.appliers.ContextMenuState contextMenuState)
		{
			SchemaException.ensure(contextMenuState != null);
			elmevio.logic.intf.appliers.LogicState o = new elmevio.logic.intf.appliers.LogicState(this.view, this.caretState, this.style, this.bdStyle, this.actionsEnabled, contextMenuState);
			return o;
		}
		
		/// <summary>
		/// Arguments that are not LogicState, null included, fail the as test and give false.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			bool ret_V = (((System.Object) obj as elmevio.logic.intf.appliers.LogicState) != null && this.eq((elmevio.logic.intf.appliers.LogicState) obj));
			return ret_V;
		}
		
		public virtual bool eq(elmevio.logic.intf.appliers.LogicState obj)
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
				// Order affects only cost: the view is compared first, and a mismatch there skips
				// the five remaining checks.
				ret_V = ( eqView(this, obj) && eqCaretState(this, obj) && eqStyle(this, obj) && eqBdStyle(this, obj) && eqActionsEnabled(this, obj) && eqContextMenuState(this, obj));
			}
			return ret_V;
		}
		
		private static bool eqView(elmevio.logic.intf.appliers.LogicState o1, elmevio.logic.intf.appliers.LogicState o2)
		{
			elmevio.renderschema.RenderDoc v1 = o1.getView();
			elmevio.renderschema.RenderDoc v2 = o2.getView();
			// Null-aware comparison: both null counts as equal, exactly one null as unequal, and
			// otherwise RenderDoc.eq decides.
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		private static bool eqCaretState(elmevio.logic.intf.appliers.LogicState o1, elmevio.logic.intf.appliers.LogicState o2)
		{
			elmevio.logic.intf.types.CaretState v1 = o1.getCaretState();
			elmevio.logic.intf.types.CaretState v2 = o2.getCaretState();
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		private static bool eqStyle(elmevio.logic.intf.appliers.LogicState o1, elmevio.logic.intf.appliers.LogicState o2)
		{
			elmevio.logic.intf.types.ELStyle v1 = o1.getStyle();
			elmevio.logic.intf.types.ELStyle v2 = o2.getStyle();
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		private static bool eqBdStyle(elmevio.logic.intf.appliers.LogicState o1, elmevio.logic.intf.appliers.LogicState o2)
		{
			elmevio.logic.intf.types.BdStyle v1 = o1.getBdStyle();
			elmevio.logic.intf.types.BdStyle v2 = o2.getBdStyle();
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		private static bool eqActionsEnabled(elmevio.logic.intf.appliers.LogicState o1, elmevio.logic.intf.appliers.LogicState o2)
		{
			elmevio.logic.intf.types.ActionsEnabled v1 = o1.getActionsEnabled();
			elmevio.logic.intf.types.ActionsEnabled v2 = o2.getActionsEnabled();
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		private static bool eqContextMenuState(elmevio.logic.intf.appliers.LogicState o1, elmevio.logic.intf.appliers.LogicState o2)
		{
			elmevio.logic.intf.appliers.ContextMenuState v1 = o1.getContextMenuState();
			elmevio.logic.intf.appliers.ContextMenuState v2 = o2.getContextMenuState();
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		public  override System.String ToString()
		{
			// Output reads {view=..., caretState=..., style=..., bdStyle=..., actionsEnabled=...,
			// contextMenuState=...}, with each part in its own string form.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("view=");
			sb.append(this.getView());
			sb.append(", ");
			sb.append("caretState=");
			sb.append(this.getCaretState());
			sb.append(", ");
			sb.append("style=");
			sb.append(this.getStyle());
			sb.append(", ");
			sb.append("bdStyle=");
			sb.append(this.getBdStyle());
			sb.append(", ");
			sb.append("actionsEnabled=");
			sb.append(this.getActionsEnabled());
			sb.append(", ");
			sb.append("contextMenuState=");
			sb.append(this.getContextMenuState());
			sb.append("}");
			System.String ret_V = sb.ToString();
			return ret_V;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each part's hash plus its own offset is XORed into the seed; if every part
				// hashed to zero, the result would be the seed XORed with the six offsets alone.
				// The additions wrap on overflow in the default unchecked context.
				int result = LogicState.TYPE_HASH;
				result ^= ((this.view.GetHashCode() + - 605579275));
				result ^= ((this.caretState.GetHashCode() + 357779486));
				result ^= ((this.style.GetHashCode() + - 1595512223));
				result ^= ((this.bdStyle.GetHashCode() + 1615485759));
				result ^= ((this.actionsEnabled.GetHashCode() + 1254632660));
				result ^= ((this.contextMenuState.GetHashCode() + - 376437037));
				// A zero result is stored as TYPE_HASH so the cache never holds its own empty
				// marker.
				this.hash = (result != 0)?result:LogicState.TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// Runs ObjectImpl.clone, then returns a shallow copy whose six parts and cached hash
			// are the same objects and value as the original's.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object ret_V = ((System.Object) base.MemberwiseClone());
			return ret_V;
		}
	}
}
