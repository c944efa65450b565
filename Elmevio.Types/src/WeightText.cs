/*
 * Immutable pair of a non-null text and an int weight. create and the two setters build new
 * instances, checking only that text is non-null. Equality compares both fields, and the hash is
 * computed once and cached.
 */
using System;
namespace elmevio
{
	namespace sybelia
	{
		namespace sybelia_doc
		{
			using schema.runtime.err;
			using schema.runtime.datatypes;
			
			public class WeightText : ImmObject
			{
				private int hash = 0;
				private readonly System.String text;
				private readonly int weight;
				private WeightText(System.String text, int weight)
				{
					this.text = text;
					this.weight = weight;
				}
				public static WeightText create(System.String text, int weight)
				{
					// Null text is refused here and in setText, so every instance has a non-null
					// text. The weight can be any int, including zero and negatives.
					SchemaException.ensure(text != null);
					SchemaException.ensure(true);
					WeightText result = new WeightText(text, weight);
					return result;
				}
				public virtual System.String getText()
				{
					System.String result = text;
					return result;
				}
				public virtual int getWeight()
				{
					int result = weight;
					return result;
				}
				public virtual WeightText setText(System.String text)
				{
					SchemaException.ensure(text != null);
					WeightText result = new WeightText(text, weight);
					return result;
				}
				public virtual WeightText setWeight(int weight)
				{
					SchemaException.ensure(true);
					WeightText result = new WeightText(text, weight);
					return result;
				}
				public  override bool Equals(System.Object obj)
				{
					bool result;
					if ((!(obj is WeightText)) || !eq((WeightText) obj))
						result = false;
					else
						result = true;
					return result;
				}
				
				public virtual bool eq(WeightText obj)
				{
					
					bool result;
					if (obj == null)
						result = false;
					else if (this == obj)
						result = true;
					else if (eqText(this, obj) && eqWeight(this, obj))
						result = true;
					else
						result = false;
					return result;
				}
				
				private static bool eqText(WeightText o1, WeightText o2)
				{
					System.String n1 = o1.getText();
					System.String n2 = o2.getText();
					// Compared with String.Equals, which is case-sensitive and ordinal.
					bool result = (n1 == null) ? (n2 == null) : (n2 != null && n1.Equals(n2));
					return result;
				}
				private static bool eqWeight(WeightText o1, WeightText o2)
				{
					int n1 = o1.getWeight();
					int n2 = o2.getWeight();
					bool result = n1 == n2;
					return result;
				}
				public override System.String ToString()
				{
					System.Text.StringBuilder buffer = new System.Text.StringBuilder();
					buffer.Append("{");
					buffer.Append("text=");
					// The text is printed raw without quotes, as in {text=abc, weight=3}.
					buffer.Append(getText());
					buffer.Append(", ");
					buffer.Append("weight=");
					buffer.Append(getWeight());
					buffer.Append("}");
					System.String result = buffer.ToString();
					return result;
				}
				private static readonly int TYPE_HASH = (int) (536140773L);
				public override int GetHashCode()
				{
					int cached;
					// Zero marks the cache as empty, and a zero result is stored as TYPE_HASH so
					// the cache still counts as filled.
					if (hash == 0)
					{
						int result = TYPE_HASH;
						// The text is hashed with StringImpl.hashCode rather than
						// String.GetHashCode. Both terms add a constant first, wrapping on
						// overflow in the default unchecked context; for example, weight 0
						// contributes -2116056120.
						result ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + - 605642115;
						result ^= weight + - 2116056120;
						hash = (result != 0)?result:TYPE_HASH;
					}
					cached = hash;
					return cached;
				}
			}
		}
	}
}
