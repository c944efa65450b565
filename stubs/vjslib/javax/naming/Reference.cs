// Stand-in for the Visual J# runtime (vjslib): javax.naming.Reference, written from the project's callers.
// The class name of a referenced object, its factory, and its addresses in order.
namespace javax.naming
{
	public class Reference
	{
		protected string className, classFactory, classFactoryLocation;
		protected java.util.Vector addrs = new java.util.Vector();

		public Reference(string className) { this.className = className; }

		public Reference(string className, string factory, string factoryLocation)
		{
			this.className = className;
			classFactory = factory;
			classFactoryLocation = factoryLocation;
		}

		public virtual string getClassName() { return className; }

		public virtual void add(RefAddr addr) { addrs.addElement(addr); }

		/// <summary>The first address of that type, or null.</summary>
		public virtual RefAddr get(string addrType)
		{
			for (int i = 0; i < addrs.size(); i++)
			{
				RefAddr a = (RefAddr)addrs.elementAt(i);
				if (a.getType() == addrType) return a;
			}
			return null;
		}

		public virtual RefAddr get(int posn) { return (RefAddr)addrs.elementAt(posn); }

		public virtual int size() { return addrs.size(); }
	}
}
