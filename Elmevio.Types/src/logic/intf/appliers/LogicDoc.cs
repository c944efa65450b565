/*
 * Holds an immutable bundle of three required parts: a DocumentLogicState, a ViewportDoc and a
 * UFSchema. They are fixed at create and never change afterwards. Each set method returns a fresh
 * LogicDoc with one part replaced and the other two carried over, leaving the receiver as it was.
 * Equality goes through eq, which compares the three parts in turn with their own eq methods.
 * GetHashCode folds their hashes into a value that is cached on first use.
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
	public class LogicDoc:ImmObject
	{
		/// <summary>
		/// Seed for the hash, and also the fallback that is stored when the folded hash comes out
		/// as zero.
		/// </summary>
		private const int TYPE_HASH = 2087050522;
		/// <summary>
		/// Cached hash, where zero means not yet computed; it is the only field written after
		/// construction.
		/// </summary>
		private int hash;
		private readonly elmevio.logic.intf.appliers.DocumentLogicState documentLogicState;
		private readonly elmevio.logic.intf.appliers.ViewportDoc viewport;
		private readonly elmevio.ufn.intf.types.UFSchema ufs;
		
		/// <summary>
		/// Private, so every instance comes through create or a set method, and both reject null
		/// parts; the three fields are therefore never null.
		/// </summary>
		private LogicDoc(elmevio.logic.intf.appliers.DocumentLogicState documentLogicState, elmevio.logic.intf.appliers.ViewportDoc viewport, elmevio.ufn.intf.types.UFSchema ufs)
		{
			this.hash = 0;
			this.documentLogicState = documentLogicState;
			this.viewport = viewport;
			this.ufs = ufs;
		}
		
		public static elmevio.logic.intf.appliers.LogicDoc create(elmevio.logic.intf.appliers.DocumentLogicState documentLogicState, elmevio.logic.intf.appliers.ViewportDoc viewport, elmevio.ufn.intf.types.UFSchema ufs)
		{
			// Each part is checked in turn, and a null one makes SchemaException.ensure fail
			// before any object is built.
			SchemaException.ensure(documentLogicState != null);
			SchemaException.ensure(viewport != null);
			SchemaException.ensure(ufs != null);
			elmevio.logic.intf.appliers.LogicDoc o = new elmevio.logic.intf.appliers.LogicDoc(documentLogicState, viewport, ufs);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.DocumentLogicState getDocumentLogicState()
		{
			elmevio.logic.intf.appliers.DocumentLogicState ret_V = this.documentLogicState;
			return ret_V;
		}
		
		public virtual elmevio.logic.intf.appliers.ViewportDoc getViewport()
		{
			elmevio.logic.intf.appliers.ViewportDoc ret_V = this.viewport;
			return ret_V;
		}
		
		public virtual elmevio.ufn.intf.types.UFSchema getUfs()
		{
			elmevio.ufn.intf.types.UFSchema ret_V = this.ufs;
			return ret_V;
		}
		
		/// <summary>
		/// Copy-with-change: the new object starts with hash zero, so its hash is computed afresh
		/// rather than copied from the receiver.
		/// </summary>
		public virtual elmevio.logic.intf.appliers.LogicDoc setDocumentLogicState(elmevio.logic.intf.appliers.DocumentLogicState documentLogicState)
		{
			SchemaException.ensure(documentLogicState != null);
			elmevio.logic.intf.appliers.LogicDoc o = new elmevio.logic.intf.appliers.LogicDoc(documentLogicState, this.viewport, this.ufs);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.LogicDoc setViewport(elmevio.logic.intf.appliers.ViewportDoc viewport)
		{
			SchemaException.ensure(viewport != null);
			elmevio.logic.intf.appliers.LogicDoc o = new elmevio.logic.intf.appliers.LogicDoc(this.documentLogicState, viewport, this.ufs);
			return o;
		}
		
		public virtual elmevio.logic.intf.appliers.LogicDoc setUfs(elmevio.ufn.intf.types.UFSchema ufs)
		{
			SchemaException.ensure(ufs != null);
			elmevio.logic.intf.appliers.LogicDoc o = new elmevio.logic.intf.appliers.LogicDoc(this.documentLogicState, this.viewport, ufs);
			return o;
		}
		
		public  override bool Equals(System.Object obj)
		{
			// The as test yields null for a null argument or for another type, so those cases give
			// false without reaching eq.
			bool ret_V = (((System.Object) obj as elmevio.logic.intf.appliers.LogicDoc) != null && this.eq((elmevio.logic.intf.appliers.LogicDoc) obj));
			return ret_V;
		}
		
		public virtual bool eq(elmevio.logic.intf.appliers.LogicDoc obj)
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
				// Short-circuits on the first part that differs, so the viewport and schema are
				// compared only when the logic states are equal.
				ret_V = ( eqDocumentLogicState(this, obj) && eqViewport(this, obj) && eqUfs(this, obj));
			}
			return ret_V;
		}
		
		private static bool eqDocumentLogicState(elmevio.logic.intf.appliers.LogicDoc o1, elmevio.logic.intf.appliers.LogicDoc o2)
		{
			elmevio.logic.intf.appliers.DocumentLogicState v1 = o1.getDocumentLogicState();
			elmevio.logic.intf.appliers.DocumentLogicState v2 = o2.getDocumentLogicState();
			// Two nulls count as equal and a single null as unequal; only when both are present
			// does DocumentLogicState.eq decide.
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		private static bool eqViewport(elmevio.logic.intf.appliers.LogicDoc o1, elmevio.logic.intf.appliers.LogicDoc o2)
		{
			elmevio.logic.intf.appliers.ViewportDoc v1 = o1.getViewport();
			elmevio.logic.intf.appliers.ViewportDoc v2 = o2.getViewport();
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		private static bool eqUfs(elmevio.logic.intf.appliers.LogicDoc o1, elmevio.logic.intf.appliers.LogicDoc o2)
		{
			elmevio.ufn.intf.types.UFSchema v1 = o1.getUfs();
			elmevio.ufn.intf.types.UFSchema v2 = o2.getUfs();
			bool ret_V = ((v1 == null)?v2 == null:v2 != null && v1.eq(v2));
			return ret_V;
		}
		
		public  override System.String ToString()
		{
			// Produces text of the form {documentLogicState=..., viewport=..., ufs=...}, with each
			// part rendered by its own string conversion.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("documentLogicState=");
			sb.append(this.getDocumentLogicState());
			sb.append(", ");
			sb.append("viewport=");
			sb.append(this.getViewport());
			sb.append(", ");
			sb.append("ufs=");
			sb.append(this.getUfs());
			sb.append("}");
			System.String ret_V = sb.ToString();
			return ret_V;
		}
		
		public  override int GetHashCode()
		{
			// Computed once and then reused, which holds because all three parts are readonly.
			if (this.hash == 0)
			{
				int result = LogicDoc.TYPE_HASH;
				// Each part's hash is shifted by its own constant before the XOR, so the same hash
				// in different positions contributes different bits; the additions wrap on
				// overflow in the default unchecked context.
				result ^= ((this.documentLogicState.GetHashCode() + - 2021791586));
				result ^= ((this.viewport.GetHashCode() + - 302699018));
				result ^= ((this.ufs.GetHashCode() + 1227390130));
				// A fold that lands on zero is replaced by TYPE_HASH, since storing zero would
				// leave the cache looking empty and force a recompute on every call.
				this.hash = (result != 0)?result:LogicDoc.TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this object, then returns Object's shallow field copy,
			// which carries the cached hash and shares the three parts with the original.
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			System.Object ret_V = ((System.Object) base.MemberwiseClone());
			return ret_V;
		}
	}
}
