using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	/// <summary>Opcje programu.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ELOptions:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for every hash of this type, so an options object's hash also depends on its type,
		/// not only on its flags.
		/// </summary>
		private const int TYPE_HASH = - 435528713;
		/// <summary>
		/// Cached hash code. Zero means not yet computed; GetHashCode never stores zero.
		/// </summary>
		private int hash;
		
		/// <summary>Czy pokazywać znaki specjalne.
		/// </summary>
		private readonly bool showSpecialSigns;
		
		/// <summary>Czy pokazywać linie tabeli.
		/// </summary>
		private readonly bool showTableLines;
		
		/// <summary>Czy pokazywaв | wszystkie zmienne.
		/// </summary>
		private readonly bool showAllVariables;
		
		/// <summary>Czy pokazywać formuły.
		/// </summary>
		private readonly bool showFormulas;
		
		/// <summary>Czy edytowaв | treв”—в”і nag»¬вЊc//stopek.
		/// </summary>
		private readonly bool editHeaderFooter;
		
		/// <summary>Constructor.
		/// </summary>
		/// <param name="showSpecialSigns">Czy pokazywać znaki specjalne.
		/// </param>
		/// <param name="showTableLines">Czy pokazywać linie tabeli.
		/// </param>
		/// <param name="showAllVariables">Czy pokazywaв | wszystkie zmienne.
		/// </param>
		/// <param name="showFormulas">Czy pokazywać formuły.
		/// </param>
		/// <param name="editHeaderFooter">Czy edytowaв | treв”—в”і nag»¬вЊc//stopek.
		/// </param>
		private ELOptions(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, bool editHeaderFooter)
		{
			// New instances, including those made by setters, start with an empty hash cache and
			// never inherit a stale value.
			this.hash = 0;
			this.showSpecialSigns = showSpecialSigns;
			this.showTableLines = showTableLines;
			this.showAllVariables = showAllVariables;
			this.showFormulas = showFormulas;
			this.editHeaderFooter = editHeaderFooter;
		}
		
		/// <summary>Tworzy obiekt.
		/// </summary>
		/// <param name="showSpecialSigns">Czy pokazywać znaki specjalne.
		/// </param>
		/// <param name="showTableLines">Czy pokazywać linie tabeli.
		/// </param>
		/// <param name="showAllVariables">Czy pokazywaв | wszystkie zmienne.
		/// </param>
		/// <param name="showFormulas">Czy pokazywać formuły.
		/// </param>
		/// <param name="editHeaderFooter">Czy edytowaв | treв”—в”і nag»¬вЊc//stopek.
		/// </param>
		/// <returns>Obiekt.
		/// </returns>
		public static ELOptions create(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, bool editHeaderFooter)
		{
			// All five parameters are plain flags with no precondition, so every check here always
			// passes and any combination is accepted.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			
			ELOptions tmp = new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Czy pokazywać znaki specjalne.
		/// </returns>
		public virtual bool getShowSpecialSigns()
		{
			bool tmp = this.showSpecialSigns;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Czy pokazywać linie tabeli.
		/// </returns>
		public virtual bool getShowTableLines()
		{
			bool tmp = this.showTableLines;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Czy pokazywaв | wszystkie zmienne.
		/// </returns>
		public virtual bool getShowAllVariables()
		{
			bool tmp = this.showAllVariables;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Czy pokazywać formuły.
		/// </returns>
		public virtual bool getShowFormulas()
		{
			bool tmp = this.showFormulas;
			
			return tmp;
		}
		
		/// <summary>Getter
		/// </summary>
		/// <returns>Czy edytowaв | treв”—в”і nag»¬вЊc//stopek.
		/// </returns>
		public virtual bool getEditHeaderFooter()
		{
			bool tmp = this.editHeaderFooter;
			
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="showSpecialSigns">Czy pokazywać znaki specjalne.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELOptions setShowSpecialSigns(bool showSpecialSigns)
		{
			SchemaException.ensure(true);
			
			// Copy-on-change: returns new options with only showSpecialSigns replaced. Callers
			// must use the returned object, because this one is unchanged.
			ELOptions tmp = new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="showTableLines">Czy pokazywać linie tabeli.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELOptions setShowTableLines(bool showTableLines)
		{
			SchemaException.ensure(true);
			
			ELOptions tmp = new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="showAllVariables">Czy pokazywaв | wszystkie zmienne.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELOptions setShowAllVariables(bool showAllVariables)
		{
			SchemaException.ensure(true);
			
			ELOptions tmp = new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="showFormulas">Czy pokazywać formuły.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELOptions setShowFormulas(bool showFormulas)
		{
			SchemaException.ensure(true);
			
			ELOptions tmp = new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
			return tmp;
		}
		
		/// <summary>Modyfikator planszy.
		/// </summary>
		/// <param name="editHeaderFooter">Czy edytowaв | treв”—в”і nag»¬вЊc//stopek.
		/// </param>
		/// <returns>Zmodyfikowany obiekt.
		/// </returns>
		public virtual ELOptions setEditHeaderFooter(bool editHeaderFooter)
		{
			SchemaException.ensure(true);
			
			ELOptions tmp = new ELOptions(showSpecialSigns, showTableLines, showAllVariables, showFormulas, editHeaderFooter);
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
			bool tmp = (obj is ELOptions && eq(((ELOptions) obj)));
			
			return tmp;
		}
		
		/// <summary>Porв”єwnanie z typem rozszerzonym.
		/// </summary>
		/// <param name="obj">Obiekt.
		/// </param>
		/// <returns>Rezultat porв”єwnania.
		/// </returns>
		public virtual bool eq(ELOptions obj)
		{
			bool tmp;
			
			// A null argument is never equal. The same reference is equal without comparing the
			// flags.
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
				// Two options objects are equal exactly when all five flags match. The && chain
				// stops at the first difference.
				tmp = (eqShowSpecialSigns(this, obj)) && (eqShowTableLines(this, obj)) && (eqShowAllVariables(this, obj)) && (eqShowFormulas(this, obj)) && (eqEditHeaderFooter(this, obj));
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
		private static bool eqShowSpecialSigns(ELOptions o1, ELOptions o2)
		{
			bool v1 = o1.getShowSpecialSigns();
			bool v2 = o2.getShowSpecialSigns();
			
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
		private static bool eqShowTableLines(ELOptions o1, ELOptions o2)
		{
			bool v1 = o1.getShowTableLines();
			bool v2 = o2.getShowTableLines();
			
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
		private static bool eqShowAllVariables(ELOptions o1, ELOptions o2)
		{
			bool v1 = o1.getShowAllVariables();
			bool v2 = o2.getShowAllVariables();
			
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
		private static bool eqShowFormulas(ELOptions o1, ELOptions o2)
		{
			bool v1 = o1.getShowFormulas();
			bool v2 = o2.getShowFormulas();
			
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
		private static bool eqEditHeaderFooter(ELOptions o1, ELOptions o2)
		{
			bool v1 = o1.getEditHeaderFooter();
			bool v2 = o2.getEditHeaderFooter();
			
			bool tmp = (v1 == v2);
			
			return tmp;
		}
		
		/// <summary>Transformacja na String.
		/// </summary>
		/// <returns>Obiekt String.
		/// </returns>
		public override System.String ToString()
		{
			// Every field is a flag, so the text has a fixed layout, for example
			// {showSpecialSigns=true, showTableLines=false, showAllVariables=false,
			// showFormulas=true, editHeaderFooter=false}.
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			
			buff.append("{");
			buff.append("showSpecialSigns=");
			buff.append(getShowSpecialSigns());
			buff.append(", ");
			buff.append("showTableLines=");
			buff.append(getShowTableLines());
			buff.append(", ");
			buff.append("showAllVariables=");
			buff.append(getShowAllVariables());
			buff.append(", ");
			buff.append("showFormulas=");
			buff.append(getShowFormulas());
			buff.append(", ");
			buff.append("editHeaderFooter=");
			buff.append(getEditHeaderFooter());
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
			// Computed on the first call only. The flags are readonly, so the cached value never
			// goes stale.
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Each flag's true and false constants are bitwise complements. For example, true
				// gives 1467528714 and false gives ~1467528714 = -1467528715. With five flags
				// there are only 32 combinations, so at most 32 distinct hash values.
				result ^= (this.showSpecialSigns?(1467528714):- 1467528715);
				result ^= (this.showTableLines?(- 1604375554):1604375553);
				result ^= (this.showAllVariables?(- 539694653):539694652);
				result ^= (this.showFormulas?(1189665594):- 1189665595);
				result ^= (this.editHeaderFooter?(813207298):- 813207299);
				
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
			// The runtime clone call runs before the shallow copy, so a failure it reports
			// (declared as CloneNotSupportedException) stops the copy. The copy keeps the cached
			// hash, which stays correct because the flags are equal.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object tmp = base.MemberwiseClone();
			
			return tmp;
		}
	}
}
