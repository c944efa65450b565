/*
 * Exposes one static entities hashtable, created empty and shared by all callers, plus Java-style
 * clone and string helpers that go through the runtime's ObjectImpl.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.clipboard.html.importHtml.helpers
{
	
	public class EntityResources
	{
		public EntityResources()
		{
			
		}
		
		public static readonly java.util.Hashtable entities = new java.util.Hashtable(); // nothing fills it: HTMLEntityConverter.getDecimal decodes the names
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone first, but the copy returned is the shallow one from
			// base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
