/*
 * Stores keys in a Hashtable mapped to Integer positions, with a parallel Vector recording which
 * key holds each position, so a key can be found by its index. Only the first key placed at a
 * position is kept; a later put to that position changes nothing.
 */
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.sql;
using java.lang;
using java.io;
using java.util;
using oracle.jdbc.driver;
namespace oracle.sql
{
	[
	JavaFlags(32)
	]
	public class TableClass : java.util.Hashtable
	{
		/// <summary>
		/// Slot i holds the key mapped to position i, and null where no key has been placed.
		/// </summary>
		private Vector keys;
		
		[
		JavaFlags(0)
		]
		public TableClass()
		{
			this.keys = new Vector();
		}
		
		public virtual void dispTable()
		{
			for (int index = 0; index < this.keys.size(); index = 1 + index)
			{
				java.io.PrintStream output = java.lang.System.@out;
				java.lang.StringBuffer line = new java.lang.StringBuffer(StringImpl.valueOf(index));
				output.println(line.append("   ").append((object) this.keys.elementAt(index)).ToString());
			}
		}
		
		public virtual object getKey(int index)
		{
			return this.keys.elementAt(index);
		}
		
		public virtual object put(object key, Integer index)
		{
			// Placing index 3 into an empty table grows the vector to size 4, leaving slots 0 to 2
			// null.
			if (this.keys.size() < index.intValue() + 1)
			{
				this.keys.setSize(index.intValue() + 1);
			}
			object previous;
			// When the slot is taken, nothing is stored and the result is the key's current
			// mapping, which is null if the key was never stored.
			if (this.keys.elementAt(index.intValue()) != null)
			{
				previous = base.get(key);
			}
			else
			{
				base.put(key, (object) index);
				this.keys.setElementAt(key, index.intValue());
				previous = null;
			}
			return previous;
		}
	}
}
