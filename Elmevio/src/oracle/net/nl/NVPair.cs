using System;

namespace oracle.net.nl
{
	/// <summary>
	/// One node of a name-value string such as "(ADDRESS=(PROTOCOL=tcp)(HOST=h)(PORT=1521))": a
	/// name with either an atom value or a list of child pairs.
	/// </summary>
	public class NVPair
	{
		private String name;
		private String atom;
		private java.util.Vector list;

		public NVPair(String name)
		{
			this.name = name;
		}

		public NVPair(String name, String atom) : this(name)
		{
			this.atom = atom;
		}

		public virtual String getName()
		{
			return name;
		}

		/// <summary>
		/// The value when the pair holds an atom; null when it holds a list.
		/// </summary>
		public virtual String getAtom()
		{
			return atom;
		}

		public virtual void setAtom(String atom)
		{
			this.atom = atom;
			this.list = null;
		}

		public virtual void addListElement(NVPair pair)
		{
			if (list == null)
				list = new java.util.Vector();
			atom = null;
			list.addElement(pair);
		}

		public virtual int getListSize()
		{
			return list == null ? 0 : list.size();
		}

		public virtual NVPair getListElement(int index)
		{
			return (NVPair)list.elementAt(index);
		}

		/// <summary>
		/// The pair written back in name-value form.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer("(");
			buf.append(name).append("=");
			if (list != null)
			{
				for (int i = 0; i < list.size(); i++)
					buf.append(list.elementAt(i).ToString());
			}
			else if (atom != null)
				buf.append(atom);
			return buf.append(")").ToString();
		}
	}
}
