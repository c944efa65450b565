/*
 * Keeps only the XML hints from a type's or field's hint array and answers questions about them.
 * It reports whether each flag hint is present, gives the first rename or converter name, and says
 * whether a default value is given.
 */
namespace schema.valmetix.helpers
{
	public class XmlHintsExt
	{
		private readonly schema.runtime.types.XmlHints hints;
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  schema.valmetix.helpers.XmlHintsExt create(schema.runtime.types.HintArray  hints)
		{
			schema.valmetix.helpers.XmlHintsExt tmp;
			tmp =  new XmlHintsExt(hints);
			return tmp;
		}
		private  XmlHintsExt(schema.runtime.types.HintArray  allHints)
		{
			schema.runtime.types.XmlHints filteredHints;
			filteredHints = schema.runtime.types.XmlHints.EMPTY;
			int i;
			// Non-XML hints are skipped. The list returned by add is the one kept, so each match
			// reassigns filteredHints.
			for (i = 0; (i < allHints.size()); i++)
			{
				if (allHints.@get(i).isXml())
					filteredHints = filteredHints.@add(allHints.@get(i).asXml());
			}
			this.hints = filteredHints;
			return ;
		}
		private  bool  isInside(schema.runtime.types.XmlHint  hint)
		{
			bool tmp;
			tmp = (this.hints.find(hint) != -1);
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public  bool  hasNoAttrs()
		{
			bool tmp;
			tmp = this.isInside(schema.runtime.types.XmlHint.createNoAttr());
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public  bool  hasNoInline()
		{
			bool tmp;
			tmp = this.isInside(schema.runtime.types.XmlHint.createNoInline());
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public  bool  hasInline()
		{
			bool tmp;
			tmp = this.isInside(schema.runtime.types.XmlHint.createInline());
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public  string tryGetRename()
		{
			// When there are several rename hints this returns the first one's text, and when
			// there are none it returns null.
			int i;
			for (i = 0; i < hints.size(); i++)
			{
				if (hints.@get(i).isRename())
					return this.hints.@get(i).asRename();
			}
			return null;
		}
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public  string tryGetConverterName()
		{
			int i;
			for (i = 0; i < hints.size(); i++)
			{
				if (hints.@get(i).isConversion())
					return this.hints.@get(i).asConversion();
			}
			return null;
		}
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public  bool  hasDefaultVal()
		{
			// Returns true at the first default-value or default-type-value hint. The other five
			// known kinds are passed over, and any other kind makes Err.err() throw, so a new XML
			// hint kind must be added to this list.
			int i;
			for (i = 0; i < hints.size(); i++)
			{
				schema.runtime.types.XmlHint  hint;
				hint = this.hints.@get(i);
				if (hint.isDefaultValue() || hint.isDefaultTypeValue())
					return true;
				if (hint.isConversion() || hint.isInline() || hint.isNoAttr() || hint.isNoInline() || hint.isRename())
					continue;
				throw ocean.common.Err.err();
			}
			return false;
		}
		public override  string ToString()
		{
			string tmp;
			tmp = this.hints.ToString();
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}
	}
}
