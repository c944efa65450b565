/*
 * Implements a priority map on a java.util.Hashtable keyed by arbitrary objects. tryPut only
 * inserts absent keys, lookups and removals go straight to the table, and tryRemoveMax scans every
 * entry to find and remove the highest priority.
 */
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using System;
using java.util;

namespace elmevio.ui.compLib.@base.impl
{
	/// <summary>
	/// Priority Hash Implementation.<p>
	/// Tipul care asigura implementarea simpla si eficienta a cozilor prioritare.<br/>
	/// Majoritatea operatiilor au complexitatea O(1) sau O(n), unele au complexitatea O(logB) cu B=1<br/>
	/// </summary>
	/// <seealso cref="PrioHash"/>
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/compLib/base/impl/PrioHash;")]
	public class PrioHashImpl: PrioHash
	{		
		///<summary>
		/// Instanta de tip Hashtable.
		///</summary>
		private readonly Hashtable ht;
		
		/// <summary>
		/// Private constructor, so instances are created only through create().
		/// </summary>
		private PrioHashImpl()
		{
			ht=new Hashtable();
		}

		public static PrioHash create()
		{
			PrioHash _ret = new PrioHashImpl();
			return _ret;
		}

		/// <summary>
		/// Stores val only when the key has no entry, yet always returns the val passed in, so the
		/// return value does not show whether it was stored.
		/// </summary>
		public virtual PrioVal tryPut(object key, PrioVal val)
		{
			if (this.tryGet(key) == null)
			{
				ht.put(key, val);
			}
			PrioVal _ret = val;
			return _ret;
		}

		public virtual PrioVal tryGet(object key)
		{
			PrioVal _ret = (PrioVal)ht.get(key);
			return _ret;
		}

		public virtual PrioVal tryRemove(object key)
		{
			PrioVal _ret = (PrioVal)ht.remove(key);
			return _ret;
		}

		/// <summary>
		/// Linear scan; with equal top priorities the strict comparison keeps the first one met,
		/// and Hashtable enumeration order is not defined, so ties pick an arbitrary entry.
		/// </summary>
		public virtual PrioVal tryRemoveMax()
		{
			PrioVal _ret;
			if (ht.isEmpty())
			{
				_ret = null;
			}
			else 
			{
				object result = null;
				long prio = Int64.MinValue;
				object k = null;
				PrioVal v = null;
				Enumeration keys = ht.keys();

				while (keys.hasMoreElements())
				{
					k = keys.nextElement();
					v = (PrioVal)ht.get(k);
					if (v.getPriority() > prio)
					{
						prio = v.getPriority();
						result = k;
					}
				}
				v = (PrioVal)ht.remove(result);
				_ret = v;
			}
			return _ret;
		}

		public virtual bool isEmpty()
		{
			bool _ret = ht.isEmpty();
			return _ret;
		}

		public virtual void update(object key)
		{
		}
#region JCReflectionFixup
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

#endregion
	}
}
