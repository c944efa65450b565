/*
 * Declares a keyed store of PrioVal entries with put, get and remove by key, a tryRemoveMax
 * removal, an emptiness check and an update by key.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;
using ocean.models;

namespace elmevio.ui.compLib.@base.impl
{
	[JavaInterface]
	public interface PrioHash
	{
		PrioVal tryPut(Object key, PrioVal val);
		PrioVal tryGet(Object key);
		PrioVal tryRemove(Object key);
		PrioVal tryRemoveMax();
		bool isEmpty();
		void update(Object key);
		
	}
}
