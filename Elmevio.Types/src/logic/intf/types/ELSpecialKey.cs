using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	/// <summary>Specjalny klawisz.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ELSpecialKey:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for every hash of this type. It differs from ELMouseEvent's seed even though both
		/// types use the same flag constants.
		/// </summary>
		private const int TYPE_HASH = - 2112061715;
		/// <summary>
		/// Cached hash code. Zero means not yet computed; GetHashCode never stores zero.
		/// </summary>
		private int hash;
		
		/// <summary>Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </summary>
		private readonly bool alt;
		
		/// <summary>Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </summary>
		private readonly bool ctrl;
		
		/// <summary>Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </summary>
		private readonly bool shift;
		
		/// <summary>Klawisz.
		/// </summary>
		private readonly SpecialKey key;
		
		/// <summary>Constructor.
		/// </summary>
		/// <param name="alt">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </param>
		/// <param name="ctrl">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </param>
		/// <param name="shift">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </param>
		/// <param name="key">Klawisz.
		/// </param>
		private ELSpecialKey(bool alt, bool ctrl, bool shift, SpecialKey key)
		{
			// New instances, including those made by setters, start with an empty hash cache.
			this.hash = 0;
			this.alt = alt;
			this.ctrl = ctrl;
			this.shift = shift;
			this.key = key;
		}
		
		/// <summary>Tworzy obiekt.
		/// </summary>
		/// <param name="alt">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </param>
		/// <param name="ctrl">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </param>
		/// <param name="shift">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </param>
		/// <param name="key">Klawisz.
		/// </param>
		/// <returns>Obiekt.
		/// </returns>
		public static ELSpecialKey create(bool alt, bool ctrl, bool shift, SpecialKey key)
		{
			// The flags have no precondition, so these checks always pass. Only key is required,
			// and create and setKey both reject null, so key is never null afterwards.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(key != null);
			
			ELSpecialKey tmp = new ELSpecialKey(alt, ctrl, shift, key);
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </returns>
		public virtual bool getAlt()
		{
			bool tmp = this.alt;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </returns>
		public virtual bool getCtrl()
		{
			bool tmp = this.ctrl;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </returns>
		public virtual bool getShift()
		{
			bool tmp = this.shift;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Klawisz.
		/// </returns>
		public virtual SpecialKey getKey()
		{
			SpecialKey tmp = this.key;
			
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="alt">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELSpecialKey setAlt(bool alt)
		{
			SchemaException.ensure(true);
			
			// Copy-on-change: returns a new key press with only alt replaced and leaves this
			// instance unchanged.
			ELSpecialKey tmp = new ELSpecialKey(alt, ctrl, shift, key);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="ctrl">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELSpecialKey setCtrl(bool ctrl)
		{
			SchemaException.ensure(true);
			
			ELSpecialKey tmp = new ELSpecialKey(alt, ctrl, shift, key);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="shift">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELSpecialKey setShift(bool shift)
		{
			SchemaException.ensure(true);
			
			ELSpecialKey tmp = new ELSpecialKey(alt, ctrl, shift, key);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="key">Klawisz.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELSpecialKey setKey(SpecialKey key)
		{
			SchemaException.ensure(key != null);
			
			ELSpecialKey tmp = new ELSpecialKey(alt, ctrl, shift, key);
			return tmp;
		}
		
		/// <summary>Equals.
		/// </summary>
		/// <param name="obj">Obiekt.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		public override bool Equals(System.Object obj)
		{
			// The is test fails for null, so eq is never reached with null from here.
			bool tmp = (obj is ELSpecialKey && eq(((ELSpecialKey) obj)));
			
			return tmp;
		}
		
		/// <summary>Porв”єwnanie z typem rozszerzonym.
		/// </summary>
		/// <param name="obj">Obiekt.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		public virtual bool eq(ELSpecialKey obj)
		{
			bool tmp;
			
			// A null argument is never equal. The same reference is equal without comparing any
			// fields.
			if (obj == null)
			{
				tmp = false;
			}
			else if (this == obj)
			{
				tmp = true;
			}
			else
			{
				// The key is compared last with its own eq, while the hash uses its GetHashCode,
				// so SpecialKey must keep the two consistent.
				tmp = (eqAlt(this, obj)) && (eqCtrl(this, obj)) && (eqShift(this, obj)) && (eqKey(this, obj));
			}
			
			return tmp;
		}
		
		/// <summary>Porв”єwnanie wartoв”ici pola.
		/// </summary>
		/// <param name="o1">Obiekt 1.
		/// </param>
		/// <param name="o2">Obiekt 2.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		private static bool eqAlt(ELSpecialKey o1, ELSpecialKey o2)
		{
			bool v1 = o1.getAlt();
			bool v2 = o2.getAlt();
			
			bool tmp = (v1 == v2);
			
			return tmp;
		}
		
		/// <summary>Porв”єwnanie wartoв”ici pola.
		/// </summary>
		/// <param name="o1">Obiekt 1.
		/// </param>
		/// <param name="o2">Obiekt 2.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		private static bool eqCtrl(ELSpecialKey o1, ELSpecialKey o2)
		{
			bool v1 = o1.getCtrl();
			bool v2 = o2.getCtrl();
			
			bool tmp = (v1 == v2);
			
			return tmp;
		}
		
		/// <summary>Porв”єwnanie wartoв”ici pola.
		/// </summary>
		/// <param name="o1">Obiekt 1.
		/// </param>
		/// <param name="o2">Obiekt 2.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		private static bool eqShift(ELSpecialKey o1, ELSpecialKey o2)
		{
			bool v1 = o1.getShift();
			bool v2 = o2.getShift();
			
			bool tmp = (v1 == v2);
			
			return tmp;
		}
		
		/// <summary>Porв”єwnanie wartoв”ici pola.
		/// </summary>
		/// <param name="o1">Obiekt 1.
		/// </param>
		/// <param name="o2">Obiekt 2.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		private static bool eqKey(ELSpecialKey o1, ELSpecialKey o2)
		{
			SpecialKey v1 = o1.getKey();
			SpecialKey v2 = o2.getKey();
			
			// Null on both sides counts as equal, although key is never stored as null.
			bool tmp = (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
			
			return tmp;
		}
		
		/// <summary>Transformacja na String.
		/// </summary>
		/// <returns>Obiekt String.
		/// </returns>
		public override System.String ToString()
		{
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			
			buff.append("{");
			buff.append("alt=");
			buff.append(getAlt());
			buff.append(", ");
			buff.append("ctrl=");
			buff.append(getCtrl());
			buff.append(", ");
			buff.append("shift=");
			buff.append(getShift());
			buff.append(", ");
			buff.append("key=");
			// The cast selects the append(Object) overload, so the key's own text form is
			// appended, giving e.g. {alt=false, ctrl=true, shift=false, key=...}.
			buff.append((System.Object) getKey());
			buff.append("}");
			
			System.String tmp = buff.ToString();
			
			return tmp;
		}
		
		/// <summary>Hash code.
		/// </summary>
		/// <returns>Hash code.
		/// </returns>
		public override int GetHashCode()
		{
			// Computed on the first call only. The fields are readonly, so the cached value never
			// goes stale.
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// These are the same complement pairs ELMouseEvent uses for its modifier flags.
				// Flipping a flag inverts every bit of its share, e.g. 1227371097 versus
				// -1227371098.
				result ^= (this.alt?(1227371097):- 1227371098);
				result ^= (this.ctrl?(- 606134341):606134340);
				result ^= (this.shift?(- 1595885262):1595885261);
				// The key's hash is offset before XOR, and the sum wraps if it leaves int range
				// under unchecked arithmetic.
				result ^= this.key.GetHashCode() + 1227380495;
				
				// A result of exactly zero would look like an empty cache, so it is replaced by
				// TYPE_HASH.
				this.hash = result == 0?TYPE_HASH:result;
			}
			
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone call runs before the shallow copy, so a failure it reports stops
			// the copy. The copy shares key and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object tmp = base.MemberwiseClone();
			
			return tmp;
		}
	}
}
