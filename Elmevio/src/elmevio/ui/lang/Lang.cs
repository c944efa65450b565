/*
 * Represents one of three interface languages as an index into a fixed table of two-letter codes.
 * Instances come from a name, from getLangs, or from the shared PL, DE and EN instances returned
 * by the create methods. getName, getIndex and the is tests all read back that single index.
 */
#define VJCLIB
namespace elmevio.ui.lang
{
    using Err = ocean.common.Err;
    using java.lang;

	
	public class Lang
	{
		/// <summary>
		/// Index into names (0 pl, 1 de, 2 en), set only by the constructors.
		/// </summary>
		private int variant;
		
		/// <summary>
        /// langs
		/// </summary>
		private static readonly string[] names = new string[]{"pl", "de", "en"};

		private static readonly Lang PL = new Lang(0);
		private static readonly Lang DE = new Lang(1);
		private static readonly Lang EN = new Lang(2);
		
		/// <summary>
		/// Builds new instances, one per entry of names, rather than returning PL, DE and EN.
		/// </summary>
		public static Lang[] getLangs()
		{
			int size = elmevio.ui.lang.Lang.names.Length;
			elmevio.ui.lang.Lang[] langs = new elmevio.ui.lang.Lang[size];
			for (int i = 0; i < size; i++)
				langs[i] = new elmevio.ui.lang.Lang(i);
			return langs;
		}
		
		private Lang(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary>
		/// Any name other than the three codes falls back to index 0, so "fr" yields pl.
		/// </summary>
		public Lang(string name)
		{
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "pl"))
				variant = 0;
			else if (com.ms.vjsharp.lang.StringImpl.equals(name, "de"))
				variant = 1;
			else if (com.ms.vjsharp.lang.StringImpl.equals(name, "en"))
				variant = 2;
			else
				variant = 0; // default=pl
		}
		
        public static Lang createPl()
        {
            return elmevio.ui.lang.Lang.PL;
        }
        public static Lang createDe()
        {
            return elmevio.ui.lang.Lang.DE;
        }
        public static Lang createEn()
        {
            return elmevio.ui.lang.Lang.EN;
        }
		
		public virtual string getName()
		{
			string name = elmevio.ui.lang.Lang.names[variant];
            Err.errN(name);
			return name;
		}
		
		public virtual int getIndex()
		{
			return variant;
		}
		
		public virtual bool isPl()
		{
			return (variant == 0);
		}
		
		public virtual bool isDe()
		{
			return (variant == 1);
		}
		
		public virtual bool isEn()
		{
			return (variant == 2);
		}
		
		public virtual bool @is(string name)
		{
			return (com.ms.vjsharp.lang.StringImpl.equals(name, names[variant]));
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
} // namespace elmevio.ui.lang
