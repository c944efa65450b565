/*
 * Holds an immutable pairing of a string with an IntArray, and both must be non-null when an
 * instance is created. Instances come from create, and each set method returns a fresh instance
 * with one field replaced, leaving the receiver unchanged. Equality compares the text by value and
 * the array through IntArray.eq. GetHashCode combines both fields and caches the result in the
 * only mutable field.
 */
namespace elmevio.sybelia.layout.types
{
	using System;
	
	public class TextWithParElemPtrs : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1856460414;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so once
		/// set it is not recomputed.
		/// </summary>
		private int hash;
		private readonly System.String text;
		private readonly IntArray parElemPtrs;
		
		private TextWithParElemPtrs(System.String text, IntArray parElemPtrs)
		{
			hash = 0;
			this.text = text;
			this.parElemPtrs = parElemPtrs;
		}
		
		public static TextWithParElemPtrs create(System.String text, IntArray parElemPtrs)
{
			// Rejects null through SchemaException.ensure; the constructor is private, so
			// instances built here and by the set methods never hold a null field.
			schema.runtime.err.SchemaException.ensure(text != null);
			
			schema.runtime.err.SchemaException.ensure(parElemPtrs != null);
			
			TextWithParElemPtrs result = new TextWithParElemPtrs(text, parElemPtrs);
			
			return result;
		}
		
		public virtual System.String getText()
{
			System.String result = text;
			
			return result;
		}
		
		public virtual IntArray getParElemPtrs()
{
			IntArray result = parElemPtrs;
			
			return result;
		}
		
		/// <summary>
		/// Builds a new instance that shares the current parElemPtrs; the new object starts with an
		/// uncomputed hash.
		/// </summary>
		public virtual TextWithParElemPtrs setText(System.String text)
{
			schema.runtime.err.SchemaException.ensure(text != null);
			
			TextWithParElemPtrs result = new TextWithParElemPtrs(text, parElemPtrs);
			
			return result;
		}
		
		public virtual TextWithParElemPtrs setParElemPtrs(IntArray parElemPtrs)
{
			schema.runtime.err.SchemaException.ensure(parElemPtrs != null);
			
			TextWithParElemPtrs result = new TextWithParElemPtrs(text, parElemPtrs);
			
			return result;
		}
		
		public  override bool Equals(System.Object @obj)
{
			bool result = ((@obj is TextWithParElemPtrs) && eq((TextWithParElemPtrs) @obj));
			
			return result;
		}
		
		public virtual bool eq(TextWithParElemPtrs @obj)
{
			bool result = false;
			if (@obj == null)
				return false;
			
			if (this == @obj)
				return true;
			
			result = (eqText(this, @obj) && eqParElemPtrs(this, @obj));
			
			return result;
		}
		
		private static bool eqText(TextWithParElemPtrs o1, TextWithParElemPtrs o2)
		{
			
			System.String myText = o1.getText();
			
			System.String otherText = o2.getText();
			
			// Both operands are typed System.String, so == compares characters, not references.
			bool result = myText == null?otherText == null:otherText != null && myText == otherText;
			
			
			return result;
		}
		
		private static bool eqParElemPtrs(TextWithParElemPtrs o1, TextWithParElemPtrs o2)
		{
			
			IntArray myParElemPtrs = o1.getParElemPtrs();
			
			IntArray otherParElemPtrs = o2.getParElemPtrs();
			
			bool result = myParElemPtrs == null?otherParElemPtrs == null:otherParElemPtrs != null && myParElemPtrs.eq(otherParElemPtrs);
			
			
			return result;
		}
		
		public  override System.String ToString()
{

			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			result.Append("{");
			
			result.Append("text=");
			result.Append(getText());
			result.Append(", ");
			
			result.Append("parElemPtrs=");
			result.Append(getParElemPtrs());
			result.Append("}");
			
			return result.ToString();
		}
		
		public  override int GetHashCode()
{
			
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + - 605642115;
				code ^= parElemPtrs.GetHashCode() + - 1616365595;
				// A combined code of 0 is replaced by TYPE_HASH, so the 0 sentinel in hash keeps
				// meaning "not computed".
				hash = code != 0?code:TYPE_HASH;
			}
			
			int result = hash;
			return result;
		}
		
		public new virtual System.Object MemberwiseClone()
{
			// The copy from base.MemberwiseClone is shallow and carries over any hash already
			// cached.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			
			return result;
		}
	}
}
