namespace elmevio.pdfgenerator.tttables
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	using java.util;
	using ocean.common;
	
	/// <summary>
	/// Kerning pairs keyed in a map; reads go through the monitor field.
	/// </summary>
	public class Kern
	{
		private readonly HashMap kernPairs;
		private readonly Monitor lock_Renamed;
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object t = base.MemberwiseClone();
			return t;
		}
		
		public override System.String ToString()
		{
			System.String s = ObjectImpl.jloToString(this);
			return s;
		}
	}
}
