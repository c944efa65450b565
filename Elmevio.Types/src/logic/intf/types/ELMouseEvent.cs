using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	/// <summary>Informacja o zdarzeniu myszy.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ELMouseEvent:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for every hash of this type, so an event's hash also depends on its type, not only
		/// on its field values.
		/// </summary>
		private const int TYPE_HASH = - 130226948;
		/// <summary>
		/// Cached hash code. Zero means not yet computed; GetHashCode never stores zero, so a
		/// computed value is never mistaken for an empty cache.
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
		
		/// <summary>Ruch myszy.
		/// </summary>
		private readonly MouseGesture gesture;
		
		/// <summary>Komrkimia`` widoku.
		/// </summary>
		private readonly Loc loc;
		
		/// <summary>Punkt myszy w widoku.
		/// </summary>
		private readonly Pnt pnt;
		
		/// <summary>Constructor.
		/// </summary>
		/// <param name="alt">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </param>
		/// <param name="ctrl">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </param>
		/// <param name="shift">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </param>
		/// <param name="gesture">Ruch myszy.
		/// </param>
		/// <param name="loc">Komrkimia`` widoku.
		/// </param>
		/// <param name="pnt">Punkt myszy w widoku.
		/// </param>
		private ELMouseEvent(bool alt, bool ctrl, bool shift, MouseGesture gesture, Loc loc, Pnt pnt)
		{
			// Each new instance starts with an empty hash cache, so a copy made by a setter never
			// carries the hash of the object it came from.
			this.hash = 0;
			this.alt = alt;
			this.ctrl = ctrl;
			this.shift = shift;
			this.gesture = gesture;
			this.loc = loc;
			this.pnt = pnt;
		}
		
		/// <summary>Tworzy obiekt.
		/// </summary>
		/// <param name="alt">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </param>
		/// <param name="ctrl">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </param>
		/// <param name="shift">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </param>
		/// <param name="gesture">Ruch myszy.
		/// </param>
		/// <param name="loc">Komrkimia`` widoku.
		/// </param>
		/// <param name="pnt">Punkt myszy w widoku.
		/// </param>
		/// <returns>Obiekt.
		/// </returns>
		public static ELMouseEvent create(bool alt, bool ctrl, bool shift, MouseGesture gesture, Loc loc, Pnt pnt)
		{
			// The three flags have no precondition, so these checks always pass; only the three
			// references are checked.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Instances are built only through create and the setters, and all of them reject
			// null, so gesture, loc and pnt are never null afterwards. GetHashCode relies on this
			// when it calls their GetHashCode without a check.
			SchemaException.ensure(gesture != null);
			SchemaException.ensure(loc != null);
			SchemaException.ensure(pnt != null);
			
			ELMouseEvent tmp = new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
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
		/// <returns>Ruch myszy.
		/// </returns>
		public virtual MouseGesture getGesture()
		{
			MouseGesture tmp = this.gesture;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Komrkimia`` widoku.
		/// </returns>
		public virtual Loc getLoc()
		{
			Loc tmp = this.loc;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Punkt myszy w widoku.
		/// </returns>
		public virtual Pnt getPnt()
		{
			Pnt tmp = this.pnt;
			
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="alt">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Alt.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELMouseEvent setAlt(bool alt)
		{
			SchemaException.ensure(true);
			
			// Copy-on-change: returns a new event with only alt replaced and leaves this instance
			// unchanged.
			ELMouseEvent tmp = new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="ctrl">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Ctrl.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELMouseEvent setCtrl(bool ctrl)
		{
			SchemaException.ensure(true);
			
			ELMouseEvent tmp = new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="shift">Flaga oznaczajЕ|ca czy miaв”і miejsce zdarzenie z klawiszem Shift.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELMouseEvent setShift(bool shift)
		{
			SchemaException.ensure(true);
			
			ELMouseEvent tmp = new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="gesture">Ruch myszy.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELMouseEvent setGesture(MouseGesture gesture)
		{
			SchemaException.ensure(gesture != null);
			
			ELMouseEvent tmp = new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="loc">Komrkimia`` widoku.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELMouseEvent setLoc(Loc loc)
		{
			SchemaException.ensure(loc != null);
			
			ELMouseEvent tmp = new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="pnt">Punkt myszy w widoku.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELMouseEvent setPnt(Pnt pnt)
		{
			SchemaException.ensure(pnt != null);
			
			ELMouseEvent tmp = new ELMouseEvent(alt, ctrl, shift, gesture, loc, pnt);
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
			bool tmp = (obj is ELMouseEvent && eq(((ELMouseEvent) obj)));
			
			return tmp;
		}
		
		/// <summary>Porв”єwnanie z typem rozszerzonym.
		/// </summary>
		/// <param name="obj">Obiekt.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		public virtual bool eq(ELMouseEvent obj)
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
				// The && chain stops at the first differing field. The reference fields are
				// compared with their own eq while the hash uses their GetHashCode, so those types
				// must keep the two consistent.
				tmp = (eqAlt(this, obj)) && (eqCtrl(this, obj)) && (eqShift(this, obj)) && (eqGesture(this, obj)) && (eqLoc(this, obj)) && (eqPnt(this, obj));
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
		private static bool eqAlt(ELMouseEvent o1, ELMouseEvent o2)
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
		private static bool eqCtrl(ELMouseEvent o1, ELMouseEvent o2)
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
		private static bool eqShift(ELMouseEvent o1, ELMouseEvent o2)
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
		private static bool eqGesture(ELMouseEvent o1, ELMouseEvent o2)
		{
			MouseGesture v1 = o1.getGesture();
			MouseGesture v2 = o2.getGesture();
			
			// Null on both sides counts as equal, although create and the setters never store
			// null.
			bool tmp = (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
			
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
		private static bool eqLoc(ELMouseEvent o1, ELMouseEvent o2)
		{
			Loc v1 = o1.getLoc();
			Loc v2 = o2.getLoc();
			
			bool tmp = (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
			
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
		private static bool eqPnt(ELMouseEvent o1, ELMouseEvent o2)
		{
			Pnt v1 = o1.getPnt();
			Pnt v2 = o2.getPnt();
			
			bool tmp = (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
			
			return tmp;
		}
		
		/// <summary>Transformacja na String.
		/// </summary>
		/// <returns>Obiekt String.
		/// </returns>
		public override System.String ToString()
		{
			// StringBuffer formats values the Java way. A sample result is {alt=false, ctrl=true,
			// shift=false, gesture=..., loc=..., pnt=...}.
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
			buff.append("gesture=");
			// The cast selects the append(Object) overload, so the field's own text form is
			// appended.
			buff.append((System.Object) getGesture());
			buff.append(", ");
			buff.append("loc=");
			buff.append((System.Object) getLoc());
			buff.append(", ");
			buff.append("pnt=");
			buff.append((System.Object) getPnt());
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
			// Computed on the first call only. The fields are readonly, so the cached value stays
			// valid for the whole life of the object.
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each flag's true and false constants are bitwise complements. For example, true
				// gives 1227371097 and false gives ~1227371097 = -1227371098, so flipping the flag
				// inverts every bit of its share.
				result ^= (this.alt?(1227371097):- 1227371098);
				result ^= (this.ctrl?(- 606134341):606134340);
				result ^= (this.shift?(- 1595885262):1595885261);
				// Each field hash gets its own offset so that two fields with equal hashes do not
				// cancel under XOR. The sum can leave int range and wraps under unchecked
				// arithmetic.
				result ^= this.gesture.GetHashCode() + 1816215033;
				result ^= this.loc.GetHashCode() + 1227381744;
				result ^= this.pnt.GetHashCode() + 1227385574;
				
				// A result of exactly zero would look like an empty cache and be recomputed on
				// every call, so it is replaced by TYPE_HASH.
				this.hash = result == 0?TYPE_HASH:result;
			}
			
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone call comes before the shallow copy, so a failure it reports
			// (declared as CloneNotSupportedException) stops the copy. The copy shares gesture,
			// loc, pnt and the cached hash, which stays correct because all fields are equal.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object tmp = base.MemberwiseClone();
			
			return tmp;
		}
	}
}
